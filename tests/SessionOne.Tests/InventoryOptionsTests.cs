/*
 * Tests each inventory option on the Settings tab against a reader connected through
 * ReaderTests.Connected. Most runs are ended by a stop trigger the test sets, not by the Stop
 * button. Options are set by writing control properties directly on the UI thread. RunToItsStop or
 * ReaderTests.Inventory then starts the run, and the test checks output messages, row EPCs or
 * count labels. Within one test the form and reader persist, so clearButton is clicked between
 * cases and later cases inherit earlier settings, such as the round count the later filter runs
 * rely on.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SessionOne.Tests
{
    /// <summary>
    /// The Settings tab's inventory options (job 11), each through a real inventory on the
    /// simulated reader. The field holds five tags: 0001 and 0002 on antenna 1 (RSSI -52, -61),
    /// 0003 on antenna 2 (-47), 0004 on antenna 3 (-70), 0005 on antenna 4 (-58).
    /// </summary>
    public class InventoryOptionsTests
    {
        /// <summary>
        /// Shared EPC prefix: each field tag's EPC is this plus its last digit, so Epc + "3" is tag
        /// 0003.
        /// </summary>
        const string Epc = "3034257BF7194E400000000";

        static void Set(FormDriver app, string box, string text)
        {
            // Assigns Text directly, so the box's KeyPress handlers never see the characters,
            // unlike FormDriver.Type.
            app.Ui(() => app.Control<TextBox>(box).Text = text);
        }

        static void Check(FormDriver app, string control)
        {
            app.Ui(() =>
            {
                Control c = app.Control<Control>(control);
                // Sets Checked rather than clicking, so it never toggles: a control already
                // checked stays checked. Any control that is not a RadioButton is cast to CheckBox
                // and throws if it is neither.
                if (c is RadioButton) ((RadioButton)c).Checked = true; else ((CheckBox)c).Checked = true;
            });
        }

        static long Reads(FormDriver app)
        {
            // The label must hold the total read count as a whole number; any other text makes
            // long.Parse throw.
            return long.Parse(app.Text("readCountLabel"));
        }

        static void RunToItsStop(FormDriver app)
        {
            // The output length is marked before starting, so an "Inventory stopped" from an
            // earlier run can't end the wait. Nothing here presses Stop: without a stop trigger
            // the run goes on and the wait fails after its 20 s limit.
            int mark = app.OutputLength;
            ReaderTests.Inventory(app);
            app.WaitForOutput("Inventory stopped", mark);
        }

        [Fact]
        public void StopTriggersEndTheInventoryByThemselves()
        {
            using (FormDriver app = ReaderTests.Connected())
            {
                Check(app, "readControlNumRoundsRadioButton");
                Set(app, "readControlNumRoundsTextBox", "3");
                RunToItsStop(app);
                // Three rounds over five tags, one read per tag per round: 3 × 5 = 15 reads.
                Assert.Equal(15, Reads(app));

                app.Click("clearButton");
                Check(app, "readControlNumReadsRadioButton");
                Set(app, "readControlNumReadsTextBox", "7");
                RunToItsStop(app);
                // The read-count trigger stops at exactly 7, partway through the second round.
                Assert.Equal(7, Reads(app));

                app.Click("clearButton");
                Check(app, "readControlNumTagsRadioButton");
                Set(app, "readControlNumTagsTextBox", "3");
                RunToItsStop(app);
                Assert.Equal("3", app.Text("tagCountLabel"));

                app.Click("clearButton");
                Check(app, "readControlNumSecondsRadioButton");
                Set(app, "readControlNumSecondsTextBox", "1");
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                RunToItsStop(app);
                // The stopwatch starts before the Start click, so the range allows for start-up
                // time and the 50 ms polling of the wait on top of the one second.
                Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
            }
        }

        [Fact]
        public void GpiTriggersStartAndStopTheInventoryFromTheGpoWiring()
        {
            // Reader beta is used because its GPO ports are wired to its GPI ports: GPO box n
            // drives GPI n, which is what raises the triggers here.
            using (FormDriver app = ReaderTests.Connected("beta"))
            {
                Check(app, "readControlGpiStartTriggerRadioButton");
                Set(app, "readControlGpiStartTriggerTextBox", "1");
                Check(app, "readControlGpiStartTriggerCheckBox");
                Check(app, "readControlGpiStopTriggerRadioButton");
                Set(app, "readControlGpiStopTriggerTextBox", "2");
                Check(app, "readControlGpiStopTriggerCheckBox");
                app.Click("startStopInventoryButton");
                // Start waits for GPI 1, so half a second after the click no inventory has begun.
                System.Threading.Thread.Sleep(500);
                Assert.DoesNotContain("Inventory started", app.Output);

                CheckBox[] gpo = app.Get<CheckBox[]>("m_GpoStatusCheckBox");
                // GPO 1 high raises GPI 1, the start trigger; all five tags must then be read.
                app.Ui(() => gpo[0].Checked = true);
                app.WaitForOutput("Inventory started");
                app.WaitFor(() => app.Control<ListView>("tagReadsListView").Items.Count == 5, "tags");
                int mark = app.OutputLength;
                // GPO 2 high raises GPI 2, the stop trigger.
                app.Ui(() => gpo[1].Checked = true);
                app.WaitForOutput("Inventory stopped", mark);
                app.Ui(() => gpo[0].Checked = gpo[1].Checked = false);

                // A port the reader doesn't have is reported and the choice goes back to immediate.
                Set(app, "readControlGpiStartTriggerTextBox", "9");
                ReaderTests.Inventory(app);
                Assert.Contains(": GPI value 9 is out of range", app.Output);
                // After the out-of-range report the start choice falls back to the immediate Start
                // radio button, so an inventory did start and must be stopped.
                Assert.True(app.Ui(() => app.Control<RadioButton>("readControlStartRadioButton").Checked));
                ReaderTests.StopInventory(app);
            }
        }

        [Fact]
        public void RssiFilterKeepsTagsInsideOrOutsideTheRangeAndRefusesBadRanges()
        {
            using (FormDriver app = ReaderTests.Connected())
            {
                Set(app, "rssiFilterMinValTextBox", "-60");
                Set(app, "rssiFilterMaxValTextBox", "-50");
                // CheckState picks the side of the range. Checked keeps tags inside -60..-50: 0001
                // (-52) and 0005 (-58). Unchecked, below, keeps those outside: 0002 (-61), 0003
                // (-47) and 0004 (-70).
                app.Ui(() => app.Control<CheckBox>("rssiFilterCheckBox").CheckState = CheckState.Checked);
                Check(app, "readControlNumRoundsRadioButton");
                // Two rounds give the round-count stop trigger that this test's later runs
                // inherit.
                Set(app, "readControlNumRoundsTextBox", "2");
                RunToItsStop(app);
                Assert.Equal(new[] { Epc + "1", Epc + "5" }, ReaderTests.Rows(app).OrderBy(r => r));

                app.Click("clearButton");
                app.Ui(() => app.Control<CheckBox>("rssiFilterCheckBox").CheckState = CheckState.Unchecked);
                RunToItsStop(app);
                Assert.Equal(new[] { Epc + "2", Epc + "3", Epc + "4" }, ReaderTests.Rows(app).OrderBy(r => r));

                app.Click("clearButton");
                // A min of -40 above the max of -50 makes the form refuse the range and report it,
                // so all five tags come through.
                Set(app, "rssiFilterMinValTextBox", "-40");
                RunToItsStop(app);
                Assert.Contains("RSSI Filter not applied as Min value exceeds Max value", app.Output);
                Assert.Equal(5, ReaderTests.Rows(app).Length);
            }
        }

        [Fact]
        public void EpcPatternFilterIncludesOrExcludesAndCountsTheFiltered()
        {
            using (FormDriver app = ReaderTests.Connected())
            {
                // Two patterns separated by "; ", each with a leading *, match EPCs ending in 0003
                // or 0005.
                Set(app, "epcPatternFilterSettingTextBox", "*0003; *0005");
                app.Ui(() => app.Control<CheckBox>("epcPatternFilterSettingCheckBox").CheckState = CheckState.Checked);
                Check(app, "readControlNumRoundsRadioButton");
                Set(app, "readControlNumRoundsTextBox", "2");
                RunToItsStop(app);
                Assert.Equal(new[] { Epc + "3", Epc + "5" }, ReaderTests.Rows(app).OrderBy(r => r));
                // Three, not six, after two rounds: the label counts the excluded tags 0001, 0002
                // and 0004, not their reads.
                Assert.Equal("Filtered:3", app.Text("rejectedTagCountLabel"));

                app.Click("clearButton");
                // Unchecked inverts the patterns, keeping every tag that matches neither.
                app.Ui(() => app.Control<CheckBox>("epcPatternFilterSettingCheckBox").CheckState = CheckState.Unchecked);
                RunToItsStop(app);
                Assert.Equal(new[] { Epc + "1", Epc + "2", Epc + "4" }, ReaderTests.Rows(app).OrderBy(r => r));

                app.Click("clearButton");
                // With the check box still Unchecked, a malformed pattern is reported along with
                // the number of bad entries.
                Set(app, "epcPatternFilterSettingTextBox", "XY*");
                RunToItsStop(app);
                Assert.Contains("1 Filter(s) pattern Wrong", app.Output);

                // A wrong entry beside a good one leaves the good one alone in force.
                app.Click("clearButton");
                Set(app, "epcPatternFilterSettingTextBox", "*0003; XY");
                app.Ui(() => app.Control<CheckBox>("epcPatternFilterSettingCheckBox").CheckState = CheckState.Checked);
                RunToItsStop(app);
                Assert.Equal(new[] { Epc + "3" }, ReaderTests.Rows(app));
            }
        }

        [Fact]
        public void TagMatchListTurnsReadTagsGreenAndStopsWhenAllAreMatched()
        {
            string file = Path.Combine(Path.GetTempPath(), "sessionone-match.csv");
            // The match file holds two EPCs on one line, each prefixed with an apostrophe and
            // separated by a comma.
            File.WriteAllText(file, "'" + Epc + "2,'" + Epc + "4\n");
            using (FormDriver app = ReaderTests.Connected())
            {
                // Armed before the click, because the click runs the modal dialog inside the
                // UI-thread call. Click returns only after the timer has answered the dialog.
                app.AnswerFileDialog(file);
                app.Click("tgaMatchFileBrowseButton");
                app.WaitFor(() => app.Control<TextBox>("tagMatchFileTextBox").Text == file, "the match file");
                Check(app, "tagMatchCheckBox");
                ReaderTests.Inventory(app);
                // There is no stop trigger and no Stop click: the inventory stops by itself once
                // every EPC in the file has been read.
                app.WaitForOutput("Inventory stopped");
                Assert.Equal(new[] { Epc + "2", Epc + "4" }, ReaderTests.Rows(app).OrderBy(r => r));
                Assert.All(app.Ui(() => app.Control<ListView>("tagReadsListView").Items.Cast<ListViewItem>().Select(i => i.BackColor).ToArray()),
                           color => Assert.Equal(System.Drawing.Color.Green, color));
            }
        }

        [Fact]
        public void IgnoreMultipleReadsKeepsTheFirstReadOfEachRow()
        {
            using (FormDriver app = ReaderTests.Connected())
            {
                Check(app, "ignoreMultipleReadsCheckBox");
                Check(app, "readControlNumRoundsRadioButton");
                Set(app, "readControlNumRoundsTextBox", "4");
                RunToItsStop(app);
                // Four rounds of five tags still count 20 reads, but each row's read-count column
                // stays at its first read, 1.
                Assert.Equal(20, Reads(app));
                Assert.Equal("1", app.Ui(() => ReaderTests.Row(app, Epc + "1").SubItems[1].Text));
            }
        }

        [Fact]
        public void TagsInViewCountsTheTagsSeenLatelyAndBadAutoClearAndTagsInViewValuesAreCleared()
        {
            using (FormDriver app = ReaderTests.Connected())
            {
                Check(app, "autoClearRadioButton");
                // Zero is refused at Start: the message is logged and the box emptied, but the
                // inventory still starts, so it is stopped at once.
                Set(app, "autoClearTextBox", "0");
                ReaderTests.Inventory(app);
                ReaderTests.StopInventory(app);
                Assert.Contains(":Auto clear Seconds value should be positive", app.Output);
                Assert.Equal(string.Empty, app.Text("autoClearTextBox"));

                Check(app, "tagsInViewRadioButton");
                // A negative tags-in-view interval is refused the same way.
                Set(app, "tagsInViewTextBox", "-2");
                Set(app, "visibilitySettingTextBox", "500");
                ReaderTests.Inventory(app);
                ReaderTests.StopInventory(app);
                Assert.Contains(":Tags view interval Seconds should not be negative", app.Output);
                Assert.Equal(string.Empty, app.Text("tagsInViewTextBox"));

                // Each second the tag count becomes the number of tags seen in the last 5 s.
                Set(app, "tagsInViewTextBox", "1");
                Set(app, "visibilitySettingTextBox", "5000");
                ReaderTests.Inventory(app);
                // With a 1 s update and a 5 s window, after 2.5 s the count has been recomputed at
                // least once, and all five tags were seen within the window.
                System.Threading.Thread.Sleep(2500);
                Assert.Equal("5", app.Text("tagCountLabel"));
                ReaderTests.StopInventory(app);
            }
        }
    }
}
