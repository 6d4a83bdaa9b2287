/*
 * Provides the connect, inventory and list-reading helpers the other test classes build on, and
 * tests connecting, a failed connect and a plain inventory. Every helper works on the UI thread
 * through FormDriver. The inventory helpers wait only for output written after their own click.
 * The tests check what a connection fills in, what a disconnect removes, and the counts and RSSI a
 * five-tag inventory leaves in the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SessionOne.Tests
{
    /// <summary>
    /// Jobs with a connected reader: the simulated reader of the Symbol.RFID3 stand-in at
    /// 127.0.0.1, with the tags of stubs/field.txt.
    /// </summary>
    public class ReaderTests
    {
        /// <summary>
        /// Starts SessionOne, types the reader's address or name and presses Connect. Each address
        /// is a simulated reader of its own, so tests that change a reader's settings use their own.
        /// </summary>
        internal static FormDriver Connected(string reader = "127.0.0.1")
        {
            // Start removes the saved settings and the reader list first, so each connection
            // begins from the same state.
            FormDriver app = FormDriver.Start();
            app.Ui(() => app.Control<ComboBox>("readersComboBox").Text = reader);
            app.Click("connectButton");
            // Both the message and the button text are awaited, so callers get a form whose
            // connection is logged and whose button already offers Disconnect.
            app.WaitForOutput("is connected via LLRP");
            app.WaitFor(() => app.Control<Button>("connectButton").Text == "Disconnect", "connect to finish");
            return app;
        }

        internal static void Inventory(FormDriver app)
        {
            // The length is marked before the click so that an earlier run's message can't end the
            // wait; the same button both starts and stops.
            int mark = app.OutputLength;
            app.Click("startStopInventoryButton");
            app.WaitForOutput("Inventory started", mark);
        }

        internal static void StopInventory(FormDriver app)
        {
            int mark = app.OutputLength;
            app.Click("startStopInventoryButton");
            app.WaitForOutput("Inventory stopped", mark);
        }

        internal static ListViewItem Row(FormDriver app, string epc)
        {
            // Looks the row up by its item key, which is the EPC; an EPC not in the list gives
            // null.
            return app.Ui(() => app.Control<ListView>("tagReadsListView").Items[epc]);
        }

        internal static void Select(FormDriver app, string epc)
        {
            app.Ui(() => app.Control<ListView>("tagReadsListView").Items[epc].Selected = true);
        }

        internal static string[] Rows(FormDriver app)
        {
            // Row texts in list order, one EPC per row; callers sort them where the order doesn't
            // matter.
            return app.Ui(() => app.Control<ListView>("tagReadsListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        [Fact]
        public void ConnectFillsReaderControlsAndDisconnectClearsThem()
        {
            using (FormDriver app = Connected())
            {
                Assert.Contains("localhost  |  <unknown> is connected via LLRP", app.Output);
                Assert.Contains(" Connected via RM", app.Output);
                // The reader reports four antennas, RF modes, GPI ports and GPO ports, and
                // connecting builds one control for each.
                Assert.Equal(4, app.Ui(() => app.Control<GroupBox>("antennaGroupBox").Controls.OfType<CheckBox>().Count()));
                Assert.Equal(4, app.Ui(() => app.Control<GroupBox>("antennaGroupBox").Controls.OfType<TrackBar>().Count()));
                Assert.Equal(4, app.Ui(() => app.Control<ComboBox>("rfModesComboBox").Items.Count));
                Assert.Equal(4, app.Ui(() => app.Control<GroupBox>("gpiGroupBox").Controls.Count));
                Assert.Equal(4, app.Ui(() => app.Control<GroupBox>("gpoGroupBox").Controls.Count));
                Assert.True(app.Ui(() => app.Control<RadioButton>("session0RadioButton").Checked));
                Assert.Equal("United States", app.Ui(() => app.Get<ToolTip>("mainFormToolTip").GetToolTip(app.Control<PictureBox>("regionFlagPictureBox"))));

                app.Click("connectButton");
                app.WaitFor(() => app.Control<Button>("connectButton").Text == "Connect", "disconnect");
                Assert.Contains("Disconnected from localhost", app.Output);
                // Disconnecting removes the per-antenna controls and the RF modes built at
                // connect.
                Assert.Empty(app.Ui(() => app.Control<GroupBox>("antennaGroupBox").Controls.Cast<Control>().ToArray()));
                Assert.Equal(0, app.Ui(() => app.Control<ComboBox>("rfModesComboBox").Items.Count));

                // Connecting again replaces the antenna columns of the last connection.
                app.Click("connectButton");
                app.WaitFor(() => app.Control<Button>("connectButton").Text == "Disconnect", "connect again");
                Assert.Equal(4, app.Ui(() => app.Control<GroupBox>("antennaGroupBox").Controls.OfType<CheckBox>().Count()));
                Assert.Equal(12, app.Ui(() => app.Control<ListView>("tagReadsListView").Columns.Cast<ColumnHeader>().Count(c => c.Name == "Antenna")));
            }
        }

        [Fact]
        public void ConnectToAnAddressWithNoReaderNameIsReportedAsFailed()
        {
            using (FormDriver app = FormDriver.Start())
            {
                // No reader answers at this address. The failure is logged with the address and an
                // unknown name, and the button goes back to Connect.
                app.Ui(() => app.Control<ComboBox>("readersComboBox").Text = "192.0.2.99");
                app.Click("connectButton");
                app.WaitForOutput("192.0.2.99  |  <unknown>: LLRP connection failed");
                app.WaitFor(() => app.Control<Button>("connectButton").Text == "Connect", "the Connect button to come back");
                Assert.Empty(app.Ui(() => app.Control<GroupBox>("antennaGroupBox").Controls.Cast<Control>().ToArray()));
            }
        }

        [Fact]
        public void InventoryListsTheFieldTagsWithCountsAndStopEndsIt()
        {
            using (FormDriver app = Connected())
            {
                Inventory(app);
                app.WaitFor(() => app.Control<ListView>("tagReadsListView").Items.Count == 5, "five tags");
                // At least 20 reads over five tags is about four rounds, so tag 0003's count is
                // above 1 when it is checked.
                app.WaitFor(() => long.Parse(app.Control<Label>("readCountLabel").Text) >= 20, "reads to add up");
                StopInventory(app);
                Assert.Equal("Start", app.Text("startStopInventoryButton"));
                Assert.Contains("3034257BF7194E4000000003", Rows(app));
                ListViewItem row = app.Ui(() => app.Control<ListView>("tagReadsListView").Items["3034257BF7194E4000000003"]);
                // Column 2 is RSSI, -47 for tag 0003 on antenna 2; column 1 is its read count.
                Assert.Equal("-47", app.Ui(() => row.SubItems[2].Text));
                Assert.True(app.Ui(() => int.Parse(row.SubItems[1].Text)) > 1);
                Assert.Equal("5", app.Text("tagCountLabel"));
            }
        }
    }
}
