/*
 * Resets session statistics and UI labels, and builds the reader-dependent part of the form once a
 * reader is connected. On connect, initalizeUIOnConnect subscribes to reader events, clears the
 * previous session's tag tables, and writes tag population and transit time from the text boxes
 * into each antenna's singulation settings. It then creates a button, power trackbar, power label
 * and connection icon per antenna, laid out in a grid, plus one RSSI bar per antenna, before
 * starting autosave, wiring the singulation handlers, setting GPIO and showing the region flag.
 * All per-antenna arrays are indexed by position in m_AntennaIDArray, not by antenna ID, and
 * m_Counters.m_AntennaCount is shared with ZeroAllCounters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Xml.Serialization;
using Symbol.RFID3;
using SessionOne;
using SessionOne.Properties;

namespace SessionOne
{
    public partial class SessionOneForm : Form
    {
        /// <summary>
        /// Zeroes the running statistics in m_Counters and restarts the time base in m_StartTime;
        /// any exception is swallowed, so a failure part way leaves the remaining fields unreset.
        /// </summary>
        private void ZeroAllCounters()
        {
            try
            {
                m_Counters.TagCount = 0;
                m_Counters.PreviousTagCount = 0;
                m_Counters.ReadCount = 0;
                m_OldReadCount = 0;
                m_Counters.ReadRate = 0;
                m_Counters.PeakRate = 0;
                m_StartTime = DateTime.Now;
                // Clearing the selected EPC and the filter tooltip means no tag stays selected
                // into the next counting period.
                m_SelectedTagEpcID = string.Empty;
                m_FilteredTagsTooltip = string.Empty;

                //Zero Antenna Cout
                if (m_Counters.m_AntennaCount != null)
                {
                    // m_AntennaCount is created only in initalizeUIOnConnect, so before a first
                    // connection the null check skips this loop. Each object's history is cleared
                    // in place rather than being replaced, which keeps the antenna buttons' Text
                    // bindings attached to live objects.
                    foreach (AntennaReadStatistics count in m_Counters.m_AntennaCount)
                    {
                        count.clearReadHistory();
                    }
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Returns the tag details, memory labels, RSSI graphs, stopwatch and picture box to their
        /// placeholder state; exceptions are swallowed like in ZeroAllCounters.
        /// </summary>
        private void ClearAllCounterLabels()
        {
            try
            {
                // The details group box is disabled and emptied so stale values of the last
                // selected tag are neither shown nor editable.
                tagDetailsGroupBox.Enabled = false;
                clearGroupBox(tagDetailsGroupBox);

                epcLengthLabel.Text = "    bits";
                maxEPCLengthLabel.Text = "Max EPC bits: ";
                tidLengthLabel.Text = "TID length: ";
                userMemoryLabel.Text = "User memory: ";
                tagManufacturerLinkLabel.Text = string.Empty;
                antennaPieChartGroupBox.Hide();
                antennaPieChartGroupBox.Show();
                clearRssiGraphs();               
                rejectedTagCountLabel.Text = string.Empty;
                // Placeholder in the same hours:minutes:seconds:milliseconds layout the stopwatch
                // label shows.
                stopwatchLabel.Text = "00:00:00:000";
                pictureBox.Image = Resources.corplogo;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Needs m_ConnectedReader to be connected; any exception stops setup where it occurs and
        /// its message goes to the output box, leaving controls created up to that point in place.
        /// </summary>
        private void initalizeUIOnConnect()
        {
            try
            {
                // Read notifications arrive without attached tag data, so events_ReadNotify is
                // only a signal that reads are available.
                m_ConnectedReader.Events.ReadNotify += new Symbol.RFID3.Events.ReadNotifyHandler(events_ReadNotify);
                m_ConnectedReader.Events.AttachTagDataWithReadEvent = false;
                // Each Notify flag below turns on one kind of status event, all of which are
                // delivered to events_StatusNotify.
                m_ConnectedReader.Events.StatusNotify += new Symbol.RFID3.Events.StatusNotifyHandler(events_StatusNotify);
                m_ConnectedReader.Events.NotifyGPIEvent = true;
                m_ConnectedReader.Events.NotifyAntennaEvent = true;
                m_ConnectedReader.Events.NotifyReaderDisconnectEvent = true;
                m_ConnectedReader.Events.NotifyAccessStartEvent = true;
                m_ConnectedReader.Events.NotifyAccessStopEvent = true;
                m_ConnectedReader.Events.NotifyInventoryStartEvent = true;
                m_ConnectedReader.Events.NotifyInventoryStopEvent = true;
                m_ConnectedReader.Events.NotifyBufferFullEvent = true;
                m_ConnectedReader.Events.NotifyBufferFullWarningEvent = true;
                m_ConnectedReader.Events.NotifyAccessStartEvent = true;
                m_ConnectedReader.Events.NotifyAccessStopEvent = true;

                ListView.ColumnHeaderCollection columns = tagReadsListView.Columns;

                // The columns are copied into an ArrayList first because removing from the
                // collection while enumerating it directly would throw. This drops the per-antenna
                // columns a previous connection added, all named "Antenna", so reconnecting does
                // not duplicate them.
                foreach (ColumnHeader col in new System.Collections.ArrayList(columns))
                {
                    if (col.Name == "Antenna" ||
                        col.Name == "Lag")
                    {
                       tagReadsListView.Columns.Remove(col);
                    }
                }

                // The list, the tag tables and the rejected-tag table are emptied so tags from a
                // previous session do not mix with the new reader's reads.
                tagReadsListView.Items.Clear();

                if (m_TagDataHashtable != null)
                {
                    m_TagDataHashtable.Clear(); 
                }

                if (listViewItemLookup != null)
                {
                    listViewItemLookup.Clear();
                }

                m_RejectedTagDataHashtable.Clear();
                setRMCapableUI();

                if (m_ConnectedReader != null && m_ConnectedReader.IsConnected)
                {
                    if (String.IsNullOrEmpty(m_ConnectedReader.SerialNumber))
                    {
                        serialNumberLabel.Text = m_ConnectedReader.ReaderCapabilities.ReaderID.ID;
                    }

                    if (String.IsNullOrEmpty(m_ConnectedReader.FirmwareVersion))
                    {
                        firmwareVersionLabel.Text = m_ConnectedReader.ReaderCapabilities.FirwareVersion;
                    }
                    if (string.IsNullOrEmpty(modelNameLabel.Text))
                    {
                        modelNameLabel.Text = m_ConnectedReader.ReaderCapabilities.ModelName;
                    }

                    if (String.IsNullOrEmpty(m_ConnectedReader.PresentationUrl))
                    {
                        readerNameLabel.Text = "http://" + m_ConnectedReader.IpAddress;
                    }
                }

                // Read-modify-write: only MaxTagCount changes to 8192, so the reader's other tag
                // storage settings are written back unchanged.
                TagStorageSettings tagStorageSettings = m_ConnectedReader.Config.GetTagStorageSettings();
                tagStorageSettings.MaxTagCount = 8192;
                m_ConnectedReader.Config.SetTagStorageSettings(tagStorageSettings);
                
                tagReadsListView.SelectedIndexChanged += new EventHandler(tagReadsListView_SelectedIndexChanged);

                session0RadioButton.Enabled = session1RadioButton.Enabled = session2RadioButton.Enabled = session3RadioButton.Enabled = true;
                // m_AntennaIDArray fixes the index space: position i stands for antenna
                // m_AntennaIDArray[i], and every per-antenna array sized below has the same
                // length.
                m_AntennaIDArray = m_ConnectedReader.Config.Antennas.AvailableAntennas;
                m_TrasmitPowerValues = m_ConnectedReader.ReaderCapabilities.TransmitPowerLevelValues;

                Symbol.RFID3.Antennas.Config[] antConfigArray = new Symbol.RFID3.Antennas.Config[m_AntennaIDArray.Length];
                Symbol.RFID3.Antennas.PhysicalProperties[] physicalPropertiesArray = new Symbol.RFID3.Antennas.PhysicalProperties[m_AntennaIDArray.Length];
                int wantedPower;

                m_AntennaShowConnectionStatePB = new PictureBox[m_AntennaIDArray.Length];
                m_SingulationControl = new Symbol.RFID3.Antennas.SingulationControl[m_AntennaIDArray.Length];
                antennaRFMode = new Symbol.RFID3.Antennas.RFMode[m_AntennaIDArray.Length];

                // One fresh statistics object per antenna; the antenna buttons later bind their
                // Text to these objects.
                m_Counters.m_AntennaCount = new AntennaReadStatistics[m_AntennaIDArray.Length];
                for (int i = 0; i < m_AntennaIDArray.Length; i++)
                {
                    m_Counters.m_AntennaCount[i] = new AntennaReadStatistics();
                }

                //Adding RF Modes
                uint tableIndex = 0;
                // tableIndex runs on across all RF mode tables, so with tables of 3 and 4 modes
                // the entries get 0 to 6 and each combo position equals its flat index, which the
                // selection after the loop relies on.
                for (int index = 0; index < m_ConnectedReader.ReaderCapabilities.RFModes.Length; index++)
                {
                    Symbol.RFID3.RFModeTable refRfModeTable = m_ConnectedReader.ReaderCapabilities.RFModes[index];

                    for (int j = 0; j < refRfModeTable.Length; j++)
                    {
                        rfModesComboBox.Items.Add(new RfMode(refRfModeTable[j], tableIndex));
                        tableIndex++;
                    }
                }

                m_AntennaLabels = new CheckBox[m_AntennaIDArray.Length];
                m_AntennaTrackBars = new TrackBar[m_AntennaIDArray.Length];
                m_PowerLabels = new Label[m_AntennaIDArray.Length];

                // textBoxWidth starts at 8% of the group box width but is recomputed inside the
                // loop; textBoxHeight, 4% of the height, is the vertical gap between stacked
                // controls.
                int width = antennaGroupBox.Width;
                int height = antennaGroupBox.Height;
                int textBoxWidth = (int)(width * 0.08);
                int textBoxHeight = (int)(height * 0.04);

                int antennaIndex = 0;
                
                int labelMarginWidth = (int)(rssiGraphsGroupBox.Width * 0.03);
                // Leaves a margin of 3% of the group box width at the left plus n+1 further
                // margins and splits the rest evenly: width 400, margin 12, 4 antennas gives (400
                // - 12 - 60) / 4 = 82.
                m_RssiLabelWidth = (rssiGraphsGroupBox.Width - labelMarginWidth - (labelMarginWidth * (m_AntennaIDArray.Length + 1))) / m_AntennaIDArray.Length;
               
                foreach (ushort antennaID in m_AntennaIDArray)
                {
                    //Add ruls for antenna in tags list
                    tagReadsListView.Columns.Add("Antenna", "A" + antennaID + " -count", 50);
                    // All three columns per antenna are named "Antenna" so the removal loop above
                    // finds them on the next connect.
                    tagReadsListView.Columns.Add("Antenna", "A" + antennaID + " - last seen", 100);
                    tagReadsListView.Columns.Add("Antenna", "A" + antennaID + " - first seen", 100);

                    // Reads the antenna's current config, singulation, RF mode and physical
                    // properties; only singulation is changed and written back in this loop.
                    antConfigArray[antennaIndex] = m_ConnectedReader.Config.Antennas[antennaID].GetConfig();
                    m_SingulationControl[antennaIndex] = m_ConnectedReader.Config.Antennas[antennaID].GetSingulationControl();
                    antennaRFMode[antennaIndex] = m_ConnectedReader.Config.Antennas[antennaID].GetRFMode();
                    physicalPropertiesArray[antennaIndex] = m_ConnectedReader.Config.Antennas[antennaID].GetPhysicalProperties();

                    // A non-numeric or negative tag population falls back to 100 and the text box
                    // is rewritten; the unchecked cast to ushort wraps larger values, so 70000
                    // becomes 4464.
                    if(!Int32.TryParse(tagPopulationTextBox.Text,out wantedPower) || wantedPower < 0)
                    {
                        wantedPower = 100;
                        tagPopulationTextBox.Text = wantedPower.ToString();
                    }
                    m_SingulationControl[antennaIndex].TagPopulation = (ushort)wantedPower;

                    wantedPower = 0;
                    // Transit time follows the same pattern with a fallback of 0.
                    if(!Int32.TryParse(tagTransitTimeTextBox.Text, out wantedPower) || wantedPower < 0)
                    {
                        wantedPower = 0;
                        tagTransitTimeTextBox.Text = wantedPower.ToString();
                    }
                    m_SingulationControl[antennaIndex].TagTransitTime = (ushort)wantedPower;

                    // Each antenna gets the same population and transit time while keeping its
                    // other singulation fields as read.
                    m_ConnectedReader.Config.Antennas[antennaID].SetSingulationControl(m_SingulationControl[antennaIndex]);

                    // These radio buttons and check boxes are overwritten on every iteration, so
                    // after the loop they show the settings of the last antenna in
                    // m_AntennaIDArray.
                    SESSION m_Session = m_SingulationControl[antennaIndex].Session;

                    switch (m_Session)
                    {
                        case SESSION.SESSION_S0:
                            session0RadioButton.Checked = true;
                            break;
                        case SESSION.SESSION_S1:
                            session1RadioButton.Checked = true;
                            break;
                        case SESSION.SESSION_S2:
                            session2RadioButton.Checked = true;
                            break;
                        case SESSION.SESSION_S3:
                            session3RadioButton.Checked = true;
                            break;
                    }

                    Symbol.RFID3.INVENTORY_STATE state = m_SingulationControl[antennaIndex].Action.InventoryState;
                    // A state other than A or B leaves both state radio buttons as they were.
                    if (state == Symbol.RFID3.INVENTORY_STATE.INVENTORY_STATE_A)
                    {
                        stateARadioButton.Checked = true;
                    }
                    else if (state == Symbol.RFID3.INVENTORY_STATE.INVENTORY_STATE_B)
                    {
                        stateBRadioButton.Checked = true;
                    }

                    Symbol.RFID3.SL_FLAG slFlag = m_SingulationControl[antennaIndex].Action.SLFlag;
                    if (slFlag == Symbol.RFID3.SL_FLAG.SL_FLAG_ASSERTED)
                    {
                        slFlagCheckBox.Checked = true;
                    }
                    else
                    {
                        slFlagCheckBox.Checked = false;
                    }

                    bool isStateAware = m_SingulationControl[antennaIndex].Action.PerformStateAwareSingulationAction;
                    // The state-aware panel is only ever enabled here; an unaware antenna unchecks
                    // the box but leaves the panel's enabled state alone.
                    if (isStateAware)
                    {
                        stateAwareCheckBox.Checked = true;
                        stateAwarePanel.Enabled = true;
                    }
                    else
                    {
                        stateAwareCheckBox.Checked = false;
                    }

                    // Each button's colour comes from m_AntennaDisplayColor at the same index, so
                    // that array needs at least as many entries as there are antennas.
                    CheckBox antennaCheckBox = new CheckBox();
                    antennaCheckBox.Size = new Size(60, 50);
                    antennaCheckBox.AutoEllipsis = true;
                    antennaCheckBox.Appearance = Appearance.Button;
                    antennaCheckBox.TextAlign = ContentAlignment.MiddleCenter;
                    antennaCheckBox.BackColor = m_AntennaDisplayColor[antennaIndex];
                    antennaCheckBox.Tag = antennaID;
                    m_AntennaLabels[antennaIndex] = antennaCheckBox;
                    // Binding the Text to "Count" lets the button show each antenna's read count
                    // as the statistics object changes.
                    m_AntennaLabels[antennaIndex].DataBindings.Add("Text", m_Counters.m_AntennaCount[antennaIndex], "Count");
                    // The tooltip numbers the antenna by its position in m_AntennaIDArray, not by
                    // its antenna ID.
                    mainFormToolTip.SetToolTip(antennaCheckBox, "Antenna " + antennaIndex + ": RF Mode " + antennaRFMode[antennaIndex].TableIndex + "/Tari "
                                                                                + antennaRFMode[antennaIndex].Tari + ", Session " + m_Session + "/State " + 
                                                                                ((isStateAware) ? "aware": "unaware"));

                    // A 16x16 icon in the antenna's colour, later placed one pixel inside the
                    // button's top-left corner, shows whether the antenna reports itself
                    // connected.
                    m_AntennaShowConnectionStatePB[antennaIndex] = new PictureBox();
                    m_AntennaShowConnectionStatePB[antennaIndex].Name = "antennaConnectedPictureBox" + antennaIndex;
                    m_AntennaShowConnectionStatePB[antennaIndex].Size = new Size(16, 16);
                    m_AntennaShowConnectionStatePB[antennaIndex].BackColor = m_AntennaDisplayColor[antennaIndex];
                    m_AntennaShowConnectionStatePB[antennaIndex].Tag = antennaID;
                    //Update antenna connection image according to current state
                    if (physicalPropertiesArray[antennaIndex].IsConnected)
                    {
                        m_AntennaShowConnectionStatePB[antennaIndex].Image = Resources.Connect;
                    }
                    else
                    {
                        m_AntennaShowConnectionStatePB[antennaIndex].Image = Resources.Disconnect;
                    }
                    m_AntennaShowConnectionStatePB[antennaIndex].Visible = true;



                    //check button status
                    if (m_ReaderManagement != null)
                    {
                        // A checked button means the read point is not enabled; such antennas lose
                        // their colour, button and icon becoming transparent. Without
                        // m_ReaderManagement the read point state cannot be queried and the button
                        // is disabled.
                        antennaCheckBox.Checked = !(m_ReaderManagement.ReadPoint.GetReadPointStatus(antennaID) == Symbol.RFID3.READPOINT_STATUS.READPOINT_STATUS_ENABLE);
                        antennaCheckBox.Click += new EventHandler(antennaCheckBox_Click);
                        antennaCheckBox.Enabled = true;
                        if (antennaCheckBox.Checked)
                        {
                            antennaCheckBox.BackColor = Color.Transparent;
                            m_AntennaShowConnectionStatePB[antennaIndex].BackColor = Color.Transparent;
                        }
                    }
                    else
                    {
                        antennaCheckBox.Enabled = false;
                    }

                    TrackBar trackbar = new TrackBar();
                    trackbar.AutoSize = false;
                    trackbar.Size = new Size(60, 30);
                    // The trackbar spans the first to last transmit power values, which needs at
                    // least two values; the tick spacing uses the step between the first two, e.g.
                    // 1000 to 3000 with step 10 gives (3000 - 1000) / 10 = 200.
                    trackbar.Minimum = m_TrasmitPowerValues[0];
                    trackbar.Maximum = m_TrasmitPowerValues[m_TrasmitPowerValues.Length - 1];
                    trackbar.TickFrequency = (trackbar.Maximum - trackbar.Minimum) / (m_TrasmitPowerValues[1] - m_TrasmitPowerValues[0]);
                    m_AntennaTrackBars[antennaIndex] = trackbar;

                    Label label = new Label();
                    label.Font = new Font("Microsoft Sans Serif", (float)6.5, FontStyle.Regular, GraphicsUnit.Point, 0);
                    label.Size = new Size(30, 10);
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    m_PowerLabels[antennaIndex] = label;

                    // Eight or more antennas give four columns, exactly four give a 2x2 grid, any
                    // other count puts all antennas in one row; rows is n / cols, so 8 antennas
                    // make 4x2.
                    int cols = m_AntennaIDArray.Length >= 8 ? 4 : m_AntennaIDArray.Length == 4 ? 2 : m_AntennaIDArray.Length;
                    int rows = m_AntennaIDArray.Length / cols;
                    
                    // Leftover width is split into cols + 1 equal gaps: width 400, 60-pixel
                    // buttons and 2 columns give (400 - 120) / 3 = 93, so antenna index 1 sits at
                    // x = 1 * (60 + 93) + 93 = 246.
                    textBoxWidth = (width - cols * antennaCheckBox.Width) / (cols + 1);
                    // Vertical spacing works the same way: leftover height after all rows of
                    // button, trackbar and label is split into rows + 1 gaps, and locY steps one
                    // full block per grid row.
                    int rowHeight = (height - rows * (antennaCheckBox.Height + trackbar.Height + label.Height)) / (rows + 1);
                    int locX = (antennaIndex % cols) * (antennaCheckBox.Width + textBoxWidth) + textBoxWidth;
                    int locY = (antennaIndex / cols) * (antennaCheckBox.Height + trackbar.Height + label.Height + (rows + 1) * textBoxHeight) + rowHeight;
                    antennaCheckBox.Location = new Point(locX, locY);

                    // The trackbar is centred under its button one textBoxHeight below it, and the
                    // power label is centred another gap below the trackbar.
                    locX = antennaCheckBox.Location.X + (antennaCheckBox.Width - trackbar.Width) / 2;
                    locY = antennaCheckBox.Location.Y + antennaCheckBox.Height + textBoxHeight;
                    trackbar.Location = new Point(locX, locY);

                    locX = antennaCheckBox.Location.X + (antennaCheckBox.Width - label.Width) / 2;
                    locY = antennaCheckBox.Location.Y + antennaCheckBox.Height + textBoxHeight + trackbar.Height + textBoxHeight;
                    label.Location = new Point(locX, locY);

                    // The trackbar carries the antenna object in Tag and starts at the power value
                    // found through the antenna's TransmitPowerIndex; ValueChanged is subscribed
                    // afterwards, so this initial value does not reach txPowerChanged.
                    trackbar.Tag = m_ConnectedReader.Config.Antennas[antennaID];
                    trackbar.Value = m_TrasmitPowerValues[antConfigArray[antennaIndex].TransmitPowerIndex];
                    trackbar.ValueChanged += new EventHandler(txPowerChanged);
                    // The label is bound to the trackbar's Value, so it shows the selected power
                    // as the slider moves.
                    label.DataBindings.Add("Text", trackbar, "Value");


                    //Update image location along with the antenna 
                    m_AntennaShowConnectionStatePB[antennaIndex].Location = new Point(antennaCheckBox.Location.X + 1, antennaCheckBox.Location.Y + 1);

                    // The icon is added before its button, so the two are stacked in this order
                    // inside the group box.
                    antennaGroupBox.Controls.Add(m_AntennaShowConnectionStatePB[antennaIndex]);
                    antennaGroupBox.Controls.Add(antennaCheckBox);
                    antennaGroupBox.Controls.Add(trackbar);
                    antennaGroupBox.Controls.Add(label);
                    
                    antennaIndex++;
                }

                // One RSSI bar and one caption per antenna; the caption numbers bars from 1 by
                // position, not by antenna ID.
                m_RssiLabel = new Label[m_AntennaIDArray.Length];
                m_TagDirectionLabel = new Label[m_AntennaIDArray.Length];

                for (int i = 0; i < m_RssiLabel.Length; i++)
                {
                    m_RssiLabel[i] = new Label();
                    m_TagDirectionLabel[i] = new Label();
                    rssiGraphsGroupBox.Controls.Add(m_RssiLabel[i]);
                    rssiGraphsGroupBox.Controls.Add(m_TagDirectionLabel[i]);
                    m_RssiLabel[i].BorderStyle = BorderStyle.FixedSingle;
                    m_RssiLabel[i].Width = m_RssiLabelWidth;
                    m_RssiLabel[i].Height = m_RssiLabelHeight;
                    m_TagDirectionLabel[i].Width = m_RssiLabelWidth;
                    m_TagDirectionLabel[i].Height = 17;
                    m_TagDirectionLabel[i].TextAlign = ContentAlignment.MiddleCenter;
                    m_TagDirectionLabel[i].Text = "A " + (i + 1);
                    // Bars are spaced one margin apart after a double left margin: margin 12,
                    // width 82 and i = 1 give 24 + 82 + 12 = 118; each bar is centred vertically
                    // with its caption 3 pixels below.
                    int locX = labelMarginWidth * (i + 1) + i * m_RssiLabelWidth + labelMarginWidth;
                    int locY = (rssiGraphsGroupBox.Height - m_RssiLabelHeight - 2) / 2;

                    m_RssiLabel[i].Location = new Point(locX, locY);
                    m_TagDirectionLabel[i].Location = new Point(locX, locY + m_RssiLabelHeight + 3);
                }

                if (autoSaveCheckBox.Checked)
                {
                    int period = 0;
                    // The period is in seconds; a non-numeric, zero or negative entry falls back
                    // to 100 and is written back, and 30 becomes a 30000 ms timer interval.
                    if (!Int32.TryParse(autoSaveFrequencyTextBox.Text, out period) || period <= 0)
                    {
                        period = 100;
                        autoSaveFrequencyTextBox.Text = period.ToString();
                    }
                    autoSaveTimer.Interval = period * 1000;
                    autoSaveTimer.Start();
                }

                // The combo selection relies on its positions matching the flat table index built
                // above; the check skips selection when the reader reports no modes.
                if (rfModesComboBox.Items.Count > 0)
                {
                    rfModesComboBox.SelectedIndex = (int)antennaRFMode[0].TableIndex;
                }

                rfModeApplyButton.Enabled = true;
                rfModesComboBox.Enabled = true;

                // The singulation handlers are attached only now, after the loop has set the check
                // boxes and radio buttons, so those programmatic changes do not fire them.
                stateAwareCheckBox.Enabled = true;
                stateAwareCheckBox.CheckedChanged += new EventHandler(stateAwareCheckBox_CheckedChanged);
                stateARadioButton.CheckedChanged += new EventHandler(stateRadioButton_CheckedChanged);
                stateBRadioButton.CheckedChanged += new EventHandler(stateRadioButton_CheckedChanged);
                slFlagCheckBox.CheckedChanged += new EventHandler(slFlagCheckBox_CheckedChanged);
                session0RadioButton.CheckedChanged += new EventHandler(sessionRadioButton_CheckedChanged);
                session1RadioButton.CheckedChanged += new EventHandler(sessionRadioButton_CheckedChanged);
                session2RadioButton.CheckedChanged += new EventHandler(sessionRadioButton_CheckedChanged);
                session3RadioButton.CheckedChanged += new EventHandler(sessionRadioButton_CheckedChanged);

                // GPIO controls and the region flag are set last, once the antenna UI exists.
                setGpiGpo();
                setCountryImage();
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Hides the ping button, removes the flag border and picks the flag image and tooltip from
        /// the reader's country code; each case pairs a flag resource with the CountryCodeResource
        /// entry named after the same code, and a code not listed leaves the previous image and
        /// tooltip in place.
        /// </summary>
        private void setCountryImage()
        {
            pingButton.Hide();

            regionFlagPictureBox.BorderStyle = BorderStyle.None;

            int countryCode = m_ConnectedReader.ReaderCapabilities.CountryCode;			
			switch (countryCode)
			{
				case 32:// Argintina
					regionFlagPictureBox.Image = Resources.ar;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c032);
					break;
				case 36: // Australia
                    regionFlagPictureBox.Image = Resources.au;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c036);
					break;
				case 76://Brazil
                    regionFlagPictureBox.Image = Resources.br;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c076);
					break;
				case 124://Canada
                    regionFlagPictureBox.Image = Resources.ca;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c124);
					break;
				case 152://Chile
                    regionFlagPictureBox.Image = Resources.cl;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c152);
					break;
				case 156://China
                    regionFlagPictureBox.Image = Resources.cn;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c156);
					break;
				case 158://Taiwan
                    regionFlagPictureBox.Image = Resources.tw;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c158);
					break;
                case 170://Colombia
                    regionFlagPictureBox.Image = Resources.co;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c170);
					break;
                case 344://Hong Kong
                    regionFlagPictureBox.Image = Resources.hk;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c344);
                    break;
				case 356://India
                    regionFlagPictureBox.Image = Resources._in;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c356);
                    break;
				case 376://Israel
                    regionFlagPictureBox.Image = Resources.il;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c376);
					break;
				case 392://Japan
                    regionFlagPictureBox.Image = Resources.jp;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c392);
					break;
				case 400://Jordan
                    regionFlagPictureBox.Image = Resources.jo;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c400);
					break;
				case 410://Korea
                    regionFlagPictureBox.Image = Resources.kr;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c410);
					break;
                case 414://Kuwait
                    regionFlagPictureBox.Image = Resources.kw;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c414);
                    break;
                case 458://Malaysia
                    regionFlagPictureBox.Image = Resources.my;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c458);
					break;
                case 484://Mexico
                    regionFlagPictureBox.Image = Resources.mx;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c484);
                    break;
				case 554://New Zealand
                    regionFlagPictureBox.Image = Resources.nz;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c554);
					break;
				case 604://Peru
                    regionFlagPictureBox.Image = Resources.pe;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c604);
					break;
                case 608://Philippines
                    regionFlagPictureBox.Image = Resources.ph;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c608);
                    break;
				case 643://Russia
                    regionFlagPictureBox.Image = Resources.ru;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c643);
					break;
                case 682://Saudi Arabia
                    regionFlagPictureBox.Image = Resources.sa;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c682);
                    break;
				case 702: //Singapore
                    regionFlagPictureBox.Image = Resources.sg;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c702);
					break;
				case 704://Vietnam
                    regionFlagPictureBox.Image = Resources.vn;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c704);
					break;
				case 710://South Africa
                    regionFlagPictureBox.Image = Resources.za;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c710);
					break;
				case 764:// Thailand
                    regionFlagPictureBox.Image = Resources.th;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c764);
					break;
				case 784://United Arab Emirates
                    regionFlagPictureBox.Image = Resources.ae;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c784);
					break;
				case 792:// Turkey
                    regionFlagPictureBox.Image = Resources.tr;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c792);
					break;
				case 826://Europe
                    regionFlagPictureBox.Image = Resources.eu;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c826);
					break;
				case 840://USA
                    regionFlagPictureBox.Image = Resources.us;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c840);
					break;
                case 858://Uruguay
                    regionFlagPictureBox.Image = Resources.uy;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c858);
                    break;
                case 862://Venezuela
                    regionFlagPictureBox.Image = Resources.ve;
                    mainFormToolTip.SetToolTip(regionFlagPictureBox, CountryCodeResource.c862);
                    break;
			}
        }
    }
}
