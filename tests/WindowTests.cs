/*
 * Exercises the bar's other windows and limits against a sleeping target: the module and thread
 * windows, About, the options window, and the memory and CPU limits. It also checks the desktop
 * space the bar reserves. Timer handlers are called directly instead of waiting for the timers,
 * and settings are seeded or read back through Settings.ini.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Debug_Tray;
using Xunit;

namespace DebugTray.Tests
{
    public class WindowTests : Helper
    {
        [Fact]
        public void ModulesListsTheProcessFilesUntilItEnds()
        {
            StartTarget();
            frmMain Main = NewBar();
            Call(Main, "LblMod_Click", null, EventArgs.Empty);
            Pick(Main, Target);
            Assert.True(Main.Modules.Visible);
            Assert.Contains(Main.Modules.LstMod.Items.Cast<string>(), File => File.EndsWith("/dtsleep"));
            // After the target exits, a timer tick is expected to empty the module list.
            Target.Kill();
            Target.WaitForExit();
            Tick(Main);
            Assert.Empty(Main.Modules.LstMod.Items);
            Main.Close();
        }

        [Fact]
        public void ThreadsWindowLeavesMonitoringRunning()
        {
            StartTarget();
            frmMain Main = NewBar();
            Call(Main, "LblThread_Click", null, EventArgs.Empty);
            Assert.True(Main.Threads.Visible);
            Pick(Main, Target);
            Tick(Main);
            Assert.Equal("Status: Monitoring", Text(Main, "LblStat"));
            Assert.Matches(@"^Threads: [1-9]\d*$", Text(Main, "LblThread"));
            Main.Close();
        }

        [Fact]
        public void AboutShowsAgainAfterClosing()
        {
            frmMain Main = NewBar();
            // Closing About only hides it: the same form object shows again on the next click.
            Call(Main, "BtnAbout_Click", null, EventArgs.Empty);
            Form About = Get<Form>(Main, "About");
            Assert.True(About.Visible);
            About.Close();
            Assert.False(About.Visible);
            Call(Main, "BtnAbout_Click", null, EventArgs.Empty);
            Assert.True(About.Visible);
            Main.Close();
        }

        [Fact]
        public void OptionsAreKeptAndOnTopAppliesAtOnce()
        {
            frmMain Main = NewBar();
            Call(Main, "BtnOp_Click", null, EventArgs.Empty);
            frmOption Opt = Main.Opt;
            Assert.True(Opt.Visible);
            Opt.ChkCpu.Checked = true;
            Opt.NumCpuUsage.Value = 90;
            Opt.NumCpuSec.Value = 5;
            Opt.ChkMem.Checked = true;
            Opt.NumMemUsage.Value = 4000000;
            Opt.NumMemSec.Value = 7;
            // Clearing the on-top options takes effect at once on the bar and its sub-windows,
            // before the options window closes.
            Opt.ChkSlide.Checked = false;
            Opt.ChkTrayOnTop.Checked = false;
            Opt.ChkSubOnTop.Checked = false;
            Opt.ChkIgnoreHand.Checked = false;
            Assert.False(Main.TopMost);
            Assert.False(Main.Threads.TopMost || Main.Handles.TopMost || Main.HandleMon.TopMost || Main.Modules.TopMost);
            Opt.Close();
            Assert.False(Opt.Visible);
            Main.Close();

            // A new bar reads back what closing the options stored. ChkResize was never set and
            // stays at its default of false.
            frmOption Read = NewBar().Opt;
            Assert.True(Read.ChkCpu.Checked && Read.ChkMem.Checked);
            Assert.Equal(new decimal[] { 90, 5, 4000000, 7 }, new decimal[] { Read.NumCpuUsage.Value, Read.NumCpuSec.Value, Read.NumMemUsage.Value, Read.NumMemSec.Value });
            Assert.False(Read.ChkResize.Checked || Read.ChkSlide.Checked || Read.ChkTrayOnTop.Checked || Read.ChkSubOnTop.Checked || Read.ChkIgnoreHand.Checked);
            Assert.False(Read.Main.TopMost || Read.Main.Threads.TopMost);
            Read.Main.Close();
        }

        [Fact]
        public void MemoryLimitKillsOnlyAProcessOverIt()
        {
            StartTarget();
            WriteIni("[Memory]\nEnabled=True\nUsage=1000000000\nInterval=3\n");
            frmMain Main = NewBar();
            Timer MemUsage = Get<Timer>(Main, "TmrMemUsage");
            Pick(Main, Target);
            // The preset limit of 1000000000 leaves the memory timer off after the first tick.
            Assert.False(MemUsage.Enabled);

            Main.Opt.NumMemUsage.Value = 1;
            Tick(Main);
            Assert.True(MemUsage.Enabled);
            // Interval=3 from the file becomes 3000 milliseconds.
            Assert.Equal(3000, MemUsage.Interval);
            Call(Main, "TmrMemUsage_Tick", null, EventArgs.Empty);
            Assert.True(Target.WaitForExit(5000));
            // A second tick after the target has gone must not throw.
            Call(Main, "TmrMemUsage_Tick", null, EventArgs.Empty);
            Main.Close();
        }

        [Fact]
        public void CpuLimitKillsTheMonitoredProcess()
        {
            StartTarget();
            frmMain Main = NewBar();
            Pick(Main, Target);
            // With default settings, one tick is expected to end the target within 5 seconds. A
            // second tick after that must not throw.
            Call(Main, "TmrCpuUsage_Tick", null, EventArgs.Empty);
            Assert.True(Target.WaitForExit(5000));
            Call(Main, "TmrCpuUsage_Tick", null, EventArgs.Empty);
            Main.Close();
        }

        [Fact]
        public void ReservedDesktopSpaceIsGivenBackAtExit()
        {
            frmMain.Rect Whole = WorkArea();
            WriteIni("[GUI]\nResize=True\n");
            frmMain Main = NewBar();
            // With Resize on, the bar takes its own height off the bottom of the work area;
            // closing gives it back.
            Assert.Equal(Whole.Bottom - Main.Height, WorkArea().Bottom);
            Main.Close();
            Assert.Equal(Whole.Bottom, WorkArea().Bottom);
        }
    }
}
