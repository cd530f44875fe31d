using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Debug_Tray
{
    public partial class frmThread : Form
    {
        public frmThread()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the rows, one a thread; each row's Name is the thread id, so that
        /// frmMain.TmrProc_Tick finds it to refresh it.
        /// </summary>
        public void ListThread(ProcessThreadCollection ThreadCol)
        {
            LstThread.BeginUpdate();
            LstThread.Items.Clear();
            foreach (ProcessThread ProcessThread in ThreadCol)
            {
                // A thread can end while it is read; it is left out and the listing goes on.
                try
                {
                    ListViewItem ItemRow = new ListViewItem(ProcessThread.Id.ToString());
                    ItemRow.Name = ItemRow.Text;
                    ItemRow.SubItems.Add(Convert.ToString(ProcessThread.ThreadState));
                    ItemRow.SubItems.Add(ProcessThread.BasePriority.ToString());
                    ItemRow.SubItems.Add(ProcessThread.PrivilegedProcessorTime.ToString());
                    ItemRow.SubItems.Add(ProcessThread.UserProcessorTime.ToString());
                    LstThread.Items.Add(ItemRow);
                }
                catch
                {
                }
            }
            LstThread.EndUpdate();
        }

        private void frmThread_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        private void frmThread_Resize(object sender, EventArgs e)
        {
            LstThread.Width = ClientSize.Width - 24;
            LstThread.Height = ClientSize.Height - 24;
        }
    }
}
