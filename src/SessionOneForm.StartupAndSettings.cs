/*
 * Starts the main RFID form and keeps its settings and discovered-reader list on disk. At launch
 * the form logs runtime details, builds the tag list columns, restores the saved reader list, sets
 * the antenna colour defaults and, if enabled, the tooltips. Reader SDK callbacks arrive off the
 * UI thread and are pushed onto it with Invoke. myUpdateStatus then dispatches each status event
 * to the form's inventory, GPI, antenna and disconnect handling. The nested SessionOneSettings
 * class has no fields of its own: each property reads or writes a control on one shared form.
 * XML-serializing an instance therefore saves the form's current state, and deserializing one
 * writes saved values straight back into the controls. Settings and readers go to files in a
 * per-user or machine-wide folder chosen from a registry value; the process working directory is
 * set to that folder before each file access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Symbol.RFID3;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using SessionOne.Properties;
namespace SessionOne
{
    /// <summary>
    /// Summary description for SessionOneForm.
    /// </summary>
    public partial class SessionOneForm : System.Windows.Forms.Form
    {
         /// <summary>
         /// Runs once at launch. Any exception in the try block is logged and skips every later
         /// step. For example, a failure while adding columns leaves the readers unloaded and no
         /// tooltips set.
         /// </summary>
         private void initailizeUIOnAppLanch()
         {
            try
            {
               // Display the current time and the runtime version
               writeOutputTextBox(DateTime.Now.ToString("MMM-dd-yy HH:mm:ss") + ": Using CLR version " + RuntimeEnvironment.GetSystemVersion() +
                              " from " + RuntimeEnvironment.GetRuntimeDirectory());

               // Starts with "; " so it reads as a continuation of the version line written just
               // before it.
               writeOutputTextBox("; SessionOne launched from " + Application.StartupPath);

               // Initialize tag reads list view
               tagReadsListView.Columns.Add("EPC", 180);
               // The tag list has five columns in a fixed order: EPC, count, RSSI, last seen and
               // first seen. Code that fills ListViewItem sub-items must follow the same order.
               tagReadsListView.Columns.Add("Count  ", 50);
               tagReadsListView.Columns.Add("RSSI ", 50);
               tagReadsListView.Columns.Add("Last seen", 100);
               tagReadsListView.Columns.Add("First Seen ", 100);
               
               // The four TID boxes are reset to the normal window colours in one chained
               // assignment.
               tid1TextBox.BackColor = tid2TextBox.BackColor = tid3TextBox.BackColor = tid4TextBox.BackColor = SystemColors.Window;
               tid1TextBox.ForeColor = tid2TextBox.ForeColor = tid3TextBox.ForeColor = tid4TextBox.ForeColor = SystemColors.WindowText;

               // load discovered readers list
               BindingList<RFIDReaderEx> readers = SessionOneSettings.loadReaders();
               // loadReaders returns null when the file is missing or unreadable, and the list
               // then stays as it was. Saved readers are appended to m_RfidReadersList, not
               // swapped in for it.
               if (null != readers)
               {
                  foreach (RFIDReaderEx reader in readers)
                  {
                     m_RfidReadersList.Add(reader);
                  }
               }//loadReaders

               // One colour per antenna slot, indices 0 to 7. The SessionOneSettings.AntennaColors
               // setter overwrites entries of this array, so the array must exist before saved
               // settings are applied.
               m_AntennaDisplayColor = new Color[8] { Color.PaleVioletRed, Color.DarkCyan, Color.IndianRed, Color.MediumSeaGreen, Color.AliceBlue, Color.Blue, Color.Brown, Color.Crimson };

               // Delays are in milliseconds. A tooltip stays up for 30 seconds and appears 0.3
               // seconds after hovering.
               mainFormToolTip.AutoPopDelay = 30000;
               mainFormToolTip.InitialDelay = 300;
               mainFormToolTip.ReshowDelay = 300;

               // Tooltips are attached only if the checkbox is already checked when this runs.
               // Ticking the box later does not attach them here.
               if (showToolTipsCheckBox.Checked)
               {
                  // Set up the ToolTip text for the Button and Checkbox.
                  mainFormToolTip.SetToolTip(deviceDiscoveryButton, TooltipResource.DeviceDiscoveryButtonToolTip);
                  mainFormToolTip.SetToolTip(readersComboBox, TooltipResource.ReadersComboBoxToolTip);
                  mainFormToolTip.SetToolTip(pingButton, TooltipResource.PingButtonToolTip);
                  mainFormToolTip.SetToolTip(connectButton, TooltipResource.ConnectButtonToolTip);
                  mainFormToolTip.SetToolTip(startStopInventoryButton, TooltipResource.StartStopInventoryButtonToolTip);
                  mainFormToolTip.SetToolTip(antennaPieChartGroupBox, TooltipResource.AntennaPieChartGroupBoxToolTip);
                  mainFormToolTip.SetToolTip(gpiGroupBox, TooltipResource.GpiGroupBoxToolTip);
                  mainFormToolTip.SetToolTip(gpoGroupBox, TooltipResource.GpoGroupBoxToolTip);
                  mainFormToolTip.SetToolTip(userLEDGroupBox, TooltipResource.UserLEDGroupBoxToolTip);
                  mainFormToolTip.SetToolTip(hexRadioButton, TooltipResource.HexRadioButtonToolTip);
                  mainFormToolTip.SetToolTip(asciiRadioButton, TooltipResource.AsciiRadioButtonToolTip);
                  mainFormToolTip.SetToolTip(storedPCTextBox, TooltipResource.StoredPCTextBoxToolTip);
                  mainFormToolTip.SetToolTip(epcTextBox, TooltipResource.EpcTextBoxToolTip);
                  mainFormToolTip.SetToolTip(getTIDButton, TooltipResource.GetTIDButtonToolTip);
                  mainFormToolTip.SetToolTip(userMemoryTextBox, TooltipResource.UserMemoryTextBoxToolTip);
                  mainFormToolTip.SetToolTip(imageMapTextBox, TooltipResource.ProductPictureToolTip);
                  mainFormToolTip.SetToolTip(tagMatchFileTextBox, TooltipResource.TagMatchSettinsTooltip);                  
               }
               // setting focus on reader combo box 
               // to get correct state of controls according to current reader
               readersComboBox.Focus();

            }
            catch (Exception ex)
            {
               writeOutputTextBox(ex.Message);
            }
         }//initailizeUIOnAppLanch

        /// <summary>
        /// call back function for read event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="readEventArgs"></param>
         private void events_ReadNotify(object sender, Symbol.RFID3.Events.ReadEventArgs readEventArgs)
         {
            try{
               // The read data is not forwarded. The UI handler is invoked with a single null
               // argument.
               UpdateRead updateReadHandler = m_UpdateReadHandler;
               // Invoke is synchronous, so the SDK callback thread waits until the UI thread has
               // run the handler. Any exception from the handler also ends up in the empty catch
               // below.
               this.Invoke(updateReadHandler, new object[]{null});
            }
            catch (Exception )
            {
               // Do not write any thing on UI here because this callback is getting call continuously once it 
               // fails for some reason the invoke operation is not able to invoke so the "Message Queue Full" 
               // exception is obtained and when writeOutputTextBox is called occurs Message Queue Full Exception.
               // so to avoid this error we have to do nothing
            }
         }//events_ReadNotify
         
         /// <summary>
         /// Call back function for the status event
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="statusEventArgs"></param>
         public void events_StatusNotify(object sender, Symbol.RFID3.Events.StatusEventArgs statusEventArgs)
         {
            try{
               UpdateStatus updateStatusHandler = m_UpdateStatusHandler;
               // Only the StatusEventData part of the arguments is handed to the UI-thread
               // handler.
               this.Invoke(updateStatusHandler, new object[] { statusEventArgs.StatusEventData});
            }
            catch (Exception )
            {
               // Do not write any thing on UI here because this callback is getting call continuously once it 
               // fails for some reason the invoke operation is not able to invoke so the "Message Queue Full" 
               // exception is obtained and when writeOutputTextBox is called occurs Message Queue Full Exception.
               // so to avoid this error we have to do nothing
            }
         }//events_StatusNotify

         
         /// <summary>
         /// Runs on the UI thread, reached through events_StatusNotify's Invoke. Event types not
         /// listed in the switch are ignored. Any exception in a case is written to the output box,
         /// and the next event is still handled normally.
         /// </summary>
         private void myUpdateStatus(Symbol.RFID3.Events.StatusEventData eventData)
         {
            try
            {
               /// 
               /// Once we get event for Start/Stop Operation Status it doesnt mean that we can use 
               /// exact time or exact sequence for the next operation to perform.
               /// the time gap we need to give depends upon lot of factor like reader type 
               /// software load on a machine , the current state of the reader(some antenna properties can only be modify when reader is disconnected or idle)   
               /// therefore to track these is one solution that we register for all Events in application and check which of event has occured and on that basis we can
               /// accordingly give time to perform the next operation...The other way is we can handle these issues at UI level by disabling some controls or 
               /// showing the error to the user that is also not a proper way....so keep this points in mind when design UI 
               switch (eventData.StatusEventType)
               {
                  // Inventory start and stop only switch the form's controls between their running
                  // and idle states. The reader itself has already started or stopped when the
                  // event arrives.
                  case Symbol.RFID3.Events.STATUS_EVENT_TYPE.INVENTORY_START_EVENT:
                     onStartInventorySettings();
                     break;

                  case Symbol.RFID3.Events.STATUS_EVENT_TYPE.INVENTORY_STOP_EVENT:
                     // The pending reads are processed first, so tags read just before the stop
                     // are counted before the controls go to the idle state.
                     myUpdateReadComplete(null);    // update read with no result = update time visible on tag list
                     onStopInventorySettings();
                     break;

                  //Reader Events
                  case Symbol.RFID3.Events.STATUS_EVENT_TYPE.GPI_EVENT:
                     updateGPIState(eventData.GPIEventData);
                     break;

                  // Connect is disabled while the background worker tears the connection down. If
                  // the worker is already running, RunWorkerAsync throws, and the message is
                  // written by the catch below.
                  case Symbol.RFID3.Events.STATUS_EVENT_TYPE.DISCONNECTION_EVENT:
                     onStopInventorySettings();
                     connectButton.Enabled = false;
                     disconnectBackgroundWorker.RunWorkerAsync();
                     break;
                  
                  // AntennaID is 1-based. Config.Antennas is indexed by the ID itself, while the
                  // picture-box array is indexed by ID - 1: antenna 3 maps to
                  // m_AntennaShowConnectionStatePB[2].
                  case Symbol.RFID3.Events.STATUS_EVENT_TYPE.ANTENNA_EVENT:
                     String eventStr = ((eventData.AntennaEventData.AntennaEvent == ANTENNA_EVENT_TYPE.ANTENNA_CONNECTED)
                     ? "connected" : "disconnected");
                     writeOutputTextBox("Antenna " + eventData.AntennaEventData.AntennaID + " has been " + eventStr);
                     // The icon follows the reader's physical connection state as queried at this
                     // moment, not the event type that was logged just above.
                     if (m_ConnectedReader.Config.Antennas[eventData.AntennaEventData.AntennaID].GetPhysicalProperties().IsConnected)
                     {
                        m_AntennaShowConnectionStatePB[eventData.AntennaEventData.AntennaID - 1].Image = Resources.Connect;
                     }
                     else
                     {
                        m_AntennaShowConnectionStatePB[eventData.AntennaEventData.AntennaID - 1].Image = Resources.Disconnect;
                     }
                     break;

               // Both buffer events drain the reads the reader has buffered, through the same path
               // as a normal read update.
               case Symbol.RFID3.Events.STATUS_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT:
                  writeOutputTextBox(" Buffer full warning");
                  myUpdateReadComplete(null);   // update read then handle tag data if any
                  break;
               case Symbol.RFID3.Events.STATUS_EVENT_TYPE.BUFFER_FULL_EVENT:
                  writeOutputTextBox(" Buffer full");
                  myUpdateReadComplete(null);   // update read then handle tag data if any
                  break;               
               // EPC and stored PC editing is locked while a tag access is running and unlocked
               // when it stops.
               case Symbol.RFID3.Events.STATUS_EVENT_TYPE.ACCESS_START_EVENT:
                     epcTextBox.Enabled = false;
                     storedPCTextBox.Enabled = false;
                  break;
               case Symbol.RFID3.Events.STATUS_EVENT_TYPE.ACCESS_STOP_EVENT:
                     epcTextBox.Enabled = true;
                     storedPCTextBox.Enabled = true;
                  break;
               case Symbol.RFID3.Events.STATUS_EVENT_TYPE.READER_EXCEPTION_EVENT:
                  writeOutputTextBox("Reader Exception Event " + eventData.ReaderExceptionEventData.ReaderExceptionEventInfo);
                  break;
               }
            }
            catch (Exception ex)
            {
               writeOutputTextBox(ex.Message);
            }
         }//myUpdateStatus
         
         /// <summary>
         /// Static and null until the form fills it elsewhere. An antenna event that arrives before
         /// then fails in the ANTENNA case and only its message is logged.
         /// </summary>
         private static PictureBox[] m_AntennaShowConnectionStatePB = null;
         /// <summary>
         /// Pairs an access operation code with its parameter object. The object's type depends on
         /// the operation, so readers of m_AccessParams must cast it according to
         /// m_AccessOperation.
         /// </summary>
         internal class AccessOperationParameters
         {
            internal object m_AccessParams;
            internal ACCESS_OPERATION_CODE m_AccessOperation;
            internal AccessOperationParameters()
            {
            }
         }
         /// <summary>
         /// Result of one tag access. The defaults mean "not initiated", with no operation and no
         /// tag. m_MemoryBank keeps its enum default until it is set.
         /// </summary>
         internal class AccessOperationResult
         {
            internal RFIDResults m_AccessResult;
            internal ACCESS_OPERATION_CODE m_AccessOperation;
            internal TagData m_ReadTag;
            internal MEMORY_BANK m_MemoryBank;
            public AccessOperationResult()
            {
               m_AccessResult = RFIDResults.RFID_ACCESS_NOT_INITIATED;
               m_AccessOperation = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NONE;
               m_ReadTag = null;
            }
         }
         /// <summary>
         /// Signatures used with Control.Invoke to run the status and read handlers on the UI
         /// thread.
         /// </summary>
         private delegate void UpdateStatus(Symbol.RFID3.Events.StatusEventData eventData);
         /// <summary>
         /// The read handler receives a null ReadEventData from events_ReadNotify, so
         /// implementations must not rely on the argument.
         /// </summary>
         private delegate void UpdateRead(Symbol.RFID3.Events.ReadEventData eventData);

         private static string m_RssiSelectedTagEpcID = String.Empty;

         private static string SessionOneSubKey = @"Software\Pritatro\SessionOne";
         private static string InstallationTypeRegistryKey = "InstallationType";
         /// <summary>
         /// Both file names are relative. They resolve against the current directory, which load
         /// and save first set to directoryToStoreSettings().
         /// </summary>
         private static string discoveredReadersfile = "readers.dat";
         private static string settingsFileName = "settings.xml";
         private static string CompanyName = "Pritatro";
         private static string applicationName = "SessionOne";
         /// <summary>
         /// Empty until setApplicationDataDirectory fills it. After that it is fixed for the rest
         /// of the process.
         /// </summary>
         private static string applicationSettingsDirectory = String.Empty;
         /// <summary>
         /// Serialized with XmlSerializer, which writes every public read/write instance property
         /// as an element. The static form reference is not serialized.
         /// </summary>
         [Serializable()]
         [XmlRoot(ElementName = "SessionOneSettings", IsNullable = true)]
         public class SessionOneSettings
         {
            /// <summary>
            /// Static, so every instance, including the one XmlSerializer builds through the
            /// parameterless constructor, reads and writes the controls of the last form passed to
            /// the constructor.
            /// </summary>
            public static SessionOneForm m_SessionOneForm;
            public SessionOneSettings(SessionOneForm sessionOneForm)
            {
               // Setting the shared form here is what lets a later deserialization write values
               // into that form's controls.
               m_SessionOneForm = sessionOneForm;
            }
            /// <summary>
            /// Used by XmlSerializer. It leaves m_SessionOneForm unchanged, so the form-taking
            /// constructor must have run first.
            /// </summary>
            public SessionOneSettings()
            {
            }
            /// <summary>
            /// Saved as the combo box index, so the saved value is only meaningful against the same
            /// reader list order.
            /// </summary>
            public int LastSelectedReader
            {
               get
               {
                  return m_SessionOneForm.readersComboBox.SelectedIndex;
               }
               set
               {
                  // -1 (no selection) becomes 0. An index at or past the item count is ignored: a
                  // saved 3 with only 2 readers listed leaves the selection unchanged.
                  if (value == -1)
                     value = 0;
                  // The saved reader list may be missing, and with it the reader to select.
                  if (value < m_SessionOneForm.readersComboBox.Items.Count)
                     m_SessionOneForm.readersComboBox.SelectedIndex = value;
               }
            }

            public string EmailId
            {
               get
               {
                  return m_SessionOneForm.m_EmaiId;
               }
               set
               {
                  m_SessionOneForm.m_EmaiId = value;
               }
            }
            public string Key
            {
               get
               {
                  return m_SessionOneForm.m_LoginKey;
               }
               set
               {
                  m_SessionOneForm.m_LoginKey = value;
               }
            }
            /// <summary>
            /// From here on, most properties pass straight through to one control. Getting them
            /// snapshots the form, and setting them changes the form at once. Text values are
            /// stored without validation and parsed by the code that uses them.
            /// </summary>
            public string ItemDisplayName
            {
               get
               {
                  return m_SessionOneForm.itemNameSettingTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.itemNameSettingTextBox.Text = value;
               }
            }
            public bool ScrollTagList
            {
               get
               {
                  return m_SessionOneForm.scrollTagListSettingCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.scrollTagListSettingCheckBox.Checked = value;
               }
            }
            public bool ShowToolTip
            {
               get
               {
                  return m_SessionOneForm.showToolTipsCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.showToolTipsCheckBox.Checked = value;
               }
            }
            public bool AutoClearChecked
            {
               get
               {
                  return m_SessionOneForm.autoClearRadioButton.Checked;
               }
               set
               {
                  m_SessionOneForm.autoClearRadioButton.Checked = value;
               }
            }
            public bool TagsInViewChecked
            {
               get
               {
                  return m_SessionOneForm.tagsInViewRadioButton.Checked;
               }
               set
               {
                  m_SessionOneForm.tagsInViewRadioButton.Checked = value;
               }
            }
            public string AutoClearTime
            {
               get
               {
                  return m_SessionOneForm.autoClearTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.autoClearTextBox.Text = value;
               }
            }
            public string TagsInViewTime
            {
               get
               {
                  return m_SessionOneForm.tagsInViewTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.tagsInViewTextBox.Text = value;
               }
            }
            public string VisibleSettingTime
            {
               get
               {
                  return m_SessionOneForm.visibilitySettingTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.visibilitySettingTextBox.Text = value;
               }
            }
            /// <summary>
            /// Colours are stored as signed ARGB integers in decimal text, one per antenna slot.
            /// </summary>
            public string[] AntennaColors
            {
               get
               {
                  String[] colors = new String[m_SessionOneForm.m_AntennaDisplayColor.Length];
                  for (int i = 0; i < m_SessionOneForm.m_AntennaDisplayColor.Length; i++)
                  {
                     // For example, opaque blue has ARGB 0xFF0000FF, which is stored as
                     // "-16776961". This is why the setter allows a leading sign.
                     colors[i] = m_SessionOneForm.m_AntennaDisplayColor[i].ToArgb().ToString();
                  }
                  return colors;
               }
               set
               {
                  for (int i = 0; i < value.Length; i++)
                  {
                     // The saved list must hold no more entries than m_AntennaDisplayColor (8),
                     // and each entry must be an integer. Otherwise Parse or the array write
                     // throws and deserialization fails.
                     int colorCode = Int32.Parse(value[i].Trim(), System.Globalization.NumberStyles.AllowLeadingSign);
                     m_SessionOneForm.m_AntennaDisplayColor[i] = Color.FromArgb(colorCode);
                  }
                  // read each element and set each color button
                  for (int loopCnt = 0; loopCnt < value.Length; loopCnt++)
                  {
                     // Buttons are found by name, "antenna1ColorButton" for index 0, so the group
                     // box must contain one button for each saved colour.
                     string controlName = "antenna" + (loopCnt + 1) + "ColorButton";
                     Button colorButton = (Button)m_SessionOneForm.antennaColorsGroupBox.Controls[controlName];
                     colorButton.BackColor = m_SessionOneForm.m_AntennaDisplayColor[loopCnt];
                  }
               }
            }
            public string RssiWindowTimeSpan
            {
               get
               {
                  return m_SessionOneForm.rssiWindowTimeSpanTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.rssiWindowTimeSpanTextBox.Text = value;
               }
            }
            public string RssiWindowRefreshRate
            {
               get
               {
                  return m_SessionOneForm.rssiRefreshRateTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.rssiRefreshRateTextBox.Text = value;
               }
            }
            public string TagPopulationEstimate
            {
               get
               {
                  return m_SessionOneForm.tagPopulationTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.tagPopulationTextBox.Text = value;
               }
            }
            public string TagTransmitTime
            {
               get
               {
                  return m_SessionOneForm.tagTransitTimeTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.tagTransitTimeTextBox.Text = value;
               }
            }
            public string RMLogin
            {
               get
               {
                  return m_SessionOneForm.autoLoginLoginTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.autoLoginLoginTextBox.Text = value;
               }
            }
            // The settings folder is shared, so the password is kept encrypted for the user.
            // A password saved in plain text before is read as it is.
            public string RMPasword
            {
               get
               {
                  // Each save encrypts the password box text with DPAPI for the current Windows
                  // user and stores the result as Base64.
                  return Convert.ToBase64String(ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(m_SessionOneForm.autoLoginPasswordTextBox.Text), null, DataProtectionScope.CurrentUser));
               }
               set
               {
                  try
                  {
                     // Reverses the getter: Base64 decode, DPAPI unprotect for the current user,
                     // then UTF-8 decode.
                     m_SessionOneForm.autoLoginPasswordTextBox.Text = System.Text.Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
                  }
                  catch (Exception)
                  {
                     // Any failure in decoding or unprotecting, including data protected for a
                     // different Windows user, puts the raw stored string into the box.
                     m_SessionOneForm.autoLoginPasswordTextBox.Text = value;
                  }
               }
            }
            public string AutoSaveTimeInterval
            {
               get
               {
                  return m_SessionOneForm.autoSaveFrequencyTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.autoSaveFrequencyTextBox.Text = value;
               }
            }
            public bool IsSecondsEnabledInAutoSave
            {
               get
               {
                  return m_SessionOneForm.autoSaveCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.autoSaveCheckBox.Checked = value;
               }
            }
            public bool IsSaveSummary
            {
               get
               {
                  return m_SessionOneForm.autoSaveSaveSummaryCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.autoSaveSaveSummaryCheckBox.Checked = value;
               }
            }
            public bool IsSaveHistory
            {
               get
               {
                  return m_SessionOneForm.autoSaveSaveHistoryCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.autoSaveSaveHistoryCheckBox.Checked = value;
               }
            }
            public bool ShowPitureEnable
            {
               get
               {
                  return m_SessionOneForm.showPicturesSettingCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.showPicturesSettingCheckBox.Checked = value;
               }
            }
            public bool ShowPictureOnEveryRead
            {
               get
               {
                  return m_SessionOneForm.onEveryReadSettingCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.onEveryReadSettingCheckBox.Checked = value;
               }
            }
            public string IgnoreLeftBytes
            {
               get
               {
                  return m_SessionOneForm.ignoreLeftBytesTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.ignoreLeftBytesTextBox.Text = value;
               }
            }
            public string IgnoreRightBytes
            {
               get
               {
                  return m_SessionOneForm.ignoreRightBytesTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.ignoreRightBytesTextBox.Text = value;
               }
            }
            public bool IsShowFriendlyName
            {
               get
               {
                  return m_SessionOneForm.showNamesSettingCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.showNamesSettingCheckBox.Checked = value;
               }
            }
            public bool SetGpoState
            {
               get
               {
                  return m_SessionOneForm.setGPOSettingsCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.setGPOSettingsCheckBox.Checked = value;
               }
            }
            /// <summary>
            /// Stored as a CheckState, so all three checkbox states, including Indeterminate,
            /// survive a round trip.
            /// </summary>
            public CheckState EPCFilterOption
            {
               get
               {
                  return m_SessionOneForm.epcPatternFilterSettingCheckBox.CheckState;
               }
               set
               {
                  m_SessionOneForm.epcPatternFilterSettingCheckBox.CheckState = value;
               }
            }
            public string EPCPattern
            {
               get
               {
                  return m_SessionOneForm.epcPatternFilterSettingTextBox.Text;
               }
               set
               {
                  // A saved value equal to the placeholder text is skipped, so the box keeps its
                  // placeholder look. A real pattern also switches the text to the normal colour.
                  if (DisplayTextOnControlsResource.epcPatternFilterSettingTextBoxDefaultText != value)
                  {
                     m_SessionOneForm.epcPatternFilterSettingTextBox.Text = value;
                     m_SessionOneForm.epcPatternFilterSettingTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                  }
               }
            }
            public CheckState RSSIOption
            {
               get
               {
                  return m_SessionOneForm.rssiFilterCheckBox.CheckState;
               }
               set
               {
                  m_SessionOneForm.rssiFilterCheckBox.CheckState = value;
               }
            }
            public string RSSIUpperBound
            {
               get
               {
                  return m_SessionOneForm.rssiFilterMaxValTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.rssiFilterMaxValTextBox.Text = value;
               }
            }
            public string RSSILowerBound
            {
               get
               {
                  return m_SessionOneForm.rssiFilterMinValTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.rssiFilterMinValTextBox.Text = value;
               }
            }
            public string AutoPrefixForHostName
            {
               get
               {
                  return m_SessionOneForm.autoPrefixTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.autoPrefixTextBox.Text = value;
               }
            }
            public bool NeedToAddAutoPrefix
            {
               get
               {
                  return m_SessionOneForm.autoPrefixCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.autoPrefixCheckBox.Checked = value;
               }
            }
            public bool DiscoveryOnStartUP
            {
               get
               {
                  return m_SessionOneForm.discoveryOnStartupCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.discoveryOnStartupCheckBox.Checked = value;
               }
            }
            public bool RresolveHostnames
            {
               get
               {
                  return m_SessionOneForm.resolveHostnamesCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.resolveHostnamesCheckBox.Checked = value;
               }
            }
            public bool IsClearReaderList
            {
               get
               {
                  return m_SessionOneForm.clearReaderListCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.clearReaderListCheckBox.Checked = value;
               }
            }
            public string UdpTimeoutTextBox
            {
               get
               {
                  return m_SessionOneForm.udpTimeoutTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.udpTimeoutTextBox.Text = value;
               }
            }
            /// <summary>
            /// Maps to the same text box as UdpTimeoutTextBox. Both elements are written with the
            /// same value, and on load whichever element comes later sets the box.
            /// </summary>
            public string UdpTimeout
            {
               get
               {
                  return m_SessionOneForm.udpTimeoutTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.udpTimeoutTextBox.Text = value;
               }
            }
            public string UdpLocalPort
            {
               get
               {
                  return m_SessionOneForm.udpLocalPortTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.udpLocalPortTextBox.Text = value;
               }
            }
            public string llrpTimeout
            {
               get
               {
                  return m_SessionOneForm.llrpTimeoutTextBox.Text;
               }
               set
               {
                  m_SessionOneForm.llrpTimeoutTextBox.Text = value;
               }
            }
            public bool IsSyncTimeToPcC
            {
               get
               {
                  return m_SessionOneForm.syncTimeToPcCheckBox.Checked;
               }
               set
               {
                  m_SessionOneForm.syncTimeToPcCheckBox.Checked = value;
               }
            }
                /// <summary>
                /// Returns null if the file is missing, malformed or any setter throws. On success
                /// the returned object is the deserialized one, not the one built just below.
                /// </summary>
                public static SessionOneSettings loadSettings(SessionOneForm sessionOneForm )
                {
                    // Constructed before deserializing so the static form reference points at
                    // sessionOneForm. The setters run during Deserialize write into that form.
                    SessionOneSettings settings = new SessionOneSettings(sessionOneForm);
                    // Changes the working directory for the whole process, so later relative file
                    // paths elsewhere also resolve here.
                    Directory.SetCurrentDirectory(directoryToStoreSettings());
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(SessionOneSettings));

                        // deserialize the settings
                        using (StreamReader reader = new StreamReader(settingsFileName))
                        {
                            // Properties are set in the order their elements appear in the file. A
                            // setter that depends on another control's state sees whatever earlier
                            // elements have already set.
                            settings = (SessionOneSettings)serializer.Deserialize(reader);
                        }
                        return settings;
                    }
                    catch (Exception)
                    {
                        // The half-built settings are discarded, but any controls already set
                        // before the failure keep their new values.
                        return null;  // this is normal for a first-time run of this code
                    }
                }// loadSettings

            /// <summary>
            /// Overwrites settings.xml with the current state of the form's controls. Every
            /// exception is swallowed, so a failed save leaves no trace.
            /// </summary>
            public static void SaveSettings(SessionOneSettings sessionOnesettings)
            {
               Directory.SetCurrentDirectory(directoryToStoreSettings());
               try
               {
                  XmlSerializer serializer = new XmlSerializer(typeof(SessionOneSettings));
                  // serialize the settings...
                  using (StreamWriter writer = new StreamWriter(settingsFileName))
                  {
                     // Calls each property getter, including RMPasword, which encrypts the
                     // password at this point.
                     serializer.Serialize(writer, sessionOnesettings);
                  }
               }
               catch (Exception)
               {
                  // this is normal for a first-time run of this code
               }
            }//SaveSettings

         //save discovered readers
            internal static void saveReaders(BindingList<RFIDReaderEx> readers)
            {
               // A null list leaves any existing readers file untouched.
               if (null == readers)
                  return;
               // FileMode.Create below truncates an existing file. Only SerializationException is
               // caught, so I/O errors such as a locked or read-only file propagate to the caller.
               Directory.SetCurrentDirectory(directoryToStoreSettings());
               FileStream fileStream = null;
               BinaryFormatter binaryFormatter = new BinaryFormatter();
               try
               {
                  fileStream = new FileStream(discoveredReadersfile, FileMode.Create);
                  binaryFormatter.Serialize(fileStream, readers);
               }
               catch (SerializationException ) { }
               finally
               {
                  if (null != fileStream) fileStream.Close();
               }
            }

            //load discovered readers
            internal static BindingList<RFIDReaderEx> loadReaders()
            {

               // Stays null on any failure, such as a missing file, a rejected type or a corrupt
               // stream. The caller checks for null.
               BindingList<RFIDReaderEx> readers = null;
               FileStream fileStream = null;
               try
               {
                  Directory.SetCurrentDirectory(directoryToStoreSettings());
                  fileStream = new FileStream(discoveredReadersfile, FileMode.Open);
                  BinaryFormatter binFormatter = new BinaryFormatter();
                  // The binder restricts which types the stream may name, so a file holding
                  // anything else fails the whole load instead of building other objects.
                  binFormatter.Binder = new ReaderListBinder();
                  readers = (BindingList<RFIDReaderEx>)binFormatter.Deserialize(fileStream);
               }
               catch (Exception )
               {
                  // this is normal for a first-time run of this code
               }
               finally
               {
                  if (null != fileStream) fileStream.Close();
               }
               if (null != fileStream) fileStream.Close();
               return readers;
            }//loadreaders

            /// <summary>
            /// The readers file is in a shared folder, so only the reader list's own types are read
            /// from it.
            /// </summary>
            sealed class ReaderListBinder : SerializationBinder
            {
               /// <summary>
               /// A serialized BindingList holds its items in a List, which stores them in an
               /// array, so these four types cover a normal reader list. Primitive and string
               /// fields are not passed to the binder.
               /// </summary>
               static readonly Type[] s_ReaderListTypes = { typeof(BindingList<RFIDReaderEx>), typeof(List<RFIDReaderEx>), typeof(RFIDReaderEx), typeof(RFIDReaderEx[]) };

               /// <summary>
               /// Matches on the type's full name only and ignores the assembly name in the stream.
               /// Any unlisted type throws, which makes loadReaders return null.
               /// </summary>
               public override Type BindToType(string assemblyName, string typeName)
               {
                  foreach (Type type in s_ReaderListTypes)
                  {
                     if (type.FullName == typeName)
                        return type;
                  }
                  throw new SerializationException("Not a reader list type: " + typeName);
               }
            }

         /// <summary>
         /// locate directory depending upon the installation mechanism
         /// </summary>
            internal static void setApplicationDataDirectory()
            {

               // Defaults to the machine-wide application data folder. The registry only switches
               // it to the per-user folder.
               string installationDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
               try
               {
                  RegistryKey regkey = Registry.LocalMachine;
                  regkey = regkey.OpenSubKey(SessionOneSubKey);
                  // The value defaults to 1 (machine-wide) when it is absent. A missing subkey
                  // makes OpenSubKey return null, and the NullReferenceException, like a
                  // non-numeric value, is caught with the default kept.
                  string installationTypeKeyValue = regkey.GetValue(InstallationTypeRegistryKey, 1).ToString();
                  int installationType = int.Parse(installationTypeKeyValue);
                  // Only 0 selects the per-user roaming folder. Any other integer, such as 1 or 2,
                  // keeps the machine-wide folder.
                  if (0 == installationType)
                  {
                     installationDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                  }
                  else
                  {
                     installationDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                  }

               }
               catch (Exception )
               {
               }

               applicationSettingsDirectory = string.Copy(installationDir);
            }//setApplicationDataDirectory

         /// <summary>
         /// Get the directory which we need to store setting files
         /// </summary>
            internal static String directoryToStoreSettings()
            {
               // Resolves the base folder lazily, on first use.
               if (string.IsNullOrEmpty(applicationSettingsDirectory))
               {
                  setApplicationDataDirectory();
               }
               // Builds base\CompanyName\applicationName and creates each level if it is missing.
               // For example, a base of ProgramData yields ProgramData, then the company folder,
               // then the application folder under it.
               string applicationDirectory = string.Copy(applicationSettingsDirectory);
               try
               {
                  //get the directory name for having separate directory for each company
                  string userLocalSettings = Path.Combine(applicationDirectory, CompanyName);
                  // check whether directory is there or not
                  if (!Directory.Exists(userLocalSettings))
                  {
                     // create directory if not present
                     Directory.CreateDirectory(userLocalSettings);
                  }
                  // get the directory name for having separate directory for each application
                  string thisApplicationDirectory = Path.Combine(userLocalSettings, applicationName);
                  // check whether directory is there or not
                  if (!Directory.Exists(thisApplicationDirectory))
                  {
                     // create directory if not present
                     Directory.CreateDirectory(thisApplicationDirectory);
                  }
                  // Reached only if both folders exist or were created. If creation fails, the
                  // catch returns the base folder instead, and settings files are written there.
                  applicationDirectory = String.Copy(thisApplicationDirectory);
               }
               catch (Exception)
               {
               }
               return applicationDirectory;

            }//directoryToStoreSettings
        }
    }
}
