/*
 * Checks start-up and the save-and-reload cycle of settings. Each FormDriver.Start opens the main
 * window and disposing the driver closes it, which writes settings.xml and readers.dat to the
 * settings directory. A later start with keepSettings reads them back.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SessionOne.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensMainWindowWithBothTabsAndLaunchLines()
        {
            using (FormDriver app = FormDriver.Start())
            {
                Assert.Equal(new[] { "Main", "Settings" }, app.Ui(() => app.Control<TabControl>("sessionOneTabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
                Assert.Contains("Launching sessionOne V1.1.1", app.Output);
                Assert.Contains("Using CLR version", app.Output);
                // With no reader connected yet, the reader count label reads 0.
                Assert.Equal("0 Readers Found", app.Text("totalReadersLabel"));
            }
        }

        [Fact]
        public void ClosingSavesSettingsAndReadersThatTheNextStartReadsBack()
        {
            using (FormDriver app = FormDriver.Start())
            {
                app.Ui(() => app.Control<TextBox>("autoClearTextBox").Text = "42");
                app.Ui(() => app.Control<CheckBox>("scrollTagListSettingCheckBox").Checked = true);
                // Below, the password must be absent from settings.xml as typed yet come back on
                // the next start, so it is not kept there as plain text.
                app.Ui(() => app.Control<TextBox>("autoLoginPasswordTextBox").Text = "Dock-Pass-7");
            }
            Assert.True(File.Exists(Path.Combine(FormDriver.SettingsDirectory, "settings.xml")));
            Assert.True(File.Exists(Path.Combine(FormDriver.SettingsDirectory, "readers.dat")));
            Assert.DoesNotContain("Dock-Pass-7", File.ReadAllText(Path.Combine(FormDriver.SettingsDirectory, "settings.xml")));

            // Started with keepSettings: true so the files written by the first run are in place.
            using (FormDriver app = FormDriver.Start(keepSettings: true))
            {
                Assert.Equal("42", app.Text("autoClearTextBox"));
                Assert.True(app.Ui(() => app.Control<CheckBox>("scrollTagListSettingCheckBox").Checked));
                // The saved list holds the two USB entries, which are not added again.
                Assert.Equal(2, app.Ui(() => app.Control<ComboBox>("readersComboBox").Items.Count));
                Assert.Equal("Dock-Pass-7", app.Text("autoLoginPasswordTextBox"));
            }

            // Without the reader list the settings still come back.
            File.Delete(Path.Combine(FormDriver.SettingsDirectory, "readers.dat"));
            using (FormDriver app = FormDriver.Start(keepSettings: true))
            {
                Assert.Equal("42", app.Text("autoClearTextBox"));
            }
        }
    }
}
