/*
 * Exercises tag access against the simulated field. It covers reading a selected tag's PC, CRC,
 * TID and user memory, writing EPC, stored PC and user memory, refusing bad input, and the RSSI
 * graph with its antenna mark. ReadField connects, inventories until five tags are listed and
 * stops, so selections act on a still list. Access clicks a button and waits for its message after
 * a mark of the output length. EPC and stored PC writes are undone before the test ends, so later
 * tests see the same field.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SessionOne.Tests
{
    /// <summary>
    /// Tag details (job 12) and the RSSI graph (job 13) for tags read from the simulated field.
    /// </summary>
    public class TagTests
    {
        const string Epc1 = "3034257BF7194E4000000001";
        const string Epc5 = "3034257BF7194E4000000005";

        static FormDriver ReadField(string reader)
        {
            FormDriver app = ReaderTests.Connected(reader);
            ReaderTests.Inventory(app);
            app.WaitFor(() => app.Control<ListView>("tagReadsListView").Items.Count == 5, "five tags");
            ReaderTests.StopInventory(app);
            return app;
        }

        static void Access(FormDriver app, string button, string message)
        {
            // The mark keeps an older copy of the same message from ending the wait, which matters
            // when one button is clicked twice in a row.
            int mark = app.OutputLength;
            app.Click(button);
            app.WaitForOutput(message, mark);
        }

        [Fact]
        public void SelectedTagShowsDetailsAndReadsItsTidAndUserMemory()
        {
            using (FormDriver app = ReadField("127.0.0.1"))
            {
                ReaderTests.Select(app, Epc1);
                Assert.Equal(Epc1, app.Text("epcTextBox"));
                // Stored PC and CRC are 16-bit words shown as four hex digits; the EPC is 24 hex
                // digits, 96 bits.
                Assert.Equal("3000", app.Text("storedPCTextBox"));
                Assert.Equal(4, app.Text("storedCRCTextBox").Length);
                Assert.Equal("Max EPC bits: 96", app.Text("maxEPCLengthLabel"));

                app.Click("getTIDButton");
                app.WaitFor(() => app.Control<LinkLabel>("tagManufacturerLinkLabel").Text == "Impinj", "the chip maker");
                Assert.Equal(new[] { "E2", "801", "105", "200073A8C1D20925" },
                             new[] { "tid1TextBox", "tid2TextBox", "tid3TextBox", "tid4TextBox" }.Select(app.Text));
                // Reading it again leaves one click handler on the chip maker link.
                app.Ui(() => app.Control<TextBox>("tid1TextBox").Text = string.Empty);
                // tid1 was emptied just above, so the wait for E2 can only pass on this second
                // read's result.
                app.Click("getTIDButton");
                app.WaitFor(() => app.Control<TextBox>("tid1TextBox").Text == "E2", "the TID again");
                Assert.Equal(1, app.Ui(() =>
                {
                    LinkLabel link = app.Control<LinkLabel>("tagManufacturerLinkLabel");
                    // Component.Events is non-public, and the LinkClicked key is the static
                    // LinkClickedEvent field, so the invocation list's length counts the handlers
                    // attached to the link.
                    EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(link);
                    return events[typeof(LinkLabel).GetField("LinkClickedEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)].GetInvocationList().Length;
                }));

                Access(app, "getUserMemoryButton", "Read 16 bytes");
                Assert.Equal("48656C6C6F2074616720310000000000", app.Text("userMemoryTextBox"));
                // 016 is the offset after the 16-byte read.
                Assert.Equal("016", app.Text("userMemoryOffsetTextBox"));
                // The offset now stands at the end of the bank, so reading again fails.
                Access(app, "getUserMemoryButton", "User Memory Read Failed");

                ReaderTests.Select(app, "3034257BF7194E4000000002");
                Access(app, "getUserMemoryButton", "User Memory Read Failed");
            }
        }

        [Fact]
        public void EnterWritesEpcStoredPcAndUserMemoryInHexAndAscii()
        {
            using (FormDriver app = ReadField("127.0.0.1"))
            {
                ReaderTests.Select(app, Epc5);
                int mark = app.OutputLength;
                // The lowercase hex typed here comes back uppercase in the read below.
                app.Type("userMemoryTextBox", "cafe01", true);
                app.WaitForOutput("User Memory Write succeed", mark);
                // The offset is set back to 0 so the read covers the bytes just written.
                app.Ui(() => app.Control<TextBox>("userMemoryOffsetTextBox").Text = "0");
                Access(app, "getUserMemoryButton", "Read 16 bytes");
                Assert.StartsWith("CAFE0100", app.Text("userMemoryTextBox"));

                app.Click("asciiRadioButton");
                mark = app.OutputLength;
                // Offset 4 places the two ASCII bytes right after CAFE0100, the first four bytes,
                // as the read below shows.
                app.Ui(() => app.Control<TextBox>("userMemoryOffsetTextBox").Text = "4");
                app.Type("userMemoryTextBox", "Hi", true);
                app.WaitForOutput("User Memory Write succeed", mark);
                app.Click("hexRadioButton");
                app.Ui(() => app.Control<TextBox>("userMemoryOffsetTextBox").Text = "0");
                Access(app, "getUserMemoryButton", "Read 16 bytes");
                Assert.StartsWith("CAFE010048696E4F", app.Text("userMemoryTextBox"));

                mark = app.OutputLength;
                // The new EPC is still 24 hex digits; the list is cleared and read again because
                // the tag now shows up under this EPC.
                app.Type("epcTextBox", "ABCD00000000000000000005", true);
                app.WaitForOutput("EPC Write succeed", mark);
                ReadAgainAndSelect(app, "ABCD00000000000000000005");
                mark = app.OutputLength;
                app.Type("storedPCTextBox", "3400", true);
                app.WaitForOutput("Stored PC Write success", mark);
                ReadAgainAndSelect(app, "ABCD00000000000000000005");
                Assert.Equal("3400", app.Text("storedPCTextBox"));

                // Wrong lengths are refused before anything is written; then the tag is put back.
                app.Type("epcTextBox", "ABC", true);
                // Checked at once with no wait: ABC is 3 hex digits, not a whole 4-digit 16-bit
                // word.
                Assert.Contains(" EPC Write Failed: Length should be Multiple of word size", app.Output);
                app.Type("storedPCTextBox", "30", true);
                // 30 is 2 digits where the stored PC needs 4.
                Assert.Contains(" PC Write Failed: Length should be 4", app.Output);
                mark = app.OutputLength;
                app.Type("epcTextBox", Epc5, true);
                app.WaitForOutput("EPC Write succeed", mark);
                ReadAgainAndSelect(app, Epc5);
                mark = app.OutputLength;
                app.Type("storedPCTextBox", "3000", true);
                app.WaitForOutput("Stored PC Write success", mark);
            }
        }

        static void ReadAgainAndSelect(FormDriver app, string epc)
        {
            // Clearing first means the wait can only be met by a row from this new inventory, such
            // as one carrying the rewritten EPC.
            app.Click("clearButton");
            ReaderTests.Inventory(app);
            app.WaitFor(() => app.Control<ListView>("tagReadsListView").Items.ContainsKey(epc), epc);
            ReaderTests.StopInventory(app);
            ReaderTests.Select(app, epc);
        }

        [Fact]
        public void TagButtonsWithNoTagSelectedSaySo()
        {
            using (FormDriver app = ReadField("127.0.0.1"))
            {
                app.Click("getEPCButton");
                app.Click("getTIDButton");
                app.Click("getUserMemoryButton");
                // Each of the three buttons prints one No tag selected line, so the count is 3.
                Assert.Equal(3, app.Output.Split('\n').Count(l => l.Contains("No tag selected")));
                int mark = app.OutputLength;
                app.Type("storedPCTextBox", "3400", true);
                app.WaitForOutput("Stored PC Write Falied", mark);
            }

            // Switching to ASCII before any user memory was read keeps the box's edits handled.
            using (FormDriver app = FormDriver.Start())
            {
                app.Click("asciiRadioButton");
                app.Ui(() => app.Control<TextBox>("userMemoryTextBox").Text = "Hi");
                // Hi is two ASCII bytes, 2 × 8 = 16 bits; no reader is connected in this second
                // start.
                Assert.Equal("Showing 16 bits", app.Text("userMemoryLabel"));
            }
        }

        /// <summary>
        /// A read of the tag in the given row, at the given time, on the tag's antenna and with its RSSI.
        /// </summary>
        static object Reading(FormDriver app, string epc, DateTime time)
        {
            // The row's Tag object holds the latest tag data, which the non-public
            // TagReadStatistics constructor takes together with the read time.
            object tagData = FormDriver.Field<object>(app.Ui(() => ReaderTests.Row(app, epc).Tag), "m_LatestTagData");
            return Activator.CreateInstance(typeof(SessionOneForm).Assembly.GetType("SessionOne.TagReadStatistics"),
                                            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { time, tagData }, null);
        }

        [Fact]
        public void SelectingATagWhileReadingGraphsItsRssiAndMarksItsAntenna()
        {
            using (FormDriver app = ReaderTests.Connected())
            {
                ReaderTests.Inventory(app);
                app.WaitFor(() => app.Control<ListView>("tagReadsListView").Items.Count == 5, "five tags");
                ReaderTests.Select(app, "3034257BF7194E4000000003");
                Assert.Equal("3034257BF7194E4000000003", app.Text("epcInRSSILabel"));
                Label[] directions = app.Get<Label[]>("m_TagDirectionLabel");
                // Antenna labels are indexed from 0, so index 1 is A 2; the wait allows for the
                // mark to arrive after selection while reading goes on.
                app.WaitFor(() => directions[1].BackColor == System.Drawing.Color.OrangeRed, "antenna 2 to be marked");
                Assert.Equal(new[] { "A 1", "A 2", "A 3", "A 4" }, app.Ui(() => directions.Select(l => l.Text).ToArray()));
                ReaderTests.StopInventory(app);
                // Stopping inventory releases the RSSI timer, leaving the field null.
                Assert.Null(app.Get<Timer>("m_RssiTimer"));

                // The mark goes to the strongest read within 200 ms of the newest one, not to a
                // stronger one from seconds before.
                object tag = app.Ui(() => ReaderTests.Row(app, Epc1).Tag);
                System.Collections.IList history = FormDriver.Field<System.Collections.IList>(tag, "m_TagReadHistory");
                // Emptied so only the two reads added below are weighed.
                history.Clear();
                // The older read is built from tag 3's data and dated 3 s back, well outside the
                // 200 ms window of the Epc1 read.
                history.Add(Reading(app, "3034257BF7194E4000000003", DateTime.Now.AddSeconds(-3)));
                history.Add(Reading(app, Epc1, DateTime.Now));
                // getAntenna is non-public and is called on Epc1's row object, whose history now
                // holds just these two reads.
                Assert.Equal(1, tag.GetType().GetMethod("getAntenna", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tag, null));
            }
        }
    }
}
