/*
 * Holds the form's fields and a group of Windows Forms event handlers for an RFID reader console
 * built on the Symbol.RFID3 library. The handlers turn user actions into configuration calls on
 * the connected reader's antenna settings or on m_ReaderManagement, and then update form controls
 * to match. These actions are slider moves, session radio buttons, LED and antenna checkboxes,
 * colour picks and column clicks. The handlers share m_ConnectedReader, m_ReaderManagement,
 * m_IsReading, m_AntennaIDArray, m_AntennaDisplayColor and the per-antenna control arrays, which
 * are indexed in parallel. Most handlers wrap their whole body in try/catch and send exception
 * messages to writeOutputTextBox, so a failed reader call or a bad cast is shown as text instead
 * of reaching the message loop.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ServiceModel.Description;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using Microsoft.Win32;
using Symbol.RFID3;

namespace SessionOne
{
    public partial class SessionOneForm : Form
    {
        internal SessionOneSettings m_SessionOnesettings;

        //Reader related stuff; used in form code
        BindingList<RFIDReaderEx> m_RfidReadersList = new BindingList<RFIDReaderEx>();


        //Placeholders for delegates to be called in reader callbacks
        private UpdateReaderList m_AddReaderHandler;
        private UpdateReaderList m_RemoveReaderHandler;
        private UpdateStatus m_UpdateStatusHandler;
        private UpdateRead m_UpdateReadHandler;

        //Device Discovery object
        private DeviceDiscovery m_DeviceDiscovery;

        //Reader related stuff; used for setup
        private RFIDReaderEx m_ConnectedReader;
        private RFIDReaderEx m_ConnectionFailedReader;
        /// <summary>
        /// Null when no management session is open; ledCheckBox_Click then sends nothing, and
        /// antennaCheckBox_Click returns before touching the reader.
        /// </summary>
        private Symbol.RFID3.ReaderManagement m_ReaderManagement;
        private bool m_IsDiscovering;
        private bool m_NeedInventory;
        /// <summary>
        /// Changes how a list view selection is handled: while true, selecting a row starts an RSSI
        /// refresh timer; while false, it shows tag details or clears them instead.
        /// </summary>
        private bool m_IsReading = false;

        //Timers
        private Timer m_DeviceDiscoveryTimer = new Timer();
        private Timer m_PingButtonTimer = new Timer();
        private Timer m_PingBlinkTimer = new Timer();
        private Timer m_ProbeTimer = new Timer();
        private Timer m_ClearTimer = new Timer();
        private Timer m_TagsInViewTimer = new Timer();
        /// <summary>
        /// Stays null until a row is selected during reading, and is stopped and set back to null
        /// on every later selection change, so the field never keeps an old timer running for a
        /// previous tag.
        /// </summary>
        private Timer m_RssiTimer = null;

        //Counters
        private Counters m_Counters = new Counters();

        //Maps objects to images for display on form
        private Dictionary<string, Image> m_ImageMap = null;

        //Maps objects to friendly names for display on form
        private Dictionary<string, string> m_NameMap = null;

        //Maps GPO hostnames to GPO port numbers
        private Dictionary<string, int> m_GpoMap = null;

        //Singulation control
        private Antennas.SingulationControl[] m_SingulationControl;

        private Antennas.RFMode[] antennaRFMode;

        //Gpi/Gpo checkboxes
        private CheckBox[] m_GpiStatusCheckBox;
        private CheckBox[] m_GpoStatusCheckBox;


        //Antenna controls
        private Label[] m_PowerLabels;
        /// <summary>
        /// Per-antenna checkboxes whose Tag holds the antenna id as a boxed ushort. Their BackColor
        /// is the antenna colour while enabled and Transparent while disabled, and
        /// antennaColorButton_Click reads a non-transparent BackColor as meaning enabled.
        /// </summary>
        private CheckBox[] m_AntennaLabels;
        /// <summary>
        /// Each track bar's Tag holds the Antennas.AntennaProperties that txPowerChanged writes the
        /// new transmit power index to.
        /// </summary>
        private TrackBar[] m_AntennaTrackBars;
        private List<Point>[] m_OldPoints;
        private Label[] m_RssiLabel;
        private Label[] m_TagDirectionLabel;

        //LEDs
        private Graphics[] m_LEDIndicatorGraphics;

        //Antenna colors
        private Color[] m_AntennaDisplayColor;

        //General read controls
        private ushort[] m_AntennaIDArray;
        /// <summary>
        /// The transmit power table that txPowerChanged searches: a slider value is mapped to the
        /// index i of the first pair i, i+1 whose values enclose it.
        /// </summary>
        private int[] m_TrasmitPowerValues;
        private int m_RssiLabelWidth;
        private int m_BytesToTrimAtRight;
        private int m_BytesToTrimAtLeft;
        private long m_OldReadCount;
        private DateTime m_StartTime;
        private bool m_IsdeletePressOnceFlag;
        private FilterSetting m_EpcPatternFilter;
        private bool m_IsLedGraphicsOn;

        //Device discovery status
        private bool m_IsSingleDeviceDiscovery;

        //Error toolTip
        ToolTip m_RMFailedToolTip;
        Timer m_RMFailedTooltipTimer;

        //Form controls
        private IContainer components;
        private TabControl sessionOneTabControl;
        private TabPage mainTabPage;
        private ListView tagReadsListView;
        private TextBox outputTextBox;
        private Button saveSummaryButton;
        private Button saveHistoryButton;
        private GroupBox discoveryGroupBox;
        private Button pingButton;
        private Button deviceDiscoveryButton;
        private Label totalReadersLabel;
        private Button connectButton;
        private Label serialNumberLabel;
        private LinkLabel readerNameLabel;
        private LinkLabel modelNameLabel;
        internal ComboBox readersComboBox;
        private Label firmwareVersionLabel;
        private PictureBox regionFlagPictureBox;
        private Button startStopInventoryButton;
        private GroupBox tagDetailsGroupBox;
        private Label maxEPCLengthLabel;
        private Label userMemoryOffsetLabel;
        private TextBox userMemoryOffsetTextBox;
        private RadioButton hexRadioButton;
        private RadioButton asciiRadioButton;
        private Label tidLengthLabel;
        private Label userMemoryLabel;
        private TextBox userMemoryTextBox;
        private TextBox epcTextBox;
        private Label CRCLabel;
        private Label PCLabel;
        private Label epcLengthLabel;
        private LinkLabel tagManufacturerLinkLabel;
        private TextBox storedPCTextBox;
        private TextBox storedCRCTextBox;
        private Button getUserMemoryButton;
        private Button getEPCButton;
        private Button getTIDButton;
        private TextBox tid4TextBox;
        private TextBox tid3TextBox;
        private TextBox tid2TextBox;
        private GroupBox rssiGraphsGroupBox;
        private Label epcInRSSILabel;
        private Label Ilabel;
        private Label S2label;
        private Label S1Label;
        private Label RLabel;
        private TabPage settingsTabPage;
        private GroupBox startReadingGroupBox;
        private CheckBox readControlGpiStartTriggerCheckBox;
        private Label readControlLabel1;
        private TextBox readControlGpiStartTriggerTextBox;
        private RadioButton readControlGpiStartTriggerRadioButton;
        private RadioButton readControlStartRadioButton;
        private GroupBox stopReadingGroupBox;
        private CheckBox readControlGpiStopTriggerCheckBox;
        private Label readControlNumTagsLabel;
        private Label label15;
        private TextBox readControlNumTagsTextBox;
        private TextBox readControlGpiStopTriggerTextBox;
        private RadioButton readControlNumTagsRadioButton;
        private RadioButton readControlGpiStopTriggerRadioButton;
        private Label readControlNumRoundsLabel;
        private TextBox readControlNumRoundsTextBox;
        private RadioButton readControlNumRoundsRadioButton;
        private Label readControlNumSecondsLabel;
        private Label readControlNumReadsLabel;
        private TextBox readControlNumSecondsTextBox;
        private TextBox readControlNumReadsTextBox;
        private RadioButton readControlNumSecondsRadioButton;
        private RadioButton readControlNumReadsRadioButton;
        private RadioButton readControlStopRadioButton;
        private GroupBox autoSaveGroupBox;
        internal CheckBox autoSaveCheckBox;
        private CheckBox autoSaveSaveHistoryCheckBox;
        private CheckBox autoSaveSaveSummaryCheckBox;
        private Label autoSaveLabel2;
        private Label autoSaveLabel1;
        private TextBox autoSaveFrequencyTextBox;
        private GroupBox readSettingsGroupBox;
        private Label tagPopulationLabel;
        private TextBox tagPopulationTextBox;
        private TextBox tagTransitTimeTextBox;
        private Label tagTransitTimeLabel;
        private Label sessionLabel;
        private RadioButton session3RadioButton;
        private RadioButton session2RadioButton;
        private RadioButton session1RadioButton;
        private RadioButton session0RadioButton;
        private GroupBox autoLoginGroupBox;
        private Label passwordLabel;
        private TextBox autoLoginPasswordTextBox;
        private Label loginLabel;
        private TextBox autoLoginLoginTextBox;
        private GroupBox lowLevelNetworkStuffGroupBox;
        private TextBox udpTimeoutTextBox;
        private TextBox llrpTimeoutTextBox;
        private Label llrpTimeOutLabel;
        private Label udpTimeOutLabel;
        private GroupBox tagDirectionSettingGroupBox;
        private Label valuesLabel;
        private Label tagDirectionAverageSettingLabel;
        private TextBox tagDirectionAverageValuesTextBox;
        private Label msLabel;
        private Label excludeReadsOlderThanLabel;
        private TextBox tagDirectionExcludeReadsOlderThanTextBox;
        private Label minimumTrendSettingLabel;
        private TextBox tagDirectionMinimumTrendTextBox;
        private CheckBox getTagDirectionCheckBox;
        private GroupBox rssiMonitoringGroupBox;
        private Label rssiWindowTimeSpanLabel;
        private TextBox rssiWindowTimeSpanTextBox;
        private TextBox rssiRefreshRateTextBox;
        private Label rssiRefreshRateLabel;
        private GroupBox groupBox8;
        private CheckBox epcPatternFilterSettingCheckBox;
        private TextBox rssiFilterMaxValTextBox;
        private Label rssiFilterLabel2;
        private CheckBox rssiFilterCheckBox;
        private Label rssiFilterLabel1;
        private TextBox rssiFilterMinValTextBox;
        private Label epcPatternFilterSettingLabel1;
        private TextBox epcPatternFilterSettingTextBox;
        private GroupBox productPicturesGroupBox;
        private CheckBox onEveryReadSettingCheckBox;
        private Label nameMapMessageLabel;
        private Button clearMappingsButton;
        private CheckBox showNamesSettingCheckBox;
        private Label imageMap3Label;
        private Label imageMap1Label;
        private TextBox ignoreLeftBytesTextBox;
        private Label imageMap2Label;
        private Label imageMapMessageLabel;
        private TextBox ignoreRightBytesTextBox;
        private Button imageMapBrowseButton;
        private TextBox imageMapTextBox;
        private Label imageMap4Label;
        private CheckBox showPicturesSettingCheckBox;
        private GroupBox deviceDiscoveryGroupBox;
        private CheckBox discoveryOnStartupCheckBox;
        private Label prefixSettingLabel;
        private TextBox autoPrefixTextBox;
        private CheckBox resolveHostnamesCheckBox;
        internal CheckBox autoPrefixCheckBox;
        private GroupBox appearanceGroupBox;
        private Label tagsInViewLabel4;
        private Label separatorLabel1;
        private TextBox visibilitySettingTextBox;
        private CheckBox showToolTipsCheckBox;
        private Label tagsInViewLabel3;
        private Label itemDescriptionLabel;
        private TextBox autoClearTextBox;
        private TextBox itemNameSettingTextBox;
        private Label tagsInViewLabel2;
        private CheckBox scrollTagListSettingCheckBox;
        private Label autoClearLabel2;
        private TextBox tagsInViewTextBox;
        private BackgroundWorker connectBackgroundWorker;
        private BackgroundWorker disconnectBackgroundWorker;
        private Timer stopwatchTimer;
        private Timer readProgressBarTimer;
        private BackgroundWorker accessBackgroundWorker;
        private Timer autoSaveTimer;
        private OpenFileDialog imageMapOpenFileDialog;
        private ToolTip mainFormToolTip;
        private ColorDialog antennaColorDialog;
        private Timer readerStatisticsTimer;
        private GroupBox tagMatchSettingsGroupBox;
        private Label tagMatchFileLabel;
        private CheckBox tagMatchCheckBox;
        private Button tgaMatchFileBrowseButton;
        private OpenFileDialog tagMatchOpenFileDialog;
        private GroupBox antennaColorsGroupBox;
        private Button antenna8ColorButton;
        private Button antenna7ColorButton;
        private Button antenna5ColorButton;
        private Button antenna6ColorButton;
        private Button antenna4ColorButton;
        private Button antenna3ColorButton;
        private Button antenna1ColorButton;
        private Button antenna2ColorButton;
        private RadioButton tagsInViewRadioButton;
        private RadioButton autoClearRadioButton;
        private GroupBox antennaGroupBox;
        private GroupBox antennaPieChartGroupBox;
        private GroupBox gpoGroupBox;
        private GroupBox gpiGroupBox;
        private GroupBox userLEDGroupBox;
        private CheckBox greenLEDCheckBox;
        private CheckBox yellowLEDCheckBox;
        private CheckBox redLEDCheckBox;
        private GroupBox groupBox2;
        private Label label1;
        private Label peakRateLabel;
        private Label stopwatchLabel;
        private Label rejectedTagCountLabel;
        private Label itemNameLabel;
        private ProgressBar readProgressBar;
        private Label label7;
        private PictureBox pictureBox;
        private Label label6;
        private Label readRateLabel;
        private Label readCountLabel;
        private Button clearButton;
        protected Label tagCountLabel;
        private CheckBox setGPOSettingsCheckBox;
        private CheckBox clearReaderListCheckBox;
        private TextBox tid1TextBox;
        private TextBox udpLocalPortTextBox;
        private Label udpLocalPortLabel;
        private GroupBox LedIndigatorgroupBox;
        private TextBox tagMatchFileTextBox;
        private Label epcTIDLineLabel;
        private Label tidUserMemoryLineLabel;
        private GroupBox rfModesGroupBox;
        private Label RfModeStatusLabel;
        private Button rfModeApplyButton;
        private Label rfModeLabel;
        private ComboBox rfModesComboBox;
        private Panel stateAwarePanel;
        private CheckBox slFlagCheckBox;
        private Panel statePanel;
        private RadioButton stateARadioButton;
        private RadioButton stateBRadioButton;
        private CheckBox stateAwareCheckBox;
        private CheckBox syncTimeToPcCheckBox;
        private CheckBox ignoreMultipleReadsCheckBox;
        private Label GPOMapMessageLablel;

        //Cleans everything up and clears all lists
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Resets the read results: the tag collections and list view rows are cleared only
            // when sender is non-null, while the counters and their labels are zeroed on every
            // call.
            try
            {
                // A null sender means a programmatic call; it resets only the counters and keeps
                // the collected tags and rows on screen.
                if (sender != null)
                {
                    this.m_TagDataHashtable.Clear();
                    listViewItemLookup.Clear();
                    tagReadsListView.Items.Clear();
                    this.m_RejectedTagDataHashtable.Clear();
                }

                ZeroAllCounters();
                ClearAllCounterLabels();
            }
            catch (Exception ex)
            {
                // Any failure while clearing is reported as text, and the clear stops at the step
                // that threw.
                writeOutputTextBox(ex.Message);
            }
        }

        //Transmit power changed by user
        private void txPowerChanged(object sender, EventArgs e)
        {
            // Converts the slider position into an index into m_TrasmitPowerValues and writes it
            // as that antenna's TransmitPowerIndex.
            try
            {
                // The sender must be a TrackBar whose Tag is an AntennaProperties; anything else
                // makes a cast throw, and the message is logged.
                TrackBar trk = (TrackBar)sender;
                int xmitValIndex = trk.Value;
                // Defaults to the last index, which is kept when no pair encloses the value. An
                // empty table gives Length - 1 = -1, and Convert.ToUInt16 throws
                // OverflowException, which is logged; a one-entry table skips the loop and keeps
                // index 0.
                ushort index = Convert.ToUInt16(m_TrasmitPowerValues.Length - 1);

                //Adjust the xmitval so that it conforms to the list
                for (ushort i = 0; i < m_TrasmitPowerValues.Length - 1; i++)
                {
                    // Example: with a table {1000, 1500, 2000} and a slider value of 1700, i = 0
                    // fails (1700 > 1500) and i = 1 matches, so index = 1. A boundary value such
                    // as 1500 matches i = 0 first, so the lower pair wins. A value of 900 matches
                    // nothing and falls back to index 2.
                    if (xmitValIndex >= m_TrasmitPowerValues[i] && xmitValIndex <= m_TrasmitPowerValues[i + 1])
                    {
                        index = i;
                        break;
                    }
                }

                // The new instance is replaced at once by GetConfig; reading the current config
                // and writing it back with SetConfig changes only TransmitPowerIndex.
                Antennas.Config config = new Antennas.Config();

                Antennas.AntennaProperties ap = (Antennas.AntennaProperties)trk.Tag;

                config = ap.GetConfig();
                config.TransmitPowerIndex = index;
                ap.SetConfig(config);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        //user clicked on a row in the ListView.

        private void tagReadsListView_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Drives the tag detail area when the row selection changes. It always stops the
            // previous RSSI timer first. While reading it starts a new timer for the selected tag;
            // otherwise it shows that tag's details.
            try
            {
                ListView lv = (ListView)sender;

                // Stop any running timers and create new one
                // This timer refreshes the RSSI values
                if (m_RssiTimer != null)
                {
                    // Stopping and clearing happen before the empty-selection check, so
                    // deselecting every row also ends the RSSI refresh and empties the graphs.
                    m_RssiTimer.Stop();
                    m_RssiTimer = null;
                    clearRssiGraphs();
                }

                //No items in the ListView
                if (lv.SelectedItems.Count == 0)
                    return;

                //Get the tagData for this row
                TagDataEx tag;
                // Each row's Tag holds its TagDataEx; a row may carry null, which is handled next.
                tag = ((TagDataEx)lv.SelectedItems[0].Tag);

                if (tag == null)
                {
                    // A null tag clears the details box only when not reading; during reading the
                    // box is left as it is.
                    if (!m_IsReading)
                        clearGroupBox(tagDetailsGroupBox);

                    return;
                }

                //If we are using images, update the picturebox
                if (m_ImageMap != null)
                {
                    // Pictures are looked up only after an image map has been loaded; with
                    // m_ImageMap null the picture box keeps its current image.
                    Image picture = getImageForTag(tag);
                    pictureBox.Image = picture;
                }

                //We are reading tags, and want to update the RSSI graph.
                if (m_IsReading == true)
                {
                    // The selected tag rides on the new timer's Tag, and rssiTimer_Tick is
                    // attached as its handler.
                    m_RssiTimer = new Timer();
                    m_RssiTimer.Tag = tag;
                    epcInRSSILabel.Text = tag.m_LatestTagData.TagID;
                    int refreshRate;
                    // A non-numeric or non-positive rate such as "abc" or "0" falls back to 10 and
                    // is written back to the text box. The Interval is in milliseconds and is
                    // therefore always at least 1.
                    if (int.TryParse(rssiRefreshRateTextBox.Text, out refreshRate) == false || refreshRate <= 0)
                    {
                        refreshRate = 10;
                        rssiRefreshRateTextBox.Text = refreshRate.ToString();
                    }
                    m_RssiTimer.Interval = refreshRate;
                    m_RssiTimer.Tick += new EventHandler(rssiTimer_Tick);
                    m_RssiTimer.Start();
                }

                // Exclusive with the branch above: details are filled only while no reading is
                // running.
                if (m_IsReading == false)
                {
                    //Show tag detail information
                    showTagDetails(tag);
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        //User has selected a new session from the radio buttons

        private void sessionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked, so only the checked one acts. Its session number is applied to the
            // singulation control of every antenna in m_AntennaIDArray.
            try
            {
                RadioButton rb = (RadioButton)sender;

                //Auto events when checked set to false need to be ignored
                if (rb.Checked == false)
                    return;

                // The Tag must be a string holding an integer, or Parse throws and the message is
                // logged. A number outside 0 to 3 matches no case, so each antenna's control is
                // written back with its session unchanged.
                int session = Int32.Parse((string)rb.Tag);

                int i = 0;
                Antennas.SingulationControl singulationControl;

                // i walks m_AntennaLabels in step with m_AntennaIDArray, so the label array must
                // be at least as long as the id array and in the same order.
                foreach (int antennaId in m_AntennaIDArray)
                {
                    // Needs m_ConnectedReader to be set. If a call throws partway through, the
                    // antennas already handled keep the new session and the rest keep the old one.
                    singulationControl = m_ConnectedReader.Config.Antennas[antennaId].GetSingulationControl();
                    switch (session)
                    {
                        case 3:
                            singulationControl.Session = SESSION.SESSION_S3;
                            break;
                        case 2:
                            singulationControl.Session = SESSION.SESSION_S2;
                            break;
                        case 1:
                            singulationControl.Session = SESSION.SESSION_S1;
                            break;
                        case 0:
                            singulationControl.Session = SESSION.SESSION_S0;
                            break;
                    }
                    m_ConnectedReader.Config.Antennas[antennaId].SetSingulationControl(singulationControl);
                    // The session enum is concatenated by its name, for example "Antenna 2:
                    // Session SESSION_S1/State aware", and the state part reflects the current
                    // singulation action flag.
                    mainFormToolTip.SetToolTip((this.m_AntennaLabels[i]),
                        "Antenna " + antennaId.ToString() +
                       ": Session " + singulationControl.Session +
                       "/State " + (singulationControl.Action.PerformStateAwareSingulationAction == true ? "aware" : "unaware"));

                    writeOutputTextBox(" Antenna " + antennaId + " session: " + singulationControl.Session.ToString());
                    i++;
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }


        //Toggles GPI start trigger checkbox label
        private void readControlStartTriggerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox text shows the GPI level to trigger on: checked means "HI", unchecked
            // means "LO".
            try
            {
                CheckBox cb = (CheckBox)sender;
                if (cb.Checked == true)
                    cb.Text = "HI";
                else
                    cb.Text = "LO";
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        private void threeStateCheckBox_Click(object sender, EventArgs e)
        {
            // Labels a three-state filter checkbox from its current state: indeterminate shows
            // "<Disabled>", checked shows "Include" and unchecked shows "Exclude".
            try
            {
                CheckBox cb = (CheckBox)sender;
                if (cb.CheckState == CheckState.Indeterminate)
                    cb.Text = "<Disabled>";
                else if (cb.CheckState == CheckState.Checked)
                    cb.Text = "Include";
                else if (cb.CheckState == CheckState.Unchecked)
                    cb.Text = "Exclude";
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        //Set LED indicators
        //Colors of LED members of user LED class.Turn on a specific indicator
        private void ledCheckBox_Click(object sender, EventArgs e)
        {
            // Makes the three LED checkboxes behave like one choice and sends the chosen colour to
            // the reader.
            try
            {
                //Only one button can be checked at a time so turn all off first
                CheckBox cb = (CheckBox)sender;
                //Read the current state of check box. Save it after setting others
                bool boxState = cb.Checked;
                // Clearing all three, including the clicked box, and then restoring the clicked
                // box's saved state leaves at most one checked. Setting Checked in code raises
                // CheckedChanged, not Click, so this does not re-enter the handler.
                redLEDCheckBox.Checked = false; ;
                yellowLEDCheckBox.Checked = false; ;
                greenLEDCheckBox.Checked = false; ;
                // The colour stays NONE when the clicked box ends up unchecked or its Tag is not
                // "RED", "GREEN" or "YELLOW", so unchecking sends LED_COLOR_NONE.
                LED_COLOR color = LED_COLOR.LED_COLOR_NONE;

                //restore the box state
                cb.Checked = boxState;
                if (cb.Checked == true)
                {
                    if ((string)cb.Tag == "RED")
                        color = LED_COLOR.LED_COLOR_RED;
                    else if ((string)cb.Tag == "GREEN")
                        color = LED_COLOR.LED_COLOR_GREEN;
                    else if ((string)cb.Tag == "YELLOW")
                        color = LED_COLOR.LED_COLOR_YELLOW;
                }

                // Without a management session the boxes still change on screen, but nothing is
                // sent to the reader.
                if (m_ReaderManagement != null)
                {
                    // The three catches report the same prefix with different detail: the vendor
                    // message, the operation result code, or the plain exception message.
                    try
                    {
                        LedInfo led = new LedInfo(color, 10, true);
                        m_ReaderManagement.SetUserLED(led);
                    }
                    catch (InvalidUsageException iue)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.UserLEDExcpetion + iue.VendorMessage);
                        return;
                    }
                    catch (OperationFailureException ofe)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.UserLEDExcpetion + ofe.Result.ToString());
                        return;
                    }
                    catch (Exception exp)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.UserLEDExcpetion + exp.Message);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }

        }

        //Enables or disables an antenna read point
        private void antennaCheckBox_Click(object sender, EventArgs e)
        {
            // Switches a read point on the reader according to the clicked box, then re-reads the
            // status and colours the box and its connection indicator to match.
            try
            {
                // Without a management session the click changes only the checkbox.
                if (m_ReaderManagement == null)
                    return;
                mainTabPage.Focus();

                CheckBox cb = (CheckBox)sender;
                // The Tag must be a boxed ushort; unboxing any other type, even an int, throws
                // InvalidCastException, which the outer catch logs.
                ushort antenna = (ushort)cb.Tag;
                try
                {
                    if (cb.Checked == false)
                        m_ReaderManagement.ReadPoint.SetReadPointStatus(antenna, READPOINT_STATUS.READPOINT_STATUS_ENABLE);
                    else
                        m_ReaderManagement.ReadPoint.SetReadPointStatus(antenna, READPOINT_STATUS.READPOINT_STATUS_DISABLE);

                }
                catch (InvalidUsageException iu)
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.AntennaEnableADisableException + iu.VendorMessage);
                    // On failure the checkbox is toggled back, so it matches the state it had
                    // before the click.
                    cb.Checked = !cb.Checked;
                    return;
                }
                catch (OperationFailureException ofe)
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.AntennaEnableADisableException + ofe.Result.ToString());
                    cb.Checked = !cb.Checked;
                    return;
                }
                catch (Exception exp)
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.AntennaEnableADisableException + exp.Message);
                    cb.Checked = !cb.Checked;
                    return;
                }

                // The status is read back from the reader rather than taken from the checkbox, so
                // the colours follow what the reader reports.
                bool enabled = (m_ReaderManagement.ReadPoint.GetReadPointStatus(antenna) == READPOINT_STATUS.READPOINT_STATUS_ENABLE);

                if (enabled)
                {
                    // Antenna ids are 1-based here, so antenna 1 uses index 0. An id of 0 gives
                    // index -1, and the resulting IndexOutOfRangeException is logged.
                    cb.BackColor = m_AntennaDisplayColor[antenna - 1];
                    m_AntennaShowConnectionStatePB[antenna - 1].BackColor = m_AntennaDisplayColor[antenna - 1];
                }
                else
                {
                    cb.BackColor = Color.Transparent;
                    m_AntennaShowConnectionStatePB[antenna - 1].BackColor = Color.Transparent;
                }

                writeOutputTextBox(" Antenna " + antenna + (enabled ? " enabled" : " disabled"));
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        //User wants to change an antenna color
        private void antennaColorButton_Click(object sender, EventArgs e)
        {
            // Stores the chosen colour for one antenna and shows it right away on that antenna's
            // controls if they are currently coloured.
            try
            {
                if (antennaColorDialog.ShowDialog() == DialogResult.OK)
                {
                    ((Button)sender).BackColor = antennaColorDialog.Color;
                    // The button Tag is a zero-based antenna index, unlike the 1-based id in
                    // antennaCheckBox_Click, so button 0 matches label 0 and antenna 1.
                    short i = Convert.ToInt16(((Button)sender).Tag);
                    m_AntennaDisplayColor[i] = antennaColorDialog.Color;
                    // Only a label with a non-transparent BackColor, meaning an enabled antenna,
                    // is repainted. A disabled one stays Transparent and takes the new colour from
                    // m_AntennaDisplayColor when it is next enabled.
                    if (m_AntennaLabels != null && i < m_AntennaLabels.Length && m_AntennaLabels[i] != null && m_AntennaLabels[i].BackColor != Color.Transparent)
                    {
                        m_AntennaLabels[i].BackColor = m_AntennaDisplayColor[i];
                        m_AntennaShowConnectionStatePB[i].BackColor = m_AntennaDisplayColor[i];
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        //Start timing for saves
        private void autoSaveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Starts or stops the auto-save timer to match the checkbox, using the frequency box
            // value in seconds.
            try
            {
                if (autoSaveCheckBox.Checked == true)
                {
                    //Get the frequency and have the timer fire at that interval.
                    int freq = 0;

                    // A non-numeric or non-positive value falls back to 100 seconds and is written
                    // back, giving an Interval of 100000 ms.
                    if (int.TryParse(autoSaveFrequencyTextBox.Text, out freq) == false || freq <= 0)
                    {
                        freq = 100;
                        autoSaveFrequencyTextBox.Text = freq.ToString();
                    }
                    // A very large frequency overflows in freq * 1000; if the wrapped value is
                    // below 1, setting Interval throws and the message is logged.
                    this.autoSaveTimer.Interval = freq * 1000;
                    this.autoSaveTimer.Start();
                }
                else
                {
                    this.autoSaveTimer.Stop();
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        //Shell product manufacturer link.
        private void tagManufacturerLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's Tag holds the target string, which is passed to Process.Start.
            // LinkVisited is set before the launch, so the link shows as visited even if the
            // launch fails.
            try
            {
                LinkLabel ll = (LinkLabel)sender;
                string url = (string)ll.Tag;
                ll.LinkVisited = true;
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        //Column clicked, sort on it.
        private void tagReadsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking a new column sorts it ascending; clicking the column already sorted flips
            // between ascending and descending. m_SortedColumn remembers which column was sorted
            // last.
            try
            {
                if (e.Column != this.m_SortedColumn)
                {
                    this.m_SortedColumn = e.Column;
                    this.tagReadsListView.Sorting = SortOrder.Ascending;
                }
                else
                {
                    if (this.tagReadsListView.Sorting == SortOrder.Ascending)
                        this.tagReadsListView.Sorting = SortOrder.Descending;
                    else
                        this.tagReadsListView.Sorting = SortOrder.Ascending;
                }

                // Set the ListViewItemSorter property to a new ListViewItemComparer
                // object. Setting this property immediately sorts the
                // ListView using the ListViewItemComparer object.
                this.tagReadsListView.ListViewItemSorter = new ListViewItemComparer(e.Column, this.tagReadsListView.Sorting);
                this.tagReadsListView.Sort();
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }


        //Show Tool Tips that are turned on
        #region

        private void showToolTipsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Switching Active turns every tooltip registered on mainFormToolTip on or off,
            // including the antenna tooltips set in sessionRadioButton_CheckedChanged.
            if (this.showToolTipsCheckBox.Checked == true)
            {
                mainFormToolTip.Active = true;
            }
            else
            {
                mainFormToolTip.Active = false;
            }
        }

        private void epcPatternFilterSettingTextBox_MouseHover(object sender, EventArgs e)
        {
            // Creates a separate balloon tooltip on each hover, with no initial delay and a
            // 30-second display time. Unlike the other handlers, failures here are ignored
            // silently.
            try
            {
                ToolTip tt = new ToolTip();
                tt.AutoPopDelay = 30000;
                tt.InitialDelay = 0;
                tt.IsBalloon = true;
                tt.ReshowDelay = 0;
                tt.SetToolTip((TextBox)sender, TooltipResource.EpcPatternFilterSettingToolTip);
                if (tt.Active == false)
                    tt.Active = true;
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }


}
