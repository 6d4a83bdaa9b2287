/*
 * Checks the reports built from inventory rounds against the simulated reader, the tag picture and
 * name map, and list housekeeping. ReadRounds connects, switches the read control to a fixed
 * number of rounds, lets a caller adjust settings, then starts inventory and waits for it to stop.
 * Save answers the file dialog ahead of a button click and returns the written file's non-empty
 * lines. The counts asserted follow from five tags read once per round.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SessionOne.Tests
{
    /// <summary>
    /// Reports (job 16), product pictures and names (job 17) and the small UI jobs (job 19).
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// The before hook runs after the round count is set and before inventory starts, so
        /// settings such as auto save are already in place for the first read.
        /// </summary>
        static FormDriver ReadRounds(int rounds, Action<FormDriver> before = null)
        {
            FormDriver app = ReaderTests.Connected();
            app.Ui(() => app.Control<RadioButton>("readControlNumRoundsRadioButton").Checked = true);
            app.Ui(() => app.Control<TextBox>("readControlNumRoundsTextBox").Text = rounds.ToString());
            if (before != null)
            {
                before(app);
            }
            // Output length is marked before starting so the wait is pointed at a stop message
            // written by this inventory, not an earlier one.
            int mark = app.OutputLength;
            ReaderTests.Inventory(app);
            app.WaitForOutput("Inventory stopped", mark);
            return app;
        }

        static string[] Save(FormDriver app, string button, string name)
        {
            // Ticks in the name keep each saved file apart from earlier runs.
            string file = Path.Combine(Path.GetTempPath(), name + DateTime.Now.Ticks + ".csv");
            // The answer is queued before the click because the click is what opens the dialog.
            app.AnswerFileDialog(file);
            app.Click(button);
            return File.ReadAllLines(file).Where(l => l.Length > 0).ToArray();
        }

        [Fact]
        public void SaveButtonsWriteSummaryAndHistoryCsv()
        {
            using (FormDriver app = ReadRounds(3))
            {
                string[] summary = Save(app, "saveSummaryButton", "summary");
                Assert.StartsWith("EPC, Count, Last seen time, Last seen date, First seen time, First seen date, Antenna 1 count, ", summary[0]);
                // Header plus one line per tag: 1 + 5 = 6.
                Assert.Equal(6, summary.Length);
                Assert.Contains(summary, l => l.StartsWith("3034257BF7194E4000000003, 3, ") && l.Contains(", 0, , , 3, "));

                string[] history = Save(app, "saveHistoryButton", "history");
                Assert.Equal("EPC, Seen Time, Date, Antenna, RSSI, Channel index, PC, CRC", history[0]);
                // Header plus one line per read: 1 + 5 tags × 3 rounds = 16; tag 4 gives three of
                // them, each on antenna 3 at RSSI -70 by the header's column order.
                Assert.Equal(16, history.Length);
                Assert.Equal(3, history.Count(l => l.StartsWith("3034257BF7194E4000000004, ") && l.Contains(", 3, -70, ")));
            }
        }

        [Fact]
        public void AutoSaveWritesBothReportsToTheSettingsDirectory()
        {
            string summary = Path.Combine(FormDriver.SettingsDirectory, "localhost_read_summary.csv");
            string history = Path.Combine(FormDriver.SettingsDirectory, "localhost_read_history.csv");
            // Old files are removed so the existence wait below can only be met by this run's auto
            // save.
            File.Delete(summary);
            File.Delete(history);
            using (FormDriver app = ReadRounds(2, a =>
            {
                a.Ui(() => a.Control<TextBox>("autoSaveFrequencyTextBox").Text = "1");
                a.Ui(() => a.Control<CheckBox>("autoSaveSaveSummaryCheckBox").Checked = true);
                a.Ui(() => a.Control<CheckBox>("autoSaveSaveHistoryCheckBox").Checked = true);
                a.Ui(() => a.Control<CheckBox>("autoSaveCheckBox").Checked = true);
            }))
            {
                app.WaitFor(() => File.Exists(summary) && File.Exists(history), "the auto saved reports", 10000);
                // Auto save is turned off before the history is counted so it does not keep
                // writing to the file.
                app.Ui(() => app.Control<CheckBox>("autoSaveCheckBox").Checked = false);
                // 1 header + 5 tags × 2 rounds = 11 lines.
                Assert.Equal(11, File.ReadAllLines(history).Count(l => l.Length > 0));
            }
        }

        [Fact]
        public void ImageMapGivesPicturesNamesAndGposToTheTagsRead()
        {
            string folder = Path.Combine(Path.GetTempPath(), "sessionone-map" + DateTime.Now.Ticks);
            Directory.CreateDirectory(folder);
            using (Bitmap picture = new Bitmap(4, 4))
            {
                picture.Save(Path.Combine(folder, "crate.bmp"), ImageFormat.Bmp);
            }
            // Tag 03 gets the picture, Crate and gpo 2; 05 gets Pallet, then a repeated Twice; 03
            // comes again with gpo 3; 04 has a bare gpo; 02 gets Box. That gives 1 picture, 3
            // names (Crate, Pallet, Box) and 1 GPO.
            File.WriteAllText(Path.Combine(folder, "map.csv"),
                "# tag, picture, name, gpo\n03,/crate.bmp,Crate,gpo 2\n05,,Pallet\n05,,Twice\n03,,,gpo 3\n04,,,gpo\n02,,Box\n");
            using (FormDriver app = ReaderTests.Connected("beta"))
            {
                app.AnswerFileDialog(Path.Combine(folder, "map.csv"));
                app.Click("imageMapBrowseButton");
                app.WaitFor(() => app.Control<Label>("GPOMapMessageLablel").Text == "1 GPO Loaded", "the map");
                Assert.Equal("1 pictures loaded", app.Text("imageMapMessageLabel"));
                // A repeated tag or a bare "gpo" in the output column is skipped, and later rows are read.
                Assert.Equal("3 names loaded; duplicates ignored.", app.Text("nameMapMessageLabel"));

                foreach (string option in new[] { "showPicturesSettingCheckBox", "showNamesSettingCheckBox", "setGPOSettingsCheckBox" })
                {
                    app.Ui(() => app.Control<CheckBox>(option).Checked = true);
                }
                ReaderTests.Inventory(app);
                app.WaitFor(() => app.Control<ListView>("tagReadsListView").Items.Count == 5, "five tags");
                ReaderTests.StopInventory(app);
                Assert.Equal("Crate", app.Ui(() => ReaderTests.Row(app, "3034257BF7194E4000000003").Text));
                Assert.Equal("Pallet", app.Ui(() => ReaderTests.Row(app, "3034257BF7194E4000000005").Text));
                Assert.NotNull(app.Ui(() => app.Control<PictureBox>("pictureBox").Image));
                // The map's gpo 2 is the second box, index 1; it is unticked again after the
                // check.
                CheckBox[] gpo = app.Get<CheckBox[]>("m_GpoStatusCheckBox");
                Assert.True(app.Ui(() => gpo[1].Checked));
                app.Ui(() => gpo[1].Checked = false);

                app.Click("clearMappingsButton");
                Assert.Equal(string.Empty, app.Text("imageMapMessageLabel"));
                Assert.False(app.Ui(() => app.Control<CheckBox>("showPicturesSettingCheckBox").Checked));
            }
        }

        [Fact]
        public void ClearEmptiesTheListColumnClickSortsAndTooltipsTurnOff()
        {
            using (FormDriver app = ReadRounds(1))
            {
                ListView list = app.Control<ListView>("tagReadsListView");
                // RSSI column: ascending, then reversed on the second click.
                app.Call("tagReadsListView_ColumnClick", list, new ColumnClickEventArgs(2));
                Assert.Equal("3034257BF7194E4000000004", app.Ui(() => list.Items[0].Text));
                app.Call("tagReadsListView_ColumnClick", list, new ColumnClickEventArgs(2));
                Assert.Equal("3034257BF7194E4000000003", app.Ui(() => list.Items[0].Text));

                app.Ui(() => app.Control<CheckBox>("showToolTipsCheckBox").Checked = false);
                Assert.False(app.Ui(() => app.Get<ToolTip>("mainFormToolTip").Active));

                app.Click("clearButton");
                Assert.Equal(0, app.Ui(() => list.Items.Count));
                Assert.Equal("0", app.Text("readCountLabel"));
                Assert.Equal("0", app.Text("tagCountLabel"));
            }
        }
    }
}
