/*
 * Loads a comma-separated map that links tag EPCs to pictures, display names and GPO numbers, and
 * looks tags up in it after trimming bytes from their IDs. It also runs timed reader discovery and
 * moves found and lost readers onto the UI thread, into a bound list that keeps two USB entries
 * besides the network readers. It pings the chosen reader and, on success, logs in through reader
 * management, lights the user LED and blinks an on-screen indicator until a 10-second timer
 * restores the controls. The form shares state across these parts: the three maps,
 * m_RfidReadersList, m_DeviceDiscovery and several timers. initSettingsOnAppLanch must run first,
 * because it creates the list, the discovery object and the delegates that the discovery handlers
 * invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Symbol.RFID3;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Threading;
using System.Xml.Serialization;

namespace SessionOne
{
    public partial class SessionOneForm : Form
    {

        #region Map Loading code

        /// <summary>
        /// Parses each line of the chosen file as "epc, image, name, gpo N" and skips blank lines
        /// and lines beginning with "#". For example, "3000ABCD, \pics\a.bmp, Box, GPO 2" stores
        /// the bitmap under key "3000ABCD", the name "Box" and GPO number 2. The key column is not
        /// trimmed, so keys must match exactly what getTrimmedEPC produces from tag IDs.
        /// </summary>
        private void imageMapBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog reopens in the folder of the last map loaded. That same folder is
                // used as the base for image paths that begin with a separator.
                imageMapOpenFileDialog.InitialDirectory = m_LastImageMapDirectory;
                imageMapOpenFileDialog.Filter = "Image map files (*.CSV; *.TXT)|*.CSV;*.TXT;";
                if (imageMapOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // All three maps are replaced once a file is chosen, so failing to read it
                    // still leaves the previous mappings discarded and the lookups empty;
                    // cancelling the dialog keeps them.
                    m_ImageMap = new Dictionary<string, Image>();
                    m_NameMap = new Dictionary<string, string>();
                    m_GpoMap = new Dictionary<string, int>();
                    imageMapTextBox.ForeColor = SystemColors.WindowText;
                    imageMapTextBox.Text = imageMapOpenFileDialog.FileName;
                    // This must be set before the parsing loop, because relative image paths below
                    // are joined onto it.
                    m_LastImageMapDirectory = Path.GetDirectoryName(imageMapOpenFileDialog.FileName);
                    try
                    {
                        bool hadDuplicatesImage = false;
                        bool hadDuplicatesName = false;
                        // The using statement covers the whole loop. Peek returns -1 at end of
                        // stream, which ends the loop.
                        using (StreamReader reader = new StreamReader(imageMapOpenFileDialog.OpenFile()))
                        while (reader.Peek() >= 0)
                        {
                            string line = reader.ReadLine();
                            // The "#" test checks the raw line, so a comment line with leading
                            // spaces is not skipped and is parsed as data.
                            if ((line.Trim().Length > 0) && (!line.StartsWith("#")))
                            {
                                // Columns that are absent stay empty strings. Because this is a
                                // plain comma split, no field can itself contain a comma.
                                string[] pieces = line.Split(',');
                                string epc = pieces[0];
                                string image = string.Empty;
                                string name = string.Empty;
                                string gpoString = string.Empty;
                                if (pieces.Length >= 2)
                                {
                                    image = pieces[1].Trim();
                                }
                                if (pieces.Length >= 3)
                                {
                                    name = pieces[2].Trim();
                                }
                                if (pieces.Length >= 4)
                                {
                                    gpoString = pieces[3].Trim();
                                }
                                // Only paths beginning with the separator are resolved against the
                                // map's folder. For example, "\img\a.bmp" with a map in C:\maps
                                // becomes "C:\maps\img\a.bmp". Other paths are passed to
                                // File.Exists as written, so non-rooted ones resolve against the
                                // current directory.
                                if (image.StartsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                                {
                                    image = m_LastImageMapDirectory + image;
                                }
                                // If the image file is missing, no picture entry is made for the
                                // tag, but its name and GPO columns are still loaded.
                                bool imageFileOk = System.IO.File.Exists(image);
                                if ((!string.IsNullOrEmpty(pieces[0])) && (pieces[0].Length > 0))
                                {
                                    try
                                    {
                                        if (imageFileOk)
                                        {
                                            // Dictionary.Add throws ArgumentException on a
                                            // repeated key. The first occurrence therefore stays,
                                            // and the catch below only sets the flag shown in the
                                            // status label.
                                            Image img = new Bitmap(image);
                                            m_ImageMap.Add(pieces[0], img);
                                        }
                                    }
                                    catch (ArgumentNullException)
                                    {
                                        //Ignore these lines.
                                    }
                                    catch (ArgumentException)
                                    {
                                        hadDuplicatesImage = true;
                                    }
                                    try
                                    {
                                        // Only non-empty names are stored, so a line with just an
                                        // EPC and an image adds nothing to the name map.
                                        if ((!string.IsNullOrEmpty(name)) && (name.Length > 0))
                                        {
                                            m_NameMap.Add(pieces[0], name);
                                        }
                                    }
                                    catch (ArgumentNullException)
                                    {
                                        //Ignore these lines.
                                    }
                                    catch (ArgumentException)
                                    {
                                        hadDuplicatesName = true;
                                    }
                                    try
                                    {
                                        int gpoNumber = 0;
                                        // The column must start with "gpo" in any case, followed
                                        // by a single space and the number. "GPO 3" gives 3.
                                        // "gpo3" has no second piece and lands in the
                                        // IndexOutOfRange catch. "GPO  3" with two spaces gives an
                                        // empty second piece, which fails TryParse.
                                        if (gpoString.StartsWith("gpo", StringComparison.OrdinalIgnoreCase))
                                        {
                                            string[] gpoPieces = gpoString.Split(' ');
                                            // A repeated tag in this column, or "gpo" with no
                                            // number, is skipped like the other columns; the first
                                            // entry is kept.
                                            if (int.TryParse(gpoPieces[1], out gpoNumber))
                                            {
                                                m_GpoMap.Add(pieces[0], gpoNumber);
                                            }
                                        }
                                    }
                                    catch (ArgumentNullException)
                                    {
                                        //Ignore these lines.
                                    }
                                    catch (ArgumentException)
                                    {
                                        //Ignore these lines.
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        //Ignore these lines.
                                    }
                                }
                            }
                        }
                        // The counts are entries actually stored, not lines read. Lines skipped
                        // for missing files or duplicates are not included.
                        imageMapMessageLabel.Text = m_ImageMap.Count + " pictures loaded"
                        + (hadDuplicatesImage ? "; duplicates ignored" : string.Empty);
                        nameMapMessageLabel.Text = m_NameMap.Count + " names loaded" + (hadDuplicatesName ? "; duplicates ignored." : string.Empty);
                        // Repeated GPO keys are dropped silently, so unlike the other two labels
                        // this one never mentions duplicates.
                        GPOMapMessageLablel.Text = m_GpoMap.Count + " GPO Loaded";
                    }
                    catch (Exception readException)
                    {
                        // If reading fails partway, the entries added before the failure stay in
                        // the maps and the three status labels keep their old text.
                        MessageBox.Show("An error occurred: " + readException.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Unchecks the four display options, clears the status labels and empties the maps in
        /// place. The null checks cover the case where no map has been loaded yet and the fields
        /// were never assigned.
        /// </summary>
        private void clearMappingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                showPicturesSettingCheckBox.Checked = showNamesSettingCheckBox.Checked = onEveryReadSettingCheckBox.Checked = setGPOSettingsCheckBox.Checked = false;
                nameMapMessageLabel.Text = imageMapMessageLabel.Text = GPOMapMessageLablel.Text = string.Empty;

                // The placeholder is shown greyed; browsing for a file switches the text back to
                // WindowText.
                imageMapTextBox.Text = "Click Browse To load File (.txt or .csv)";
                imageMapTextBox.ForeColor = SystemColors.InactiveCaption;

                if (m_ImageMap != null)
                {
                    m_ImageMap.Clear();
                }
                if (m_NameMap != null)
                {
                    m_NameMap.Clear();
                }
                if (m_GpoMap != null)
                {
                    m_GpoMap.Clear();
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Returns the mapped name for the tag's trimmed EPC. It returns empty when the map is null
        /// or empty or the EPC trims to nothing. On a lookup miss, TryGetValue sets retval to null,
        /// so callers can receive null rather than an empty string.
        /// </summary>
        private string getNameForTag(TagDataEx tag)
        {
            string retval = string.Empty;
            try
            {
                if ((m_NameMap != null) && (m_NameMap.Count > 0))
                {
                    string epc = tag.m_LatestTagData.TagID;
                    string trimmedEPC = getTrimmedEPC(epc, m_BytesToTrimAtRight, m_BytesToTrimAtLeft);
                    if (trimmedEPC.Length == 0)
                    {
                        return string.Empty;
                    }
                    m_NameMap.TryGetValue(trimmedEPC, out retval);
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
            return retval;
        }
        /// <summary>
        /// Returns a string with prefix of length Trim_Left
        /// and suffix of length Trim_Right removed.
        /// </summary>
        private string getTrimmedEPC(string epc, int trimR, int trimL)
        {
            // Counts are in bytes and each byte is two characters of the ID string, hence the
            // doubling. Example: "3000ABCD1234" with trimL 1 and trimR 2 drops "30", then the last
            // four characters, giving "00ABCD". A result of exactly zero length is returned as
            // empty and callers treat it as no match.
            string retval = string.Empty;
            try
            {
                //Trimming Left
                if (epc.Length >= (trimL * 2))
                {
                    // A negative count makes Remove throw. The catch below then logs the error,
                    // and the method returns the still-empty retval.
                    retval = epc.Remove(0, (trimL * 2));
                }
                else
                {
                    return string.Empty;
                    //Sorry, trimmed data would be less than length zero.
                }
                //Trimming Right
                if (retval.Length >= (trimR * 2))
                {
                    // The right trim is measured on the already left-trimmed string, so the two
                    // trims together need at least (trimL + trimR) * 2 characters.
                    retval = retval.Remove(retval.Length - (trimR * 2), (trimR * 2));
                }
                else
                {
                    return string.Empty;
                    //Sorry, trimmed data would be less than length zero.
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
            return retval;
        }

        /// <summary>
        /// Uses the same trim-then-lookup path as getNameForTag, but returns null for every miss. A
        /// hit returns the Bitmap instance held in the map, so every matching tag gets that same
        /// object.
        /// </summary>
        private Image getImageForTag(TagDataEx tag)
        {
            try
            {
                if ((m_ImageMap != null) && (m_ImageMap.Count > 0))
                {
                    string epc = tag.m_LatestTagData.TagID;
                    string trimmedEPC = getTrimmedEPC(epc, m_BytesToTrimAtRight, m_BytesToTrimAtLeft);
                    if (trimmedEPC.Length == 0)
                    {
                        return null;
                    }
                    Image retval;
                    if (m_ImageMap.TryGetValue(trimmedEPC, out retval))
                    {
                        return retval;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns 0 when the map is unset or empty, when the EPC trims to nothing, when there is
        /// no entry, or when an error is logged. A map line reading "gpo 0" is therefore
        /// indistinguishable from no entry.
        /// </summary>
        private int getGpoNumberForTag(TagDataEx tag)
        {
            try
            {
                if ((m_GpoMap != null) && (m_GpoMap.Count > 0))
                {
                    string epc = tag.m_LatestTagData.TagID;
                    string trimmedEPC = getTrimmedEPC(epc, m_BytesToTrimAtRight, m_BytesToTrimAtLeft);
                    if (trimmedEPC.Length == 0)
                    {
                        return 0;
                    }
                    int retVal;
                    if (m_GpoMap.TryGetValue(trimmedEPC, out retVal))
                    {
                        return retVal;
                    }
                    return 0;
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
            return 0;
        }
        #endregion

        #region Device Discovery

        private void deviceDiscoveryButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text is the discovery state: start text means idle. The timeout timer
                // re-enters this handler, finds the stop text and takes the stop branch.
                if (deviceDiscoveryButton.Text == DisplayTextOnControlsResource.StartDeviceDiscoveryButtonText)
                {
                    int timeout = 0;
                    // The value is used as Timer.Interval, in milliseconds. Unparsable values, and
                    // values below m_DeviceDiscoveryTimeout, are replaced by that minimum and
                    // written back to the box.
                    bool parseSucces = int.TryParse(udpTimeoutTextBox.Text, out timeout);
                    if (!parseSucces || timeout < m_DeviceDiscoveryTimeout)
                    {
                        timeout = m_DeviceDiscoveryTimeout;
                        udpTimeoutTextBox.Text = m_DeviceDiscoveryTimeout.ToString();
                    }
                    deviceDiscoveryButton.Text = DisplayTextOnControlsResource.StopDeviceDiscoveryButtonText;

                    writeOutputTextBox("Starting Discovery");
                    // After clearing, the two USB entries are added back, because
                    // rfidReaders_ListChanged subtracts two from the count on the assumption that
                    // they are present.
                    if ((m_RfidReadersList != null) && (clearReaderListCheckBox.Checked))
                    {
                        m_RfidReadersList.Clear();
                        m_RfidReadersList.Add(new RFIDReaderEx(DisplayTextOnControlsResource.USB_FX_IP, DisplayTextOnControlsResource.USB_FX_IP));
                        m_RfidReadersList.Add(new RFIDReaderEx(DisplayTextOnControlsResource.USB_Mobile_IP, DisplayTextOnControlsResource.USB_Mobile_IP));
                    }

                    //Discover Readers
                    try
                    {
                        // m_IsDiscovering is set only once StartDiscovery returns. If it throws,
                        // the catch resets the button text and no timeout timer is created.
                        m_DeviceDiscovery.StartDiscovery();
                        m_IsDiscovering = true;
                        //Auto Timeout: stops discovery
                        m_DeviceDiscoveryTimer = new System.Windows.Forms.Timer();
                        m_DeviceDiscoveryTimer.Interval = timeout;
                        m_DeviceDiscoveryTimer.Tick += new EventHandler(deviceDiscoveryTimer_Tick);
                        m_DeviceDiscoveryTimer.Enabled = true;
                        m_DeviceDiscoveryTimer.Start();
                    }
                    catch (Exception ex)
                    {
                        deviceDiscoveryButton.Text = DisplayTextOnControlsResource.StartDeviceDiscoveryButtonText;
                        writeOutputTextBox(OutputTextBoxDisplayResource.DeviceDiscoveryException + ex.Message);
                    }
                }
                else
                {
                    // The button text is reset before StopDiscovery, so a failing stop still
                    // leaves the button ready to start again.
                    deviceDiscoveryButton.Text = DisplayTextOnControlsResource.StartDeviceDiscoveryButtonText;
                    try
                    {
                        m_DeviceDiscovery.StopDiscovery();
                        writeOutputTextBox("Discovery Stopped");
                    }
                    catch (Exception ex)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.DeviceDiscoveryException + ex.Message);
                    }
                    m_IsDiscovering = false;
                    // Whether the user clicked stop or the timer fired, this branch stops the
                    // timer and drops it, so it cannot tick again.
                    if (m_DeviceDiscoveryTimer != null)
                    {
                        m_DeviceDiscoveryTimer.Enabled = false;
                        m_DeviceDiscoveryTimer.Stop();
                        m_DeviceDiscoveryTimer = null;
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Wraps the announced device and uses Invoke to run addToReaderList on the form's thread.
        /// Invoke blocks until it completes, because the bound list and combo box belong to the UI
        /// thread.
        /// </summary>
        private void newDeviceHandler(object sender, DeviceEventArgs eventArgs)
        {
            // List membership is decided by Contains and Remove, which use RFIDReaderEx equality.
            // That equality is what lets this new wrapper match an entry already in the list.
            RFIDReaderEx rr = new RFIDReaderEx(eventArgs.m_DeviceInfo);
            try
            {
                Invoke(m_AddReaderHandler, rr);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(OutputTextBoxDisplayResource.DeviceDiscoveryException + ex.Message);
            }
        }

        /// <summary>
        /// Mirrors newDeviceHandler, but marshals removeFromReaderList onto the UI thread for a
        /// device reported as lost.
        /// </summary>
        private void deviceLostHandler(object sender, DeviceEventArgs eventArgs)
        {
            RFIDReaderEx rr = new RFIDReaderEx(eventArgs.m_DeviceInfo);
            try
            {
                Invoke(m_RemoveReaderHandler, rr);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(OutputTextBoxDisplayResource.DeviceDiscoveryException + ex.Message);
            }
        }

        /// <summary>
        /// Delegate type shared by the add and remove handlers so that both can pass through Invoke
        /// with one reader argument.
        /// </summary>
        private delegate void UpdateReaderList(RFIDReaderEx rr);

        /// <summary>
        /// Handles two paths. When a single-device lookup is pending and this reader has the
        /// requested IP, discovery stops, the reader is selected and a probe runs at once. Any
        /// other announcement is simply appended if it is not already listed.
        /// </summary>
        private void addToReaderList(RFIDReaderEx rr)
        {
            try
            {
                if (m_IsSingleDeviceDiscovery && rr.IpAddress == m_SingleDeviceDiscoveryIPAddress)
                {
                    try
                    {
                        m_DeviceDiscovery.StopDiscovery();
                    }
                    catch (Exception ex)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.DeviceDiscoveryException + ex.Message);
                    }
                    m_IsDiscovering = false;
                    m_IsSingleDeviceDiscovery = false;
                    m_SingleDeviceDiscoveryIPAddress = string.Empty;
                    // Without hostname resolution, the IP is copied into HostName, so the name
                    // label reads "ip/ip".
                    if (!resolveHostnamesCheckBox.Checked)
                    {
                        rr.HostName = rr.IpAddress;
                    }
                    // A new reader is appended, then selected by the last index, which is the item
                    // just added to the bound combo box.
                    if (!m_RfidReadersList.Contains(rr))
                    {
                        m_RfidReadersList.Add(rr);
                        readersComboBox.SelectedIndex = readersComboBox.Items.Count - 1;
                    }
                    else
                    {
                        // Remove and then Add replaces the stale entry with the fresh one and
                        // moves it to the end. The handler is then called directly because the
                        // selection may not change, and the detail labels still need refreshing;
                        // readersComboBox is passed as the sender because the handler casts it.
                        m_RfidReadersList.Remove(rr);
                        m_RfidReadersList.Add(rr);
                        readersComboBox.SelectedIndex = readersComboBox.FindString(rr.ToString());
                        readersComboBox_SelectedValueChanged(readersComboBox, null);
                    }
                    writeOutputTextBox(rr.ToString() + ":Reader Infoimation Received");

                    // Calls the probe tick directly with null arguments so that the newly found
                    // reader is probed immediately instead of waiting for the timer.
                    probeTimer_Tick(null, null);
                }
                else
                {
                    if (!resolveHostnamesCheckBox.Checked)
                    {
                        rr.HostName = rr.IpAddress;
                    }

                    if (!m_RfidReadersList.Contains(rr))
                    {
                        m_RfidReadersList.Add(rr);
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Removes a reader reported lost. If it is the connected reader, the background disconnect
        /// starts before the entry is removed, so the disconnect runs while the list no longer
        /// holds it.
        /// </summary>
        private void removeFromReaderList(RFIDReaderEx rr)
        {
            try
            {
                if (m_RfidReadersList.Contains(rr))
                {
                    if ((m_ConnectedReader != null) && (m_ConnectedReader.Equals(rr)))
                    {
                        disconnectBackgroundWorker.RunWorkerAsync();
                    }
                    m_RfidReadersList.Remove(rr);
                    writeOutputTextBox(rr.ToString() + " Device Removed");
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }

        }

        /// <summary>
        /// Fires once after the discovery timeout. Because the button then shows the stop text, the
        /// click handler takes its stop branch.
        /// </summary>
        private void deviceDiscoveryTimer_Tick(object sender, System.EventArgs e)
        {
            deviceDiscoveryButton_Click(null, null);
        }

        private void readersComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender must be the combo box; internal callers pass readersComboBox
                // explicitly for this reason.
                ComboBox cb = (ComboBox)sender;
                if (null == cb.SelectedItem)
                {
                    readerNameLabel.Text = string.Empty;
                    firmwareVersionLabel.Text = string.Empty;
                    modelNameLabel.Text = string.Empty;
                    serialNumberLabel.Text = string.Empty;
                    return;
                }

                RFIDReaderEx rr = (RFIDReaderEx)cb.SelectedItem;
                // An empty firmware string leaves the label blank rather than showing "Firmware: "
                // alone.
                firmwareVersionLabel.Text = (rr.FirmwareVersion != string.Empty) ? "Firmware: " + rr.FirmwareVersion : string.Empty;
                serialNumberLabel.Text = rr.SerialNumber;
                // Storing the reader in the link labels' Tag is what the two LinkClicked handlers
                // read back to find the address or URL.
                readerNameLabel.Tag = rr;
                readerNameLabel.Text = rr.HostName + "/" + rr.IpAddress;
                if (string.Empty != rr.PresentationUrl)
                {
                    // The link area is set to the whole text only when a URL exists.
                    readerNameLabel.LinkArea = new LinkArea(0, readerNameLabel.Text.Length);
                }
                modelNameLabel.Text = rr.ModelName + " " + rr.ModelNumber;
                modelNameLabel.Tag = rr;
                if (string.Empty != rr.ModelUrl)
                {
                    modelNameLabel.LinkArea = new LinkArea(0, modelNameLabel.Text.Length);
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Enter looks up a typed host that is not already selected. Escape restores the selected
        /// item's text. Delete removes the selected reader only on a second press. Any other key
        /// restores the normal text colour. Branches that reach the end clear the delete flag, so a
        /// different key between two Deletes cancels the removal.
        /// </summary>
        private void readersComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ComboBox cb = (ComboBox)sender;
                RFIDReaderEx rr = null;
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        //If item is not in list
                        if ((cb.SelectedItem != null) && (cb.SelectedItem.ToString() == cb.Text))
                        {
                            //already found in list
                            return;
                        }
                        int timeout = 0;
                        bool parseSuccess = int.TryParse(udpTimeoutTextBox.Text, out timeout);
                        // The same minimum timeout rule as the discovery button applies, but here
                        // the corrected value is not written back to the text box.
                        if (!parseSuccess || timeout < m_DeviceDiscoveryTimeout)
                        {
                            timeout = m_DeviceDiscoveryTimeout;
                        }
                        rr = findMetaData(timeout);
                        e.Handled = true;
                        // SuppressKeyPress keeps the Enter key from reaching the combo box once
                        // the lookup has been handled here.
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Escape:
                        if (cb.SelectedItem != null)
                        {
                            // Reassigning the current item puts back its text over whatever was
                            // typed.
                            cb.SelectedItem = cb.SelectedItem;
                        }
                        break;
                    case Keys.Delete:
                        e.Handled = true;
                        if (cb.SelectedItem != null)
                        {
                            // The first Delete only arms the flag and returns before the reset at
                            // the end, so the next Delete on a selected item removes it.
                            if (!m_IsdeletePressOnceFlag)
                            {
                                m_IsdeletePressOnceFlag = true;
                                return;
                            }
                            rr = (RFIDReaderEx)cb.SelectedItem;
                            ////Do not remove USB_Device
                            if (rr.IpAddress != DisplayTextOnControlsResource.USB_FX_IP && rr.IpAddress != DisplayTextOnControlsResource.USB_Mobile_IP)
                            {
                                m_RfidReadersList.Remove(rr);
                            }
                        }
                        else
                        {
                            return;
                        }
                        break;
                    default:
                        cb.ForeColor = SystemColors.WindowText;
                        break;
                }
                m_IsdeletePressOnceFlag = false;
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        private void rfidReaders_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Subtracts the two USB placeholder entries, so with three network readers listed the
            // list holds five and the label reads "3 Readers Found".
            int readerCount = m_RfidReadersList.Count - 2;
            totalReadersLabel.Text = readerCount.ToString() + " Readers Found";
        }

        /// <summary>
        /// Builds the startup state in order. It creates the list and counters, reads the UDP port
        /// and starts discovery listening, binds the combo box, and hooks the count handler. It
        /// then creates the marshalling delegates, binds the counter labels, loads settings,
        /// ensures the USB entries exist, checks the license and optionally starts discovery.
        /// </summary>
        private void initSettingsOnAppLanch()
        {
            try
            {
                //Instatiate a objects
                m_RfidReadersList = new BindingList<RFIDReaderEx>();
                m_Counters = new Counters();

                // --------- For single port 
                uint LocalPort = 0;
                // The discovery port defaults to 5000 when the box is empty, is not a number, or
                // does not fit a uint. "-1" overflows uint, so it also falls back, and the default
                // is written back to the box.
                if (string.IsNullOrEmpty(udpLocalPortTextBox.Text))
                {
                    LocalPort = 5000;
                    udpLocalPortTextBox.Text = LocalPort.ToString();
                }
                else
                {
                    try
                    {
                        LocalPort = uint.Parse(udpLocalPortTextBox.Text);
                    }
                    catch (FormatException)
                    {
                        LocalPort = 5000;
                        udpLocalPortTextBox.Text = LocalPort.ToString();
                    }
                    catch (OverflowException)
                    {
                        LocalPort = 5000;
                        udpLocalPortTextBox.Text = LocalPort.ToString();
                    }
                }

                //Setup device discover object
                try
                {
                    // A failure here is logged and startup continues, so the rest of the form
                    // still comes up without discovery events.
                    m_DeviceDiscovery = new DeviceDiscovery();
                    m_DeviceDiscovery.m_DiscoveryLocalPort = LocalPort;
                    m_DeviceDiscovery.NewDeviceFound += new EventHandler<DeviceEventArgs>(newDeviceHandler);
                    m_DeviceDiscovery.DeviceLost += new EventHandler<DeviceEventArgs>(deviceLostHandler);
                    m_DeviceDiscovery.Start();
                }
                catch (Exception ex)
                {
                    writeOutputTextBox("Not Able To Read Dynamic Add/Delete Message From Device  ");
                    writeOutputTextBox(OutputTextBoxDisplayResource.DeviceDiscoveryException + ex.Message);
                }
                //Setup data grid view to display as a list
                //d-2, which is totalReaderLabel= count -2 .
                readersComboBox.DataSource = m_RfidReadersList;
                //Hook up event handler to change count display at bottom on any changes
                //Allow list changed events.
                m_RfidReadersList.RaiseListChangedEvents = true;
                // Hooked before the USB entries are added, so those additions also update the
                // count label.
                m_RfidReadersList.ListChanged += new ListChangedEventHandler(rfidReaders_ListChanged);
                //Create event handlers for discovery on separate thread
                m_AddReaderHandler = new UpdateReaderList(addToReaderList);
                m_RemoveReaderHandler = new UpdateReaderList(removeFromReaderList);
                // These two delegates are not used in the code shown here; they are created
                // alongside the discovery ones.
                m_UpdateStatusHandler = new UpdateStatus(myUpdateStatus);
                m_UpdateReadHandler = new UpdateRead(myUpdateReadComplete);
                //Initialize count and rate display
                readCountLabel.DataBindings.Add("Text", m_Counters, "ReadCount");
                // Each binding reads the named property of m_Counters. The item name label follows
                // the settings text box directly.
                tagCountLabel.DataBindings.Add("Text", m_Counters, "TagCount");
                readRateLabel.DataBindings.Add("Text", m_Counters, "ReadRate");
                peakRateLabel.DataBindings.Add("Text", m_Counters, "PeakRate");
                itemNameLabel.DataBindings.Add("Text", itemNameSettingTextBox, "Text");
                //Setup UI
                initailizeUIOnAppLanch();
                //Setup default settings
                m_SessionOnesettings = new SessionOneSettings(this);
                // Saved settings, when present, replace the defaults just built. Otherwise the
                // eight buttons antenna1ColorButton to antenna8ColorButton are painted from
                // m_AntennaDisplayColor, which needs at least eight entries.
                SessionOneSettings foundSettings = SessionOneSettings.loadSettings(this);
                if (foundSettings != null)
                {
                    m_SessionOnesettings = foundSettings;
                }
                else
                {
                    for (int i = 0; i < 8; i++)
                    {
                        string name = "antenna" + (i + 1) + "ColorButton";
                        Button button = (Button)antennaColorsGroupBox.Controls[name];
                        button.BackColor = m_AntennaDisplayColor[i];
                    }
                }
                // The Contains checks keep at most one of each USB entry, which the minus-two
                // count depends on.
                RFIDReaderEx usbFXReaderEx = new RFIDReaderEx(DisplayTextOnControlsResource.USB_FX_IP, DisplayTextOnControlsResource.USB_FX_IP);
                RFIDReaderEx usbMobileReaderEx = new RFIDReaderEx(DisplayTextOnControlsResource.USB_Mobile_IP, DisplayTextOnControlsResource.USB_Mobile_IP);
                //Check if there is other instance
                if (!m_RfidReadersList.Contains(usbFXReaderEx))
                {
                    m_RfidReadersList.Add(usbFXReaderEx);
                }
                if (!m_RfidReadersList.Contains(usbMobileReaderEx))
                {
                    m_RfidReadersList.Add(usbMobileReaderEx);
                }
                //Validate License
                validateLicense();
                //If Discovery on startup initiate discovery
                if (discoveryOnStartupCheckBox.Checked)
                {
                    // Runs the same path as a click. Since the button still shows the start text
                    // at this point, discovery begins with the timeout from the text box.
                    deviceDiscoveryButton_Click(deviceDiscoveryButton, null);
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        #endregion

        #region Ping

        /// <summary>
        /// Opens the selected reader's model page, but only when ModelUrl is an absolute http or
        /// https URI. Anything else is written to the output box instead of being started.
        /// </summary>
        private void modelNameLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linklabel = (LinkLabel)sender;
            linklabel.LinkVisited = true;
            try
            {
                string modelUrl = ((RFIDReaderEx)linklabel.Tag).ModelUrl;
                Uri modelUri;
                if (Uri.TryCreate(modelUrl, UriKind.Absolute, out modelUri)
                    && (modelUri.Scheme == Uri.UriSchemeHttp || modelUri.Scheme == Uri.UriSchemeHttps))
                {
                    // Process.Start on the URL hands it to the system's default handler, normally
                    // a browser.
                    Process.Start(modelUri.AbsoluteUri);
                }
                else
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.LInkClickException + modelUrl);
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(OutputTextBoxDisplayResource.LInkClickException + ex.Message);
            }
        }

        private void readerNameLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linklabel = (LinkLabel)sender;
            linklabel.LinkVisited = true;
            // The reader comes from the Tag set in readersComboBox_SelectedValueChanged; the web
            // page opened is plain http on its IP address.
            RFIDReaderEx reader = (RFIDReaderEx)linklabel.Tag;
            try
            {
                if (!string.IsNullOrEmpty(reader.IpAddress))
                {
                    Process.Start("http://" + reader.IpAddress);
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(OutputTextBoxDisplayResource.LInkClickException + ex.Message);
            }
        }

        /// <summary>
        /// Pings the selected reader, or the typed host when nothing is selected, and shows the
        /// result on the button. A 10-second timer is started whether or not the ping succeeds, and
        /// its tick restores the button and the other controls. On success it also logs in through
        /// reader management, lights the user LED and starts the on-screen blink.
        /// </summary>
        private void pingButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled until the reset timer ticks. The only exceptions are
                // the empty-target return and ping exceptions, which re-enable it at once.
                pingButton.Enabled = false;
                Button button = (Button)sender;
                // A reset timer still pending from an earlier ping is stopped here; the field is
                // then replaced by a new timer below.
                if (m_PingButtonTimer != null)
                {
                    if (m_PingButtonTimer.Enabled)
                    {
                        m_PingButtonTimer.Stop();
                        button.Text = "PING";
                    }
                }

                string ipAddress = string.Empty;
                if (null == readersComboBox.SelectedItem)
                {
                    if (readersComboBox.Text.Length != 0)
                    {
                        ipAddress = readersComboBox.Text;
                    }
                    else
                    {
                        writeOutputTextBox("Enter Host Name or IP Address ");
                        pingButton.Enabled = true;
                        return;
                    }
                }
                else
                {
                    RFIDReaderEx reader = (RFIDReaderEx)readersComboBox.SelectedItem;
                    ipAddress = reader.IpAddress;
                }
                Ping ping = new Ping();
                try
                {
                    // Ping.Send is synchronous, so the UI is blocked until the reply or its
                    // default timeout.
                    PingReply pingReply = ping.Send(ipAddress);
                    m_PingButtonTimer = new System.Windows.Forms.Timer();
                    m_PingButtonTimer.Interval = 10000;
                    m_PingButtonTimer.Tag = button;
                    m_PingButtonTimer.Tick += new EventHandler(pingButtonTimer_Tick);
                    m_PingButtonTimer.Enabled = true;
                    m_PingButtonTimer.Start();
                    if (pingReply.Status == IPStatus.Success)
                    {

                        button.BackColor = Color.YellowGreen;
                        // RoundtripTime is in milliseconds. 45 shows "045", 999 shows "999", and
                        // 1200 shows "> 1 s".
                        if (pingReply.RoundtripTime > 999)
                        {
                            button.Text = "> 1 s";
                        }
                        else
                        {
                            button.Text = pingReply.RoundtripTime.ToString("000");
                        }
                        // These controls are locked before the login attempt and are re-enabled
                        // only by the reset timer's tick, even if connectRM fails.
                        readersComboBox.Enabled = false;
                        deviceDiscoveryButton.Enabled = false;
                        connectButton.Enabled = false;
                        startStopInventoryButton.Enabled = false;
                        //Blink GPO LED
                        if (connectRM(autoLoginLoginTextBox.Text, autoLoginPasswordTextBox.Text, ipAddress))
                        {
                            if (m_ReaderManagement != null)
                            {
                                LED_COLOR ledColor = LED_COLOR.LED_COLOR_GREEN;
                                LedInfo ledInfo = new LedInfo(ledColor, 10, true);
                                try
                                {
                                    m_ReaderManagement.SetUserLED(ledInfo);
                                }
                                catch (InvalidUsageException ex)
                                {
                                    writeOutputTextBox(OutputTextBoxDisplayResource.UserLEDExcpetion + ex.VendorMessage);
                                    // After an LED failure the method returns; the reset timer
                                    // already runs and turns the controls back on.
                                    return;
                                }
                                catch (OperationFailureException ex)
                                {
                                    writeOutputTextBox(OutputTextBoxDisplayResource.UserLEDExcpetion + ex.Result.ToString());
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    writeOutputTextBox(OutputTextBoxDisplayResource.UserLEDExcpetion + ex.Message);
                                    return;
                                }

                                // The array holds one Graphics per drawn LED and is refilled on
                                // each blink tick.
                                LedIndigatorgroupBox.Visible = true;
                                m_LEDIndicatorGraphics = new Graphics[4];
                                m_PingBlinkTimer = new System.Windows.Forms.Timer();
                                // At 1200 ms per tick, the blink toggles about eight times before
                                // the 10-second reset timer stops it.
                                m_PingBlinkTimer.Interval = 1200;
                                m_PingBlinkTimer.Tag = button;
                                m_PingBlinkTimer.Tick += new EventHandler(pingBlinkTimer_Tick);
                                m_PingBlinkTimer.Enabled = true;
                                m_PingBlinkTimer.Start();
                            }
                        }
                    }
                    else
                    {
                        button.BackColor = Color.IndianRed;
                        button.Text = "FAIL";
                    }
                }
                catch (PingException ex)
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.PingException + ex.Message);
                    writeOutputTextBox(ex.InnerException.Message);
                    pingButton.Enabled = true;
                }
                catch (Exception ex)
                {
                    writeOutputTextBox(OutputTextBoxDisplayResource.PingException + ex.Message);
                    pingButton.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Redraws four LED outlines, 12 by 30 pixels with 10-pixel gaps from x 10, at x 10, 32, 54
        /// and 76. LEDs 0 and 3 are filled green. LED 3 is then repainted blank or green on
        /// alternate ticks, so it blinks while LED 0 stays lit. Drawing happens on each tick
        /// because CreateGraphics output is not kept when the box repaints.
        /// </summary>
        private void pingBlinkTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                int height = 30;
                int width = 12;

                int yPosition = 14;
                int xPosition = 10;
                int gap = 10;
                int iLEDID = 0;

                for (iLEDID = 0; iLEDID < 4; iLEDID++)
                {
                    m_LEDIndicatorGraphics[iLEDID] = LedIndigatorgroupBox.CreateGraphics();
                    if (iLEDID == 0 || iLEDID == 3)
                    {
                        m_LEDIndicatorGraphics[iLEDID].FillEllipse(Brushes.GreenYellow,
                                            new Rectangle(xPosition, yPosition, width, height));
                    }
                    m_LEDIndicatorGraphics[iLEDID].DrawEllipse(Pens.Black,
                                        xPosition, yPosition, width, height);
                    xPosition += width + gap;
                }

                // Recomputes the x of LED 3: (10 + 12) * 3 + 10 = 76, matching its position in the
                // loop.
                xPosition = (gap + width) * 3 +
                    gap;

                if (m_IsLedGraphicsOn)
                {
                    Pen p = Pens.Black;
                    Brush solidBrush = SystemBrushes.Control;
                    m_LEDIndicatorGraphics[3].FillEllipse(solidBrush, new Rectangle(xPosition, yPosition, width, height));
                    m_LEDIndicatorGraphics[3].DrawEllipse(p, xPosition, yPosition, width, height);
                }
                else
                {
                    Pen pGreenLED = Pens.Black;
                    m_LEDIndicatorGraphics[3].FillEllipse(Brushes.GreenYellow, new Rectangle(xPosition, yPosition, width, height));
                    m_LEDIndicatorGraphics[3].DrawEllipse(pGreenLED, xPosition, yPosition, width, height);
                }

                // The flag flips after drawing, so the first tick blanks LED 3 when the flag
                // starts true.
                m_IsLedGraphicsOn = !m_IsLedGraphicsOn;
                // Each Graphics from CreateGraphics is disposed at the end of the tick. The slots
                // therefore hold disposed objects until the next tick replaces them.
                foreach (Graphics graphics in m_LEDIndicatorGraphics)
                {
                    graphics.Dispose();
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }

        /// <summary>
        /// Fires once, 10 seconds after a successful ping. It reads the ping button from the
        /// timer's Tag, restores its look and logs out of reader management if a session exists. It
        /// also stops the blink, hides the indicator and re-enables every control that
        /// pingButton_Click locked.
        /// </summary>
        private void pingButtonTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // The timer is disabled first so that it does not tick again while the rest of the
                // reset runs.
                m_PingButtonTimer.Enabled = false;
                System.Windows.Forms.Timer pingTimer = (System.Windows.Forms.Timer)sender;
                Button button = (Button)pingTimer.Tag;
                button.BackColor = Color.Transparent;
                button.Text = "PING";
                pingTimer.Stop();
                m_PingButtonTimer = null;

                if (m_ReaderManagement != null)
                {
                    disconnectRM();
                }

                if (m_PingBlinkTimer != null)
                {
                    m_PingBlinkTimer.Enabled = false;
                    m_PingBlinkTimer.Stop();
                    m_PingBlinkTimer = null;

                    LedIndigatorgroupBox.Visible = false;

                    if (m_LEDIndicatorGraphics != null)
                    {
                        // These Graphics were already disposed at the end of each blink tick, so
                        // here they are only released.
                        for (int i = 0; i < 4; i++)
                        {
                            m_LEDIndicatorGraphics[i] = null;
                        }
                        m_LEDIndicatorGraphics = null;
                    }
                }

                pingButton.Enabled = true;
                readersComboBox.Enabled = true;
                deviceDiscoveryButton.Enabled = true;
                connectButton.Enabled = true;
                startStopInventoryButton.Enabled = true;
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Checks the stored e-mail and login key through KeyManagement.validateKey. When the key
        /// is invalid it shows the Registration dialog modally, labelled "Key expired" when
        /// isPlaned comes back true. The dialog's result is not checked here, so startup continues
        /// after the dialog closes.
        /// </summary>
        public void validateLicense()
        {
            try
            {
                bool isPlaned;
                bool isValid = KeyManagement.validateKey(m_EmaiId, m_LoginKey, out isPlaned);
                if (!isValid)
                {
                    Registration registration = new Registration(this);
                    if (isPlaned)
                    {
                        registration.expiredLabel.Text = "Key expired";
                    }
                    registration.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
    }
}
