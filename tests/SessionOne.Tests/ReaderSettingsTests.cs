/*
 * Checks that the form's antenna, RF mode, session, GPIO and LED controls change the reader's
 * state. That state is read back through a second RFIDReader connection from Peek. Each test
 * connects the form to a named reader, drives the controls on the UI thread, and asserts output
 * messages, control text and the reader's config.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Symbol.RFID3;
using Xunit;

namespace SessionOne.Tests
{
    /// <summary>
    /// Antenna settings (job 14) and GPIO and LEDs (job 15) reach the simulated reader; each test
    /// uses a reader of its own and puts back what it changed.
    /// </summary>
    public class ReaderSettingsTests
    {
        /// <summary>
        /// A second connection to the same simulated reader, to see what the form set.
        /// </summary>
        static RFIDReader Peek(string host)
        {
            // The caller owns this connection and disconnects it when done.
            RFIDReader reader = new RFIDReader(host, 0, 0);
            reader.Connect();
            return reader;
        }

        [Fact]
        public void AntennaButtonsPowerRfModeSessionAndStateAwareReachTheReader()
        {
            using (FormDriver app = ReaderTests.Connected("alpha"))
            {
                // Antenna check boxes are built at connect and carry their antenna number as a
                // ushort Tag. The first one is found by Tag rather than by a form field, and is
                // clicked through OnClick directly.
                CheckBox antenna1 = app.Ui(() => app.Control<GroupBox>("antennaGroupBox").Controls.OfType<CheckBox>().First(c => (ushort)c.Tag == 1));
                app.Ui(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(antenna1, new object[] { System.EventArgs.Empty }));
                Assert.Contains(" Antenna 1 disabled", app.Output);
                ReaderTests.Inventory(app);
                // Antenna 1 carries tags 0001 and 0002, so with it off only three tags remain.
                app.WaitFor(() => app.Control<ListView>("tagReadsListView").Items.Count == 3, "the tags of antennas 2 to 4");
                ReaderTests.StopInventory(app);
                Assert.DoesNotContain("3034257BF7194E4000000001", ReaderTests.Rows(app));
                app.Ui(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(antenna1, new object[] { System.EventArgs.Empty }));
                Assert.Contains(" Antenna 1 enabled", app.Output);

                TrackBar power2 = app.Ui(() => app.Control<GroupBox>("antennaGroupBox").Controls.OfType<TrackBar>().ElementAt(1));
                // Moving the second track bar to 2050 must show on the peeked reader as transmit
                // power index 10 for antenna 2.
                app.Ui(() => power2.Value = 2050);
                RFIDReader reader = Peek("FX7400alpha");
                Assert.Equal(10, reader.Config.Antennas[2].GetConfig().TransmitPowerIndex);

                app.Ui(() => app.Control<ComboBox>("rfModesComboBox").SelectedIndex = 2);
                app.Click("rfModeApplyButton");
                Assert.Equal("Success: RF Mode 2/Tari 25000", app.Text("RfModeStatusLabel"));
                Assert.Equal(2u, reader.Config.Antennas[4].GetRFMode().TableIndex);

                app.Ui(() => app.Control<RadioButton>("session2RadioButton").Checked = true);
                Assert.Contains(" Antenna 4 session: SESSION_S2", app.Output);
                app.Ui(() => app.Control<CheckBox>("stateAwareCheckBox").Checked = true);
                app.Ui(() => app.Control<RadioButton>("stateBRadioButton").Checked = true);
                // The session is logged for antenna 4 and read back from antenna 3, so it reaches
                // more than one antenna. State B is chosen only after state-aware is turned on.
                Antennas.SingulationControl singulation = reader.Config.Antennas[3].GetSingulationControl();
                Assert.Equal(SESSION.SESSION_S2, singulation.Session);
                Assert.True(singulation.Action.PerformStateAwareSingulationAction);
                Assert.Equal(INVENTORY_STATE.INVENTORY_STATE_B, singulation.Action.InventoryState);

                // Reader alpha keeps what the form set, so session 0, state-aware off and RF mode
                // 0 are put back.
                app.Ui(() => app.Control<RadioButton>("session0RadioButton").Checked = true);
                app.Ui(() => app.Control<CheckBox>("stateAwareCheckBox").Checked = false);
                app.Ui(() => app.Control<ComboBox>("rfModesComboBox").SelectedIndex = 0);
                app.Click("rfModeApplyButton");
                reader.Disconnect();
            }
        }

        [Fact]
        public void GpoBoxesDriveTheWiredGpiBoxesAndLedBoxesSetTheUserLed()
        {
            using (FormDriver app = ReaderTests.Connected("beta"))
            {
                // Element 2 of each array is port 3: on this wired reader GPO box 3 raises GPI 3
                // and sets the reader's GPO[3], indexed by port number, high.
                CheckBox[] gpo = app.Get<CheckBox[]>("m_GpoStatusCheckBox");
                CheckBox[] gpi = app.Get<CheckBox[]>("m_GpiStatusCheckBox");
                app.Ui(() => gpo[2].Checked = true);
                Assert.True(app.Ui(() => gpi[2].Checked));
                Assert.Equal("HI", app.Ui(() => gpi[2].Text));
                Assert.Equal("ON", app.Ui(() => gpo[2].Text));
                RFIDReader reader = Peek("FX7400beta");
                Assert.Equal(GPOs.GPO_PORT_STATE.GPO_PORT_STATE_HIGH, reader.Config.GPO[3].PortState);
                app.Ui(() => gpo[2].Checked = false);
                Assert.Equal("LO", app.Ui(() => gpi[2].Text));
                reader.Disconnect();

                // Click toggles the red LED box on; no failure message may follow.
                app.Click("redLEDCheckBox");
                Assert.True(app.Ui(() => app.Control<CheckBox>("redLEDCheckBox").Checked));
                Assert.DoesNotContain("User LED failed", app.Output);
            }
        }

        [Fact]
        public void FailedReaderManagementLoginIsShownOnTheConnectButton()
        {
            // Uses Start rather than ReaderTests.Connected, because that helper waits for the
            // button to read exactly "Disconnect".
            using (FormDriver app = FormDriver.Start())
            {
                app.Ui(() => app.Control<TextBox>("autoLoginLoginTextBox").Text = string.Empty);
                app.Ui(() => app.Control<ComboBox>("readersComboBox").Text = "127.0.0.1");
                app.Click("connectButton");
                app.WaitForOutput(" RM connection failed");
                // The asterisk after Disconnect marks the failed management login while the button
                // still offers to disconnect, and the LED box stays disabled.
                Assert.Equal("Disconnect*", app.Text("connectButton"));
                Assert.False(app.Ui(() => app.Control<CheckBox>("redLEDCheckBox").Enabled));
            }
        }
    }
}
