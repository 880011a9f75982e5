/*
 * Tests for the settings view and the debug log, driven through Form1's menu. Ticking debug and
 * saving writes config.dat, and cancelling restores the tick from the saved state. Update writes
 * the stop and service lists to two files and refreshes the counts on screen. The second test
 * shows a failed request writes log.txt only while config.dat holds the debug setting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace busGuide.Tests
{
    /// <summary>
    /// Settings and the debug log.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsSaveOrDropTheDebugTickAndUpdateTheLists()
        {
            Screen.Reset();
            Form1 form = Screen.Open();
            settings screen = Screen.Get<settings>(form, "settings1");
            CheckBox debug = Screen.Get<CheckBox>(screen, "debugCheck");

            // Menu path [1][0] opens settings. Finding the view at point (120, 100), with hidden
            // children skipped, shows it is the visible view on top.
            form.Menu.MenuItems[1].MenuItems[0].PerformClick();
            Assert.Same(screen, form.GetChildAtPoint(new Point(120, 100), GetChildAtPointSkip.Invisible));
            Assert.Equal("0", Screen.Get<Label>(screen, "smrtStopCount").Text);
            debug.Checked = true;
            Screen.Click(screen, "buttonSave");
            Assert.False(screen.Visible);
            Assert.Equal("Debug:True", File.ReadAllText(Screen.AppFile("config.dat")).Trim());

            // The view is reopened, unticked and cancelled, so the tick comes back from the saved
            // state and config.dat keeps its content.
            form.Menu.MenuItems[1].MenuItems[0].PerformClick();
            debug.Checked = false;
            Screen.Click(screen, "buttonCancel");
            Assert.True(debug.Checked);
            Assert.Equal("Debug:True", File.ReadAllText(Screen.AppFile("config.dat")).Trim());

            // Each file gets one code per line, and both count labels read 3, the number of lines
            // in each file.
            Screen.Click(screen, "settingsUpdate");
            Assert.Equal(new[] { "01112", "08057", "08069" }, File.ReadAllLines(Screen.AppFile("transportsg.db")));
            Assert.Equal(new[] { "67", "857", "NR7" }, File.ReadAllLines(Screen.AppFile("smrt.db")));
            Assert.Equal("3", Screen.Get<Label>(screen, "smrtStopCount").Text);
            Assert.Equal("3", Screen.Get<Label>(screen, "smrtBusCount").Text);
            form.Close();
        }

        [Fact]
        public void FailedRequestsAreLoggedOnlyInDebugMode()
        {
            Screen.Reset();
            // An empty config.dat leaves debug unticked, so the search for unknown stop 99999 must
            // not create log.txt.
            File.WriteAllText(Screen.AppFile("config.dat"), "");
            Form1 form = Screen.Open();
            Assert.False(Screen.Get<CheckBox>(Screen.Get<settings>(form, "settings1"), "debugCheck").Checked);
            ArrivalsTests.Search(form, "99999");
            Assert.False(File.Exists(Screen.AppFile("log.txt")));

            // The config is rewritten without going through the settings view, so the log that
            // follows must come from this file being read after start.
            File.WriteAllText(Screen.AppFile("config.dat"), "Debug:True\n");
            Screen.Click(Screen.Get<query>(form, "query1"), "buttonBack");
            ArrivalsTests.Search(form, "99999");

            string[] log = File.ReadAllLines(Screen.AppFile("log.txt"));
            Assert.Equal(DateTime.Now.ToShortDateString() + ", ", log[0].Substring(0, DateTime.Now.ToShortDateString().Length + 2));
            Assert.Equal("  - Function : Web Request", log[2]);
            Assert.Contains("404", log[3]);
            form.Close();
        }
    }
}
