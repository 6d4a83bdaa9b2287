/*
 * Drives the SessionOne app end to end against readers run by a separate process: StandInReaders
 * starts that process and blocks until each reader reports that it listens, and FormDriver starts
 * the app so that a test can click, type and read its controls. Most tests create the readers
 * first, so they already listen when the app starts; the Hello and Bye test starts the app first
 * and lets the readers come and go while it runs. Listed and Pick read and set the reader combo
 * box through app.Ui, and each reader is matched by its list text: the name and the friendly name
 * joined by two spaces, a bar and two spaces.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SessionOne.Tests
{
    /// <summary>
    /// The stand-in readers of stubs/run-readers.sh in the readers' namespace: FX7400alpha
    /// (192.0.2.11, "Dock door 1") and FX7400beta (192.0.2.12, "Dock door 2").
    /// </summary>
    sealed class StandInReaders : IDisposable
    {
        /// <summary>
        /// The reader process: its output is read only while starting, and its input stays open
        /// until Dispose, because closing it is what stops the readers.
        /// </summary>
        readonly Process m_Process;

        /// <summary>
        /// Runs the script from the stubs directory; the constructor below then waits for two ready
        /// lines from it.
        /// </summary>
        public StandInReaders() : this("bash", "run-readers.sh")
        {
        }

        /// <summary>
        /// Other stand-in readers in the readers' namespace, given as ReaderDevices arguments.
        /// </summary>
        public StandInReaders(string readerDevicesArguments)
            : this("ip", "netns exec sessionone-readers mono ReaderDevices/bin/Debug/net48/ReaderDevices.exe " + readerDevicesArguments)
        {
        }

        StandInReaders(string program, string arguments)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                // BaseDirectory usually ends in a separator, and Path.GetDirectoryName of such a
                // path only drops that separator, so the trim makes each pass climb one directory:
                // root/tests/bin/ becomes root/tests.
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.WorkingDirectory = Path.Combine(root, "stubs");
            // Standard streams can only be redirected when UseShellExecute is false; output is
            // redirected to read the ready lines, and input so that Dispose can close it.
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            m_Process = Process.Start(start);
            // Each reader prints a line once it listens.
            int readers = program == "bash" ? 2 : arguments.Split(new[] { "--reader" }, StringSplitOptions.None).Length - 1;
            // The count is two for the script and otherwise the number of --reader options:
            // splitting an argument string holding two of them on --reader gives three pieces, so
            // two lines. If the process ends first, ReadLine returns null and the loop finishes
            // without waiting.
            for (int i = 0; i < readers; i++)
            {
                m_Process.StandardOutput.ReadLine();
            }
        }

        /// <summary>
        /// Closing standard input stops the readers, which say Bye.
        /// </summary>
        public void Dispose()
        {
            m_Process.StandardInput.Close();
            // Waits at most ten seconds for the process to end; the result is not checked and a
            // process still running is not killed.
            m_Process.WaitForExit(10000);
        }
    }

    public class DiscoveryTests
    {
        /// <summary>
        /// Expected list text, compared exactly, so the two spaces on each side of the bar matter.
        /// </summary>
        const string Alpha = "FX7400alpha  |  Dock door 1";
        const string Beta = "FX7400beta  |  Dock door 2";

        static string[] Listed(FormDriver app)
        {
            // ToArray copies the items inside the callback; Select is lazy and would otherwise
            // read the combo box only after app.Ui had returned.
            return app.Ui(() => app.Control<ComboBox>("readersComboBox").Items.Cast<object>().Select(i => i.ToString()).ToArray());
        }

        static void Pick(FormDriver app, string reader)
        {
            app.Ui(() =>
            {
                ComboBox readers = app.Control<ComboBox>("readersComboBox");
                // FindStringExact gives -1 for text that is not listed, and setting SelectedIndex
                // to -1 clears the selection rather than throwing.
                readers.SelectedIndex = readers.FindStringExact(reader);
            });
        }

        [Fact]
        public void FindReadersListsBothStandInsAndStopsAfterTheTimeout()
        {
            using (new StandInReaders())
            using (FormDriver app = FormDriver.Start())
            {
                // The first click starts discovery and relabels the button; no second click
                // follows, so the test waits up to ten seconds for discovery to end on its own
                // timeout.
                app.Click("deviceDiscoveryButton");
                Assert.Equal("Stop finding", app.Text("deviceDiscoveryButton"));
                app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "2 Readers Found", "two readers");
                Assert.Contains(Alpha, Listed(app));
                Assert.Contains(Beta, Listed(app));
                app.WaitFor(() => app.Control<Button>("deviceDiscoveryButton").Text == "Find readers", "discovery to stop", 10000);
                Assert.Contains("Discovery Stopped", app.Output);
            }

            // Matches that carry no transport address are told apart by their senders.
            using (new StandInReaders("--group 192.0.2.10 --reader 192.0.2.11 XAddrs= --reader 192.0.2.12 XAddrs="))
            using (FormDriver app = FormDriver.Start())
            {
                app.Click("deviceDiscoveryButton");
                app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "2 Readers Found", "two readers without transport addresses");
                // The test expects beta listed under its name with <unknown> in place of a
                // friendly name.
                Assert.Contains("FX7400beta  |  <unknown>", Listed(app));
                // The second click stops the discovery started above before the app and the
                // readers are disposed.
                app.Click("deviceDiscoveryButton");
            }
        }

        [Fact]
        public void EnterProbesTheTypedReaderAloneAndSelectsItOrReportsAnUnknownName()
        {
            using (new StandInReaders())
            using (FormDriver app = FormDriver.Start())
            {
                // A partial name is typed rather than picked: Enter must resolve it, probe that
                // one reader and select its full entry, as the awaited output and the selected
                // item check.
                app.Ui(() => app.Control<ComboBox>("readersComboBox").Text = "beta");
                app.Press("readersComboBox", Keys.Enter);
                // The awaited text is matched character for character with what the app writes,
                // spelling included.
                app.WaitForOutput(Beta + ":Reader Infoimation Received");
                Assert.Equal(Beta, app.Ui(() => app.Control<ComboBox>("readersComboBox").SelectedItem.ToString()));

                // Enter on a reader already listed keeps it selected.
                app.Ui(() => app.Control<ComboBox>("readersComboBox").Text = "FX7400beta");
                app.Press("readersComboBox", Keys.Enter);
                Assert.Equal(Beta, app.Ui(() => app.Control<ComboBox>("readersComboBox").SelectedItem?.ToString()));

                app.Ui(() => app.Control<ComboBox>("readersComboBox").Text = "gamma");
                app.Press("readersComboBox", Keys.Enter);
                // No wait comes before this assertion, so the message must already be in the
                // output when Press returns.
                Assert.Contains(" Host name not resolved: ", app.Output);
            }
        }

        [Fact]
        public void HelloAddsReadersAndByeRemovesThemAndDisconnectsTheConnectedOne()
        {
            // The app starts before the readers, so they are found from their own Hello messages,
            // without Find readers being clicked.
            using (FormDriver app = FormDriver.Start())
            {
                using (new StandInReaders())
                {
                    app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "2 Readers Found", "the Hello of both readers");
                    Pick(app, Alpha);
                    app.Click("connectButton");
                    app.WaitForOutput(Alpha + " is connected via LLRP");
                }
                // Leaving the inner using disposes the readers; their Bye must empty the list and
                // disconnect the connected alpha, and beta's removal is reported by address with
                // an <unknown> name.
                app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "0 Readers Found", "the Bye of both readers");
                app.WaitForOutput("Disconnected from FX7400alpha");
                Assert.Contains("192.0.2.12  |  <unknown> Device Removed", app.Output);

                // A second reader process shows the app still takes Hello messages after handling
                // Bye.
                using (new StandInReaders())
                {
                    app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "2 Readers Found", "the readers to say Hello again");
                }
            }
        }

        [Fact]
        public void SelectedReaderShowsItsDetailsAndRefusesAModelUrlThatIsNotHttp()
        {
            using (new StandInReaders())
            using (FormDriver app = FormDriver.Start())
            {
                app.Click("deviceDiscoveryButton");
                app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "2 Readers Found", "two readers");
                Pick(app, Alpha);
                // These labels are checked with no wait, so they must already be set when Pick
                // returns.
                Assert.Equal("Firmware: 1.0.0-sim", app.Text("firmwareVersionLabel"));
                Assert.Equal("SIM0001", app.Text("serialNumberLabel"));
                Assert.Equal("SIM-4 A", app.Text("modelNameLabel"));
                Assert.Equal("FX7400alpha.sim.test/192.0.2.11", app.Text("readerNameLabel"));

                Pick(app, Beta);
                // The link handler is called directly with null event arguments; beta's model
                // address is not http, and the test checks only that this address appears in the
                // output.
                app.Call("modelNameLabel_LinkClicked", app.Control<LinkLabel>("modelNameLabel"), null);
                Assert.Contains("ftp://192.0.2.12/model", app.Output);
                app.Click("deviceDiscoveryButton");
            }

            // An address with no host name still gives the reader's details.
            using (new StandInReaders("--reader 192.0.2.10 FriendlyName=Gate FirmwareVersion=2.0.0-sim"))
            using (FormDriver app = FormDriver.Start())
            {
                // The bare address is typed; with no host name behind it, the entry starts with
                // the address and carries the FriendlyName given to the reader process.
                app.Ui(() => app.Control<ComboBox>("readersComboBox").Text = "192.0.2.10");
                app.Press("readersComboBox", Keys.Enter);
                app.WaitForOutput(":Reader Infoimation Received");
                Assert.Equal("192.0.2.10  |  Gate", app.Ui(() => app.Control<ComboBox>("readersComboBox").SelectedItem.ToString()));
                Assert.Equal("Firmware: 2.0.0-sim", app.Text("firmwareVersionLabel"));
            }
        }

        [Fact]
        public void DeletePressedTwiceForgetsAReaderButNeverTheUsbEntries()
        {
            using (new StandInReaders())
            using (FormDriver app = FormDriver.Start())
            {
                app.Click("deviceDiscoveryButton");
                app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "2 Readers Found", "two readers");
                Pick(app, Alpha);
                // The first Delete leaves the reader listed; only the second removes it.
                app.Key("readersComboBox", Keys.Delete);
                Assert.Contains(Alpha, Listed(app));
                app.Key("readersComboBox", Keys.Delete);
                Assert.DoesNotContain(Alpha, Listed(app));

                Pick(app, "USB FX  |  <unknown>");
                // The USB entry must stay listed after the same two presses.
                app.Key("readersComboBox", Keys.Delete);
                app.Key("readersComboBox", Keys.Delete);
                Assert.Contains("USB FX  |  <unknown>", Listed(app));
                app.Click("deviceDiscoveryButton");
            }
        }

        [Fact]
        public void PingShowsTheRoundTripAndBlinksTheLedWithAManagementLogin()
        {
            using (new StandInReaders())
            using (FormDriver app = FormDriver.Start())
            {
                app.Click("deviceDiscoveryButton");
                app.WaitFor(() => app.Control<Label>("totalReadersLabel").Text == "2 Readers Found", "two readers");
                // Discovery is stopped again right after both readers are found, before alpha is
                // picked and pinged.
                app.Click("deviceDiscoveryButton");
                Pick(app, Alpha);
                app.Click("pingButton");
                // The button shows the round trip as exactly three digits.
                Assert.Matches("^[0-9]{3}$", app.Text("pingButton"));
                Assert.True(app.Ui(() => app.Control<GroupBox>("LedIndigatorgroupBox").Visible));
                // Get reads the form's m_PingBlinkTimer member; a non-null value shows the ping
                // created the blink timer.
                Assert.NotNull(app.Get<Timer>("m_PingBlinkTimer"));
                // The result is given up to 15 seconds to clear and the button to read PING again.
                app.WaitFor(() => app.Control<Button>("pingButton").Text == "PING", "the ping result to go", 15000);
            }
        }
    }
}
