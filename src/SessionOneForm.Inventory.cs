/*
 * Sets up the RFID reader's management connection, general-purpose input/output controls and
 * inventory sessions for the session one form, and turns each batch of tag reads into rows of the
 * tag list. The Start/Stop button either starts a connection or calls Perform with the filters and
 * the triggers built by getTriggers. onStartInventorySettings and onStopInventorySettings arm and
 * tear down the timers, counters and controls that frame a run. Each read event reaches
 * myUpdateReadComplete through a short-lived BackgroundWorker. That method pulls the buffered tags
 * and filters them through isTagNeedsToBeIncluded, and it updates the shared counters, the tag
 * table and the list view. m_IsReading, m_StopAfterNTags and m_OldReadCount tie these steps
 * together.
 */
using System;
using System.Threading;
using System.Timers;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ServiceModel;
using Symbol.RFID3;
using Symbol.RFID3.Events;

namespace SessionOne
{
	/// <summary>
	/// class to define the session one sample application form.
	/// </summary>
	public partial class SessionOneForm : Form
	{
		#region MethodsToInitialize

		/// <summary>
		/// Tries a reader-management login with the auto-login credentials against the connected
		/// reader's host. On success it enables the three LED check boxes and reports the reader
		/// clock; on failure it marks the connect button and shows a balloon tooltip that
		/// RMFailedTooltipimer_Tick later removes.
		/// </summary>
		private void setRMCapableUI()
		{
			try
			{
				// Any exception from connectRM or the UI work lands in the outer catch and is only
				// written to the output box.
				if (connectRM(autoLoginLoginTextBox.Text, autoLoginPasswordTextBox.Text, m_ConnectedReader.HostName))
				{
					writeOutputTextBox(" Connected via RM");
					this.redLEDCheckBox.Click += new System.EventHandler(this.ledCheckBox_Click);
					this.yellowLEDCheckBox.Click += new System.EventHandler(this.ledCheckBox_Click);
					this.greenLEDCheckBox.Click += new System.EventHandler(this.ledCheckBox_Click);
					this.redLEDCheckBox.Enabled = this.yellowLEDCheckBox.Enabled = this.greenLEDCheckBox.Enabled = true;
					try
					{
						// The clock is touched only after a successful login; an error here is
						// reported without undoing the LED setup above.
						if (m_ReaderManagement != null && m_ReaderManagement.IsLoggedIn)
						{
							if (syncTimeToPcCheckBox.Checked)
							{
								m_ReaderManagement.LocalTime = System.DateTime.Now;
							}

							// The gap is reader time minus PC time, so a positive value means the
							// reader is ahead: reader 10:00:00.500 and PC 10:00:00.200 give 300
							// milliseconds.
							writeOutputTextBox(" Reader time is "
								+ m_ReaderManagement.LocalTime.ToString("HH:mm:ss:ffff")
								+ ", " + (m_ReaderManagement.LocalTime - System.DateTime.Now).TotalMilliseconds
								+ " milliseconds apart.");
						}
					}
					catch (System.Exception ex)
					{
						writeOutputTextBox(ex.Message);
					}
				}
				else
				{
					// Leaving the connect button in the fail text is what later makes
					// RMFailedTooltipimer_Tick reattach the hover tooltip.
					this.connectButton.Text = DisplayTextOnControlsResource.DisconnectButtonRMFailText;
					this.connectButton.ForeColor = Color.Red;
					writeOutputTextBox(" RM connection failed");
					m_RMFailedToolTip = new System.Windows.Forms.ToolTip();
					m_RMFailedToolTip.InitialDelay = 0;
					m_RMFailedToolTip.ShowAlways = true;
					m_RMFailedToolTip.Active = true;
					m_RMFailedToolTip.ReshowDelay = 5000;
					// This one-shot timer dismisses the balloon after 5 seconds. The balloon's own
					// 10-second duration is cut short by that tick, which runs on the UI thread
					// and so cannot fire before this method returns.
					m_RMFailedTooltipTimer = new System.Windows.Forms.Timer();
					m_RMFailedTooltipTimer.Interval = 5000;
					m_RMFailedTooltipTimer.Start();
					m_RMFailedTooltipTimer.Tick += new System.EventHandler(RMFailedTooltipimer_Tick);
					m_RMFailedToolTip.Show(TooltipResource.RMFailedToolTIP, this.connectButton, 10000);
					this.redLEDCheckBox.Enabled = this.yellowLEDCheckBox.Enabled = this.greenLEDCheckBox.Enabled = false;
				}
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}
		/// <summary>
		/// Dismisses the failed-login balloon and tears down its timer. It is also called directly
		/// with null arguments when a tab is deselected; the null checks let repeated calls do
		/// nothing once both objects are gone.
		/// </summary>
		private void RMFailedTooltipimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				if (m_RMFailedToolTip != null)
				{
					m_RMFailedToolTip.RemoveAll();
					m_RMFailedToolTip.Active = false;
				}
				if (m_RMFailedTooltipTimer != null)
				{
					m_RMFailedTooltipTimer.Stop();
					// Unhooking and nulling the timer makes the method one-shot, so a later call
					// skips this block.
					m_RMFailedTooltipTimer.Tick -= new System.EventHandler(RMFailedTooltipimer_Tick);
					m_RMFailedTooltipTimer = null;
				}
				// While the button still reports the failure, the message moves from the balloon
				// to the form's normal hover tooltip. Clearing it first forces the text to be set
				// again.
				if (this.connectButton.Text == DisplayTextOnControlsResource.DisconnectButtonRMFailText)
				{
					mainFormToolTip.SetToolTip(this.connectButton, string.Empty);
					mainFormToolTip.SetToolTip(this.connectButton, TooltipResource.RMFailedToolTIP);
				}
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}

		/// <summary>
		/// Builds one button-style check box per reader GPI and GPO port and spaces them evenly in
		/// their group boxes. The reader's port collections are indexed from 1, so box counter maps
		/// to port counter + 1.
		/// </summary>
		private void setGpiGpo()
		{
			try
			{
				// Array sizes come from the reader's GPI and GPO port counts, so the number of
				// boxes follows the connected reader.
				m_GpiStatusCheckBox = new CheckBox[m_ConnectedReader.Config.GPI.Length];
				m_GpoStatusCheckBox = new CheckBox[m_ConnectedReader.Config.GPO.Length];
				for (int counter = 0; counter < m_GpiStatusCheckBox.Length; counter++)
				{
					m_GpiStatusCheckBox[counter] = new CheckBox();
					m_GpiStatusCheckBox[counter].Appearance = Appearance.Button;
					// GPI boxes are display-only: disabled and showing HI or LO from the port
					// state at setup time.
					m_GpiStatusCheckBox[counter].Enabled = false;
					m_GpiStatusCheckBox[counter].TabStop = false;
					m_GpiStatusCheckBox[counter].TextAlign = ContentAlignment.MiddleCenter;
					m_GpiStatusCheckBox[counter].Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
					m_GpiStatusCheckBox[counter].Width = (int)(m_GpiStatusCheckBox[counter].Height * 0.75);
					// The handler is attached before Checked is set, so a port that starts HIGH
					// raises CheckedChanged and runs that handler during setup.
					m_GpiStatusCheckBox[counter].CheckedChanged += new System.EventHandler(readControlStartTriggerCheckBox_CheckedChanged);
					if (m_ConnectedReader.Config.GPI[counter + 1].PortState == GPIs.GPI_PORT_STATE.GPI_PORT_STATE_HIGH)
					{
						m_GpiStatusCheckBox[counter].Checked = true;
						m_GpiStatusCheckBox[counter].Text = "HI";
					}
					else
					{
						m_GpiStatusCheckBox[counter].Checked = false;
						m_GpiStatusCheckBox[counter].Text = "LO";
					}
					gpiGroupBox.Controls.Add(m_GpiStatusCheckBox[counter]);
					// Gaps are equal on both sides and between boxes: a 200-pixel group with 4
					// boxes 18 wide gives (200 - 72) / 5 = 25, so box 2 sits at 25 * 3 + 2 * 18 =
					// 111.
					int leftPadding = ((gpiGroupBox.Width - m_GpiStatusCheckBox[counter].Width * m_GpiStatusCheckBox.Length) / (m_GpiStatusCheckBox.Length + 1));
					int xCoordinate = (leftPadding * (counter + 1)) + (counter * m_GpiStatusCheckBox[counter].Width);
					// Centres the box vertically, then the +5 below shifts it down.
					int topPadding = (gpiGroupBox.Height - m_GpiStatusCheckBox[counter].Height) / 2;
					m_GpiStatusCheckBox[counter].Location = new System.Drawing.Point(xCoordinate, topPadding + 5);
				}
				for (int counter = 0; counter < m_GpoStatusCheckBox.Length; counter++)
				{
					m_GpoStatusCheckBox[counter] = new CheckBox();
					m_GpoStatusCheckBox[counter].TabStop = false;
					// The port object rides on the box's Tag so gpoStatusChanged can write to it
					// without looking up an index.
					m_GpoStatusCheckBox[counter].Tag = m_ConnectedReader.Config.GPO[counter + 1];
					m_GpoStatusCheckBox[counter].Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
					m_GpoStatusCheckBox[counter].TextAlign = ContentAlignment.MiddleCenter;
					m_GpoStatusCheckBox[counter].Appearance = Appearance.Button;
					m_GpoStatusCheckBox[counter].Width = (int)(m_GpoStatusCheckBox[counter].Height * 0.75);
					// Hooked before Checked is set, so a HIGH port raises gpoStatusChanged here
					// and writes HIGH back to the same port.
					m_GpoStatusCheckBox[counter].CheckedChanged += new System.EventHandler(gpoStatusChanged);
					if (m_ConnectedReader.Config.GPO[counter + 1].PortState == GPOs.GPO_PORT_STATE.GPO_PORT_STATE_HIGH)
					{
						m_GpoStatusCheckBox[counter].Checked = true;
					}
					else
					{
						m_GpoStatusCheckBox[counter].Checked = false;
					}
					m_GpoStatusCheckBox[counter].Text = (m_GpoStatusCheckBox[counter].Checked ? "ON" : "OFF");
					gpoGroupBox.Controls.Add(m_GpoStatusCheckBox[counter]);
					int leftPadding = ((gpoGroupBox.Width - m_GpoStatusCheckBox[counter].Width * m_GpoStatusCheckBox.Length) / (m_GpoStatusCheckBox.Length + 1));
					int xCoordinate = (leftPadding * (counter + 1)) + (counter * m_GpoStatusCheckBox[counter].Width);
					int topPadding = (gpoGroupBox.Height - m_GpoStatusCheckBox[counter].Height) / 2;
					m_GpoStatusCheckBox[counter].Location = new System.Drawing.Point(xCoordinate, topPadding + 5);
				}
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}
		/// <summary>
		/// Writes a GPO box's checked state to the reader port stored in its Tag and relabels it ON
		/// or OFF. It runs for user clicks and whenever code sets Checked, as the per-tag GPO
		/// setting in myUpdateReadComplete does.
		/// </summary>
		private void gpoStatusChanged(object sender, System.EventArgs e)
		{
			CheckBox cb = (CheckBox)sender;
			((GPOs.Port)cb.Tag).PortState = cb.Checked ? GPOs.GPO_PORT_STATE.GPO_PORT_STATE_HIGH : GPOs.GPO_PORT_STATE.GPO_PORT_STATE_LOW;
			cb.Text = cb.Checked ? "ON" : "OFF";
		}
		/// <summary>
		/// Looks through the assemblies referenced by the running assembly for the RFID host
		/// library and returns its version string, or null if it is not referenced.
		/// </summary>
		private string getSymbolDotNetDllVersion()
		{
			Assembly assemb = Assembly.GetExecutingAssembly();
			AssemblyName[] refa = assemb.GetReferencedAssemblies();
			foreach (AssemblyName an in refa)
			{
				// A full assembly name starts with the simple name followed by a comma, so the
				// text before the first comma is compared.
				if (an.FullName.Substring(0, an.FullName.IndexOf(",")) == "Symbol.RFID3.Host")
				{
					return an.Version.ToString();
				}
			}
			return null;
		}
		#endregion


		#region Event Handlers

		/// <summary>
		/// Switching tabs dismisses any pending failed-login balloon the same way its timer tick
		/// would.
		/// </summary>
		private void sessionOneTabControl_Deselected(object sender, TabControlEventArgs e)
		{
			RMFailedTooltipimer_Tick(null, null);
		}

		/// <summary>
		/// The button's text chooses the action: the start text begins an inventory or a
		/// connection, and any other text stops the running inventory. Failures from either path
		/// are reported by exception type rather than rethrown.
		/// </summary>
		private void startStopInventoryButton_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
			try
			{
				if (button.Text == DisplayTextOnControlsResource.StartInventoryButtonText)
				{
					// With no reader object and the connect button disabled there is nothing to
					// start, so the click is ignored.
					if ((m_ConnectedReader == null) && (!connectButton.Enabled))
					{
						//Cannot start Inventory unless reader is connected
						return;
					}
					else if (m_ConnectedReader == null || !m_ConnectedReader.IsConnected)
					{
						// Flags that an inventory was requested, then connects. If setupConnection
						// fails, the flag is cleared and the button is re-enabled so the user can
						// retry.
						m_NeedInventory = true;
						if (!setupConnection())
						{
							startStopInventoryButton.Enabled = true;
							m_NeedInventory = false;
						}
					}
					else
					{
						// If the tag selection step declines, nothing is sent to the reader and
						// the button keeps its start text.
						if (!setSelectedTagsOnListView()) { return; }
						setEPCFilter();
						// The EPC filter is applied first so that it is in place before Perform,
						// and getTriggers also sets m_StopAfterNTags as a side effect.
						m_ConnectedReader.Actions.Inventory.Perform(getRssiFilter(), getTriggers(), null);
						button.Text = DisplayTextOnControlsResource.StopInventoryButtonText;
					}
				}
				else
				{
					m_ConnectedReader.Actions.Inventory.Stop();
					button.Text = DisplayTextOnControlsResource.StartInventoryButtonText;
				}
			}
			catch (System.InvalidOperationException ex)
			{
				writeOutputTextBox(OutputTextBoxDisplayResource.InventoryExcpetion + ex.Message);
			}
			catch (InvalidUsageException ex)
			{
				writeOutputTextBox(OutputTextBoxDisplayResource.InventoryExcpetion + ex.Info);
			}
			catch (OperationFailureException ex)
			{
				writeOutputTextBox(OutputTextBoxDisplayResource.InventoryExcpetion + ex.Result + ":" + ex.StatusDescription);
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(OutputTextBoxDisplayResource.InventoryExcpetion + ex.Message);
			}
		}
		/// <summary>
		/// on start settings
		/// </summary>
		private void onStartInventorySettings()
		{
			// Resets the UI and per-run state at the start of an inventory: optional auto-clear
			// and tags-in-view timers, progress bar, stopwatch and byte-trim settings. It also
			// sets m_IsReading, which myUpdateReadComplete needs before it processes any tags.
			try
			{
				writeOutputTextBox("Inventory started");
				connectButton.Enabled = false;
				startStopInventoryButton.Enabled = true;
				startStopInventoryButton.Text = DisplayTextOnControlsResource.StopInventoryButtonText;
				//initializes the clear timer
				m_ClearTimer = null;
				// Auto-clear runs only for a positive whole number of seconds, for example "5"
				// gives a 5000 ms interval. Zero or negative clears the box with a message, and
				// text that does not parse as an int is cleared with the max-value message.
				if (autoClearTextBox.Text.Length > 0 && autoClearRadioButton.Checked)
				{
					int parsedInteger;
					if (int.TryParse(autoClearTextBox.Text, out parsedInteger))
					{
						if (parsedInteger > 0)
						{
							m_ClearTimer = new System.Windows.Forms.Timer();
							m_ClearTimer.Interval = parsedInteger * 1000;
							m_ClearTimer.Tick += new System.EventHandler(clearTimer_Tick);
							m_ClearTimer.Start();
						}
						else
						{
							writeOutputTextBox(":Auto clear Seconds value should be positive ");
							autoClearTextBox.Text = "";

						}
					}
					else
					{
						writeOutputTextBox(":Auto clear Seconds exceeds max value ");
						autoClearTextBox.Text = "";
					}
				}
				//initializes the tag in view timer
				m_TagsInViewTimer = null;
				// Both boxes must be filled and the radio button selected. The interval is in
				// seconds, and the visibility value is in milliseconds and is kept on the timer's
				// Tag.
				if (tagsInViewTextBox.Text.Length > 0 && visibilitySettingTextBox.Text.Length > 0 && tagsInViewRadioButton.Checked)
				{
					int tagsInViewTimerInterval;
					if (!int.TryParse(tagsInViewTextBox.Text, out tagsInViewTimerInterval))
					{
						writeOutputTextBox(":Tags view interval Seconds exceeds max value ");
						this.tagsInViewTextBox.Text = "";
					}
					int tagVisibilityInterval;
					if (!int.TryParse(visibilitySettingTextBox.Text, out tagVisibilityInterval))
					{
						writeOutputTextBox(":Tags visibility  Milli Seconds exceeds max value ");
						visibilitySettingTextBox.Text = "";
					}
					// A failed parse leaves its value at 0, which reaches the else branch without
					// a negative-value message; zero values likewise start no timer.
					if (tagsInViewTimerInterval > 0 && tagVisibilityInterval > 0)
					{
						//convert to miliseconds                      
						m_TagsInViewTimer = new System.Windows.Forms.Timer();
						m_TagsInViewTimer.Interval = tagsInViewTimerInterval * 1000;
						m_TagsInViewTimer.Tag = tagVisibilityInterval;
						m_TagsInViewTimer.Tick += new System.EventHandler(tagsInViewTimer_Tick);
						m_TagsInViewTimer.Start();
					}
					else
					{
						if (tagsInViewTimerInterval < 0)
						{
							tagsInViewTextBox.Text = "";
							writeOutputTextBox(":Tags view interval Seconds should not be negative ");
						}
						if (tagVisibilityInterval < 0)
						{
							visibilitySettingTextBox.Text = "";
							writeOutputTextBox(":Tags visibility  Milli Seconds should not be negative ");
						}
					}

				}
				//initializes the progress bar
				readProgressBarTimer.Enabled = true;
				readProgressBar.Value = 0;
				readProgressBar.Style = ProgressBarStyle.Marquee;
				//start stop watch
				m_StartTime = System.DateTime.Now;
				stopwatchTimer.Tag = m_StartTime;
				stopwatchTimer.Start();
				m_IsReading = true;
				tagDetailsGroupBox.Hide();
				rssiGraphsGroupBox.Show();
				if (showPicturesSettingCheckBox.Checked || showNamesSettingCheckBox.Checked ||
					setGPOSettingsCheckBox.Checked)
				{
					pictureBox.Image = null;
					// The trim counts are only needed when names, pictures or GPO mapping are on.
					// Unparsable or negative input falls back to 0 and is written back to the box.
					if (!int.TryParse(ignoreLeftBytesTextBox.Text, out m_BytesToTrimAtLeft) || m_BytesToTrimAtLeft < 0)
					{
						m_BytesToTrimAtLeft = 0;
						ignoreLeftBytesTextBox.Text = m_BytesToTrimAtLeft.ToString();
					}
					if (!int.TryParse(ignoreRightBytesTextBox.Text, out m_BytesToTrimAtRight) || m_BytesToTrimAtRight < 0)
					{
						m_BytesToTrimAtRight = 0;
						ignoreRightBytesTextBox.Text = m_BytesToTrimAtRight.ToString();
					}
				}
				// Session selection is locked while reading and unlocked again in
				// onStopInventorySettings.
				session0RadioButton.Enabled = session1RadioButton.Enabled = session2RadioButton.Enabled = session3RadioButton.Enabled = false;
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}
		/// <summary>
		/// on stop settings
		/// </summary>
		private void onStopInventorySettings()
		{
			// Undoes onStartInventorySettings when an inventory ends: clears the reading flags,
			// stops the stopwatch, progress bar, optional timers and RSSI graphs, and restores the
			// tag details view and session buttons.
			try
			{
				writeOutputTextBox("Inventory stopped");
				startStopInventoryButton.Text = DisplayTextOnControlsResource.StartInventoryButtonText;
				startStopInventoryButton.Enabled = true;
				m_NeedInventory = false;
				m_IsReading = false;
				connectButton.Enabled = true;
				//====== to print out the count again incase its required from out side.
				m_OldReadCount = m_Counters.ReadCount;
				//stop stop watch
				stopwatchTimer.Stop();
				//the progress bar initialization
				readProgressBarTimer.Enabled = false;
				readProgressBar.Value = 0;
				readProgressBar.Style = ProgressBarStyle.Blocks;
				//stops the clear timer
				if (m_ClearTimer != null && m_ClearTimer.Enabled)
				{
					m_ClearTimer.Stop();
					m_ClearTimer.Enabled = false;
					m_ClearTimer = null;
				}
				//stops the tag in view timer      
				if (m_TagsInViewTimer != null && m_TagsInViewTimer.Enabled)
				{
					m_TagsInViewTimer.Stop();
					m_TagsInViewTimer.Enabled = false;
					m_TagsInViewTimer = null;
				}
				if (m_RssiTimer != null)
				{
					m_RssiTimer.Stop();
					m_RssiTimer = null;
					clearRssiGraphs();
				}
				rssiGraphsGroupBox.Hide();
				tagDetailsGroupBox.Show();
				tagDetailsGroupBox.Enabled = true;
				m_RssiSelectedTagEpcID = string.Empty;
				session0RadioButton.Enabled = session1RadioButton.Enabled = session2RadioButton.Enabled = session3RadioButton.Enabled = true;
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}

		/// <summary>
		/// Hands each read event to a new BackgroundWorker whose DoWork only passes the data
		/// through. RunWorkerCompleted is raised through the synchronization context current when
		/// RunWorkerAsync is called, and it then runs myUpdateReadComplete.
		/// </summary>
		private void myUpdateRead(ReadEventData eventData)
		{
			try
			{
				BackgroundWorker updaterWorker = new BackgroundWorker();
				updaterWorker.DoWork += new DoWorkEventHandler(updateReadBackgroundWorker_DoWork);
				updaterWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(updateReadBackgroundWorker_RunWorkerCompleted);
				updaterWorker.RunWorkerAsync(eventData);
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}

		/// <summary>
		/// Does no work of its own; returning the argument as Result is what carries the event data
		/// to the completion handler.
		/// </summary>
		private void updateReadBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs updateevent)
		{
			try
			{
				ReadEventData eventData = (ReadEventData)updateevent.Argument;
				updateevent.Result = eventData;
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}

		private void updateReadBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs updateevent)
		{
			try
			{
				ReadEventData eventdata = (ReadEventData)updateevent.Result;
				myUpdateReadComplete(eventdata);
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}
		//update the read
		private void myUpdateReadComplete(ReadEventData eventData)
		{
			try
			{
				if ((m_ConnectedReader != null) && (m_ConnectedReader.IsConnected))
				{
					ListViewItem item;
					DateTime latestSeenTime = DateTime.Now;
					DateTime tagArrivedTime = DateTime.Now;
					TagDataEx tagDataEx = null;
					TagData[] data = null;

					data = m_ConnectedReader.Actions.GetReadTags(m_GetReadTagsBufferSize);
					if ((data != null) && m_IsReading)
					{
						// Pumps pending UI messages before the batch is processed.
						System.Windows.Forms.Application.DoEvents();
						for (int i = 0; i < data.Length; i++)
						{
							if (!m_IsReading)
							{ break; }
							// Once the tag-count limit from getTriggers is reached, the inventory
							// is stopped and the rest of this batch is dropped, including the pie
							// chart repaint below.
							if (m_Counters.TagCount >= m_StopAfterNTags)
							{
								m_ConnectedReader.Actions.Inventory.Stop();
								return;
							}

							DateTime localSeenTime = DateTime.Now;
							// Only plain inventory reads are processed; other operation codes go
							// straight to the rate step with the previous seen time, so their gap
							// is zero.
							if (data[i].OpCode == ACCESS_OPERATION_CODE.ACCESS_OPERATION_NONE)
							{
								TagData tagData = data[i];
								latestSeenTime = tagData.SeenTime.UTCTime.LastSeenTimeStamp;
								bool isIncludeTag = isTagNeedsToBeIncluded(tagData.TagID);
								if (!isIncludeTag)
								{
									// Each rejected ID is recorded once, so the Filtered label
									// counts distinct tags, not reads.
									if (!m_RejectedTagDataHashtable.Contains(tagData.TagID))
									{
										m_RejectedTagDataHashtable.Add(tagData.TagID);
										m_FilteredTagsTooltip += tagData.TagID + Environment.NewLine;
									}
									rejectedTagCountLabel.Text = "Filtered:" + m_RejectedTagDataHashtable.Count.ToString();
									continue;
								}
								//counters
								m_Counters.ReadCount += tagData.TagSeenCount;
								// Reads since the run began per second, e.g. 1500 new reads over
								// 3000 ms give 500. Antenna IDs are 1-based, hence the -1 index.
								m_Counters.ReadRate = (long)((m_Counters.ReadCount - m_OldReadCount) * 1000.0 / (System.DateTime.Now - m_StartTime).TotalMilliseconds);
								m_Counters.m_AntennaCount[tagData.AntennaID - 1].addToReadHistory(tagData, localSeenTime);
								//convert to local time
								latestSeenTime = latestSeenTime.ToLocalTime();
								//to find the whether the tags have matched with the tag match list
								if (tagMatchCheckBox.Checked && (!m_TagMatchList.ContainsKey(tagData.TagID)))
								{
									// Tags outside the match list are skipped only after their
									// reads were counted above.
									continue;
								}
								//set it true
								bool isNewTag = true;
								//check whether the tag has existed in the hashtalbe
								isNewTag = !m_TagDataHashtable.TryGetValue(tagData.TagID, out tagDataEx);
								// A known tag only gets its history extended here; its row is
								// refreshed further down unless multiple reads are ignored.
								if (tagDataEx != null)
								{
									tagDataEx.addToTagReadHistory(tagData, localSeenTime);
								}
								if (isNewTag)
								{
									tagDataEx = new TagDataEx(tagData, localSeenTime, m_AntennaIDArray.Length);
									m_TagDataHashtable.Add(tagData.TagID, tagDataEx);
									// The row is keyed by tag ID. Columns are ID, seen count,
									// RSSI, last seen and first seen, then three per antenna in
									// m_AntennaIDArray order.
									item = new ListViewItem(tagData.TagID);
									item.Tag = tagDataEx;
									item.Name = tagData.TagID;
									var totalReadCount = new ListViewItem.ListViewSubItem(item, tagDataEx.SeenCount.ToString());
									totalReadCount.Tag = tagDataEx.SeenCount;
									var averageRssi = new ListViewItem.ListViewSubItem(item, tagDataEx.m_LatestTagData.PeakRSSI.ToString());
									averageRssi.Tag = tagDataEx.m_LatestTagData.PeakRSSI;
									var latestSeenTimeCol = new ListViewItem.ListViewSubItem(item, String.Format("{0:HH:mm:ss:ffff}", localSeenTime));
									latestSeenTimeCol.Tag = latestSeenTime;
									var firstSeenTimeCol = new ListViewItem.ListViewSubItem(item, String.Format("{0:HH:mm:ss:ffff}", localSeenTime));
									firstSeenTimeCol.Tag = localSeenTime;
									item.SubItems.Add(totalReadCount);
									item.SubItems.Add(averageRssi);
									item.SubItems.Add(latestSeenTimeCol);
									item.SubItems.Add(firstSeenTimeCol);
									foreach (ushort index in m_AntennaIDArray)
									{
										int antennaReadHistoryCount = tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory.Count;
										var antennaReadcount = new ListViewItem.ListViewSubItem(item, tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory.Count.ToString());
										antennaReadcount.Tag = tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory.Count;
										ListViewItem.ListViewSubItem latestSeenTimeOnAntenna, firstSeenTimeOnAntenna;
										// An antenna with no reads yet shows "-" in both time
										// columns; the refresh branch replaces the first-seen dash
										// once that antenna sees the tag.
										if (antennaReadHistoryCount > 0)
										{
											latestSeenTimeOnAntenna = new ListViewItem.ListViewSubItem(item, (String.Format("{0:HH:mm:ss:ffff}", tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory[tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory.Count - 1].m_LocalSeenTime)));
											latestSeenTimeOnAntenna.Tag = tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory[tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory.Count - 1].m_LocalSeenTime;
											firstSeenTimeOnAntenna = new ListViewItem.ListViewSubItem(item, (String.Format("{0:HH:mm:ss:ffff}", tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory[0].m_LocalSeenTime)));
											firstSeenTimeOnAntenna.Tag = tagDataEx.m_AntannaReadStatistics[index - 1].m_AntennaReadHistory[0].m_LocalSeenTime;
										}
										else
										{
											latestSeenTimeOnAntenna = new ListViewItem.ListViewSubItem(item, "-");
											firstSeenTimeOnAntenna = new ListViewItem.ListViewSubItem(item, "-");
										}
										item.SubItems.Add(antennaReadcount);
										item.SubItems.Add(latestSeenTimeOnAntenna);
										item.SubItems.Add(firstSeenTimeOnAntenna);
									}

									// Each new tag adds PreviousTagCount + 1; with
									// PreviousTagCount at 0 that is one per unique tag, the count
									// the stop-after-N check reads.
									m_Counters.TagCount += (m_Counters.PreviousTagCount + 1);
									if (tagMatchCheckBox.Checked)
									{
										// In match mode, any row already keyed by this tag ID is
										// replaced by the new row at the top, coloured green.
										// These rows are not put in listViewItemLookup, so later
										// reads of a matched tag skip the row refresh.
										tagReadsListView.Items.Remove(tagReadsListView.Items[tagData.TagID]);
										tagReadsListView.Items.Insert(0, item);
										item.BackColor = System.Drawing.Color.Green;
										m_TagMatchList[tagData.TagID] = true;
										//if tags are matched with specified list then inventory is stopped.
										if ((!m_TagMatchList.ContainsValue(false)) && (m_TagMatchList.Count == m_Counters.TagCount))
										{
											m_IsReading = false;
											m_ConnectedReader.Actions.Inventory.Stop();
											return;
										}
									}
									else
									{
										listViewItemLookup.Add(data[i].TagID, item);
										tagReadsListView.Items.Add(item);
									}
									if (showNamesSettingCheckBox.Checked)
									{
										string name = getNameForTag(tagDataEx);
										if (!String.IsNullOrEmpty(name))
										{
											tagDataEx.m_Name = name;
											item.Text = name;
										}
									}
									if (showPicturesSettingCheckBox.Checked)
									{
										Image im = getImageForTag(tagDataEx);
										if (im != null)
										{
											pictureBox.Image = im;
										}
									}
									if (setGPOSettingsCheckBox.Checked)
									{
										// GPO numbers are 1-based and 0 means none. Checking the
										// box fires gpoStatusChanged, which drives that port HIGH.
										int gpoIndex = getGpoNumberForTag(tagDataEx);
										if (gpoIndex != 0 && gpoIndex <= m_GpoStatusCheckBox.Length)
										{
											m_GpoStatusCheckBox[gpoIndex - 1].Checked = true;
										}
									}
									if (scrollTagListSettingCheckBox.Checked)
									{
										item.EnsureVisible();
									}
								}//end of new tag
								else if (!ignoreMultipleReadsCheckBox.Checked)
								{
									// Rows are found through listViewItemLookup; a tag with no
									// entry there has no row to refresh.
									listViewItemLookup.TryGetValue(data[i].TagID, out item);
									if (item == null)
									{ continue; }
									// Sub-item 0 is the tag ID, so j starts at 1 for the seen
									// count, then RSSI, last seen and first seen. Each antenna
									// then takes three columns: count, last seen and first seen.
									int j = 0;
									j++;
									item.SubItems[j].Text = tagDataEx.SeenCount.ToString();
									item.SubItems[j].Tag = tagDataEx.SeenCount;
									j++;
									item.SubItems[j].Text = tagDataEx.m_LatestTagData.PeakRSSI.ToString();
									item.SubItems[j].Tag = tagDataEx.m_LatestTagData.PeakRSSI;
									j++;
									item.SubItems[j].Text = (string.Format("{0:HH:mm:ss:ffff}", localSeenTime));
									item.SubItems[j].Tag = localSeenTime;
									// This skips sub-item 4, the first-seen time, which keeps the
									// value written when the row was created.
									j++;
									// With antennas {1, 2}, antenna 1 fills sub-items 5-7 and
									// antenna 2 fills 8-10, matching the order used when the row
									// was built.
									foreach (ushort antennaId in m_AntennaIDArray)
									{
										int antennaSeenCount = tagDataEx.m_AntannaReadStatistics[antennaId - 1].Count;
										j++;
										item.SubItems[j].Text =  tagDataEx.m_AntannaReadStatistics[antennaId - 1].m_AntennaReadHistory.Count.ToString();
										item.SubItems[j].Tag = tagDataEx.m_AntannaReadStatistics[antennaId - 1].m_AntennaReadHistory.Count;
										j++;
										if (antennaSeenCount > 0)
										{
											String latestSeenTimeOnAntenna = (String.Format("{0:HH:mm:ss:ffff}", tagDataEx.m_AntannaReadStatistics[antennaId - 1].tagLastSeenTimeOnAntenna));
											item.SubItems[j].Text = latestSeenTimeOnAntenna;
										}
										j++;
										if (antennaSeenCount > 0 && item.SubItems[j].Text.Equals("-"))
										{
											item.SubItems[j].Text = String.Format("{0:HH:mm:ss:ffff}", tagDataEx.m_AntannaReadStatistics[antennaId - 1].m_AntennaReadHistory[0].m_LocalSeenTime);
										}
									}
									// On repeat reads the picture is refreshed only when both the
									// picture and on-every-read settings are on.
									if (showPicturesSettingCheckBox.Checked && onEveryReadSettingCheckBox.Checked)
									{
										Image im = getImageForTag(tagDataEx);
										if (im != null)
										{
											pictureBox.Image = im;
										}
									}
								}
							}
							// Rate calculation
							TimeSpan diff = latestSeenTime - tagArrivedTime;
							{
								// Reads with no time, or a negative time, between them give no rate.
								long readRate = diff.TotalMilliseconds > 0 ? (long)(1000.0 / diff.TotalMilliseconds) : 0;
								m_Counters.PeakRate = m_Counters.PeakRate > readRate ? m_Counters.PeakRate : readRate;
								tagArrivedTime = latestSeenTime;
							}
						}
						// Called directly with null arguments to redraw the antenna chart once per
						// batch.
						antennaPieChartGroupBox_Paint(null, null);
					}
				}
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
			}
		}
		//whether the tag belongs to the filter, in this case its EPC
		private bool isTagNeedsToBeIncluded(string tagId)
		{
			try
			{
				if (m_EpcPatternFilter == FilterSetting.NotSet)
				{
					return true;
				}
				//if there is no pattern then only an exclude filter lets tags through
				if (String.IsNullOrEmpty(m_EpcPattern))
				{
					return m_EpcPatternFilter == FilterSetting.Exclude;
				}
				// The pattern is compiled on every call. Any exception, such as an invalid
				// pattern, returns false and so filters the tag out.
				Regex re = new Regex(m_EpcPattern, RegexOptions.IgnoreCase);
				//if there is  a pattern to include then include the tags that matched else exclude
				if ((re.IsMatch(tagId)))
				{
					return m_EpcPatternFilter == FilterSetting.Include;
				}
				return m_EpcPatternFilter == FilterSetting.Exclude;
			}
			catch (Exception)
			{
				return false;
			}
		}
		//returns the triggers for inventory
		private TriggerInfo getTriggers()
		{
			try
			{
				TriggerInfo triggerInfo = new TriggerInfo();
				short parsedShort = 0;
				if (!readControlStartRadioButton.Checked)
				{
					// A GPI port number must be between 1 and the reader's GPI count. An
					// out-of-range value resets the UI to an immediate start, but this call leaves
					// the start trigger at its constructed default.
					if (readControlGpiStartTriggerRadioButton.Checked && short.TryParse(readControlGpiStartTriggerTextBox.Text, out parsedShort))
					{
						if (parsedShort < 1 || parsedShort > m_ConnectedReader.Config.GPI.Length)
						{
							writeOutputTextBox(": GPI value " + parsedShort + " is out of range");
							readControlStartRadioButton.Checked = true;
							readControlGpiStartTriggerTextBox.Text = string.Empty;
						}
						else
						{
							triggerInfo.StartTrigger.Type = START_TRIGGER_TYPE.START_TRIGGER_TYPE_GPI;
							triggerInfo.StartTrigger.GPI.PortNumber = parsedShort;
							triggerInfo.StartTrigger.GPI.GPIEvent = this.readControlGpiStartTriggerCheckBox.Checked;
						}
					}
				}
				else
				{
					triggerInfo.StartTrigger.Type = START_TRIGGER_TYPE.START_TRIGGER_TYPE_IMMEDIATE;
				}
				if (!readControlStopRadioButton.Checked)
				{
					// Only the first checked stop option with a positive parsed value is used. If
					// none qualifies, the stop trigger stays at its constructed default.
					if (readControlNumReadsRadioButton.Checked && short.TryParse(readControlNumReadsTextBox.Text, out parsedShort) && 0 < parsedShort)
					{
						triggerInfo.StopTrigger.Type = STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_TAG_OBSERVATION_WITH_TIMEOUT;
						triggerInfo.StopTrigger.TagObservation.N = (ushort)parsedShort;
					}
					else if (readControlNumRoundsRadioButton.Checked && short.TryParse(readControlNumRoundsTextBox.Text, out parsedShort) && 0 < parsedShort)
					{
						triggerInfo.StopTrigger.Type = STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_N_ATTEMPTS_WITH_TIMEOUT;
						triggerInfo.StopTrigger.NumAttempts.N = (ushort)parsedShort;

					}
					else if (readControlNumSecondsRadioButton.Checked && short.TryParse(readControlNumSecondsTextBox.Text, out parsedShort) && 0 < parsedShort)
					{
						triggerInfo.StopTrigger.Type = STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_DURATION;
						// Seconds are converted to milliseconds, e.g. 30 gives 30000. A short is
						// at most 32767, so the product fits in an int.
						triggerInfo.StopTrigger.Duration = (uint)(parsedShort * 1000);

					}
					else if (readControlGpiStopTriggerRadioButton.Checked && short.TryParse(readControlGpiStopTriggerTextBox.Text, out parsedShort))
					{
						// The same 1-to-GPI-count range rule as the start trigger; out of range
						// resets the UI to an immediate stop.
						if (parsedShort < 1 || parsedShort > m_ConnectedReader.Config.GPI.Length)
						{
							writeOutputTextBox(": GPi value " + parsedShort + " is out of range");
							readControlStopRadioButton.Checked = true;
							readControlGpiStopTriggerTextBox.Text = string.Empty;
						}
						else
						{
							triggerInfo.StopTrigger.Type = STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_GPI_WITH_TIMEOUT;
							triggerInfo.StopTrigger.GPI.PortNumber = parsedShort;
							triggerInfo.StopTrigger.GPI.GPIEvent = this.readControlGpiStopTriggerCheckBox.Checked;
							triggerInfo.StopTrigger.GPI.Timeout = 0;
						}
					}
				}
				else
				{
					triggerInfo.StopTrigger.Type = STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_IMMEDIATE;
				}
				parsedShort = 0;
				// A positive value caps unique tags for myUpdateReadComplete; otherwise
				// Int32.MaxValue leaves the run without a tag limit.
				if (readControlNumTagsRadioButton.Checked && short.TryParse(readControlNumTagsTextBox.Text, out parsedShort) && parsedShort > 0)
				{
					m_StopAfterNTags = parsedShort;
				}
				else
				{
					m_StopAfterNTags = Int32.MaxValue;
				}
				return triggerInfo;
			}
			catch (System.Exception ex)
			{
				writeOutputTextBox(ex.Message);
				return null;
			}
		}
		#endregion
	}
}
