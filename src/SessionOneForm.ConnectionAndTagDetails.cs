/*
 * Handles connecting to and disconnecting from a reader, and the tag details panel. A Connect
 * click goes through setupConnection. That method either uses the reader picked in readersComboBox
 * or resolves the typed text in findMetaData, which starts a single-address discovery guarded by
 * m_ProbeTimer. The LLRP connect then runs on connectBackgroundWorker, and its completion handler
 * updates the UI and may start inventory. Disconnect logs out of reader management and disconnects
 * on disconnectBackgroundWorker, then resets the controls. m_ConnectedReader and
 * m_ConnectionFailedReader carry the outcome from the worker thread to the completion handlers,
 * and the tag detail methods fill and convert the EPC, TID and user memory fields and queue reads
 * and writes through doAccess.
 */
using Symbol.RFID3;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace SessionOne
{
    public partial class SessionOneForm
    {
        private string m_SessionOneVersion = "1.1.1";
        /// <summary>
        /// Holds the address being probed while a single-address discovery started by findMetaData
        /// runs; probeTimer_Tick empties it again.
        /// </summary>
        private string m_SingleDeviceDiscoveryIPAddress = string.Empty;
        internal string m_LoginKey = string.Empty;
        internal string m_EmaiId = string.Empty;
        internal string m_ApplicationName = string.Empty;

        private string m_FilteredTagsTooltip = string.Empty;
        /// <summary>
        /// InitializeComponent must run first because every control touched afterwards, including
        /// the output box, is created there.
        /// </summary>
        public SessionOneForm()
        {
            InitializeComponent();
            System.Reflection.Assembly executingAssmebly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName assemblyName = executingAssmebly.GetName();
            m_ApplicationName = assemblyName.Name + " " + assemblyName.Version.Major + "." + assemblyName.Version.Minor + "." + assemblyName.Version.Revision;
            
            writeOutputTextBox("Launching sessionOne V" + m_SessionOneVersion);
            initSettingsOnAppLanch();
      }
        /// <summary>
        /// Paint handler for the pie chart group box; it redraws the chart only while a reader is
        /// connected and forwards with null arguments, so the drawing method must not rely on
        /// sender or e.
        /// </summary>
        private void antennaPieChartGroupBox_Paint_1(object sender, PaintEventArgs e)
        {
            //accomodate with regions when the graph is connected and visible and the form is repainted
            if (m_ConnectedReader != null && m_ConnectedReader.IsConnected)
            {
                antennaPieChartGroupBox_Paint(null, null);
            }
        }
        /// <summary>
        /// The button's current text decides the action: the Connect text starts setupConnection,
        /// and either disconnect text starts the teardown. The button is disabled first so a second
        /// click cannot start a parallel attempt.
        /// </summary>
        private void connectButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                Button connectButtonDelegate = (Button)sender;
                connectButton.Enabled = false;
                if (connectButtonDelegate.Text == DisplayTextOnControlsResource.ConnectButtonText)
                {
                    // A false result means no connect worker was started, so the button is
                    // re-enabled here; on true it stays disabled until
                    // connectBackgroundWorker_RunWorkerCompleted sets it again.
                    if (setupConnection() == false)
                    {
                        connectButton.Enabled = true;
                    }
                }
                else if (connectButtonDelegate.Text == DisplayTextOnControlsResource.DisconnectButtonText || connectButtonDelegate.Text == DisplayTextOnControlsResource.DisconnectButtonRMFailText)
                {
                    connectButtonDelegate.ForeColor = System.Drawing.SystemColors.ControlText;
                    //suspend the login fail message ToolTip
                    if (m_RMFailedToolTip != null)
                    {
                        m_RMFailedToolTip.Active = false;
                    }
                    writeOutputTextBox(OutputTextBoxDisplayResource.DisconnectingDisplayText);
                    // Called directly with null arguments to run the tooltip timer's cleanup at
                    // once instead of waiting for its next tick.
                    RMFailedTooltipimer_Tick(null, null);
                    mainFormToolTip.SetToolTip(connectButton, TooltipResource.ConnectButtonToolTip);
                    // The button stays disabled until
                    // disconnectBackgroundWorker_RunWorkerCompleted re-enables it.
                    disconnectBackgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// Returns true only when connectBackgroundWorker has been started with a reader; every
        /// false path leaves the discovery controls usable again.
        /// </summary>
        private bool setupConnection()
        {
            bool status = true;
            if (readersComboBox.Text.Length == 0)
            {
                writeOutputTextBox(OutputTextBoxDisplayResource.AskToEnterIpaddress);
                status = false;
            }
            if (status == true)
            {
                RFIDReaderEx rfidReader = null;
                readersComboBox.Enabled = false;
                deviceDiscoveryButton.Enabled = false;
                // No selected item means the user typed a hostname or address, so it has to be
                // resolved and probed before connecting.
                if (readersComboBox.SelectedItem == null)
                {
                    connectButton.Text = DisplayTextOnControlsResource.ConnectionButtonTextOnConnecting;
                    int discoverytimeout = 0;
                    // The UDP discovery timeout is never allowed below m_DeviceDiscoveryTimeout:
                    // with a floor of 5000, "300" or non-numeric text becomes 5000 and is written
                    // back to the box.
                    if (int.TryParse(udpTimeoutTextBox.Text, out discoverytimeout) == false || discoverytimeout < m_DeviceDiscoveryTimeout)
                    {
                        discoverytimeout = m_DeviceDiscoveryTimeout;
                        udpTimeoutTextBox.Text = m_DeviceDiscoveryTimeout.ToString();
                    }
                    rfidReader = findMetaData(discoverytimeout);
                    if (rfidReader == null)
                    {
                        readersComboBox.Enabled = true;
                        deviceDiscoveryButton.Enabled = true;
                        connectButton.Text = DisplayTextOnControlsResource.ConnectButtonText;
                        status = false;
                    }
                }
                else
                {
                    rfidReader = (RFIDReaderEx)readersComboBox.SelectedItem;
                }
                if (status)
                {
                    connectButton.Enabled = false;
                    // The reader object is passed as the worker argument; DoWork builds its own
                    // RFIDReaderEx from it.
                    connectBackgroundWorker.RunWorkerAsync(rfidReader);
                }
            }
            return status;
        }
        /// <summary>
        /// Runs on the worker thread. On success m_ConnectedReader is set and Result holds the
        /// success string that the completion handler compares against. On failure
        /// m_ConnectionFailedReader is set and Result holds the library's result or the exception
        /// message. If the reader already reports connected, nothing is set and Result stays null.
        /// </summary>
        private void connectBackgroundWorker_DoWork(object sender, DoWorkEventArgs workEventArgs)
        {
            RFIDReaderEx workerRfidReader = new RFIDReaderEx((RFIDReaderEx)workEventArgs.Argument);
            if (workerRfidReader.IsConnected == false)
            {
                try
                {
                    int llrpTimeout = 0;
                    if (int.TryParse(llrpTimeoutTextBox.Text, out llrpTimeout))
                    {
                        // Timeouts below 2000 ms are not applied, so the library's own timeout
                        // stays in effect; for example "1500" leaves TimeoutMilliseconds
                        // untouched.
                        if (llrpTimeout >= 2000)
                        {
                            workerRfidReader.TimeoutMilliseconds = (uint)llrpTimeout;
                        }
                    }
                    workerRfidReader.Connect();
                    //update the connected readers
                    m_ConnectedReader = workerRfidReader;
                    workEventArgs.Result = OutputTextBoxDisplayResource.ConnectionSuccesString;
                }
                catch (OperationFailureException exc)
                {
                    m_ConnectionFailedReader = workerRfidReader;
                    workEventArgs.Result = exc.Result;
                }
                catch (Exception ex)
                {
                    m_ConnectionFailedReader = workerRfidReader;
                    workEventArgs.Result = ex.Message;
                }
            }
        }
        private void connectBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs progressEventArgs)
        {
            connectButton.Enabled = false;
        }
        /// <summary>
        /// Runs on the UI thread after the connect attempt, whether it succeeded or failed.
        /// </summary>
        private void connectBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs connectEventArgs)
        {
            try
            {
                int llrpTimeout = 0;
                if (int.TryParse(llrpTimeoutTextBox.Text, out llrpTimeout))
                {
                    // Any nonzero value up to 2000, negative values included, is replaced in the
                    // box by 5000, so "1500" becomes "5000" while "0" is kept.
                    if (llrpTimeout != 0 && llrpTimeout <= 2000)
                    {
                        uint defaultLlrp = 5000;
                        llrpTimeoutTextBox.Text = defaultLlrp.ToString();
                    }
                }

                if (connectEventArgs.Result.ToString() == OutputTextBoxDisplayResource.ConnectionSuccesString)
                {
                    writeOutputTextBox(m_ConnectedReader.ToString() + " is connected via LLRP");
                    // The reader is added to m_RfidReadersList only if it is not already in it, so
                    // reconnecting the same reader does not create a second entry.
                    if (m_RfidReadersList.Contains(m_ConnectedReader) == false)
                    {
                        m_RfidReadersList.Add(m_ConnectedReader);
                    }
                    connectButton.Text = DisplayTextOnControlsResource.DisconnectButtonText;
                    initalizeUIOnConnect();
                    startStopInventoryButton.Focus();
                    saveHistoryButton.Enabled = true;
                    saveSummaryButton.Enabled = true;
                    readersComboBox.Enabled = false;
                    deviceDiscoveryButton.Enabled = false;
                    connectButton.Enabled = true;
                    if (m_NeedInventory)
                    {
                        // setEPCFilter must run before inventory so that m_EpcPatternFilter and
                        // m_EpcPattern match the current settings.
                        setEPCFilter();
                        try
                        {
                            // When tag matching is on and no match list is loaded this returns
                            // false, and inventory is not started.
                            if (setSelectedTagsOnListView())
                            {
                                m_ConnectedReader.Actions.Inventory.Perform(getRssiFilter(), getTriggers(), null);
                                startStopInventoryButton.Text = DisplayTextOnControlsResource.StopInventoryButtonText;
                            }
                        }
                        catch (Exception ex)
                        {
                            writeOutputTextBox(" Exception in Start Inventory" + ex.Message);
                        }
                    }
                }
                else
                {
                    writeOutputTextBox(m_ConnectionFailedReader.ToString() + ": LLRP connection failed");
                    writeOutputTextBox(" Connection Exception: " + connectEventArgs.Result.ToString());
                    if (!startStopInventoryButton.Enabled)
                        startStopInventoryButton.Enabled = true;
                    // A null m_ProbeTimer means no single-address discovery is pending, so the
                    // controls are restored now. Otherwise only the connect button is reset, and
                    // probeTimer_Tick re-enables the discovery controls when it fires.
                    if (m_ProbeTimer == null)
                    {
                        disconnectSetup();
                    }
                    else //will enter here if the connection failed is picked at probe timer
                    {
                        connectButton.Text = DisplayTextOnControlsResource.ConnectButtonText;
                        connectButton.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
       }
        /// <summary>
        /// Logs out of reader management before the LLRP disconnect. Exceptions from Disconnect are
        /// swallowed so that the completion handler still runs and resets the UI.
        /// </summary>
        private void disconnectBackgroundWorker_DoWork(object sender, DoWorkEventArgs workEventArgs)
        {
            if (m_ConnectedReader != null)
            {
                disconnectRM();
                try
                {
                    m_ConnectedReader.Disconnect();
                }
                catch (Exception)
                {
                }
            }
        }
        private void disconnectBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs progressEventArgs)
        {
            connectButton.Enabled = false;
        }
        private void disconnectBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs connectEventArgs)
        {
            try
            {
                // The host name is logged before m_ConnectedReader is cleared on the next line,
                // because afterwards it is no longer reachable.
                writeOutputTextBox(" Disconnected from " + m_ConnectedReader.HostName);
                m_ConnectedReader = null;
                connectButton.Text = DisplayTextOnControlsResource.ConnectButtonText;
                readersComboBox.Enabled = true;
                deviceDiscoveryButton.Enabled = true;
                connectButton.Enabled = true;
                updateUIOnDisconnect();
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// Returns every reader-dependent control to its disconnected state. Dynamically built
        /// antenna, GPI and GPO controls are removed, event handlers that are re-attached on
        /// connect are detached, and the cached control arrays are dropped.
        /// </summary>
        private void updateUIOnDisconnect()
        {
            try
            {
                saveHistoryButton.Enabled = false;
                saveSummaryButton.Enabled = false;
                gpiGroupBox.Controls.Clear();
                gpoGroupBox.Controls.Clear();
                antennaGroupBox.Controls.Clear();
                //clear the history and summary
                clearButton_Click(null, null);
                session0RadioButton.Checked = session1RadioButton.Checked = session2RadioButton.Checked = session3RadioButton.Checked = false;
                session0RadioButton.Enabled = session1RadioButton.Enabled = session2RadioButton.Enabled = session3RadioButton.Enabled = false;
                tagDetailsGroupBox.Show();
                tagDetailsGroupBox.Enabled = false;
                //clear the custom settings
                tagReadsListView.SelectedIndexChanged -= new EventHandler(tagReadsListView_SelectedIndexChanged);
                redLEDCheckBox.Click -= new EventHandler(ledCheckBox_Click);
                yellowLEDCheckBox.Click -= new EventHandler(ledCheckBox_Click);
                greenLEDCheckBox.Click -= new EventHandler(ledCheckBox_Click);
                redLEDCheckBox.Enabled = yellowLEDCheckBox.Enabled = greenLEDCheckBox.Enabled = false;
                regionFlagPictureBox.Image = null;
                //rssi 
                rssiGraphsGroupBox.Controls.Clear();
                rssiGraphsGroupBox.Controls.Add(epcInRSSILabel);
                rssiGraphsGroupBox.Controls.Add(Ilabel);
                rssiGraphsGroupBox.Controls.Add(S2label);
                rssiGraphsGroupBox.Controls.Add(S1Label);
                rssiGraphsGroupBox.Controls.Add(RLabel);
                pingButton.Show();
                //clear the points
                m_OldPoints = null;
                //clear the data
                m_RssiSelectedTagEpcID = string.Empty;
                //Stops the autoSave Timer if its activated
                if (autoSaveTimer != null)
                {
                    autoSaveTimer.Stop();
                }
                //Clear RF Modes
                rfModesComboBox.SelectedIndex = -1;
                rfModesComboBox.Enabled = false;
                rfModesComboBox.Items.Clear();
                antennaRFMode = null;
                rfModeApplyButton.Enabled = false;
                RfModeStatusLabel.Text = ".";
                //Clear State Aware
                stateAwareCheckBox.CheckedChanged -= new System.EventHandler(stateAwareCheckBox_CheckedChanged);
                stateARadioButton.CheckedChanged -= new System.EventHandler(stateRadioButton_CheckedChanged);
                stateBRadioButton.CheckedChanged -= new System.EventHandler(stateRadioButton_CheckedChanged);
                slFlagCheckBox.CheckedChanged -= new System.EventHandler(slFlagCheckBox_CheckedChanged);
                session0RadioButton.CheckedChanged -= new System.EventHandler(sessionRadioButton_CheckedChanged);
                session1RadioButton.CheckedChanged -= new System.EventHandler(sessionRadioButton_CheckedChanged);
                session2RadioButton.CheckedChanged -= new System.EventHandler(sessionRadioButton_CheckedChanged);
                session3RadioButton.CheckedChanged -= new System.EventHandler(sessionRadioButton_CheckedChanged);
                stateAwareCheckBox.Checked = stateARadioButton.Checked = stateBRadioButton.Checked = slFlagCheckBox.Checked = false;
                stateAwarePanel.Enabled = stateAwareCheckBox.Enabled = false;

                // These references pointed at controls that were just cleared, so they are
                // dropped.
                m_AntennaShowConnectionStatePB = null;
                m_GpiStatusCheckBox = null;
                m_GpoStatusCheckBox = null;
                m_PowerLabels = null;
                m_AntennaLabels = null;
                m_AntennaTrackBars = null;
                m_OldPoints = null;
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// Puts only the connection controls back into the ready-to-connect state; the reader
        /// itself and the other panels are left untouched.
        /// </summary>
        private void disconnectSetup()
        {
            connectButton.Text = DisplayTextOnControlsResource.ConnectButtonText;
            connectButton.Enabled = true;
            readersComboBox.Enabled = true;
            deviceDiscoveryButton.Enabled = true;
        }
        /// <summary>
        /// Logs into the reader management interface over HTTPS with ForceLogin set. On any
        /// failure, or when the login does not leave the session logged in, m_ReaderManagement is
        /// set to null and false is returned, so a non-null field always means a logged-in session.
        /// </summary>
        private bool connectRM(string login, string passwd, string hostName)
        {
            bool RMConnectStatus = true;
            try
            {
                //login to reader management interface
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.HostName = hostName;
                loginInfo.UserName = login;
                loginInfo.Password = passwd;
                loginInfo.SecureMode = SECURE_MODE.HTTPS;
                loginInfo.ForceLogin = true;
                m_ReaderManagement = new ReaderManagement();
                m_ReaderManagement.Login(loginInfo, READER_TYPE.FX);
                if (!m_ReaderManagement.IsLoggedIn)
                {
                    m_ReaderManagement = null;
                    RMConnectStatus = false;
                }
            }
            catch (OperationFailureException)
            {
                m_ReaderManagement = null;
                RMConnectStatus = false;
            }
            catch (Exception)
            {
                m_ReaderManagement = null;
                RMConnectStatus = false;
            }
            return RMConnectStatus;
        }
        /// <summary>
        /// Logs out and disposes the management session when there is one; the field is cleared
        /// only if both calls succeed.
        /// </summary>
        private void disconnectRM()
        {
            try
            {
                if (m_ReaderManagement != null)
                {
                    m_ReaderManagement.Logout();
                    m_ReaderManagement.Dispose();
                }
                m_ReaderManagement = null;
            }
            catch (Exception)
            {
                // Will pop whne appication is exiting and Management Session would have been disconnected.
            }
        }
        /// <summary>
        /// Turns the combo box text into an RFIDReaderEx. A literal IP is kept as the address and
        /// reverse-resolved for a host name. Other text is treated as a host name, optionally
        /// prefixed, and forward-resolved to its first address. Unknown readers also get a
        /// single-address discovery started and are added to m_RfidReadersList. Returns null when
        /// name resolution fails.
        /// </summary>
        private RFIDReaderEx findMetaData(int timeout)
        {
            RFIDReaderEx rfidReader = null;
            //check whether its a valid hostname or an ipaddress
            if (readersComboBox.Text.Length > 0)
            {
                string ipaddress = string.Empty;
                string hostname = string.Empty;
                IPHostEntry iphostentry = new IPHostEntry();
                IPAddress tmpAd = null;
                //check whether its a valid ipAddress,if yes,we need to use that string for udp probe
                if (IPAddress.TryParse(readersComboBox.Text.Trim(), out tmpAd))
                {
                    ipaddress = readersComboBox.Text.Trim();
                    try
                    {
                        iphostentry = Dns.GetHostEntry(ipaddress);
                        hostname = iphostentry.HostName;
                    }
                    catch (Exception)
                    {
                        // A failed reverse lookup leaves the host name null; it is replaced by the
                        // address below when hostname resolution is turned off.
                        hostname = null;//not resised
                    }
                }
                else //if not,we need to try to find the hostEntry using this address
                {
                    hostname = readersComboBox.Text.Trim();
                    IPAddress IPAdress;
                    // The prefix is added only when auto-prefix is on and the name does not
                    // already start with it; with prefix "abc", "reader1" becomes "abcreader1" and
                    // "abcreader1" is left as it is.
                    if (!IPAddress.TryParse(hostname, out IPAdress) && !hostname.StartsWith(autoPrefixTextBox.Text) && autoPrefixCheckBox.Checked)
                    {
                        hostname = autoPrefixTextBox.Text + hostname;
                    }
                    try
                    {
                        iphostentry = Dns.GetHostEntry(hostname);
                        IPAddress[] ipaddressList = iphostentry.AddressList;
                        ipaddress = ipaddressList[0].ToString();
                    }
                    catch (Exception ex)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.HostnameNotResolved + ex.Message);
                        return null;
                    }
                }

                // With hostname resolution off, the reader is named by its IP address, so list
                // entries and combo text show the address.
                if (!resolveHostnamesCheckBox.Checked)
                {
                    hostname = ipaddress;
                }
                rfidReader = new RFIDReaderEx(hostname, ipaddress);

                // Contains depends on RFIDReaderEx's equality, so what counts as already known is
                // decided by that type.
                if (m_RfidReadersList.Contains(rfidReader) == false)
                {
                    try
                    {
                        // A discovery that is already running is toggled off through its button
                        // handler first, so only the single-address discovery runs.
                        if (m_IsDiscovering)
                        {
                            deviceDiscoveryButton_Click(null, null);
                        }
                        m_DeviceDiscovery.StartDiscovery(ipaddress);
                        m_IsSingleDeviceDiscovery = true;
                        m_SingleDeviceDiscoveryIPAddress = ipaddress;
                        deviceDiscoveryButton.Enabled = false;
                        readersComboBox.Enabled = false;
                        m_IsDiscovering = true;
                        writeOutputTextBox(" Getting  Reader Information " + rfidReader.ToString());
                        m_ProbeTimer = new System.Windows.Forms.Timer();
                        // The probe timer fires once after twice the discovery timeout, for
                        // example 10000 ms for a 5000 ms timeout, and probeTimer_Tick then ends
                        // the discovery.
                        m_ProbeTimer.Interval = 2 * timeout;//2 times the timeout,as we are doing only single IP discovery
                        m_ProbeTimer.Tick += new System.EventHandler(probeTimer_Tick);
                        m_ProbeTimer.Enabled = true;
                        m_ProbeTimer.Start();
                    }
                    catch (Exception ex)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.DeviceDiscoveryException + ex.Message);
                    }
                    // The reader is added even when starting discovery threw, so the connect can
                    // still be attempted.
                    m_RfidReadersList.Add(rfidReader);
                }
                int index = m_RfidReadersList.IndexOf(rfidReader);
                // The result is whatever the combo box selects by display text, which for an
                // already known reader is the existing list entry. If no item starts with that
                // text, SelectedIndex becomes -1 and null is returned.
                readersComboBox.SelectedIndex = readersComboBox.FindString(m_RfidReadersList[index].ToString());
                rfidReader = (RFIDReaderEx)readersComboBox.SelectedItem;
            }
            return rfidReader;
        }
        /// <summary>
        /// One-shot handler: the timer is stopped and set to null, which
        /// connectBackgroundWorker_RunWorkerCompleted reads as no discovery pending. Discovery is
        /// stopped and the single-address state is cleared.
        /// </summary>
        private void probeTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                
                m_ProbeTimer.Enabled = false;
                m_ProbeTimer.Stop();
                m_ProbeTimer = null;
                m_DeviceDiscovery.StopDiscovery();
                m_IsDiscovering = false;
                if (m_IsSingleDeviceDiscovery)
                {
                    m_IsSingleDeviceDiscovery = false;
                    m_SingleDeviceDiscoveryIPAddress = string.Empty;
                }
                // Discovery controls are re-enabled only while the button shows Connect, so they
                // stay locked during a connection attempt or an open connection.
                if (connectButton.Text == DisplayTextOnControlsResource.ConnectButtonText)
                {
                    deviceDiscoveryButton.Enabled = true;
                    readersComboBox.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// clearGroupBox runs first and writes hint texts, which are then overwritten with this
        /// tag's values. TID and user memory fields from any earlier tag are blanked, and
        /// m_SelectedTagEpcID is set last; the TID and user memory buttons check it. Exceptions are
        /// swallowed, so a failure partway through leaves the panel partly filled.
        /// </summary>
        private void showTagDetails(TagDataEx tag)
        {
            try
            {
                clearGroupBox(tagDetailsGroupBox);
                string strEPC = (tag.m_LatestTagData.TagID);
                //This is used to validate the writing of the new EPC for tags.
                epcTextBox.ForeColor = SystemColors.WindowText;
                epcTextBox.Tag = strEPC;
                epcTextBox.Text = strEPC;
                // "X2" gives at least two hex digits, so a value of 0x3000 shows as "3000" and
                // 0x0A as "0A".
                storedCRCTextBox.Text = tag.m_LatestTagData.CRC.ToString("X2");
                storedPCTextBox.Text = tag.m_LatestTagData.PC.ToString("X2");
                int epcLength = getEPCLength(tag.m_LatestTagData.PC);
                // getEPCLength returns 16-bit words, so multiplying by 16 gives bits; a PC of
                // 0x3000 gives 6 words, shown as 96 bits.
                maxEPCLengthLabel.Text = "Max EPC bits: " + (epcLength * 16).ToString();
                tid1TextBox.Text = tid2TextBox.Text = tid3TextBox.Text = tid4TextBox.Text = tagManufacturerLinkLabel.Text = string.Empty;
                userMemoryTextBox.Tag = userMemoryLabel.Text = userMemoryOffsetTextBox.Text = string.Empty;
                m_SelectedTagEpcID = tag.m_LatestTagData.TagID;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Only the direct TextBox children of the group box are reset. The EPC and user memory
        /// boxes then get the greyed hint text back.
        /// </summary>
        private void clearGroupBox(GroupBox groupBox)
        {
            try
            {
                foreach (Control ctrl in groupBox.Controls)
                {
                    if (ctrl is TextBox)
                    {
                        ctrl.Text = string.Empty;
                        ctrl.ForeColor = System.Drawing.SystemColors.WindowText;
                    }
                }
                epcTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
                epcTextBox.Text = DisplayTextOnControlsResource.TagWriteTipText;
                userMemoryTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
                userMemoryTextBox.Text = DisplayTextOnControlsResource.TagWriteTipText;
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// Tag keeps the EPC as read, so later edits of the text can be compared with it.
        /// </summary>
        private void processEPC(string epcString)
        {
            epcTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            epcTextBox.Tag = epcString;
            epcTextBox.Text = epcString;
        }
        /// <summary>
        /// Splits the TID hex string into pieces of 2, 3 and 3 characters plus the rest. For a
        /// 24-character TID the last box gets 16 characters, shown as 64 bits. Any exception, such
        /// as a string shorter than 8 characters, is swallowed with the boxes partly filled.
        /// </summary>
        private void processTID(string tidString)
        {
            try
            {
                tid1TextBox.Text = tidString.Substring(0, 2);
                tid2TextBox.Text = tidString.Substring(2, 3);
                tid3TextBox.Text = tidString.Substring(5, 3);
                tid4TextBox.Text = tidString.Substring(8);
                tidLengthLabel.Text = (tid4TextBox.Text.Length * 4) + " bits";
                string designerPrefix;
                // The second piece is passed to getTagMaskDesignerID, which returns the link text
                // and, through the out parameter, a prefix kept in the label's Tag.
                tagManufacturerLinkLabel.Text = getTagMaskDesignerID(tid2TextBox.Text, out designerPrefix);
                tagManufacturerLinkLabel.Tag = designerPrefix;
                // Detaching before attaching keeps a single handler on the link label, however
                // many times a TID is shown.
                tagManufacturerLinkLabel.LinkClicked -= new LinkLabelLinkClickedEventHandler(tagManufacturerLinkLabel_LinkClicked);
                tagManufacturerLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(tagManufacturerLinkLabel_LinkClicked);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each pair of hex characters is one byte. The offset box is advanced by the number of
        /// bytes read so the next read continues after them: offset "004" plus 16 hex characters
        /// gives 8 bytes and "012". Unparsable offset text counts as 0.
        /// </summary>
        private void processUserMemory(string userMemory)
        {
            try
            {
                writeOutputTextBox(" Read " + userMemory.Length / 2 + " bytes, try again if required");
                short offset;
                short.TryParse(userMemoryOffsetTextBox.Text, out offset);
                offset = (short)(offset + userMemory.Length / 2);
                userMemoryOffsetTextBox.Text = offset.ToString("000");
                // Tag always holds the raw hex, so the ASCII/HEX toggle can convert from it
                // whatever the box currently shows.
                userMemoryTextBox.Tag = userMemory;
                if (asciiRadioButton.Checked)
                {
                    string asciiString = Utilities.HexToAscii(userMemory);
                    userMemoryTextBox.Text = asciiString;
                }
                else if (hexRadioButton.Checked)
                {
                    userMemoryTextBox.Text = userMemory;
                }
                //this will scroll to the last--used for viewing the results
                userMemoryTextBox.SelectionStart = userMemoryTextBox.Text.Length;
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// Builds a user memory write of hexString at the given byte offset and passes it to
        /// doAccess.
        /// </summary>
        private void writeUserMemory(int offset, string hexString)
        {
            try
            {
                //the length we are passing to this function is string of hex bytes
                //if string of 16 bytes, each byte is 2 characters, but the length to the epc read
                //should be 16-- we need to divide it by 2
                ushort stringLength = ushort.Parse(hexString.Length.ToString());
                // The byte count is half the number of hex characters, so "A1B2C3D4" gives 4.
                stringLength = (ushort)(stringLength / 2);
                TagAccess.WriteAccessParams writeParams = null;
                writeParams = new TagAccess.WriteAccessParams();
                writeParams.MemoryBank = MEMORY_BANK.MEMORY_BANK_USER;
                writeParams.WriteDataLength = stringLength;
                writeParams.ByteOffset = (uint)offset;
                byte[] bytes = Utilities.getBytesFromHex(hexString);
                writeParams.WriteData = bytes;
                AccessOperationParameters accessOperationParameters = new AccessOperationParameters();
                accessOperationParameters.m_AccessParams = writeParams;
                accessOperationParameters.m_AccessOperation = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;
                doAccess(accessOperationParameters);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// Shifting right by 11 keeps the top 5 bits of the PC word, which in the EPC Gen2 layout
        /// give the EPC length in 16-bit words (0 to 31).
        /// </summary>
        private int getEPCLength(ushort PC)
        {
            int EPCLength = PC >> 11;
            return EPCLength;
        }    
        /// <summary>
        /// Reads user memory from the offset in the box; it needs a selected tag. Text that is not
        /// a valid unsigned 16-bit number falls back to 0 and is written back.
        /// </summary>
        private void getUserMemoryButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_SelectedTagEpcID == string.Empty)
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.NoTagSelected);
                    return;
                }
                ushort offset;
                if (ushort.TryParse(userMemoryOffsetTextBox.Text, out offset) == false)
                {
                    offset = 0;
                    userMemoryOffsetTextBox.Text = offset.ToString();
                }
                TagAccess.ReadAccessParams readParams = new TagAccess.ReadAccessParams();
                readParams.MemoryBank = MEMORY_BANK.MEMORY_BANK_USER;
                readParams.ByteOffset = offset;
                AccessOperationParameters accessOperationParameters = new AccessOperationParameters();
                accessOperationParameters.m_AccessParams = readParams;
                accessOperationParameters.m_AccessOperation = ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ;            
                doAccess(accessOperationParameters);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
     
        /// <summary>
        /// Reads the TID bank from offset 0 for the selected tag; without a selection it only
        /// writes a message.
        /// </summary>
        private void getTIDButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_SelectedTagEpcID == string.Empty )
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.NoTagSelected);
                    return;
                }
                TagAccess.ReadAccessParams readParams = new TagAccess.ReadAccessParams();
                readParams.MemoryBank = MEMORY_BANK.MEMORY_BANK_TID;
                readParams.ByteOffset = 0;
                AccessOperationParameters accessOperationParameters = new AccessOperationParameters();
                accessOperationParameters.m_AccessParams = readParams;
                accessOperationParameters.m_AccessOperation = ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ;
                doAccess(accessOperationParameters);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. The one being unchecked returns early, so only
        /// the newly checked one converts the text.
        /// </summary>
        private void asciiHexRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                userMemoryTextBox.Focus();
                RadioButton asciiHexRadioButton = (RadioButton)sender;
                if (asciiHexRadioButton.Checked == false)
                    return;
                int index = userMemoryTextBox.SelectionStart;
                // The TextChanged handler is detached while the text is rewritten, so the
                // conversion does not raise userMemoryTextBox_TextChanged, and it is re-attached
                // afterwards.
                userMemoryTextBox.TextChanged -= new System.EventHandler(this.userMemoryTextBox_TextChanged);
                if (asciiHexRadioButton.Text == "ASCII")
                {
                    string asciiString = Utilities.HexToAscii(Convert.ToString(userMemoryTextBox.Tag));
                    userMemoryTextBox.Text = "";
                    for (int cnt = 0; cnt < asciiString.Length; cnt++)
                    {
                        userMemoryTextBox.Text += asciiString[cnt];
                    }
                    // One ASCII character stands for two hex characters, so the caret index is
                    // halved going to ASCII and doubled going to HEX; caret 10 in hex becomes 5.
                    userMemoryTextBox.SelectionStart = index / 2;
                }//if selected HEX,recover the hex string from the tag
                else if (asciiHexRadioButton.Text == "HEX")
                {
                    userMemoryTextBox.Text = (string)userMemoryTextBox.Tag;
                    userMemoryTextBox.SelectionStart = index * 2;
                }
                userMemoryTextBox.TextChanged += new System.EventHandler(this.userMemoryTextBox_TextChanged);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

    }
}
