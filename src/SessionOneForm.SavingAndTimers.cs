/*
 * Turns the tag reads collected in m_TagDataHashtable into comma-separated text and drives the
 * form's background UI work. The save button and the auto-save timer both build their text from
 * copyHistoryToString (one row per read) or copySummaryToString (one row per tag, with per-antenna
 * columns), and write it to files named after the reader's host name. Other handlers load a tag
 * match list from a file, and push singulation and RF mode choices to every antenna in
 * m_AntennaIDArray by reading each antenna's setting, changing it and writing it back. Timers
 * update the stopwatch, RSSI dot graphs, direction labels, progress bar and the count of tags in
 * view. Per-antenna arrays such as m_AntennaLabels, m_RssiLabel and m_TagDirectionLabel are
 * indexed by antenna position. writeOutputTextBox is the shared sink for status and error messages
 * from any thread.
 */
namespace SessionOne
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Symbol.RFID3;
    using Symbol.RFID3.Events;

    /// <summary>
    /// Class for SessionOneForm
    /// </summary>
    public partial class SessionOneForm : Form
    {
        #region OutputWindow

        /// <summary>
        /// Create a string representation of tag's read history data
        /// </summary>
        /// <returns>string representation of tag's read history data</returns>
        private string copyHistoryToString()
        {
            // Builds one row per recorded read. It walks the tags in the hashtable's key order,
            // then each entry of that tag's m_TagReadHistory in stored order, so a tag read 3
            // times gives 3 rows under the 8-column header.
            StringBuilder copyHistory = new StringBuilder();
            // The separator carries a trailing space, so every field after the first starts with a
            // space in the output.
            string comma = ", ";
            copyHistory.AppendLine("EPC" + comma + "Seen Time" + comma + "Date" + comma + "Antenna" + comma + "RSSI" + comma + "Channel index" + comma + "PC" + comma + "CRC");
            foreach (string epcid in m_TagDataHashtable.Keys)
            {
                TagDataEx te = m_TagDataHashtable[epcid];
                foreach (TagReadStatistics ts in te.m_TagReadHistory)
                {
                    // Only the seen time, antenna, RSSI and channel come from the individual read.
                    // PC and CRC come from the tag's latest data, so they repeat unchanged on
                    // every row of one tag. The time format uses a colon before the fraction:
                    // 14:05:09 plus 123.4 ms gives "14:05:09:1234". "X2" pads to at least two hex
                    // digits: 5 gives "05" and 0x3000 gives "3000".
                    copyHistory.AppendLine(te.ToString() + comma + string.Format("{0:HH:mm:ss:ffff}", ts.m_LocalSeenTime) + comma + string.Format("{0:MMM-dd-yyyy}", ts.m_LocalSeenTime) + comma + ts.m_AntennaID.ToString() + comma + ts.m_Rssi + comma + ts.m_ChannelIndex.ToString() + comma + te.m_LatestTagData.PC.ToString("X2") + comma + te.m_LatestTagData.CRC.ToString("X2"));
                }
            }

            return copyHistory.ToString();
        }

        /// <summary>
        /// Create a string representation of tags summary data
        /// </summary>
        /// <returns>string representation of tags summry data</returns>
        private string copySummaryToString()
        {
            // Builds one row per tag: the total read count, the last and first seen times taken
            // from the last and first history entries, three columns per antenna slot, then RSSI,
            // PC and CRC.
            StringBuilder copySummary = new StringBuilder();
            string comma = ", ";
            string antennaCount = string.Empty;
            int i;

            // Create antenna count column title
            for (i = 0; i < m_Counters.m_AntennaCount.Length; i++)
            {
                // One group of three headers is written per slot in m_Counters.m_AntennaCount.
                // With 2 antennas this adds 6 columns, numbered from 1, in the order count, last
                // seen, first seen.
                antennaCount += "Antenna " + (i + 1) + " count" + comma;
                antennaCount += "Antenna " + (i + 1) + " - Last seen time" + comma;
                antennaCount += "Antenna " + (i + 1) + " - First seen time" + comma;
            }

            copySummary.AppendLine("EPC" + comma + "Count" + comma + "Last seen time" + comma + "Last seen date" + comma + "First seen time" + comma + "First seen date" + comma + antennaCount + "RSSI" + comma + "PC" + comma + "CRC");

            // Create data for antenna count columns 
            foreach (string epcid in m_TagDataHashtable.Keys)
            {
                TagDataEx te = m_TagDataHashtable[epcid];

                // Display count of Tags seen per antenna
                string antennaString = string.Empty;
                // The antenna slot i indexes te.m_AntannaReadStatistics directly, so that array
                // must be at least as long as m_Counters.m_AntennaCount.
                int antennaReadCount;
                for (i = 0; i < m_Counters.m_AntennaCount.Length; i++)
                {
                    antennaReadCount = te.m_AntannaReadStatistics[i].Count;
                    string firstSeenTime = string.Empty;
                    string lastSeenTime = string.Empty;
                    // An antenna that never saw this tag still gets its three fields (a count of 0
                    // and two empty times), which keeps the row aligned with the header.
                    if (antennaReadCount > 0)
                    {
                        // Entry 0 is treated as the first sighting and the last entry as the
                        // latest, which relies on reads being appended in time order.
                        DateTime firstSeen = te.m_AntannaReadStatistics[i].m_AntennaReadHistory[0].m_LocalSeenTime;
                        DateTime lastSeen = te.m_AntannaReadStatistics[i].m_AntennaReadHistory[antennaReadCount - 1].m_LocalSeenTime;
                        firstSeenTime = string.Format("{0:HH:mm:ss:ffff}", firstSeen);
                        lastSeenTime = string.Format("{0:HH:mm:ss:ffff}", lastSeen);
                    }

                    // Matches the header order: count, then last seen, then first seen.
                    antennaString += antennaReadCount.ToString() + comma + lastSeenTime + comma + firstSeenTime + comma;
                }

                // Indexes the history at 0 and at Count - 1, so every tag in the table must have
                // at least one read. An empty history throws here, and the caller's catch reports
                // the error. The RSSI column is the latest data's PeakRSSI, not a value from the
                // history.
                copySummary.AppendLine(te.ToString() + comma +
                    te.m_TagReadHistory.Count.ToString() + comma +
                    string.Format("{0:HH:mm:ss:ffff}", te.m_TagReadHistory[te.m_TagReadHistory.Count - 1].m_LocalSeenTime) + comma +
                    string.Format("{0:MMM-dd-yyyy}", te.m_TagReadHistory[te.m_TagReadHistory.Count - 1].m_LocalSeenTime) + comma +
                    string.Format("{0:HH:mm:ss:ffff}", te.m_TagReadHistory[0].m_LocalSeenTime) + comma +
                    string.Format("{0:MMM-dd-yyyy}", te.m_TagReadHistory[0].m_LocalSeenTime) + comma +
                    antennaString +
                    te.m_LatestTagData.PeakRSSI + comma +
                    te.m_LatestTagData.PC.ToString("X2") + comma +
                    te.m_LatestTagData.CRC.ToString("X2"));
            }

            return copySummary.ToString();
        }

        /// <summary>
        /// Create a string representation of the list of tags
        /// </summary>
        /// <param name="allHistory">Flag for all history tags</param>
        /// <returns>string containing the list of tags</returns>
        private string copyTagsToString(bool allHistory)
        {
            // Produces one of two layouts. With allHistory set, it writes one row per read with
            // the antenna ID and channel index. Otherwise it writes one row per tag with a read
            // count per antenna slot. Any exception is swallowed and null is returned.
            try
            {
                StringBuilder copyToString = new StringBuilder();
                string comma = ", ";
                string tagsString = string.Empty;
                // At this point tagsString holds the per-antenna header text. It is reused later
                // for each row's count fields.
                for (int i = 0; i < m_Counters.m_AntennaCount.Length; i++)
                {
                    tagsString += "Antenna " + (i + 1) + comma;
                }

                // The conditional parts must match the row built below. History mode adds
                // "Antenna" and "Channel index". Summary mode adds one "Antenna n" column per
                // slot.
                copyToString.AppendLine("EPC" + comma + (allHistory ? "Antenna" + comma : tagsString) + "RSSI" + comma + "Time" + comma + "Date" + comma + (allHistory ? "Channel index" + comma : string.Empty) + "Memory bank" + comma + "PC" + comma + "CRC");
                foreach (string epcid in m_TagDataHashtable.Keys)
                {
                    TagDataEx te = m_TagDataHashtable[epcid];
                    foreach (TagReadStatistics ts in te.m_TagReadHistory)
                    {
                        // Reset for every row, so counts from the previous tag are not carried
                        // into this one.
                        tagsString = string.Empty;
                        if (!allHistory)
                        {
                            for (int i = 0; i < m_Counters.m_AntennaCount.Length; i++)
                            {
                                tagsString += te.m_AntannaReadStatistics[i].Count.ToString() + comma;
                            }
                        }

                        // Each EPC is written with a leading apostrophe. The tag match loader
                        // strips that apostrophe, so a file written here can be read back as a
                        // match list. Memory bank data, PC and CRC come from the tag's latest
                        // data.
                        copyToString.AppendLine("'" + te.ToString() + comma + (allHistory ? ts.m_AntennaID.ToString() + comma : tagsString) + ts.m_Rssi + comma + string.Format("{0:HH:mm:ss:ffff}", ts.m_LocalSeenTime) + comma + string.Format("{0:MMM-dd-yyyy}", ts.m_LocalSeenTime) + comma + (allHistory ? ts.m_ChannelIndex.ToString() + comma : string.Empty) + te.m_LatestTagData.MemoryBankData + comma + te.m_LatestTagData.PC.ToString("X2") + comma + te.m_LatestTagData.CRC.ToString("X2"));
                        // In summary mode only the first history entry is used. The row pairs that
                        // read's RSSI and time with the tag's per-antenna totals.
                        if (!allHistory)
                        {
                            break;
                        }
                    }
                }

                return (copyToString.ToString());
            }
            catch (Exception)
            {
            }

            // Reached only when an exception was swallowed above, so callers must handle a null
            // result.
            return null;
        }

        /// <summary>
        /// Save tags dialog box event handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void saveTagDataButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's Tag selects the content: exactly "HISTORY" saves history, and any
                // other string saves the summary. A non-string Tag fails the cast, and a null Tag
                // throws on Equals; both are reported by the outer catch.
                Button tagDataSaveButton = (Button)sender;
                bool bSaveSummary = !((string)tagDataSaveButton.Tag).Equals("HISTORY");

                // Prompt to save output window text to a file 
                SaveFileDialog exportDialog = new SaveFileDialog();
                exportDialog.Filter = bSaveSummary ? "SessionOne read summary (*.csv)|*.csv" : "SessionOne read history (*.csv)|*.csv";
                exportDialog.Title = bSaveSummary ? "Save read summary" : "Save read history";
                exportDialog.OverwritePrompt = true;
                exportDialog.RestoreDirectory = false;
                exportDialog.SupportMultiDottedExtensions = true;
                // With RestoreDirectory false, browsing in the dialog can leave the process's
                // current directory changed. The auto-save timer sets the current directory again
                // before each relative-path write, so it does not depend on where this dialog left
                // it.
                Directory.SetCurrentDirectory(SessionOneSettings.directoryToStoreSettings());
                // The default names match the files the auto-save timer writes, for example
                // "reader1_read_summary.csv" for host "reader1". A null m_ConnectedReader throws
                // here and is reported by the outer catch.
                string filename = bSaveSummary ? m_ConnectedReader.HostName + "_read_summary.csv" : m_ConnectedReader.HostName + "_read_history.csv";
                exportDialog.FileName = filename;
                DialogResult exportResult = exportDialog.ShowDialog();
                if (exportResult == DialogResult.OK)
                {
                    try
                    {
                        using (StreamWriter sr = new StreamWriter(exportDialog.OpenFile()))
                        {
                            string saveString = string.Empty;
                            if (bSaveSummary)
                            {
                                saveString = copySummaryToString();
                            }
                            else
                            {
                                saveString = copyHistoryToString();
                            }

                            // The text built above already ends with a line break, so WriteLine
                            // leaves a blank last line in the file.
                            sr.WriteLine(saveString);
                            sr.Close();
                        }
                    }
                    catch (IOException exp)
                    {
                        // A locked file arrives as an IOException and gets its own message. Any
                        // other failure is reported by the next catch.
                        writeOutputTextBox(" An exception occurred. Is the file open in another application?" + exp.Message);
                    }
                    catch (System.Exception err)
                    {
                        writeOutputTextBox(" Error occured while saving file" + err.Message);
                    }
                }
            }
            catch (System.Exception exception)
            {
                writeOutputTextBox(exception.Message);
            }
        }

        /// <summary>
        /// Tag match file Browse button click event handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void tgaMatchFileBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens in the folder of the last chosen match file, which is updated
                // after each successful pick.
                tagMatchOpenFileDialog.InitialDirectory = m_LastImageMapDirectory;
                tagMatchOpenFileDialog.Filter = "Tag Match files (*.CSV; *.TXT)|*.CSV;*.TXT;";
                if (tagMatchOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    tagMatchFileTextBox.Text = tagMatchOpenFileDialog.FileName;
                    tagMatchFileTextBox.ForeColor = SystemColors.WindowText;
                    m_LastImageMapDirectory = Path.GetDirectoryName(tagMatchOpenFileDialog.FileName);

                    try
                    {
                        // The old list is dropped, not merged. Because it is cleared before the
                        // file is read, a failure partway through leaves only the entries read up
                        // to that point.
                        m_TagMatchList.Clear();
                        using (StreamReader sr = new StreamReader(tagMatchOpenFileDialog.OpenFile()))
                        {
                            string line;
                            while ((line = sr.ReadLine()) != null)
                            {
                                // Every comma-separated field on every line is a candidate EPC.
                                // Fields are used as split, without trimming, and go through the
                                // hex check below.
                                string[] tagMatchEpcId = line.Split(',');

                                for (int i = 0; i < tagMatchEpcId.Length; i++)
                                {
                                    string s = tagMatchEpcId[i];

                                    // ThingMagic Times four processing to avoid tag match
                                    // parsing issue
                                    if (tagMatchEpcId[i].StartsWith("'"))
                                    {
                                        // Only one leading apostrophe is removed, which matches
                                        // the prefix written by copyTagsToString.
                                        s = tagMatchEpcId[i].Substring(1);
                                    }

                                    // Duplicates and fields that fail the hex check are skipped.
                                    // Each accepted EPC is added with the value false.
                                    if (!m_TagMatchList.ContainsKey(s) && Utilities.IsHexString(s))
                                    {
                                        m_TagMatchList.Add(s, false);
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception err)
                    {
                        writeOutputTextBox(" An exception occurred in opening file" + err.Message);
                    }
                }
            }
            catch (System.Exception exp1)
            {
                writeOutputTextBox(exp1.Message);
            }
        }

        /// <summary>
        /// SessionOne closing event handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">Form closing event arguments</param>
        private void SessionOneForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disconnect from reader
            try
            {
                // The reader is disconnected only when one exists and reports a connection, with
                // disconnectRM called before Disconnect.
                if (m_ConnectedReader != null)
                {
                    if (m_ConnectedReader.IsConnected)
                    {
                        disconnectRM();
                        m_ConnectedReader.Disconnect();
                    }
                }

                // The reader list and settings are saved whether or not a reader was connected. A
                // failure here is only reported; the form still closes because e.Cancel is not
                // set.
                SessionOneForm.SessionOneSettings.saveReaders(m_RfidReadersList);
                SessionOneForm.SessionOneSettings.SaveSettings(m_SessionOnesettings);
            }
            catch (System.Exception exception)
            {
                writeOutputTextBox(exception.Message);
            }
        }
        #endregion

        #region Inventory search textboxes

        private void epcPatternFilterSettingTextBox_Enter(object sender, EventArgs e)
        {
            try
            {
                // Placeholder behaviour: the grey default text is cleared when the box gains focus
                // and restored on leave if the box is empty. This compares against the default
                // text, so a user who typed exactly that text would also see it cleared.
                if (DisplayTextOnControlsResource.epcPatternFilterSettingTextBoxDefaultText == epcPatternFilterSettingTextBox.Text)
                {
                    epcPatternFilterSettingTextBox.Text = string.Empty;
                    epcPatternFilterSettingTextBox.ForeColor = SystemColors.WindowText;
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void epcPatternFilterSettingTextBox_Leave(object sender, EventArgs e)
        {
            // Only a completely empty box gets the placeholder back. Text made only of spaces is
            // kept and shown in the normal colour.
            if (string.Empty == epcPatternFilterSettingTextBox.Text)
            {
                epcPatternFilterSettingTextBox.Text = DisplayTextOnControlsResource.epcPatternFilterSettingTextBoxDefaultText;
                epcPatternFilterSettingTextBox.ForeColor = SystemColors.InactiveCaption;
            }
        }
        #endregion

        #region Tag write textboxes

        private void userMemoryTextBox_Enter(object sender, EventArgs e)
        {
            try
            {
                // Same placeholder rule as the EPC pattern box, using the tag write tip text.
                if (DisplayTextOnControlsResource.TagWriteTipText == userMemoryTextBox.Text)
                {
                    userMemoryTextBox.Text = string.Empty;
                    userMemoryTextBox.ForeColor = SystemColors.WindowText;
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void userMemoryTextBox_Leave(object sender, EventArgs e)
        {
            if (string.Empty == userMemoryTextBox.Text)
            {
                userMemoryTextBox.Text = DisplayTextOnControlsResource.TagWriteTipText;
                userMemoryTextBox.ForeColor = SystemColors.InactiveCaption;
            }
        }
        #endregion

        #region Common Functions

        /// <summary>
        /// Matches writeOutputTextBox's signature so the call can be posted to the UI thread.
        /// </summary>
        public delegate void writeOutputTextBoxDelegate(string stringToDisplay);

        /// <summary>
        /// Writes the specified string in the output window/screen
        /// </summary>
        /// <param name="stringToDisplay">The message to write</param>
        public void writeOutputTextBox(string stringToDisplay)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                writeOutputTextBoxDelegate d = new writeOutputTextBoxDelegate(writeOutputTextBox);
                // BeginInvoke queues the same call on the UI thread and returns at once; the
                // caller does not wait for the text to appear.
                this.BeginInvoke(d, new object[] { stringToDisplay });
            }
            else
            {
                // Each message gets a local HH:mm:ss prefix and its own line.
                outputTextBox.AppendText(DateTime.Now.ToString("HH:mm:ss") + ": " + stringToDisplay + Environment.NewLine);
            }
        }

        /// <summary>
        /// KeyPress event handler for textboxes
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Key Press arguments</param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters get through. Backspace is allowed, and so is
            // Ctrl+V, since it arrives as a control character; pasted text is not filtered by this
            // handler.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))      
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Tag Singulation Control

        /// <summary>
        /// State-Aware checkbox change event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void stateAwareCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // One checkbox value is applied to every antenna. The panel of state options is
                // enabled only while state-aware singulation is on.
                CheckBox stateAwareCheckBox = (CheckBox)sender;
                stateAwarePanel.Enabled = stateAwareCheckBox.Checked;

                // i walks m_AntennaLabels in step with m_AntennaIDArray, so label i belongs to the
                // i-th antenna ID.
                int i = 0;
                Symbol.RFID3.Antennas.SingulationControl singulation;
                foreach (int antennaID in m_AntennaIDArray)
                {
                    // Read, change, write back: only the state-aware flag changes, so the session
                    // and other singulation settings the antenna already had are preserved.
                    singulation = m_ConnectedReader.Config.Antennas[antennaID].GetSingulationControl();
                    if (stateAwareCheckBox.Checked)
                    {
                        singulation.Action.PerformStateAwareSingulationAction = true;
                    }
                    else
                    {
                        singulation.Action.PerformStateAwareSingulationAction = false;
                    }

                    m_ConnectedReader.Config.Antennas[antennaID].SetSingulationControl(singulation);
                    // The tooltip is built from the object just sent, not read back, and shows
                    // that antenna's session and state-aware setting.
                    mainFormToolTip.SetToolTip(m_AntennaLabels[i], "Antenna " + antennaID + ": Session " + singulation.Session + "/State " + (singulation.Action.PerformStateAwareSingulationAction ? "aware" : "unaware"));
                    i++;
                }
            }
            catch (System.Exception exp1)
            {
                writeOutputTextBox(exp1.Message);
            }
        }

        /// <summary>
        /// SL flag checkbox change event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void slFlagCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox slFlagCheckBox = (CheckBox)sender;
                SL_FLAG slFlag = slFlagCheckBox.Checked ? SL_FLAG.SL_FLAG_ASSERTED : SL_FLAG.SL_FLAG_DEASSERTED;

                Symbol.RFID3.Antennas.SingulationControl singulation;
                foreach (int antennaID in m_AntennaIDArray)
                {
                    singulation = m_ConnectedReader.Config.Antennas[antennaID].GetSingulationControl();
                    // Choosing an SL flag also turns state-aware singulation on for every antenna,
                    // even if the state-aware checkbox is unchecked.
                    singulation.Action.PerformStateAwareSingulationAction = true;
                    singulation.Action.SLFlag = slFlag;
                    m_ConnectedReader.Config.Antennas[antennaID].SetSingulationControl(singulation);
                }
            }
            catch (System.Exception exp1)
            {
                writeOutputTextBox(exp1.Message);
            }
        }

        /// <summary>
        /// Tag state radio button event handler for Tag State A and State B radio
        /// buttons
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void stateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton stateRadioButton = (RadioButton)sender;
                // CheckedChanged fires for the button being cleared as well as the one being set.
                // Returning on the cleared one sends the settings once per switch.
                if (!stateRadioButton.Checked)
                {
                    return;
                }

                string selectedState = stateRadioButton.Tag.ToString();

                // Any Tag other than the state B button's Tag selects state A. The match is on Tag
                // text, not on which control sent the event.
                Symbol.RFID3.INVENTORY_STATE invtoryState = INVENTORY_STATE.INVENTORY_STATE_A;
                if (selectedState.Equals(stateBRadioButton.Tag.ToString()))
                {
                    invtoryState = INVENTORY_STATE.INVENTORY_STATE_B;
                }

                Symbol.RFID3.Antennas.SingulationControl singulation;
                foreach (int antennaID in m_AntennaIDArray)
                {
                    singulation = m_ConnectedReader.Config.Antennas[antennaID].GetSingulationControl();
                    singulation.Action.PerformStateAwareSingulationAction = true;
                    singulation.Action.InventoryState = invtoryState;
                    m_ConnectedReader.Config.Antennas[antennaID].SetSingulationControl(singulation);
                }
            }
            catch (System.Exception exp1)
            {
                writeOutputTextBox(exp1.Message);
            }
        }
        #endregion

        #region RF Mode Settings

        /// <summary>
        /// RF Mode set button event handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void rfModeApplyButton_Click(object sender, EventArgs e)
        {
            try
            {
                // RF Mode
                RfMode value = (RfMode)rfModesComboBox.SelectedItem;
                Symbol.RFID3.Antennas.RFMode rfmode;
                int i = 0;

                foreach (ushort antennaId in m_AntennaIDArray)
                {
                    try
                    {
                        // A new RFMode is built for each antenna from the selected table index and
                        // minTari.
                        rfmode = new Symbol.RFID3.Antennas.RFMode(value.RFModeTableIndex, value.minTari);
                        m_ConnectedReader.Config.Antennas[antennaId].SetRFMode(rfmode);
                        // The mode is read back after setting, so the stored value and the label
                        // show what the reader reports, not what was requested.
                        rfmode = m_ConnectedReader.Config.Antennas[antennaId].GetRFMode();
                        antennaRFMode[i] = rfmode;
                        // The status label is overwritten for each antenna, so after the loop it
                        // shows the last antenna's result or error.
                        RfModeStatusLabel.Text = "Success: RF Mode " + rfmode.TableIndex + "/Tari " + rfmode.Tari;
                        mainFormToolTip.SetToolTip(m_AntennaLabels[i], "Antenna " + antennaId + ": RF Mode " + antennaRFMode[i].TableIndex + "/Tari " + antennaRFMode[i].Tari);
                    }
                    catch (InvalidUsageException inv1)
                    {
                        // A failure on one antenna is shown in the status label, and the loop goes
                        // on to the next antenna.
                        RfModeStatusLabel.Text = inv1.VendorMessage;
                    }
                    catch (OperationFailureException oper1)
                    {
                        RfModeStatusLabel.Text = oper1.VendorMessage;
                    }
                    catch (System.Exception exp1)
                    {
                        RfModeStatusLabel.Text = exp1.Message;
                    }
                    // The index advances for each antenna, failed or not, so each keeps its own
                    // slot and label.
                    i++;
                }
            }
            catch (System.Exception exp2)
            {
                writeOutputTextBox(exp2.Message);
            }
        }
        #endregion

        #region Timer routines

        /// <summary>
        /// Add the current tag count to the previous tag count
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void clearTimer_Tick(object sender, EventArgs e)
        {
            // On each tick, the current in-view count is added to PreviousTagCount.
            m_Counters.PreviousTagCount += m_Counters.TagCount;
        }

        /// <summary>
        /// Inventory stopwatch timer clock ticker
        /// </summary>
        /// <param name="sender">Timer event sender</param>
        /// <param name="e">Timer event arguments</param>
        private void stopwatchTimer_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer stopwatchDelayTimer = (System.Windows.Forms.Timer)sender;
            // The timer's Tag must hold the inventory start time as a DateTime, or the cast
            // throws.
            DateTime referenceTime = (DateTime)stopwatchDelayTimer.Tag;
            TimeSpan result = DateTime.Now - referenceTime;
            // Shows only the Hours component, so the day part is dropped: 25 h 3 min shows as
            // "01:03:...". For 1 min 5.25 s the label reads "00:01:05:250".
            stopwatchLabel.Text = result.Hours.ToString("00") + ":" + result.Minutes.ToString("00") + ":" + result.Seconds.ToString("00") + ":" + result.Milliseconds.ToString("000");
        }

        /// <summary>
        /// RSSI bar diagram clock ticker
        /// </summary>
        /// <param name="sender">Timer event sender</param>
        /// <param name="e">Timer event arguments</param>
        private void rssiTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // RSSI magnitudes are clipped to 0..100 before scaling to the label height.
                const int CONST_RSSI_RESOLUTION = 100;
                // The timer's Tag carries the TagDataEx whose reads are graphed.
                TagDataEx td = ((TagDataEx)(((System.Windows.Forms.Timer)sender).Tag));
                string epcID = td.m_LatestTagData.TagID;

                int dotWidth = 4;

                // Set variables for dotted bar graph for recent RSSI activity.
                int window;
                // A missing, non-numeric, zero or negative window falls back to 3000 ms and is
                // written back into the box.
                if (!int.TryParse(rssiWindowTimeSpanTextBox.Text, out window) || window <= 0)
                {
                    window = 3000;
                    rssiWindowTimeSpanTextBox.Text = window.ToString();
                }

                TimeSpan windowTimeSpan = new TimeSpan(0, 0, 0, 0, window);

                // When a different tag is selected, fresh per-antenna point lists are started, so
                // the erase pass does not paint over positions from the previous tag's dots.
                if (m_RssiSelectedTagEpcID == string.Empty || m_RssiSelectedTagEpcID != epcID)
                {
                    m_RssiSelectedTagEpcID = epcID;
                    m_OldPoints = new List<Point>[m_AntennaIDArray.Length];
                    for (int i = 0; i < m_AntennaIDArray.Length; i++)
                    {
                        m_OldPoints[i] = new List<Point>(10);
                    }
                }

                Graphics[] graph = new Graphics[m_RssiLabel.Length];
                for (int i = 0; i < m_RssiLabel.Length; i++)
                {
                    graph[i] = m_RssiLabel[i].CreateGraphics();
                }

                List<Point>[] newPoints = new List<Point>[m_AntennaIDArray.Length];
                for (int i = 0; i < m_AntennaIDArray.Length; i++)
                {
                    newPoints[i] = new List<Point>(10);
                }

                DateTime referenceSeenTime = DateTime.Now;
                // Walks from the newest read backwards and stops at the first one older than the
                // window. This relies on the history being in time order.
                for (int i = td.m_TagReadHistory.Count - 1; i >= 0; i--)
                {
                    TimeSpan delta = referenceSeenTime - td.m_TagReadHistory[i].m_LocalSeenTime;
                    if (delta > windowTimeSpan)
                    {
                        break;
                    }

                    // The newest read sits at the right edge. For example, with a width of 200, a
                    // 3000 ms window and a read 750 ms ago: 200 × (1 − 0.25) = 150.
                    double xposition = m_RssiLabelWidth * (1 - (1d * delta.Ticks / windowTimeSpan.Ticks));

                    // Non-negative RSSI maps to 0, and magnitudes of 100 or more map to 100. For
                    // -62 dBm with a height of 50, y = 31, and the bar runs from 31 down to the
                    // bottom (19 px). A stronger signal gives a taller bar.
                    int rssi = (td.m_TagReadHistory[i].m_Rssi >= 0) ? 0 : (-td.m_TagReadHistory[i].m_Rssi >= CONST_RSSI_RESOLUTION) ? CONST_RSSI_RESOLUTION : -td.m_TagReadHistory[i].m_Rssi;
                    double yposition = rssi * 1d * m_RssiLabelHeight / CONST_RSSI_RESOLUTION;

                    int offSet = td.m_TagReadHistory[i].m_AntennaID;
                    // The antenna ID is used as a 1-based position in newPoints. An ID outside
                    // 1..m_AntennaIDArray.Length throws, and the silent catch then skips this
                    // whole tick.
                    newPoints[offSet - 1].Add(new System.Drawing.Point((int)xposition, (int)yposition));
                }

                for (int i = 0; i < m_AntennaIDArray.Length; i++)
                {
                    // Drawing through CreateGraphics is not kept by the control. The previous dots
                    // are therefore erased by painting them in the background colour, then the new
                    // dots are drawn and remembered for the next tick's erase.
                    if (m_OldPoints[i].Count > 0)
                    {
                        foreach (Point oldPoint in m_OldPoints[i])
                        {
                            SolidBrush bit = new SolidBrush(SystemColors.Control);
                            graph[i].FillRectangle(bit, oldPoint.X - dotWidth / 2, oldPoint.Y, dotWidth, m_RssiLabelHeight - oldPoint.Y);
                            bit.Dispose();
                        }

                        m_OldPoints[i].Clear();
                    }

                    if (newPoints[i].Count > 0)
                    {
                        foreach (Point newPoint in newPoints[i])
                        {
                            m_OldPoints[i].Add(newPoint);
                            SolidBrush bit = new SolidBrush(m_AntennaDisplayColor[i]);
                            graph[i].FillRectangle(bit, newPoint.X - dotWidth / 2, newPoint.Y, dotWidth, m_RssiLabelHeight - newPoint.Y);
                            bit.Dispose();
                        }
                    }
                }
                // Every Graphics created above is disposed here. An exception earlier in the tick
                // skips this step.
                for (int i = 0; i < m_RssiLabel.Length; i++)
                {
                    graph[i].Dispose();
                }

                // The direction settings are read from the UI on every tick into static TagDataEx
                // properties. Invalid or non-positive entries fall back to 5, 2000 and 1, and are
                // written back into their boxes.
                if (getTagDirectionCheckBox.Checked)
                {
                    int movingAverageWindow;

                    // read moving avergae window from the UI settings
                    if ((!int.TryParse(tagDirectionMinimumTrendTextBox.Text, out movingAverageWindow)) || (movingAverageWindow <= 0))
                    {
                        TagDataEx.MinimumTrend = 5;
                        tagDirectionMinimumTrendTextBox.Text = TagDataEx.MinimumTrend.ToString();
                    }
                    else
                    {
                        TagDataEx.MinimumTrend = movingAverageWindow;
                    }

                    // read and set excluded old reads from the UI
                    int excludeOldReads;
                    if ((!int.TryParse(tagDirectionExcludeReadsOlderThanTextBox.Text, out excludeOldReads)) || (excludeOldReads <= 0))
                    {
                        TagDataEx.ExcludeOlderThan = 2000;
                        tagDirectionExcludeReadsOlderThanTextBox.Text = TagDataEx.ExcludeOlderThan.ToString();
                    }
                    else
                    {
                        TagDataEx.ExcludeOlderThan = excludeOldReads;
                    }

                    // read and set Averagre num values for RSSI
                    int averageValue;
                    if ((!int.TryParse(tagDirectionAverageValuesTextBox.Text, out averageValue)) || (averageValue <= 0))
                    {
                        TagDataEx.AverageNumValues = 1;
                        tagDirectionAverageValuesTextBox.Text = TagDataEx.AverageNumValues.ToString();
                    }
                    else
                    {
                        TagDataEx.AverageNumValues = averageValue;
                    }

                    // Update the UI
                    for (int i = 0; i < m_AntennaIDArray.Length; i++)
                    {
                        // getTagDirection takes a 1-based antenna number. Unknown shows the
                        // antenna's short name, for example "A 2".
                        switch ((Direction)td.getTagDirection(i + 1))
                        {
                            case Direction.Outgoing:
                                m_TagDirectionLabel[i].Text = "Outgoing";
                                break;
                            case Direction.Incoming:
                                m_TagDirectionLabel[i].Text = "Incoming";
                                break;
                            case Direction.Stationary:
                                m_TagDirectionLabel[i].Text = "Stationary";
                                break;
                            case Direction.Unknown:
                                m_TagDirectionLabel[i].Text = "A " + (i + 1);
                                break;
                        }

                        // The reset-and-highlight block sits inside the per-antenna loop, so it
                        // repeats for each antenna with the same end result. Only the antenna
                        // returned by getAntenna (1-based) is highlighted, and a value of 0 or
                        // less leaves every label in the plain colour.
                        int antenna = td.getAntenna();
                        for (int j = 0; j < m_TagDirectionLabel.Length; j++)
                        {
                            if (m_TagDirectionLabel[j].BackColor != System.Drawing.SystemColors.Control)
                            {
                                m_TagDirectionLabel[j].BackColor = System.Drawing.SystemColors.Control;
                            }
                        }

                        if (antenna > 0)
                        {
                            m_TagDirectionLabel[antenna - 1].BackColor = System.Drawing.Color.OrangeRed;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Progress bar timer tick event handler This method updates read progress bar
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void readProgressBarTimer_Tick(object sender, EventArgs e)
        {
            // At Maximum the bar wraps back to Minimum, so it cycles for as long as the timer
            // runs.
            if (readProgressBar.Value >= readProgressBar.Maximum)
            {
                readProgressBar.Value = readProgressBar.Minimum;
            }
            else
            {
                readProgressBar.Value = readProgressBar.Value + 1;
            }
        }

        /// <summary>
        /// Auto Save summary and history tag
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void autoSaveTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written without a reader or while no tags have been collected.
                if (m_ConnectedReader == null)
                {
                    return;
                }

                int tagCount = 0;
                tagCount = m_TagDataHashtable.Count;
                if (0 == tagCount)
                {
                    return;
                }

                // These are the same default names the manual save offers, relative to the
                // settings directory. Each tick overwrites the previous file.
                string summaryFilename = m_ConnectedReader.HostName + "_read_summary.csv";
                string historyFilename = m_ConnectedReader.HostName + "_read_history.csv";
                try
                {
                    if (autoSaveSaveHistoryCheckBox.Checked)
                    {
                        // The current directory is set before each write, because the relative
                        // file name resolves against it and the save dialog can change it.
                        Directory.SetCurrentDirectory(SessionOneForm.SessionOneSettings.directoryToStoreSettings());
                        try
                        {
                            using (StreamWriter sr = new StreamWriter(historyFilename))
                            {
                                string saveString = copyHistoryToString();
                                sr.WriteLine(saveString);
                                sr.Close();
                            }
                        }
                        catch (IOException)
                        {
                            // A locked history file is reported and skipped, and the summary save
                            // below is still attempted.
                            writeOutputTextBox("Tag History is not saved since " + historyFilename + " is used by another process");
                        }
                    }

                    if (autoSaveSaveSummaryCheckBox.Checked)
                    {
                        Directory.SetCurrentDirectory(SessionOneForm.SessionOneSettings.directoryToStoreSettings());
                        try
                        {
                            using (StreamWriter sr = new StreamWriter(summaryFilename))
                            {
                                string saveString = copySummaryToString();
                                sr.WriteLine(saveString);
                                sr.Close();
                            }
                        }
                        catch (IOException)
                        {
                            writeOutputTextBox("Tag Summary is not saved since " + summaryFilename + " is used by another process");
                        }
                    }
                }
                catch (IOException)
                {
                    writeOutputTextBox("Exception in saving tag hisory/summary");
                }
            }
            catch (System.Exception exception)
            {
                writeOutputTextBox(exception.Message);
            }
        }

        /// <summary>
        /// Tags in view timer tick handler
        /// </summary>
        /// <param name="sender">Timer event sender</param>
        /// <param name="e">Timer event arguments</param>
        private void tagsInViewTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Timer tagsInViewTimer = (System.Windows.Forms.Timer)sender;
                // The Tag must hold the in-view time in milliseconds as a boxed int.
                TimeSpan viewTime = new TimeSpan(0, 0, 0, 0, (int)tagsInViewTimer.Tag);
                DateTime localTime = DateTime.Now;

                // The tag count is counted again on each tick: the tags in view now.
                m_Counters.TagCount = 0;
                TagDataEx td;
                foreach (string epcid in m_TagDataHashtable.Keys)
                {
                    td = m_TagDataHashtable[epcid];
                    // The comparison is strict: with a 5000 ms view time, a tag last seen exactly
                    // 5000 ms ago is no longer counted.
                    if ((localTime - td.LastLocalSeenTime) < viewTime)
                    {
                        m_Counters.TagCount++;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Antenna Pie Chart

        /// <summary>
        /// Antenna pie chart panel paint handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">PaintEventArgs</param>
        private void antennaPieChartGroupBox_Paint(object sender, PaintEventArgs e)
        {
            // Draws one slice per antenna position, sized by that antenna's share of
            // m_Counters.ReadCount. For example, counts of 30 and 10 out of 40 give 270° and 90°.
            try
            {
                // Pie chart
                Graphics chartGraph = antennaPieChartGroupBox.CreateGraphics();
                chartGraph.SmoothingMode = SmoothingMode.AntiAlias;
                SolidBrush chartBrush;
                // The pie fills 70% of the box's width and height and is centred. For a width of
                // 300 that is 210, starting at x = 45.
                const double CONST_PIE_CHART_TO_CONTROL_RATIO = 0.7;

                // Calculate rectangle
                int pieWidth = (int)(antennaPieChartGroupBox.Width * CONST_PIE_CHART_TO_CONTROL_RATIO);
                int pieHeight = (int)(antennaPieChartGroupBox.Height * CONST_PIE_CHART_TO_CONTROL_RATIO);

                // Startup left corner
                int pieX = (antennaPieChartGroupBox.Width - pieWidth) / 2;
                int pieY = (antennaPieChartGroupBox.Height - pieHeight) / 2;

                // Calculate arc for each antenna
                int j;
                int startAngle = 0;
                for (j = 0; j < m_AntennaIDArray.Length; j++)
                {
                    // Uses floating-point division, so a share below half a degree rounds to 0 and
                    // is not drawn.
                    double sweepDouble = 360.0d * m_Counters.m_AntennaCount[j].Count / m_Counters.ReadCount;
                    int sweepAngle = (int)Math.Round(sweepDouble, 0);
                    if (sweepAngle > 0)
                    {
                        chartBrush = new SolidBrush(m_AntennaDisplayColor[j]);
                        chartGraph.FillPie(chartBrush, pieX, pieY, pieWidth, pieHeight, startAngle, sweepAngle);
                        chartBrush.Dispose();
                    }

                    // Each slice starts where the previous one ended, beginning at 0° and adding
                    // only the rounded sweeps, so a zero-sweep antenna takes no space.
                    startAngle += sweepAngle;
                }
                chartGraph.Dispose();
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region RSSI

        /// <summary>
        /// Clear rssi graphs
        /// </summary>
        private void clearRssiGraphs()
        {
            try
            {
                // The EPC label and every RSSI label are cleared. The null check allows this
                // before the labels exist.
                epcInRSSILabel.Text = string.Empty;

                if (m_RssiLabel != null)
                {
                    for (int i = 0; i < m_RssiLabel.Length; i++)
                    {
                        using (Graphics graph = m_RssiLabel[i].CreateGraphics())
                        {
                            graph.Clear(SystemColors.Control);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region GPI
        /// <summary>
        /// Update the GPI State in checkboxes
        /// </summary>
        /// <param name="gpiData">GPI data</param>
        private void updateGPIState(GPIEventData gpiData)
        {
            try
            {
                // GPI port numbers are 1-based and map to checkbox i = port − 1. A port outside
                // the reader's GPI count changes no checkbox.
                for (int i = 0; i < m_ConnectedReader.Config.GPI.Length; i++)
                {
                    if (gpiData.PortNumber == (i + 1))
                    {
                        if (gpiData.GPIEvent)
                        {
                            m_GpiStatusCheckBox[i].Checked = true;
                        }
                        else
                        {
                            m_GpiStatusCheckBox[i].Checked = false;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                writeOutputTextBox(exception.Message);
            }
        }
        #endregion
    }
}
