using System;
using System.Windows.Forms;

namespace Debug_Tray
{
  /// <summary>
  /// Starts the main window; closing it ends the message loop.
  /// </summary>
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new frmMain());
    }
  }
}
