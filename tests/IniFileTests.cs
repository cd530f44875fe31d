/*
 * Checks IniFile on the per-test Settings.ini. Lookups of sections and keys ignore case, and
 * missing or non-numeric values give back the caller's default. Writes keep the rest of the file
 * in order, and erasing a section removes it and its keys.
 */
using System.Collections.Specialized;
using System.IO;
using Debug_Tray;
using Xunit;

namespace DebugTray.Tests
{
    public class IniFileTests : Helper
    {
        [Fact]
        public void MissingFileSectionOrKeyGivesTheDefault()
        {
            IniFile Ini = new IniFile();
            Ini.SetPath(IniPath);
            Assert.Equal("none", Ini.ReadString("GUI", "Slide", "none"));
            WriteIni("[GUI]\nSlide=False\nWidth=wide\n");
            Assert.Equal("False", Ini.ReadString("gui", "SLIDE", "none"));
            Assert.Equal("none", Ini.ReadString("GUI", "Resize", "none"));
            // Missing section with ReadInt returns the default.
            Assert.Equal(7, Ini.ReadInt("Threads", "Left", 7));
            // "wide" is not a number, so ReadInt falls back to 7.
            Assert.Equal(7, Ini.ReadInt("GUI", "Width", 7));
        }

        [Fact]
        public void WriteKeepsTheRestAndSectionsListKeysInOrder()
        {
            WriteIni("[A]\nx=1\n[B]\nz=3\ny=2\n");
            IniFile Ini = new IniFile();
            Ini.SetPath(IniPath);
            Ini.WriteInt("A", "X", 5);
            Ini.WriteString("A", "w", "new");
            Ini.WriteInt("C", "v", 9);
            // Writing "X" replaces the existing "x" line and takes the new spelling. New keys go
            // at the end of their section and a new section at the end of the file, all with "\n"
            // line ends.
            Assert.Equal("[A]\nX=5\nw=new\n[B]\nz=3\ny=2\n[C]\nv=9\n", File.ReadAllText(IniPath));

            StringCollection Keys = new StringCollection();
            Ini.ReadSection("B", Keys);
            Assert.Equal(new string[] { "z", "y" }, new string[] { Keys[0], Keys[1] });
            Assert.Equal(2, Keys.Count);

            // Erasing matches the section name without regard to case, removing "[B]" for "b".
            Ini.EraseSection("b");
            Assert.Equal("[A]\nX=5\nw=new\n[C]\nv=9\n", File.ReadAllText(IniPath));
            Keys.Clear();
            Ini.ReadSection("B", Keys);
            Assert.Empty(Keys);
        }
    }
}
