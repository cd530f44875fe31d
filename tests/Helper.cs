/*
 * Gives each test a fresh settings state, a scratch directory and a process to watch, plus
 * reflection helpers to reach the bar's private handlers and fields. The constructor deletes
 * Settings.ini and Dispose deletes it again, kills the target and removes the directory.
 * StartTarget opens files in the target at descriptors from 3 upward, and FdCount reads the
 * target's descriptor table from /proc. Pick and Tick run the bar's own drop-down and timer
 * handlers in the order a person would trigger them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Debug_Tray;

namespace DebugTray.Tests
{
    /// <summary>
    /// Each test gets a Settings.ini of its own beside the program, a process it started and the
    /// bar's handlers through reflection.
    /// </summary>
    public abstract class Helper : IDisposable
    {
        protected static readonly string IniPath = Path.Combine(Application.StartupPath, "Settings.ini");
        /// <summary>
        /// A new GUID per test instance, so parallel or leftover runs never share files.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "dtray-" + Guid.NewGuid().ToString("N"));
        protected Process Target;

        [DllImport("user32")]
        private static extern int SystemParametersInfo(int uiAction, int uiParam, ref frmMain.Rect pvParam, int fWinIni);

        protected Helper()
        {
            Directory.CreateDirectory(Dir);
            // Starting without Settings.ini makes the bar fall back to its defaults unless a test
            // writes one first.
            File.Delete(IniPath);
        }

        public void Dispose()
        {
            if (Target != null && !Target.HasExited)
            {
                Target.Kill();
                Target.WaitForExit();
            }
            File.Delete(IniPath);
            Directory.Delete(Dir, true);
        }

        protected static frmMain.Rect WorkArea()
        {
            frmMain.Rect Area = new frmMain.Rect();
            // Fills Area with the rectangle returned by the system call. Tests compare its Bottom
            // before and after the bar reserves space.
            SystemParametersInfo(48, 0, ref Area, 0);
            return Area;
        }

        protected static void WriteIni(string Text)
        {
            File.WriteAllText(IniPath, Text);
        }

        protected static frmMain NewBar()
        {
            frmMain Main = new frmMain();
            Main.Show();
            return Main;
        }

        /// <summary>
        /// Starts a sleeping process named "dtsleep" that holds the given files (made in Dir) open.
        /// </summary>
        protected Process StartTarget(params string[] Files)
        {
            string Sleep = Path.Combine(Dir, "dtsleep");
            // The copy gives the process a recognisable name in /proc/<id>/comm. File.Copy throws
            // if dtsleep already exists, so StartTarget works only once per test.
            File.Copy("/bin/sleep", Sleep);
            string Opens = "";
            for (int i = 0; i < Files.Length; i++)
            {
                File.WriteAllText(Path.Combine(Dir, Files[i]), "x");
                // Each file is opened read-only at descriptor i + 3; for two files that is 3 and
                // 4. A shell exec redirection keeps the descriptor open in the shell itself.
                Opens += "exec " + (i + 3) + "<" + Path.Combine(Dir, Files[i]) + "; ";
            }
            // bash then execs into the copied sleep, which keeps the same pid and inherits the
            // open descriptors for 300 seconds.
            Target = Process.Start("bash", "-c \"" + Opens + "exec " + Sleep + " 300\"");
            // Polls up to 100 times, 20 ms apart (about 2 seconds), until comm shows the exec has
            // happened. It returns anyway if that never occurs.
            for (int i = 0; i < 100 && !File.ReadAllText("/proc/" + Target.Id + "/comm").StartsWith("dtsleep"); i++)
                System.Threading.Thread.Sleep(20);
            return Target;
        }

        protected static int FdCount(Process Proc)
        {
            return Directory.GetFileSystemEntries("/proc/" + Proc.Id + "/fd").Length;
        }

        /// <summary>
        /// Picks the process in the bar's drop-down as a person does, then ticks TmrProc.
        /// </summary>
        protected static void Pick(frmMain Main, Process Proc)
        {
            // The drop-down handler fills the PID array that lines up with the combo box entries.
            // IndexOf gives -1 if the target is absent, which leaves nothing selected.
            Call(Main, "CmbProc_DropDown", null, EventArgs.Empty);
            int[] PID = Get<int[]>(Main, "PID");
            Get<ComboBox>(Main, "CmbProc").SelectedIndex = Array.IndexOf(PID, Proc.Id);
            Tick(Main);
        }

        protected static void Tick(frmMain Main)
        {
            Call(Main, "TmrProc_Tick", null, EventArgs.Empty);
        }

        protected static object Call(object Target, string Name, params object[] Args)
        {
            // Looks up by name alone. Tests pass null and EventArgs.Empty as the sender and event
            // arguments of the handler.
            return Target.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Target, Args);
        }

        protected static T Get<T>(object Target, string Name)
        {
            return (T)Target.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Target);
        }

        protected static string Text(frmMain Main, string Label)
        {
            return Get<Label>(Main, Label).Text;
        }
    }
}
