using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SessionOne
{
    public partial class SessionOneForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionOneForm));
            this.tagMatchFileTextBox = new System.Windows.Forms.TextBox();
            this.sessionOneTabControl = new System.Windows.Forms.TabControl();
            this.mainTabPage = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.peakRateLabel = new System.Windows.Forms.Label();
            this.stopwatchLabel = new System.Windows.Forms.Label();
            this.rejectedTagCountLabel = new System.Windows.Forms.Label();
            this.itemNameLabel = new System.Windows.Forms.Label();
            this.readProgressBar = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.readRateLabel = new System.Windows.Forms.Label();
            this.readCountLabel = new System.Windows.Forms.Label();
            this.clearButton = new System.Windows.Forms.Button();
            this.tagCountLabel = new System.Windows.Forms.Label();
            this.gpoGroupBox = new System.Windows.Forms.GroupBox();
            this.gpiGroupBox = new System.Windows.Forms.GroupBox();
            this.userLEDGroupBox = new System.Windows.Forms.GroupBox();
            this.greenLEDCheckBox = new System.Windows.Forms.CheckBox();
            this.yellowLEDCheckBox = new System.Windows.Forms.CheckBox();
            this.redLEDCheckBox = new System.Windows.Forms.CheckBox();
            this.antennaGroupBox = new System.Windows.Forms.GroupBox();
            this.antennaPieChartGroupBox = new System.Windows.Forms.GroupBox();
            this.tagReadsListView = new System.Windows.Forms.ListView();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.saveSummaryButton = new System.Windows.Forms.Button();
            this.saveHistoryButton = new System.Windows.Forms.Button();
            this.discoveryGroupBox = new System.Windows.Forms.GroupBox();
            this.LedIndigatorgroupBox = new System.Windows.Forms.GroupBox();
            this.pingButton = new System.Windows.Forms.Button();
            this.deviceDiscoveryButton = new System.Windows.Forms.Button();
            this.totalReadersLabel = new System.Windows.Forms.Label();
            this.connectButton = new System.Windows.Forms.Button();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.readerNameLabel = new System.Windows.Forms.LinkLabel();
            this.modelNameLabel = new System.Windows.Forms.LinkLabel();
            this.readersComboBox = new System.Windows.Forms.ComboBox();
            this.firmwareVersionLabel = new System.Windows.Forms.Label();
            this.regionFlagPictureBox = new System.Windows.Forms.PictureBox();
            this.startStopInventoryButton = new System.Windows.Forms.Button();
            this.tagDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.epcTIDLineLabel = new System.Windows.Forms.Label();
            this.tidUserMemoryLineLabel = new System.Windows.Forms.Label();
            this.maxEPCLengthLabel = new System.Windows.Forms.Label();
            this.userMemoryOffsetLabel = new System.Windows.Forms.Label();
            this.userMemoryOffsetTextBox = new System.Windows.Forms.TextBox();
            this.hexRadioButton = new System.Windows.Forms.RadioButton();
            this.asciiRadioButton = new System.Windows.Forms.RadioButton();
            this.tidLengthLabel = new System.Windows.Forms.Label();
            this.userMemoryLabel = new System.Windows.Forms.Label();
            this.userMemoryTextBox = new System.Windows.Forms.TextBox();
            this.epcTextBox = new System.Windows.Forms.TextBox();
            this.CRCLabel = new System.Windows.Forms.Label();
            this.PCLabel = new System.Windows.Forms.Label();
            this.epcLengthLabel = new System.Windows.Forms.Label();
            this.tagManufacturerLinkLabel = new System.Windows.Forms.LinkLabel();
            this.storedPCTextBox = new System.Windows.Forms.TextBox();
            this.storedCRCTextBox = new System.Windows.Forms.TextBox();
            this.getUserMemoryButton = new System.Windows.Forms.Button();
            this.getEPCButton = new System.Windows.Forms.Button();
            this.getTIDButton = new System.Windows.Forms.Button();
            this.tid4TextBox = new System.Windows.Forms.TextBox();
            this.tid3TextBox = new System.Windows.Forms.TextBox();
            this.tid2TextBox = new System.Windows.Forms.TextBox();
            this.tid1TextBox = new System.Windows.Forms.TextBox();
            this.rssiGraphsGroupBox = new System.Windows.Forms.GroupBox();
            this.epcInRSSILabel = new System.Windows.Forms.Label();
            this.Ilabel = new System.Windows.Forms.Label();
            this.S2label = new System.Windows.Forms.Label();
            this.S1Label = new System.Windows.Forms.Label();
            this.RLabel = new System.Windows.Forms.Label();
            this.settingsTabPage = new System.Windows.Forms.TabPage();
            this.rfModesGroupBox = new System.Windows.Forms.GroupBox();
            this.RfModeStatusLabel = new System.Windows.Forms.Label();
            this.rfModeApplyButton = new System.Windows.Forms.Button();
            this.rfModeLabel = new System.Windows.Forms.Label();
            this.rfModesComboBox = new System.Windows.Forms.ComboBox();
            this.antennaColorsGroupBox = new System.Windows.Forms.GroupBox();
            this.antenna8ColorButton = new System.Windows.Forms.Button();
            this.antenna7ColorButton = new System.Windows.Forms.Button();
            this.antenna5ColorButton = new System.Windows.Forms.Button();
            this.antenna6ColorButton = new System.Windows.Forms.Button();
            this.antenna4ColorButton = new System.Windows.Forms.Button();
            this.antenna3ColorButton = new System.Windows.Forms.Button();
            this.antenna1ColorButton = new System.Windows.Forms.Button();
            this.antenna2ColorButton = new System.Windows.Forms.Button();
            this.tagMatchSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tgaMatchFileBrowseButton = new System.Windows.Forms.Button();
            this.tagMatchFileLabel = new System.Windows.Forms.Label();
            this.tagMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.startReadingGroupBox = new System.Windows.Forms.GroupBox();
            this.readControlGpiStartTriggerCheckBox = new System.Windows.Forms.CheckBox();
            this.readControlLabel1 = new System.Windows.Forms.Label();
            this.readControlGpiStartTriggerTextBox = new System.Windows.Forms.TextBox();
            this.readControlGpiStartTriggerRadioButton = new System.Windows.Forms.RadioButton();
            this.readControlStartRadioButton = new System.Windows.Forms.RadioButton();
            this.stopReadingGroupBox = new System.Windows.Forms.GroupBox();
            this.readControlGpiStopTriggerCheckBox = new System.Windows.Forms.CheckBox();
            this.readControlNumTagsLabel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.readControlNumTagsTextBox = new System.Windows.Forms.TextBox();
            this.readControlGpiStopTriggerTextBox = new System.Windows.Forms.TextBox();
            this.readControlNumTagsRadioButton = new System.Windows.Forms.RadioButton();
            this.readControlGpiStopTriggerRadioButton = new System.Windows.Forms.RadioButton();
            this.readControlNumRoundsLabel = new System.Windows.Forms.Label();
            this.readControlNumRoundsTextBox = new System.Windows.Forms.TextBox();
            this.readControlNumRoundsRadioButton = new System.Windows.Forms.RadioButton();
            this.readControlNumSecondsLabel = new System.Windows.Forms.Label();
            this.readControlNumReadsLabel = new System.Windows.Forms.Label();
            this.readControlNumSecondsTextBox = new System.Windows.Forms.TextBox();
            this.readControlNumReadsTextBox = new System.Windows.Forms.TextBox();
            this.readControlNumSecondsRadioButton = new System.Windows.Forms.RadioButton();
            this.readControlNumReadsRadioButton = new System.Windows.Forms.RadioButton();
            this.readControlStopRadioButton = new System.Windows.Forms.RadioButton();
            this.autoSaveGroupBox = new System.Windows.Forms.GroupBox();
            this.autoSaveCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSaveSaveHistoryCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSaveSaveSummaryCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSaveLabel2 = new System.Windows.Forms.Label();
            this.autoSaveLabel1 = new System.Windows.Forms.Label();
            this.autoSaveFrequencyTextBox = new System.Windows.Forms.TextBox();
            this.readSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.stateAwarePanel = new System.Windows.Forms.Panel();
            this.slFlagCheckBox = new System.Windows.Forms.CheckBox();
            this.statePanel = new System.Windows.Forms.Panel();
            this.stateARadioButton = new System.Windows.Forms.RadioButton();
            this.stateBRadioButton = new System.Windows.Forms.RadioButton();
            this.stateAwareCheckBox = new System.Windows.Forms.CheckBox();
            this.tagPopulationLabel = new System.Windows.Forms.Label();
            this.tagPopulationTextBox = new System.Windows.Forms.TextBox();
            this.tagTransitTimeTextBox = new System.Windows.Forms.TextBox();
            this.tagTransitTimeLabel = new System.Windows.Forms.Label();
            this.sessionLabel = new System.Windows.Forms.Label();
            this.session3RadioButton = new System.Windows.Forms.RadioButton();
            this.session2RadioButton = new System.Windows.Forms.RadioButton();
            this.session1RadioButton = new System.Windows.Forms.RadioButton();
            this.session0RadioButton = new System.Windows.Forms.RadioButton();
            this.autoLoginGroupBox = new System.Windows.Forms.GroupBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.autoLoginPasswordTextBox = new System.Windows.Forms.TextBox();
            this.loginLabel = new System.Windows.Forms.Label();
            this.autoLoginLoginTextBox = new System.Windows.Forms.TextBox();
            this.lowLevelNetworkStuffGroupBox = new System.Windows.Forms.GroupBox();
            this.syncTimeToPcCheckBox = new System.Windows.Forms.CheckBox();
            this.udpLocalPortTextBox = new System.Windows.Forms.TextBox();
            this.udpLocalPortLabel = new System.Windows.Forms.Label();
            this.udpTimeoutTextBox = new System.Windows.Forms.TextBox();
            this.llrpTimeoutTextBox = new System.Windows.Forms.TextBox();
            this.llrpTimeOutLabel = new System.Windows.Forms.Label();
            this.udpTimeOutLabel = new System.Windows.Forms.Label();
            this.tagDirectionSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.valuesLabel = new System.Windows.Forms.Label();
            this.tagDirectionAverageSettingLabel = new System.Windows.Forms.Label();
            this.tagDirectionAverageValuesTextBox = new System.Windows.Forms.TextBox();
            this.msLabel = new System.Windows.Forms.Label();
            this.excludeReadsOlderThanLabel = new System.Windows.Forms.Label();
            this.tagDirectionExcludeReadsOlderThanTextBox = new System.Windows.Forms.TextBox();
            this.minimumTrendSettingLabel = new System.Windows.Forms.Label();
            this.tagDirectionMinimumTrendTextBox = new System.Windows.Forms.TextBox();
            this.getTagDirectionCheckBox = new System.Windows.Forms.CheckBox();
            this.rssiMonitoringGroupBox = new System.Windows.Forms.GroupBox();
            this.rssiWindowTimeSpanLabel = new System.Windows.Forms.Label();
            this.rssiWindowTimeSpanTextBox = new System.Windows.Forms.TextBox();
            this.rssiRefreshRateTextBox = new System.Windows.Forms.TextBox();
            this.rssiRefreshRateLabel = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.epcPatternFilterSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.rssiFilterMaxValTextBox = new System.Windows.Forms.TextBox();
            this.rssiFilterLabel2 = new System.Windows.Forms.Label();
            this.rssiFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.rssiFilterLabel1 = new System.Windows.Forms.Label();
            this.rssiFilterMinValTextBox = new System.Windows.Forms.TextBox();
            this.epcPatternFilterSettingLabel1 = new System.Windows.Forms.Label();
            this.epcPatternFilterSettingTextBox = new System.Windows.Forms.TextBox();
            this.productPicturesGroupBox = new System.Windows.Forms.GroupBox();
            this.GPOMapMessageLablel = new System.Windows.Forms.Label();
            this.setGPOSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.onEveryReadSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.nameMapMessageLabel = new System.Windows.Forms.Label();
            this.clearMappingsButton = new System.Windows.Forms.Button();
            this.showNamesSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.imageMap3Label = new System.Windows.Forms.Label();
            this.imageMap1Label = new System.Windows.Forms.Label();
            this.ignoreLeftBytesTextBox = new System.Windows.Forms.TextBox();
            this.imageMap2Label = new System.Windows.Forms.Label();
            this.imageMapMessageLabel = new System.Windows.Forms.Label();
            this.ignoreRightBytesTextBox = new System.Windows.Forms.TextBox();
            this.imageMapBrowseButton = new System.Windows.Forms.Button();
            this.imageMapTextBox = new System.Windows.Forms.TextBox();
            this.imageMap4Label = new System.Windows.Forms.Label();
            this.showPicturesSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceDiscoveryGroupBox = new System.Windows.Forms.GroupBox();
            this.clearReaderListCheckBox = new System.Windows.Forms.CheckBox();
            this.discoveryOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.prefixSettingLabel = new System.Windows.Forms.Label();
            this.autoPrefixTextBox = new System.Windows.Forms.TextBox();
            this.resolveHostnamesCheckBox = new System.Windows.Forms.CheckBox();
            this.autoPrefixCheckBox = new System.Windows.Forms.CheckBox();
            this.appearanceGroupBox = new System.Windows.Forms.GroupBox();
            this.ignoreMultipleReadsCheckBox = new System.Windows.Forms.CheckBox();
            this.tagsInViewRadioButton = new System.Windows.Forms.RadioButton();
            this.autoClearRadioButton = new System.Windows.Forms.RadioButton();
            this.tagsInViewLabel4 = new System.Windows.Forms.Label();
            this.separatorLabel1 = new System.Windows.Forms.Label();
            this.visibilitySettingTextBox = new System.Windows.Forms.TextBox();
            this.showToolTipsCheckBox = new System.Windows.Forms.CheckBox();
            this.tagsInViewLabel3 = new System.Windows.Forms.Label();
            this.itemDescriptionLabel = new System.Windows.Forms.Label();
            this.autoClearTextBox = new System.Windows.Forms.TextBox();
            this.itemNameSettingTextBox = new System.Windows.Forms.TextBox();
            this.tagsInViewLabel2 = new System.Windows.Forms.Label();
            this.scrollTagListSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.autoClearLabel2 = new System.Windows.Forms.Label();
            this.tagsInViewTextBox = new System.Windows.Forms.TextBox();
            this.connectBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.disconnectBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.stopwatchTimer = new System.Windows.Forms.Timer(this.components);
            this.readProgressBarTimer = new System.Windows.Forms.Timer(this.components);
            this.accessBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.autoSaveTimer = new System.Windows.Forms.Timer(this.components);
            this.imageMapOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainFormToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.antennaColorDialog = new System.Windows.Forms.ColorDialog();
            this.readerStatisticsTimer = new System.Windows.Forms.Timer(this.components);
            this.tagMatchOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.sessionOneTabControl.SuspendLayout();
            this.mainTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.userLEDGroupBox.SuspendLayout();
            this.discoveryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.regionFlagPictureBox)).BeginInit();
            this.tagDetailsGroupBox.SuspendLayout();
            this.rssiGraphsGroupBox.SuspendLayout();
            this.settingsTabPage.SuspendLayout();
            this.rfModesGroupBox.SuspendLayout();
            this.antennaColorsGroupBox.SuspendLayout();
            this.tagMatchSettingsGroupBox.SuspendLayout();
            this.startReadingGroupBox.SuspendLayout();
            this.stopReadingGroupBox.SuspendLayout();
            this.autoSaveGroupBox.SuspendLayout();
            this.readSettingsGroupBox.SuspendLayout();
            this.stateAwarePanel.SuspendLayout();
            this.statePanel.SuspendLayout();
            this.autoLoginGroupBox.SuspendLayout();
            this.lowLevelNetworkStuffGroupBox.SuspendLayout();
            this.tagDirectionSettingGroupBox.SuspendLayout();
            this.rssiMonitoringGroupBox.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.productPicturesGroupBox.SuspendLayout();
            this.deviceDiscoveryGroupBox.SuspendLayout();
            this.appearanceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tagMatchFileTextBox
            // 
            this.tagMatchFileTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tagMatchFileTextBox.Location = new System.Drawing.Point(107, 40);
            this.tagMatchFileTextBox.MaxLength = 255;
            this.tagMatchFileTextBox.Name = "tagMatchFileTextBox";
            this.tagMatchFileTextBox.Size = new System.Drawing.Size(250, 20);
            this.tagMatchFileTextBox.TabIndex = 2;
            this.tagMatchFileTextBox.Text = "Click Browse To load File (.txt or .csv)";
            // 
            // sessionOneTabControl
            // 
            this.sessionOneTabControl.Controls.Add(this.mainTabPage);
            this.sessionOneTabControl.Controls.Add(this.settingsTabPage);
            this.sessionOneTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionOneTabControl.Location = new System.Drawing.Point(0, 0);
            this.sessionOneTabControl.Name = "sessionOneTabControl";
            this.sessionOneTabControl.SelectedIndex = 0;
            this.sessionOneTabControl.Size = new System.Drawing.Size(988, 719);
            this.sessionOneTabControl.TabIndex = 6;
            this.sessionOneTabControl.TabStop = false;
            this.sessionOneTabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.sessionOneTabControl_Deselected);
            // 
            // mainTabPage
            // 
            this.mainTabPage.Controls.Add(this.groupBox2);
            this.mainTabPage.Controls.Add(this.gpoGroupBox);
            this.mainTabPage.Controls.Add(this.gpiGroupBox);
            this.mainTabPage.Controls.Add(this.userLEDGroupBox);
            this.mainTabPage.Controls.Add(this.antennaGroupBox);
            this.mainTabPage.Controls.Add(this.antennaPieChartGroupBox);
            this.mainTabPage.Controls.Add(this.tagReadsListView);
            this.mainTabPage.Controls.Add(this.outputTextBox);
            this.mainTabPage.Controls.Add(this.saveSummaryButton);
            this.mainTabPage.Controls.Add(this.saveHistoryButton);
            this.mainTabPage.Controls.Add(this.discoveryGroupBox);
            this.mainTabPage.Controls.Add(this.tagDetailsGroupBox);
            this.mainTabPage.Controls.Add(this.rssiGraphsGroupBox);
            this.mainTabPage.Location = new System.Drawing.Point(4, 22);
            this.mainTabPage.Name = "mainTabPage";
            this.mainTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mainTabPage.Size = new System.Drawing.Size(980, 693);
            this.mainTabPage.TabIndex = 0;
            this.mainTabPage.Text = "Main";
            this.mainTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.peakRateLabel);
            this.groupBox2.Controls.Add(this.stopwatchLabel);
            this.groupBox2.Controls.Add(this.rejectedTagCountLabel);
            this.groupBox2.Controls.Add(this.itemNameLabel);
            this.groupBox2.Controls.Add(this.readProgressBar);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.pictureBox);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.readRateLabel);
            this.groupBox2.Controls.Add(this.readCountLabel);
            this.groupBox2.Controls.Add(this.clearButton);
            this.groupBox2.Controls.Add(this.tagCountLabel);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(0, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(583, 279);
            this.groupBox2.TabIndex = 53;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tag reads";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(376, 214);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 2);
            this.label1.TabIndex = 19;
            // 
            // peakRateLabel
            // 
            this.peakRateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.peakRateLabel.AutoEllipsis = true;
            this.peakRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.peakRateLabel.Location = new System.Drawing.Point(373, 198);
            this.peakRateLabel.Name = "peakRateLabel";
            this.peakRateLabel.Size = new System.Drawing.Size(39, 19);
            this.peakRateLabel.TabIndex = 18;
            this.peakRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mainFormToolTip.SetToolTip(this.peakRateLabel, "Peak rate");
            // 
            // stopwatchLabel
            // 
            this.stopwatchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stopwatchLabel.AutoEllipsis = true;
            this.stopwatchLabel.Location = new System.Drawing.Point(458, 198);
            this.stopwatchLabel.Name = "stopwatchLabel";
            this.stopwatchLabel.Size = new System.Drawing.Size(70, 13);
            this.stopwatchLabel.TabIndex = 17;
            this.stopwatchLabel.Text = "00:00:00:000";
            this.stopwatchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rejectedTagCountLabel
            // 
            this.rejectedTagCountLabel.AutoSize = true;
            this.rejectedTagCountLabel.Location = new System.Drawing.Point(6, 260);
            this.rejectedTagCountLabel.Name = "rejectedTagCountLabel";
            this.rejectedTagCountLabel.Size = new System.Drawing.Size(10, 13);
            this.rejectedTagCountLabel.TabIndex = 16;
            this.rejectedTagCountLabel.Text = ".";
            // 
            // itemNameLabel
            // 
            this.itemNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.itemNameLabel.AutoEllipsis = true;
            this.itemNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemNameLabel.Location = new System.Drawing.Point(124, 129);
            this.itemNameLabel.Name = "itemNameLabel";
            this.itemNameLabel.Size = new System.Drawing.Size(253, 40);
            this.itemNameLabel.TabIndex = 15;
            this.itemNameLabel.Text = "tags";
            this.itemNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readProgressBar
            // 
            this.readProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.readProgressBar.Location = new System.Drawing.Point(418, 214);
            this.readProgressBar.MarqueeAnimationSpeed = 0;
            this.readProgressBar.Name = "readProgressBar";
            this.readProgressBar.Size = new System.Drawing.Size(150, 10);
            this.readProgressBar.Step = 1;
            this.readProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.readProgressBar.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(258, 245);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 27);
            this.label7.TabIndex = 10;
            this.label7.Text = "reads / sec";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox.Image = global::SessionOne.Properties.Resources.corplogo;
            this.pictureBox.Location = new System.Drawing.Point(418, 36);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(150, 150);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(151, 245);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 27);
            this.label6.TabIndex = 8;
            this.label6.Text = "reads";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readRateLabel
            // 
            this.readRateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.readRateLabel.AutoEllipsis = true;
            this.readRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 39.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readRateLabel.Location = new System.Drawing.Point(235, 189);
            this.readRateLabel.Name = "readRateLabel";
            this.readRateLabel.Size = new System.Drawing.Size(152, 68);
            this.readRateLabel.TabIndex = 9;
            this.readRateLabel.Text = "0";
            this.readRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readCountLabel
            // 
            this.readCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.readCountLabel.AutoEllipsis = true;
            this.readCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 39.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readCountLabel.Location = new System.Drawing.Point(6, 189);
            this.readCountLabel.Name = "readCountLabel";
            this.readCountLabel.Size = new System.Drawing.Size(235, 68);
            this.readCountLabel.TabIndex = 6;
            this.readCountLabel.Text = "0";
            this.readCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearButton.Location = new System.Drawing.Point(493, 250);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 6;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // tagCountLabel
            // 
            this.tagCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tagCountLabel.AutoEllipsis = true;
            this.tagCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 90F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagCountLabel.Location = new System.Drawing.Point(17, 15);
            this.tagCountLabel.Name = "tagCountLabel";
            this.tagCountLabel.Size = new System.Drawing.Size(391, 125);
            this.tagCountLabel.TabIndex = 3;
            this.tagCountLabel.Text = "0";
            this.tagCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gpoGroupBox
            // 
            this.gpoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gpoGroupBox.Location = new System.Drawing.Point(854, 384);
            this.gpoGroupBox.Name = "gpoGroupBox";
            this.gpoGroupBox.Size = new System.Drawing.Size(118, 42);
            this.gpoGroupBox.TabIndex = 52;
            this.gpoGroupBox.TabStop = false;
            this.gpoGroupBox.Text = "GPO";
            // 
            // gpiGroupBox
            // 
            this.gpiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gpiGroupBox.Location = new System.Drawing.Point(856, 336);
            this.gpiGroupBox.Name = "gpiGroupBox";
            this.gpiGroupBox.Size = new System.Drawing.Size(118, 42);
            this.gpiGroupBox.TabIndex = 51;
            this.gpiGroupBox.TabStop = false;
            this.gpiGroupBox.Text = "GPI";
            // 
            // userLEDGroupBox
            // 
            this.userLEDGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.userLEDGroupBox.Controls.Add(this.greenLEDCheckBox);
            this.userLEDGroupBox.Controls.Add(this.yellowLEDCheckBox);
            this.userLEDGroupBox.Controls.Add(this.redLEDCheckBox);
            this.userLEDGroupBox.Location = new System.Drawing.Point(857, 287);
            this.userLEDGroupBox.Name = "userLEDGroupBox";
            this.userLEDGroupBox.Size = new System.Drawing.Size(118, 45);
            this.userLEDGroupBox.TabIndex = 50;
            this.userLEDGroupBox.TabStop = false;
            // 
            // greenLEDCheckBox
            // 
            this.greenLEDCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.greenLEDCheckBox.BackColor = System.Drawing.Color.YellowGreen;
            this.greenLEDCheckBox.Enabled = false;
            this.greenLEDCheckBox.Location = new System.Drawing.Point(87, 14);
            this.greenLEDCheckBox.Name = "greenLEDCheckBox";
            this.greenLEDCheckBox.Size = new System.Drawing.Size(24, 24);
            this.greenLEDCheckBox.TabIndex = 2;
            this.greenLEDCheckBox.TabStop = false;
            this.greenLEDCheckBox.Tag = "GREEN";
            this.greenLEDCheckBox.UseVisualStyleBackColor = false;
            // 
            // yellowLEDCheckBox
            // 
            this.yellowLEDCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.yellowLEDCheckBox.BackColor = System.Drawing.Color.Yellow;
            this.yellowLEDCheckBox.Enabled = false;
            this.yellowLEDCheckBox.Location = new System.Drawing.Point(48, 14);
            this.yellowLEDCheckBox.Name = "yellowLEDCheckBox";
            this.yellowLEDCheckBox.Size = new System.Drawing.Size(24, 24);
            this.yellowLEDCheckBox.TabIndex = 1;
            this.yellowLEDCheckBox.TabStop = false;
            this.yellowLEDCheckBox.Tag = "YELLOW";
            this.yellowLEDCheckBox.UseVisualStyleBackColor = false;
            // 
            // redLEDCheckBox
            // 
            this.redLEDCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.redLEDCheckBox.BackColor = System.Drawing.Color.OrangeRed;
            this.redLEDCheckBox.Enabled = false;
            this.redLEDCheckBox.Location = new System.Drawing.Point(7, 14);
            this.redLEDCheckBox.Name = "redLEDCheckBox";
            this.redLEDCheckBox.Size = new System.Drawing.Size(24, 24);
            this.redLEDCheckBox.TabIndex = 0;
            this.redLEDCheckBox.TabStop = false;
            this.redLEDCheckBox.Tag = "RED";
            this.redLEDCheckBox.UseVisualStyleBackColor = false;
            // 
            // antennaGroupBox
            // 
            this.antennaGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.antennaGroupBox.Location = new System.Drawing.Point(589, 161);
            this.antennaGroupBox.Name = "antennaGroupBox";
            this.antennaGroupBox.Size = new System.Drawing.Size(264, 265);
            this.antennaGroupBox.TabIndex = 49;
            this.antennaGroupBox.TabStop = false;
            this.antennaGroupBox.Text = "Antennas";
            // 
            // antennaPieChartGroupBox
            // 
            this.antennaPieChartGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.antennaPieChartGroupBox.Location = new System.Drawing.Point(856, 161);
            this.antennaPieChartGroupBox.Name = "antennaPieChartGroupBox";
            this.antennaPieChartGroupBox.Size = new System.Drawing.Size(118, 118);
            this.antennaPieChartGroupBox.TabIndex = 48;
            this.antennaPieChartGroupBox.TabStop = false;
            this.antennaPieChartGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.antennaPieChartGroupBox_Paint_1);
            // 
            // tagReadsListView
            // 
            this.tagReadsListView.AllowColumnReorder = true;
            this.tagReadsListView.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.tagReadsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tagReadsListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagReadsListView.FullRowSelect = true;
            this.tagReadsListView.GridLines = true;
            this.tagReadsListView.HideSelection = false;
            this.tagReadsListView.Location = new System.Drawing.Point(0, 294);
            this.tagReadsListView.MultiSelect = false;
            this.tagReadsListView.Name = "tagReadsListView";
            this.tagReadsListView.Size = new System.Drawing.Size(583, 362);
            this.tagReadsListView.TabIndex = 47;
            this.tagReadsListView.TabStop = false;
            this.tagReadsListView.UseCompatibleStateImageBehavior = false;
            this.tagReadsListView.View = System.Windows.Forms.View.Details;
            this.tagReadsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.tagReadsListView_ColumnClick);
            // 
            // outputTextBox
            // 
            this.outputTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.outputTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputTextBox.Location = new System.Drawing.Point(589, 590);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.outputTextBox.Size = new System.Drawing.Size(386, 90);
            this.outputTextBox.TabIndex = 8;
            // 
            // saveSummaryButton
            // 
            this.saveSummaryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSummaryButton.Enabled = false;
            this.saveSummaryButton.Location = new System.Drawing.Point(409, 662);
            this.saveSummaryButton.Name = "saveSummaryButton";
            this.saveSummaryButton.Size = new System.Drawing.Size(84, 23);
            this.saveSummaryButton.TabIndex = 4;
            this.saveSummaryButton.Tag = "SUMMARY";
            this.saveSummaryButton.Text = "Save summary";
            this.saveSummaryButton.UseVisualStyleBackColor = true;
            this.saveSummaryButton.Click += new System.EventHandler(this.saveTagDataButton_Click);
            // 
            // saveHistoryButton
            // 
            this.saveHistoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveHistoryButton.Enabled = false;
            this.saveHistoryButton.Location = new System.Drawing.Point(499, 662);
            this.saveHistoryButton.Name = "saveHistoryButton";
            this.saveHistoryButton.Size = new System.Drawing.Size(84, 23);
            this.saveHistoryButton.TabIndex = 5;
            this.saveHistoryButton.Tag = "HISTORY";
            this.saveHistoryButton.Text = "Save history";
            this.saveHistoryButton.UseVisualStyleBackColor = true;
            this.saveHistoryButton.Click += new System.EventHandler(this.saveTagDataButton_Click);
            // 
            // discoveryGroupBox
            // 
            this.discoveryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.discoveryGroupBox.Controls.Add(this.LedIndigatorgroupBox);
            this.discoveryGroupBox.Controls.Add(this.pingButton);
            this.discoveryGroupBox.Controls.Add(this.deviceDiscoveryButton);
            this.discoveryGroupBox.Controls.Add(this.totalReadersLabel);
            this.discoveryGroupBox.Controls.Add(this.connectButton);
            this.discoveryGroupBox.Controls.Add(this.serialNumberLabel);
            this.discoveryGroupBox.Controls.Add(this.readerNameLabel);
            this.discoveryGroupBox.Controls.Add(this.modelNameLabel);
            this.discoveryGroupBox.Controls.Add(this.readersComboBox);
            this.discoveryGroupBox.Controls.Add(this.firmwareVersionLabel);
            this.discoveryGroupBox.Controls.Add(this.regionFlagPictureBox);
            this.discoveryGroupBox.Controls.Add(this.startStopInventoryButton);
            this.discoveryGroupBox.Location = new System.Drawing.Point(589, 6);
            this.discoveryGroupBox.Name = "discoveryGroupBox";
            this.discoveryGroupBox.Size = new System.Drawing.Size(383, 155);
            this.discoveryGroupBox.TabIndex = 2;
            this.discoveryGroupBox.TabStop = false;
            this.discoveryGroupBox.Text = "Reader";
            // 
            // LedIndigatorgroupBox
            // 
            this.LedIndigatorgroupBox.Location = new System.Drawing.Point(275, 51);
            this.LedIndigatorgroupBox.Name = "LedIndigatorgroupBox";
            this.LedIndigatorgroupBox.Size = new System.Drawing.Size(102, 50);
            this.LedIndigatorgroupBox.TabIndex = 17;
            this.LedIndigatorgroupBox.TabStop = false;
            this.LedIndigatorgroupBox.Text = "LED Status";
            this.LedIndigatorgroupBox.Visible = false;
            // 
            // pingButton
            // 
            this.pingButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pingButton.Location = new System.Drawing.Point(329, 17);
            this.pingButton.Name = "pingButton";
            this.pingButton.Size = new System.Drawing.Size(48, 25);
            this.pingButton.TabIndex = 16;
            this.pingButton.Text = "Ping";
            this.pingButton.UseVisualStyleBackColor = true;
            this.pingButton.Click += new System.EventHandler(this.pingButton_Click);
            // 
            // deviceDiscoveryButton
            // 
            this.deviceDiscoveryButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceDiscoveryButton.Location = new System.Drawing.Point(6, 126);
            this.deviceDiscoveryButton.Name = "deviceDiscoveryButton";
            this.deviceDiscoveryButton.Size = new System.Drawing.Size(95, 23);
            this.deviceDiscoveryButton.TabIndex = 15;
            this.deviceDiscoveryButton.Text = "Find readers";
            this.deviceDiscoveryButton.UseVisualStyleBackColor = true;
            this.deviceDiscoveryButton.Click += new System.EventHandler(this.deviceDiscoveryButton_Click);
            // 
            // totalReadersLabel
            // 
            this.totalReadersLabel.AutoEllipsis = true;
            this.totalReadersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalReadersLabel.Location = new System.Drawing.Point(10, 44);
            this.totalReadersLabel.Name = "totalReadersLabel";
            this.totalReadersLabel.Size = new System.Drawing.Size(142, 13);
            this.totalReadersLabel.TabIndex = 14;
            // 
            // connectButton
            // 
            this.connectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectButton.Location = new System.Drawing.Point(200, 126);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(90, 23);
            this.connectButton.TabIndex = 2;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoEllipsis = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(160, 66);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(104, 13);
            this.serialNumberLabel.TabIndex = 12;
            this.serialNumberLabel.Text = ".";
            this.serialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // readerNameLabel
            // 
            this.readerNameLabel.AutoEllipsis = true;
            this.readerNameLabel.Location = new System.Drawing.Point(7, 66);
            this.readerNameLabel.Name = "readerNameLabel";
            this.readerNameLabel.Size = new System.Drawing.Size(134, 13);
            this.readerNameLabel.TabIndex = 10;
            this.readerNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.readerNameLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.readerNameLabel_LinkClicked);
            // 
            // modelNameLabel
            // 
            this.modelNameLabel.AutoEllipsis = true;
            this.modelNameLabel.Location = new System.Drawing.Point(7, 88);
            this.modelNameLabel.Name = "modelNameLabel";
            this.modelNameLabel.Size = new System.Drawing.Size(134, 13);
            this.modelNameLabel.TabIndex = 9;
            this.modelNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modelNameLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.modelNameLabel_LinkClicked);
            // 
            // readersComboBox
            // 
            this.readersComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.readersComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readersComboBox.FormattingEnabled = true;
            this.readersComboBox.Location = new System.Drawing.Point(10, 17);
            this.readersComboBox.MaxLength = 255;
            this.readersComboBox.Name = "readersComboBox";
            this.readersComboBox.Size = new System.Drawing.Size(316, 24);
            this.readersComboBox.TabIndex = 1;
            this.readersComboBox.SelectedIndexChanged += new System.EventHandler(this.readersComboBox_SelectedValueChanged);
            this.readersComboBox.SelectedValueChanged += new System.EventHandler(this.readersComboBox_SelectedValueChanged);
            this.readersComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.readersComboBox_KeyDown);
            // 
            // firmwareVersionLabel
            // 
            this.firmwareVersionLabel.AutoEllipsis = true;
            this.firmwareVersionLabel.Location = new System.Drawing.Point(163, 88);
            this.firmwareVersionLabel.Name = "firmwareVersionLabel";
            this.firmwareVersionLabel.Size = new System.Drawing.Size(101, 13);
            this.firmwareVersionLabel.TabIndex = 4;
            this.firmwareVersionLabel.Text = ".";
            this.firmwareVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // regionFlagPictureBox
            // 
            this.regionFlagPictureBox.Location = new System.Drawing.Point(329, 17);
            this.regionFlagPictureBox.Name = "regionFlagPictureBox";
            this.regionFlagPictureBox.Size = new System.Drawing.Size(48, 25);
            this.regionFlagPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.regionFlagPictureBox.TabIndex = 2;
            this.regionFlagPictureBox.TabStop = false;
            // 
            // startStopInventoryButton
            // 
            this.startStopInventoryButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startStopInventoryButton.Location = new System.Drawing.Point(298, 126);
            this.startStopInventoryButton.Name = "startStopInventoryButton";
            this.startStopInventoryButton.Size = new System.Drawing.Size(79, 23);
            this.startStopInventoryButton.TabIndex = 3;
            this.startStopInventoryButton.Text = "Start";
            this.startStopInventoryButton.UseVisualStyleBackColor = true;
            this.startStopInventoryButton.Click += new System.EventHandler(this.startStopInventoryButton_Click);
            // 
            // tagDetailsGroupBox
            // 
            this.tagDetailsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tagDetailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.tagDetailsGroupBox.Controls.Add(this.epcTIDLineLabel);
            this.tagDetailsGroupBox.Controls.Add(this.tidUserMemoryLineLabel);
            this.tagDetailsGroupBox.Controls.Add(this.maxEPCLengthLabel);
            this.tagDetailsGroupBox.Controls.Add(this.userMemoryOffsetLabel);
            this.tagDetailsGroupBox.Controls.Add(this.userMemoryOffsetTextBox);
            this.tagDetailsGroupBox.Controls.Add(this.hexRadioButton);
            this.tagDetailsGroupBox.Controls.Add(this.asciiRadioButton);
            this.tagDetailsGroupBox.Controls.Add(this.tidLengthLabel);
            this.tagDetailsGroupBox.Controls.Add(this.userMemoryLabel);
            this.tagDetailsGroupBox.Controls.Add(this.userMemoryTextBox);
            this.tagDetailsGroupBox.Controls.Add(this.epcTextBox);
            this.tagDetailsGroupBox.Controls.Add(this.CRCLabel);
            this.tagDetailsGroupBox.Controls.Add(this.PCLabel);
            this.tagDetailsGroupBox.Controls.Add(this.epcLengthLabel);
            this.tagDetailsGroupBox.Controls.Add(this.tagManufacturerLinkLabel);
            this.tagDetailsGroupBox.Controls.Add(this.storedPCTextBox);
            this.tagDetailsGroupBox.Controls.Add(this.storedCRCTextBox);
            this.tagDetailsGroupBox.Controls.Add(this.getUserMemoryButton);
            this.tagDetailsGroupBox.Controls.Add(this.getEPCButton);
            this.tagDetailsGroupBox.Controls.Add(this.getTIDButton);
            this.tagDetailsGroupBox.Controls.Add(this.tid4TextBox);
            this.tagDetailsGroupBox.Controls.Add(this.tid3TextBox);
            this.tagDetailsGroupBox.Controls.Add(this.tid2TextBox);
            this.tagDetailsGroupBox.Controls.Add(this.tid1TextBox);
            this.tagDetailsGroupBox.Enabled = false;
            this.tagDetailsGroupBox.Location = new System.Drawing.Point(589, 428);
            this.tagDetailsGroupBox.Name = "tagDetailsGroupBox";
            this.tagDetailsGroupBox.Size = new System.Drawing.Size(386, 158);
            this.tagDetailsGroupBox.TabIndex = 11;
            this.tagDetailsGroupBox.TabStop = false;
            this.tagDetailsGroupBox.Text = "Tag details";
            // 
            // epcTIDLineLabel
            // 
            this.epcTIDLineLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.epcTIDLineLabel.Location = new System.Drawing.Point(3, 53);
            this.epcTIDLineLabel.Name = "epcTIDLineLabel";
            this.epcTIDLineLabel.Size = new System.Drawing.Size(383, 1);
            this.epcTIDLineLabel.TabIndex = 119;
            // 
            // tidUserMemoryLineLabel
            // 
            this.tidUserMemoryLineLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tidUserMemoryLineLabel.Location = new System.Drawing.Point(3, 98);
            this.tidUserMemoryLineLabel.Name = "tidUserMemoryLineLabel";
            this.tidUserMemoryLineLabel.Size = new System.Drawing.Size(383, 1);
            this.tidUserMemoryLineLabel.TabIndex = 118;
            // 
            // maxEPCLengthLabel
            // 
            this.maxEPCLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxEPCLengthLabel.Location = new System.Drawing.Point(246, 40);
            this.maxEPCLengthLabel.Name = "maxEPCLengthLabel";
            this.maxEPCLengthLabel.Size = new System.Drawing.Size(85, 9);
            this.maxEPCLengthLabel.TabIndex = 48;
            this.maxEPCLengthLabel.Text = "Max EPC bits:     ";
            this.maxEPCLengthLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // userMemoryOffsetLabel
            // 
            this.userMemoryOffsetLabel.AutoSize = true;
            this.userMemoryOffsetLabel.Location = new System.Drawing.Point(7, 132);
            this.userMemoryOffsetLabel.Name = "userMemoryOffsetLabel";
            this.userMemoryOffsetLabel.Size = new System.Drawing.Size(35, 13);
            this.userMemoryOffsetLabel.TabIndex = 47;
            this.userMemoryOffsetLabel.Text = "Offset";
            // 
            // userMemoryOffsetTextBox
            // 
            this.userMemoryOffsetTextBox.Location = new System.Drawing.Point(45, 132);
            this.userMemoryOffsetTextBox.MaxLength = 2;
            this.userMemoryOffsetTextBox.Name = "userMemoryOffsetTextBox";
            this.userMemoryOffsetTextBox.Size = new System.Drawing.Size(27, 20);
            this.userMemoryOffsetTextBox.TabIndex = 46;
            // 
            // hexRadioButton
            // 
            this.hexRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.hexRadioButton.Checked = true;
            this.hexRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexRadioButton.Location = new System.Drawing.Point(255, 132);
            this.hexRadioButton.Name = "hexRadioButton";
            this.hexRadioButton.Size = new System.Drawing.Size(37, 15);
            this.hexRadioButton.TabIndex = 45;
            this.hexRadioButton.TabStop = true;
            this.hexRadioButton.Text = "HEX";
            this.hexRadioButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.hexRadioButton.UseVisualStyleBackColor = true;
            this.hexRadioButton.CheckedChanged += new System.EventHandler(this.asciiHexRadioButton_CheckedChanged);
            // 
            // asciiRadioButton
            // 
            this.asciiRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.asciiRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asciiRadioButton.Location = new System.Drawing.Point(294, 132);
            this.asciiRadioButton.Name = "asciiRadioButton";
            this.asciiRadioButton.Size = new System.Drawing.Size(37, 15);
            this.asciiRadioButton.TabIndex = 44;
            this.asciiRadioButton.Text = "ASCII";
            this.asciiRadioButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.asciiRadioButton.UseVisualStyleBackColor = true;
            this.asciiRadioButton.CheckedChanged += new System.EventHandler(this.asciiHexRadioButton_CheckedChanged);
            // 
            // tidLengthLabel
            // 
            this.tidLengthLabel.AutoSize = true;
            this.tidLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tidLengthLabel.Location = new System.Drawing.Point(116, 86);
            this.tidLengthLabel.Name = "tidLengthLabel";
            this.tidLengthLabel.Size = new System.Drawing.Size(56, 9);
            this.tidLengthLabel.TabIndex = 41;
            this.tidLengthLabel.Text = "TID length: ";
            // 
            // userMemoryLabel
            // 
            this.userMemoryLabel.AutoSize = true;
            this.userMemoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userMemoryLabel.Location = new System.Drawing.Point(85, 136);
            this.userMemoryLabel.Name = "userMemoryLabel";
            this.userMemoryLabel.Size = new System.Drawing.Size(67, 9);
            this.userMemoryLabel.TabIndex = 40;
            this.userMemoryLabel.Text = "User memory:";
            // 
            // userMemoryTextBox
            // 
            this.userMemoryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userMemoryTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.userMemoryTextBox.Location = new System.Drawing.Point(8, 106);
            this.userMemoryTextBox.Name = "userMemoryTextBox";
            this.userMemoryTextBox.Size = new System.Drawing.Size(323, 20);
            this.userMemoryTextBox.TabIndex = 39;
            this.userMemoryTextBox.Text = "To write data , Enter it and press Enter";
            this.userMemoryTextBox.TextChanged += new System.EventHandler(this.userMemoryTextBox_TextChanged);
            this.userMemoryTextBox.Leave += new System.EventHandler(this.userMemoryTextBox_Leave);
            this.userMemoryTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.userMemoryTextBox_KeyPress);
            this.userMemoryTextBox.Enter += new System.EventHandler(this.userMemoryTextBox_Enter);
            // 
            // epcTextBox
            // 
            this.epcTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.epcTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.epcTextBox.Location = new System.Drawing.Point(92, 17);
            this.epcTextBox.MaxLength = 124;
            this.epcTextBox.Name = "epcTextBox";
            this.epcTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.epcTextBox.Size = new System.Drawing.Size(239, 20);
            this.epcTextBox.TabIndex = 38;
            this.epcTextBox.Text = "To write data , Enter it and press Enter";
            this.epcTextBox.TextChanged += new System.EventHandler(this.epcTextBox_TextChanged);
            this.epcTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.epcTextBox_KeyPress);
            // 
            // CRCLabel
            // 
            this.CRCLabel.AutoSize = true;
            this.CRCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRCLabel.Location = new System.Drawing.Point(8, 40);
            this.CRCLabel.Name = "CRCLabel";
            this.CRCLabel.Size = new System.Drawing.Size(26, 9);
            this.CRCLabel.TabIndex = 37;
            this.CRCLabel.Text = "CRC";
            // 
            // PCLabel
            // 
            this.PCLabel.AutoSize = true;
            this.PCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PCLabel.Location = new System.Drawing.Point(50, 40);
            this.PCLabel.Name = "PCLabel";
            this.PCLabel.Size = new System.Drawing.Size(18, 9);
            this.PCLabel.TabIndex = 36;
            this.PCLabel.Text = "PC";
            // 
            // epcLengthLabel
            // 
            this.epcLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.epcLengthLabel.Location = new System.Drawing.Point(92, 40);
            this.epcLengthLabel.Name = "epcLengthLabel";
            this.epcLengthLabel.Size = new System.Drawing.Size(39, 9);
            this.epcLengthLabel.TabIndex = 35;
            this.epcLengthLabel.Text = "    bits";
            // 
            // tagManufacturerLinkLabel
            // 
            this.tagManufacturerLinkLabel.AutoSize = true;
            this.tagManufacturerLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagManufacturerLinkLabel.Location = new System.Drawing.Point(34, 78);
            this.tagManufacturerLinkLabel.Name = "tagManufacturerLinkLabel";
            this.tagManufacturerLinkLabel.Size = new System.Drawing.Size(0, 9);
            this.tagManufacturerLinkLabel.TabIndex = 34;
            this.tagManufacturerLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // storedPCTextBox
            // 
            this.storedPCTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.storedPCTextBox.Location = new System.Drawing.Point(50, 17);
            this.storedPCTextBox.MaxLength = 4;
            this.storedPCTextBox.Name = "storedPCTextBox";
            this.storedPCTextBox.Size = new System.Drawing.Size(36, 20);
            this.storedPCTextBox.TabIndex = 33;
            this.storedPCTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.storedPCTextBox_KeyPress);
            // 
            // storedCRCTextBox
            // 
            this.storedCRCTextBox.Enabled = false;
            this.storedCRCTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.storedCRCTextBox.Location = new System.Drawing.Point(8, 17);
            this.storedCRCTextBox.Name = "storedCRCTextBox";
            this.storedCRCTextBox.Size = new System.Drawing.Size(36, 20);
            this.storedCRCTextBox.TabIndex = 32;
            // 
            // getUserMemoryButton
            // 
            this.getUserMemoryButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getUserMemoryButton.Location = new System.Drawing.Point(337, 106);
            this.getUserMemoryButton.Name = "getUserMemoryButton";
            this.getUserMemoryButton.Size = new System.Drawing.Size(40, 20);
            this.getUserMemoryButton.TabIndex = 31;
            this.getUserMemoryButton.Text = "User";
            this.getUserMemoryButton.UseVisualStyleBackColor = true;
            this.getUserMemoryButton.Click += new System.EventHandler(this.getUserMemoryButton_Click);
            // 
            // getEPCButton
            // 
            this.getEPCButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getEPCButton.Location = new System.Drawing.Point(337, 16);
            this.getEPCButton.Name = "getEPCButton";
            this.getEPCButton.Size = new System.Drawing.Size(40, 20);
            this.getEPCButton.TabIndex = 29;
            this.getEPCButton.Text = "EPC";
            this.getEPCButton.UseVisualStyleBackColor = true;
            this.getEPCButton.Click += new System.EventHandler(this.getEPCButton_Click);
            // 
            // getTIDButton
            // 
            this.getTIDButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getTIDButton.Location = new System.Drawing.Point(337, 63);
            this.getTIDButton.Name = "getTIDButton";
            this.getTIDButton.Size = new System.Drawing.Size(40, 20);
            this.getTIDButton.TabIndex = 27;
            this.getTIDButton.Text = "TID";
            this.getTIDButton.UseVisualStyleBackColor = true;
            this.getTIDButton.Click += new System.EventHandler(this.getTIDButton_Click);
            // 
            // tid4TextBox
            // 
            this.tid4TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.tid4TextBox.Enabled = false;
            this.tid4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tid4TextBox.Location = new System.Drawing.Point(118, 63);
            this.tid4TextBox.Name = "tid4TextBox";
            this.tid4TextBox.Size = new System.Drawing.Size(213, 20);
            this.tid4TextBox.TabIndex = 20;
            // 
            // tid3TextBox
            // 
            this.tid3TextBox.Enabled = false;
            this.tid3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tid3TextBox.Location = new System.Drawing.Point(76, 63);
            this.tid3TextBox.Name = "tid3TextBox";
            this.tid3TextBox.Size = new System.Drawing.Size(36, 20);
            this.tid3TextBox.TabIndex = 19;
            // 
            // tid2TextBox
            // 
            this.tid2TextBox.Enabled = false;
            this.tid2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tid2TextBox.Location = new System.Drawing.Point(36, 63);
            this.tid2TextBox.Name = "tid2TextBox";
            this.tid2TextBox.Size = new System.Drawing.Size(36, 20);
            this.tid2TextBox.TabIndex = 18;
            // 
            // tid1TextBox
            // 
            this.tid1TextBox.Enabled = false;
            this.tid1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tid1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tid1TextBox.Location = new System.Drawing.Point(9, 63);
            this.tid1TextBox.Name = "tid1TextBox";
            this.tid1TextBox.Size = new System.Drawing.Size(24, 20);
            this.tid1TextBox.TabIndex = 17;
            // 
            // rssiGraphsGroupBox
            // 
            this.rssiGraphsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rssiGraphsGroupBox.Controls.Add(this.epcInRSSILabel);
            this.rssiGraphsGroupBox.Controls.Add(this.Ilabel);
            this.rssiGraphsGroupBox.Controls.Add(this.S2label);
            this.rssiGraphsGroupBox.Controls.Add(this.S1Label);
            this.rssiGraphsGroupBox.Controls.Add(this.RLabel);
            this.rssiGraphsGroupBox.Location = new System.Drawing.Point(589, 428);
            this.rssiGraphsGroupBox.Name = "rssiGraphsGroupBox";
            this.rssiGraphsGroupBox.Size = new System.Drawing.Size(386, 158);
            this.rssiGraphsGroupBox.TabIndex = 13;
            this.rssiGraphsGroupBox.TabStop = false;
            this.rssiGraphsGroupBox.Text = "RSSI/Direction/Zone";
            // 
            // epcInRSSILabel
            // 
            this.epcInRSSILabel.AutoEllipsis = true;
            this.epcInRSSILabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.epcInRSSILabel.Location = new System.Drawing.Point(67, 20);
            this.epcInRSSILabel.Name = "epcInRSSILabel";
            this.epcInRSSILabel.Size = new System.Drawing.Size(248, 13);
            this.epcInRSSILabel.TabIndex = 4;
            this.epcInRSSILabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(6, 101);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(10, 13);
            this.Ilabel.TabIndex = 3;
            this.Ilabel.Text = "I";
            this.Ilabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(4, 82);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(14, 13);
            this.S2label.TabIndex = 2;
            this.S2label.Text = "S";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1Label
            // 
            this.S1Label.AutoSize = true;
            this.S1Label.Location = new System.Drawing.Point(4, 63);
            this.S1Label.Name = "S1Label";
            this.S1Label.Size = new System.Drawing.Size(14, 13);
            this.S1Label.TabIndex = 1;
            this.S1Label.Text = "S";
            this.S1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RLabel
            // 
            this.RLabel.AutoSize = true;
            this.RLabel.Location = new System.Drawing.Point(4, 44);
            this.RLabel.Name = "RLabel";
            this.RLabel.Size = new System.Drawing.Size(15, 13);
            this.RLabel.TabIndex = 0;
            this.RLabel.Text = "R";
            this.RLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.rfModesGroupBox);
            this.settingsTabPage.Controls.Add(this.antennaColorsGroupBox);
            this.settingsTabPage.Controls.Add(this.tagMatchSettingsGroupBox);
            this.settingsTabPage.Controls.Add(this.startReadingGroupBox);
            this.settingsTabPage.Controls.Add(this.stopReadingGroupBox);
            this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
            this.settingsTabPage.Controls.Add(this.readSettingsGroupBox);
            this.settingsTabPage.Controls.Add(this.autoLoginGroupBox);
            this.settingsTabPage.Controls.Add(this.lowLevelNetworkStuffGroupBox);
            this.settingsTabPage.Controls.Add(this.tagDirectionSettingGroupBox);
            this.settingsTabPage.Controls.Add(this.rssiMonitoringGroupBox);
            this.settingsTabPage.Controls.Add(this.groupBox8);
            this.settingsTabPage.Controls.Add(this.productPicturesGroupBox);
            this.settingsTabPage.Controls.Add(this.deviceDiscoveryGroupBox);
            this.settingsTabPage.Controls.Add(this.appearanceGroupBox);
            this.settingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.settingsTabPage.Name = "settingsTabPage";
            this.settingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.settingsTabPage.Size = new System.Drawing.Size(980, 693);
            this.settingsTabPage.TabIndex = 2;
            this.settingsTabPage.Text = "Settings";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // rfModesGroupBox
            // 
            this.rfModesGroupBox.Controls.Add(this.RfModeStatusLabel);
            this.rfModesGroupBox.Controls.Add(this.rfModeApplyButton);
            this.rfModesGroupBox.Controls.Add(this.rfModeLabel);
            this.rfModesGroupBox.Controls.Add(this.rfModesComboBox);
            this.rfModesGroupBox.Location = new System.Drawing.Point(267, 534);
            this.rfModesGroupBox.Name = "rfModesGroupBox";
            this.rfModesGroupBox.Size = new System.Drawing.Size(444, 72);
            this.rfModesGroupBox.TabIndex = 23;
            this.rfModesGroupBox.TabStop = false;
            this.rfModesGroupBox.Text = "RF Modes";
            // 
            // RfModeStatusLabel
            // 
            this.RfModeStatusLabel.AutoEllipsis = true;
            this.RfModeStatusLabel.Location = new System.Drawing.Point(59, 47);
            this.RfModeStatusLabel.Name = "RfModeStatusLabel";
            this.RfModeStatusLabel.Size = new System.Drawing.Size(290, 13);
            this.RfModeStatusLabel.TabIndex = 51;
            this.RfModeStatusLabel.Text = ".";
            this.RfModeStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rfModeApplyButton
            // 
            this.rfModeApplyButton.Enabled = false;
            this.rfModeApplyButton.Location = new System.Drawing.Point(364, 43);
            this.rfModeApplyButton.Name = "rfModeApplyButton";
            this.rfModeApplyButton.Size = new System.Drawing.Size(70, 23);
            this.rfModeApplyButton.TabIndex = 27;
            this.rfModeApplyButton.Text = "Apply";
            this.rfModeApplyButton.UseVisualStyleBackColor = true;
            this.rfModeApplyButton.Click += new System.EventHandler(this.rfModeApplyButton_Click);
            // 
            // rfModeLabel
            // 
            this.rfModeLabel.AutoSize = true;
            this.rfModeLabel.Location = new System.Drawing.Point(8, 24);
            this.rfModeLabel.Name = "rfModeLabel";
            this.rfModeLabel.Size = new System.Drawing.Size(51, 13);
            this.rfModeLabel.TabIndex = 15;
            this.rfModeLabel.Text = "RF Mode";
            this.rfModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rfModesComboBox
            // 
            this.rfModesComboBox.Enabled = false;
            this.rfModesComboBox.FormattingEnabled = true;
            this.rfModesComboBox.Location = new System.Drawing.Point(60, 20);
            this.rfModesComboBox.Name = "rfModesComboBox";
            this.rfModesComboBox.Size = new System.Drawing.Size(374, 21);
            this.rfModesComboBox.TabIndex = 0;
            // 
            // antennaColorsGroupBox
            // 
            this.antennaColorsGroupBox.Controls.Add(this.antenna8ColorButton);
            this.antennaColorsGroupBox.Controls.Add(this.antenna7ColorButton);
            this.antennaColorsGroupBox.Controls.Add(this.antenna5ColorButton);
            this.antennaColorsGroupBox.Controls.Add(this.antenna6ColorButton);
            this.antennaColorsGroupBox.Controls.Add(this.antenna4ColorButton);
            this.antennaColorsGroupBox.Controls.Add(this.antenna3ColorButton);
            this.antennaColorsGroupBox.Controls.Add(this.antenna1ColorButton);
            this.antennaColorsGroupBox.Controls.Add(this.antenna2ColorButton);
            this.antennaColorsGroupBox.Location = new System.Drawing.Point(6, 222);
            this.antennaColorsGroupBox.Name = "antennaColorsGroupBox";
            this.antennaColorsGroupBox.Size = new System.Drawing.Size(255, 72);
            this.antennaColorsGroupBox.TabIndex = 21;
            this.antennaColorsGroupBox.TabStop = false;
            this.antennaColorsGroupBox.Text = "Antenna colors";
            // 
            // antenna8ColorButton
            // 
            this.antenna8ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna8ColorButton.Location = new System.Drawing.Point(220, 26);
            this.antenna8ColorButton.Name = "antenna8ColorButton";
            this.antenna8ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna8ColorButton.TabIndex = 7;
            this.antenna8ColorButton.TabStop = false;
            this.antenna8ColorButton.Tag = "7";
            this.antenna8ColorButton.Text = "8";
            this.antenna8ColorButton.UseVisualStyleBackColor = true;
            this.antenna8ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // antenna7ColorButton
            // 
            this.antenna7ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna7ColorButton.Location = new System.Drawing.Point(190, 26);
            this.antenna7ColorButton.Name = "antenna7ColorButton";
            this.antenna7ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna7ColorButton.TabIndex = 6;
            this.antenna7ColorButton.TabStop = false;
            this.antenna7ColorButton.Tag = "6";
            this.antenna7ColorButton.Text = "7";
            this.antenna7ColorButton.UseVisualStyleBackColor = true;
            this.antenna7ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // antenna5ColorButton
            // 
            this.antenna5ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna5ColorButton.Location = new System.Drawing.Point(130, 26);
            this.antenna5ColorButton.Name = "antenna5ColorButton";
            this.antenna5ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna5ColorButton.TabIndex = 4;
            this.antenna5ColorButton.TabStop = false;
            this.antenna5ColorButton.Tag = "4";
            this.antenna5ColorButton.Text = "5";
            this.antenna5ColorButton.UseVisualStyleBackColor = true;
            this.antenna5ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // antenna6ColorButton
            // 
            this.antenna6ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna6ColorButton.Location = new System.Drawing.Point(160, 26);
            this.antenna6ColorButton.Name = "antenna6ColorButton";
            this.antenna6ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna6ColorButton.TabIndex = 5;
            this.antenna6ColorButton.TabStop = false;
            this.antenna6ColorButton.Tag = "5";
            this.antenna6ColorButton.Text = "6";
            this.antenna6ColorButton.UseVisualStyleBackColor = true;
            this.antenna6ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // antenna4ColorButton
            // 
            this.antenna4ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna4ColorButton.Location = new System.Drawing.Point(100, 26);
            this.antenna4ColorButton.Name = "antenna4ColorButton";
            this.antenna4ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna4ColorButton.TabIndex = 3;
            this.antenna4ColorButton.TabStop = false;
            this.antenna4ColorButton.Tag = "3";
            this.antenna4ColorButton.Text = "4";
            this.antenna4ColorButton.UseVisualStyleBackColor = true;
            this.antenna4ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // antenna3ColorButton
            // 
            this.antenna3ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna3ColorButton.Location = new System.Drawing.Point(70, 26);
            this.antenna3ColorButton.Name = "antenna3ColorButton";
            this.antenna3ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna3ColorButton.TabIndex = 2;
            this.antenna3ColorButton.TabStop = false;
            this.antenna3ColorButton.Tag = "2";
            this.antenna3ColorButton.Text = "3";
            this.antenna3ColorButton.UseVisualStyleBackColor = true;
            this.antenna3ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // antenna1ColorButton
            // 
            this.antenna1ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna1ColorButton.Location = new System.Drawing.Point(10, 26);
            this.antenna1ColorButton.Name = "antenna1ColorButton";
            this.antenna1ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna1ColorButton.TabIndex = 0;
            this.antenna1ColorButton.TabStop = false;
            this.antenna1ColorButton.Tag = "0";
            this.antenna1ColorButton.Text = "1";
            this.antenna1ColorButton.UseVisualStyleBackColor = true;
            this.antenna1ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // antenna2ColorButton
            // 
            this.antenna2ColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.antenna2ColorButton.Location = new System.Drawing.Point(40, 26);
            this.antenna2ColorButton.Name = "antenna2ColorButton";
            this.antenna2ColorButton.Size = new System.Drawing.Size(25, 30);
            this.antenna2ColorButton.TabIndex = 1;
            this.antenna2ColorButton.TabStop = false;
            this.antenna2ColorButton.Tag = "1";
            this.antenna2ColorButton.Text = "2";
            this.antenna2ColorButton.UseVisualStyleBackColor = true;
            this.antenna2ColorButton.Click += new System.EventHandler(this.antennaColorButton_Click);
            // 
            // tagMatchSettingsGroupBox
            // 
            this.tagMatchSettingsGroupBox.Controls.Add(this.tgaMatchFileBrowseButton);
            this.tagMatchSettingsGroupBox.Controls.Add(this.tagMatchFileTextBox);
            this.tagMatchSettingsGroupBox.Controls.Add(this.tagMatchFileLabel);
            this.tagMatchSettingsGroupBox.Controls.Add(this.tagMatchCheckBox);
            this.tagMatchSettingsGroupBox.Location = new System.Drawing.Point(267, 378);
            this.tagMatchSettingsGroupBox.Name = "tagMatchSettingsGroupBox";
            this.tagMatchSettingsGroupBox.Size = new System.Drawing.Size(444, 72);
            this.tagMatchSettingsGroupBox.TabIndex = 20;
            this.tagMatchSettingsGroupBox.TabStop = false;
            this.tagMatchSettingsGroupBox.Text = "Tag Match Settings";
            // 
            // tgaMatchFileBrowseButton
            // 
            this.tgaMatchFileBrowseButton.Location = new System.Drawing.Point(363, 35);
            this.tgaMatchFileBrowseButton.Name = "tgaMatchFileBrowseButton";
            this.tgaMatchFileBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.tgaMatchFileBrowseButton.TabIndex = 26;
            this.tgaMatchFileBrowseButton.Text = "Browse";
            this.tgaMatchFileBrowseButton.UseVisualStyleBackColor = true;
            this.tgaMatchFileBrowseButton.Click += new System.EventHandler(this.tgaMatchFileBrowseButton_Click);
            // 
            // tagMatchFileLabel
            // 
            this.tagMatchFileLabel.AutoSize = true;
            this.tagMatchFileLabel.Location = new System.Drawing.Point(11, 43);
            this.tagMatchFileLabel.Name = "tagMatchFileLabel";
            this.tagMatchFileLabel.Size = new System.Drawing.Size(84, 13);
            this.tagMatchFileLabel.TabIndex = 1;
            this.tagMatchFileLabel.Text = "Get Tag List File";
            // 
            // tagMatchCheckBox
            // 
            this.tagMatchCheckBox.AutoSize = true;
            this.tagMatchCheckBox.Location = new System.Drawing.Point(11, 19);
            this.tagMatchCheckBox.Name = "tagMatchCheckBox";
            this.tagMatchCheckBox.Size = new System.Drawing.Size(142, 17);
            this.tagMatchCheckBox.TabIndex = 0;
            this.tagMatchCheckBox.Text = "Inventory listed tags only";
            this.tagMatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // startReadingGroupBox
            // 
            this.startReadingGroupBox.Controls.Add(this.readControlGpiStartTriggerCheckBox);
            this.startReadingGroupBox.Controls.Add(this.readControlLabel1);
            this.startReadingGroupBox.Controls.Add(this.readControlGpiStartTriggerTextBox);
            this.startReadingGroupBox.Controls.Add(this.readControlGpiStartTriggerRadioButton);
            this.startReadingGroupBox.Controls.Add(this.readControlStartRadioButton);
            this.startReadingGroupBox.Location = new System.Drawing.Point(717, 6);
            this.startReadingGroupBox.Name = "startReadingGroupBox";
            this.startReadingGroupBox.Size = new System.Drawing.Size(255, 72);
            this.startReadingGroupBox.TabIndex = 0;
            this.startReadingGroupBox.TabStop = false;
            this.startReadingGroupBox.Text = "Start reading when";
            // 
            // readControlGpiStartTriggerCheckBox
            // 
            this.readControlGpiStartTriggerCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.readControlGpiStartTriggerCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.readControlGpiStartTriggerCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readControlGpiStartTriggerCheckBox.Location = new System.Drawing.Point(216, 42);
            this.readControlGpiStartTriggerCheckBox.Name = "readControlGpiStartTriggerCheckBox";
            this.readControlGpiStartTriggerCheckBox.Size = new System.Drawing.Size(28, 24);
            this.readControlGpiStartTriggerCheckBox.TabIndex = 33;
            this.readControlGpiStartTriggerCheckBox.Text = "LO";
            this.readControlGpiStartTriggerCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.readControlGpiStartTriggerCheckBox.UseVisualStyleBackColor = true;
            this.readControlGpiStartTriggerCheckBox.CheckedChanged += new System.EventHandler(this.readControlStartTriggerCheckBox_CheckedChanged);
            // 
            // readControlLabel1
            // 
            this.readControlLabel1.AutoSize = true;
            this.readControlLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readControlLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.readControlLabel1.Location = new System.Drawing.Point(175, 47);
            this.readControlLabel1.Name = "readControlLabel1";
            this.readControlLabel1.Size = new System.Drawing.Size(30, 13);
            this.readControlLabel1.TabIndex = 47;
            this.readControlLabel1.Text = "goes";
            this.readControlLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readControlGpiStartTriggerTextBox
            // 
            this.readControlGpiStartTriggerTextBox.Location = new System.Drawing.Point(131, 44);
            this.readControlGpiStartTriggerTextBox.MaxLength = 2;
            this.readControlGpiStartTriggerTextBox.Name = "readControlGpiStartTriggerTextBox";
            this.readControlGpiStartTriggerTextBox.Size = new System.Drawing.Size(44, 20);
            this.readControlGpiStartTriggerTextBox.TabIndex = 32;
            this.readControlGpiStartTriggerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // readControlGpiStartTriggerRadioButton
            // 
            this.readControlGpiStartTriggerRadioButton.AutoSize = true;
            this.readControlGpiStartTriggerRadioButton.Location = new System.Drawing.Point(6, 46);
            this.readControlGpiStartTriggerRadioButton.Name = "readControlGpiStartTriggerRadioButton";
            this.readControlGpiStartTriggerRadioButton.Size = new System.Drawing.Size(127, 17);
            this.readControlGpiStartTriggerRadioButton.TabIndex = 31;
            this.readControlGpiStartTriggerRadioButton.TabStop = true;
            this.readControlGpiStartTriggerRadioButton.Text = "Start is pressed + GPI";
            this.readControlGpiStartTriggerRadioButton.UseVisualStyleBackColor = true;
            // 
            // readControlStartRadioButton
            // 
            this.readControlStartRadioButton.AutoSize = true;
            this.readControlStartRadioButton.Checked = true;
            this.readControlStartRadioButton.Location = new System.Drawing.Point(6, 23);
            this.readControlStartRadioButton.Name = "readControlStartRadioButton";
            this.readControlStartRadioButton.Size = new System.Drawing.Size(97, 17);
            this.readControlStartRadioButton.TabIndex = 30;
            this.readControlStartRadioButton.TabStop = true;
            this.readControlStartRadioButton.Text = "Start is pressed";
            this.readControlStartRadioButton.UseVisualStyleBackColor = true;
            // 
            // stopReadingGroupBox
            // 
            this.stopReadingGroupBox.Controls.Add(this.readControlGpiStopTriggerCheckBox);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumTagsLabel);
            this.stopReadingGroupBox.Controls.Add(this.label15);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumTagsTextBox);
            this.stopReadingGroupBox.Controls.Add(this.readControlGpiStopTriggerTextBox);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumTagsRadioButton);
            this.stopReadingGroupBox.Controls.Add(this.readControlGpiStopTriggerRadioButton);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumRoundsLabel);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumRoundsTextBox);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumRoundsRadioButton);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumSecondsLabel);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumReadsLabel);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumSecondsTextBox);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumReadsTextBox);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumSecondsRadioButton);
            this.stopReadingGroupBox.Controls.Add(this.readControlNumReadsRadioButton);
            this.stopReadingGroupBox.Controls.Add(this.readControlStopRadioButton);
            this.stopReadingGroupBox.Location = new System.Drawing.Point(717, 84);
            this.stopReadingGroupBox.Name = "stopReadingGroupBox";
            this.stopReadingGroupBox.Size = new System.Drawing.Size(255, 132);
            this.stopReadingGroupBox.TabIndex = 18;
            this.stopReadingGroupBox.TabStop = false;
            this.stopReadingGroupBox.Text = "Stop reading after";
            // 
            // readControlGpiStopTriggerCheckBox
            // 
            this.readControlGpiStopTriggerCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.readControlGpiStopTriggerCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.readControlGpiStopTriggerCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readControlGpiStopTriggerCheckBox.Location = new System.Drawing.Point(127, 99);
            this.readControlGpiStopTriggerCheckBox.Name = "readControlGpiStopTriggerCheckBox";
            this.readControlGpiStopTriggerCheckBox.Size = new System.Drawing.Size(28, 24);
            this.readControlGpiStopTriggerCheckBox.TabIndex = 45;
            this.readControlGpiStopTriggerCheckBox.Text = "LO";
            this.readControlGpiStopTriggerCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.readControlGpiStopTriggerCheckBox.UseVisualStyleBackColor = true;
            this.readControlGpiStopTriggerCheckBox.CheckedChanged += new System.EventHandler(this.readControlStartTriggerCheckBox_CheckedChanged);
            // 
            // readControlNumTagsLabel
            // 
            this.readControlNumTagsLabel.AutoSize = true;
            this.readControlNumTagsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readControlNumTagsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.readControlNumTagsLabel.Location = new System.Drawing.Point(76, 47);
            this.readControlNumTagsLabel.Name = "readControlNumTagsLabel";
            this.readControlNumTagsLabel.Size = new System.Drawing.Size(27, 13);
            this.readControlNumTagsLabel.TabIndex = 60;
            this.readControlNumTagsLabel.Text = "tags";
            this.readControlNumTagsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(88, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 13);
            this.label15.TabIndex = 45;
            this.label15.Text = "goes";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readControlNumTagsTextBox
            // 
            this.readControlNumTagsTextBox.Location = new System.Drawing.Point(27, 43);
            this.readControlNumTagsTextBox.Name = "readControlNumTagsTextBox";
            this.readControlNumTagsTextBox.Size = new System.Drawing.Size(44, 20);
            this.readControlNumTagsTextBox.TabIndex = 36;
            this.readControlNumTagsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // readControlGpiStopTriggerTextBox
            // 
            this.readControlGpiStopTriggerTextBox.Location = new System.Drawing.Point(53, 101);
            this.readControlGpiStopTriggerTextBox.MaxLength = 2;
            this.readControlGpiStopTriggerTextBox.Name = "readControlGpiStopTriggerTextBox";
            this.readControlGpiStopTriggerTextBox.Size = new System.Drawing.Size(25, 20);
            this.readControlGpiStopTriggerTextBox.TabIndex = 44;
            this.readControlGpiStopTriggerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // readControlNumTagsRadioButton
            // 
            this.readControlNumTagsRadioButton.AutoSize = true;
            this.readControlNumTagsRadioButton.Location = new System.Drawing.Point(7, 47);
            this.readControlNumTagsRadioButton.Name = "readControlNumTagsRadioButton";
            this.readControlNumTagsRadioButton.Size = new System.Drawing.Size(14, 13);
            this.readControlNumTagsRadioButton.TabIndex = 35;
            this.readControlNumTagsRadioButton.TabStop = true;
            this.readControlNumTagsRadioButton.UseVisualStyleBackColor = true;
            // 
            // readControlGpiStopTriggerRadioButton
            // 
            this.readControlGpiStopTriggerRadioButton.AutoSize = true;
            this.readControlGpiStopTriggerRadioButton.Location = new System.Drawing.Point(6, 103);
            this.readControlGpiStopTriggerRadioButton.Name = "readControlGpiStopTriggerRadioButton";
            this.readControlGpiStopTriggerRadioButton.Size = new System.Drawing.Size(43, 17);
            this.readControlGpiStopTriggerRadioButton.TabIndex = 43;
            this.readControlGpiStopTriggerRadioButton.TabStop = true;
            this.readControlGpiStopTriggerRadioButton.Text = "GPI";
            this.readControlGpiStopTriggerRadioButton.UseVisualStyleBackColor = true;
            // 
            // readControlNumRoundsLabel
            // 
            this.readControlNumRoundsLabel.AutoSize = true;
            this.readControlNumRoundsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readControlNumRoundsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.readControlNumRoundsLabel.Location = new System.Drawing.Point(217, 73);
            this.readControlNumRoundsLabel.Name = "readControlNumRoundsLabel";
            this.readControlNumRoundsLabel.Size = new System.Drawing.Size(39, 13);
            this.readControlNumRoundsLabel.TabIndex = 57;
            this.readControlNumRoundsLabel.Text = "rounds";
            this.readControlNumRoundsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readControlNumRoundsTextBox
            // 
            this.readControlNumRoundsTextBox.Location = new System.Drawing.Point(167, 69);
            this.readControlNumRoundsTextBox.Name = "readControlNumRoundsTextBox";
            this.readControlNumRoundsTextBox.Size = new System.Drawing.Size(44, 20);
            this.readControlNumRoundsTextBox.TabIndex = 42;
            this.readControlNumRoundsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // readControlNumRoundsRadioButton
            // 
            this.readControlNumRoundsRadioButton.AutoSize = true;
            this.readControlNumRoundsRadioButton.Location = new System.Drawing.Point(147, 73);
            this.readControlNumRoundsRadioButton.Name = "readControlNumRoundsRadioButton";
            this.readControlNumRoundsRadioButton.Size = new System.Drawing.Size(14, 13);
            this.readControlNumRoundsRadioButton.TabIndex = 41;
            this.readControlNumRoundsRadioButton.TabStop = true;
            this.readControlNumRoundsRadioButton.UseVisualStyleBackColor = true;
            // 
            // readControlNumSecondsLabel
            // 
            this.readControlNumSecondsLabel.AutoSize = true;
            this.readControlNumSecondsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readControlNumSecondsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.readControlNumSecondsLabel.Location = new System.Drawing.Point(76, 73);
            this.readControlNumSecondsLabel.Name = "readControlNumSecondsLabel";
            this.readControlNumSecondsLabel.Size = new System.Drawing.Size(47, 13);
            this.readControlNumSecondsLabel.TabIndex = 54;
            this.readControlNumSecondsLabel.Text = "seconds";
            this.readControlNumSecondsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readControlNumReadsLabel
            // 
            this.readControlNumReadsLabel.AutoSize = true;
            this.readControlNumReadsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readControlNumReadsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.readControlNumReadsLabel.Location = new System.Drawing.Point(217, 47);
            this.readControlNumReadsLabel.Name = "readControlNumReadsLabel";
            this.readControlNumReadsLabel.Size = new System.Drawing.Size(33, 13);
            this.readControlNumReadsLabel.TabIndex = 53;
            this.readControlNumReadsLabel.Text = "reads";
            this.readControlNumReadsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readControlNumSecondsTextBox
            // 
            this.readControlNumSecondsTextBox.Location = new System.Drawing.Point(26, 69);
            this.readControlNumSecondsTextBox.Name = "readControlNumSecondsTextBox";
            this.readControlNumSecondsTextBox.Size = new System.Drawing.Size(44, 20);
            this.readControlNumSecondsTextBox.TabIndex = 40;
            this.readControlNumSecondsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // readControlNumReadsTextBox
            // 
            this.readControlNumReadsTextBox.Location = new System.Drawing.Point(167, 43);
            this.readControlNumReadsTextBox.Name = "readControlNumReadsTextBox";
            this.readControlNumReadsTextBox.Size = new System.Drawing.Size(44, 20);
            this.readControlNumReadsTextBox.TabIndex = 38;
            this.readControlNumReadsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // readControlNumSecondsRadioButton
            // 
            this.readControlNumSecondsRadioButton.AutoSize = true;
            this.readControlNumSecondsRadioButton.Location = new System.Drawing.Point(6, 73);
            this.readControlNumSecondsRadioButton.Name = "readControlNumSecondsRadioButton";
            this.readControlNumSecondsRadioButton.Size = new System.Drawing.Size(14, 13);
            this.readControlNumSecondsRadioButton.TabIndex = 39;
            this.readControlNumSecondsRadioButton.TabStop = true;
            this.readControlNumSecondsRadioButton.UseVisualStyleBackColor = true;
            // 
            // readControlNumReadsRadioButton
            // 
            this.readControlNumReadsRadioButton.AutoSize = true;
            this.readControlNumReadsRadioButton.Location = new System.Drawing.Point(147, 47);
            this.readControlNumReadsRadioButton.Name = "readControlNumReadsRadioButton";
            this.readControlNumReadsRadioButton.Size = new System.Drawing.Size(14, 13);
            this.readControlNumReadsRadioButton.TabIndex = 37;
            this.readControlNumReadsRadioButton.TabStop = true;
            this.readControlNumReadsRadioButton.UseVisualStyleBackColor = true;
            // 
            // readControlStopRadioButton
            // 
            this.readControlStopRadioButton.AutoSize = true;
            this.readControlStopRadioButton.Checked = true;
            this.readControlStopRadioButton.Location = new System.Drawing.Point(6, 19);
            this.readControlStopRadioButton.Name = "readControlStopRadioButton";
            this.readControlStopRadioButton.Size = new System.Drawing.Size(97, 17);
            this.readControlStopRadioButton.TabIndex = 34;
            this.readControlStopRadioButton.TabStop = true;
            this.readControlStopRadioButton.Text = "Stop is pressed";
            this.readControlStopRadioButton.UseVisualStyleBackColor = true;
            // 
            // autoSaveGroupBox
            // 
            this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
            this.autoSaveGroupBox.Controls.Add(this.autoSaveSaveHistoryCheckBox);
            this.autoSaveGroupBox.Controls.Add(this.autoSaveSaveSummaryCheckBox);
            this.autoSaveGroupBox.Controls.Add(this.autoSaveLabel2);
            this.autoSaveGroupBox.Controls.Add(this.autoSaveLabel1);
            this.autoSaveGroupBox.Controls.Add(this.autoSaveFrequencyTextBox);
            this.autoSaveGroupBox.Location = new System.Drawing.Point(6, 612);
            this.autoSaveGroupBox.Name = "autoSaveGroupBox";
            this.autoSaveGroupBox.Size = new System.Drawing.Size(255, 72);
            this.autoSaveGroupBox.TabIndex = 16;
            this.autoSaveGroupBox.TabStop = false;
            this.autoSaveGroupBox.Text = "Autosave";
            // 
            // autoSaveCheckBox
            // 
            this.autoSaveCheckBox.AutoSize = true;
            this.autoSaveCheckBox.Location = new System.Drawing.Point(177, 20);
            this.autoSaveCheckBox.Name = "autoSaveCheckBox";
            this.autoSaveCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.autoSaveCheckBox.Size = new System.Drawing.Size(15, 14);
            this.autoSaveCheckBox.TabIndex = 10;
            this.autoSaveCheckBox.UseVisualStyleBackColor = true;
            this.autoSaveCheckBox.CheckedChanged += new System.EventHandler(this.autoSaveCheckBox_CheckedChanged);
            // 
            // autoSaveSaveHistoryCheckBox
            // 
            this.autoSaveSaveHistoryCheckBox.AutoSize = true;
            this.autoSaveSaveHistoryCheckBox.Location = new System.Drawing.Point(108, 43);
            this.autoSaveSaveHistoryCheckBox.Name = "autoSaveSaveHistoryCheckBox";
            this.autoSaveSaveHistoryCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.autoSaveSaveHistoryCheckBox.Size = new System.Drawing.Size(84, 17);
            this.autoSaveSaveHistoryCheckBox.TabIndex = 12;
            this.autoSaveSaveHistoryCheckBox.Text = "Save history";
            this.autoSaveSaveHistoryCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.autoSaveSaveHistoryCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoSaveSaveSummaryCheckBox
            // 
            this.autoSaveSaveSummaryCheckBox.AutoSize = true;
            this.autoSaveSaveSummaryCheckBox.Location = new System.Drawing.Point(10, 43);
            this.autoSaveSaveSummaryCheckBox.Name = "autoSaveSaveSummaryCheckBox";
            this.autoSaveSaveSummaryCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.autoSaveSaveSummaryCheckBox.Size = new System.Drawing.Size(95, 17);
            this.autoSaveSaveSummaryCheckBox.TabIndex = 11;
            this.autoSaveSaveSummaryCheckBox.Text = "Save summary";
            this.autoSaveSaveSummaryCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.autoSaveSaveSummaryCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoSaveLabel2
            // 
            this.autoSaveLabel2.AutoSize = true;
            this.autoSaveLabel2.Location = new System.Drawing.Point(122, 20);
            this.autoSaveLabel2.Name = "autoSaveLabel2";
            this.autoSaveLabel2.Size = new System.Drawing.Size(47, 13);
            this.autoSaveLabel2.TabIndex = 25;
            this.autoSaveLabel2.Text = "seconds";
            this.autoSaveLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autoSaveLabel1
            // 
            this.autoSaveLabel1.AutoSize = true;
            this.autoSaveLabel1.Location = new System.Drawing.Point(10, 20);
            this.autoSaveLabel1.Name = "autoSaveLabel1";
            this.autoSaveLabel1.Size = new System.Drawing.Size(61, 13);
            this.autoSaveLabel1.TabIndex = 21;
            this.autoSaveLabel1.Text = "Save every";
            this.autoSaveLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autoSaveFrequencyTextBox
            // 
            this.autoSaveFrequencyTextBox.Location = new System.Drawing.Point(79, 17);
            this.autoSaveFrequencyTextBox.MaxLength = 11;
            this.autoSaveFrequencyTextBox.Name = "autoSaveFrequencyTextBox";
            this.autoSaveFrequencyTextBox.Size = new System.Drawing.Size(32, 20);
            this.autoSaveFrequencyTextBox.TabIndex = 9;
            this.autoSaveFrequencyTextBox.Text = "300";
            this.autoSaveFrequencyTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.autoSaveFrequencyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // readSettingsGroupBox
            // 
            this.readSettingsGroupBox.Controls.Add(this.stateAwarePanel);
            this.readSettingsGroupBox.Controls.Add(this.stateAwareCheckBox);
            this.readSettingsGroupBox.Controls.Add(this.tagPopulationLabel);
            this.readSettingsGroupBox.Controls.Add(this.tagPopulationTextBox);
            this.readSettingsGroupBox.Controls.Add(this.tagTransitTimeTextBox);
            this.readSettingsGroupBox.Controls.Add(this.tagTransitTimeLabel);
            this.readSettingsGroupBox.Controls.Add(this.sessionLabel);
            this.readSettingsGroupBox.Controls.Add(this.session3RadioButton);
            this.readSettingsGroupBox.Controls.Add(this.session2RadioButton);
            this.readSettingsGroupBox.Controls.Add(this.session1RadioButton);
            this.readSettingsGroupBox.Controls.Add(this.session0RadioButton);
            this.readSettingsGroupBox.Location = new System.Drawing.Point(6, 378);
            this.readSettingsGroupBox.Name = "readSettingsGroupBox";
            this.readSettingsGroupBox.Size = new System.Drawing.Size(255, 228);
            this.readSettingsGroupBox.TabIndex = 12;
            this.readSettingsGroupBox.TabStop = false;
            this.readSettingsGroupBox.Text = "Read settings";
            // 
            // stateAwarePanel
            // 
            this.stateAwarePanel.Controls.Add(this.slFlagCheckBox);
            this.stateAwarePanel.Controls.Add(this.statePanel);
            this.stateAwarePanel.Enabled = false;
            this.stateAwarePanel.Location = new System.Drawing.Point(31, 78);
            this.stateAwarePanel.Name = "stateAwarePanel";
            this.stateAwarePanel.Size = new System.Drawing.Size(193, 45);
            this.stateAwarePanel.TabIndex = 103;
            // 
            // slFlagCheckBox
            // 
            this.slFlagCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.slFlagCheckBox.Location = new System.Drawing.Point(99, 9);
            this.slFlagCheckBox.Name = "slFlagCheckBox";
            this.slFlagCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.slFlagCheckBox.Size = new System.Drawing.Size(61, 23);
            this.slFlagCheckBox.TabIndex = 102;
            this.slFlagCheckBox.Text = "SL Flag";
            this.slFlagCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.slFlagCheckBox.UseVisualStyleBackColor = true;
            // 
            // statePanel
            // 
            this.statePanel.Controls.Add(this.stateARadioButton);
            this.statePanel.Controls.Add(this.stateBRadioButton);
            this.statePanel.Location = new System.Drawing.Point(9, 3);
            this.statePanel.Name = "statePanel";
            this.statePanel.Size = new System.Drawing.Size(76, 31);
            this.statePanel.TabIndex = 21;
            // 
            // stateARadioButton
            // 
            this.stateARadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.stateARadioButton.Location = new System.Drawing.Point(8, 5);
            this.stateARadioButton.Name = "stateARadioButton";
            this.stateARadioButton.Size = new System.Drawing.Size(24, 23);
            this.stateARadioButton.TabIndex = 52;
            this.stateARadioButton.Tag = "A";
            this.stateARadioButton.Text = "A";
            this.stateARadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.stateARadioButton.UseVisualStyleBackColor = true;
            // 
            // stateBRadioButton
            // 
            this.stateBRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.stateBRadioButton.Location = new System.Drawing.Point(41, 5);
            this.stateBRadioButton.Name = "stateBRadioButton";
            this.stateBRadioButton.Size = new System.Drawing.Size(24, 23);
            this.stateBRadioButton.TabIndex = 53;
            this.stateBRadioButton.Tag = "B";
            this.stateBRadioButton.Text = "B";
            this.stateBRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.stateBRadioButton.UseVisualStyleBackColor = true;
            // 
            // stateAwareCheckBox
            // 
            this.stateAwareCheckBox.AutoSize = true;
            this.stateAwareCheckBox.Location = new System.Drawing.Point(32, 58);
            this.stateAwareCheckBox.Name = "stateAwareCheckBox";
            this.stateAwareCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.stateAwareCheckBox.Size = new System.Drawing.Size(84, 17);
            this.stateAwareCheckBox.TabIndex = 102;
            this.stateAwareCheckBox.Text = "State Aware";
            this.stateAwareCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stateAwareCheckBox.UseVisualStyleBackColor = true;
            // 
            // tagPopulationLabel
            // 
            this.tagPopulationLabel.AutoSize = true;
            this.tagPopulationLabel.Location = new System.Drawing.Point(28, 167);
            this.tagPopulationLabel.Name = "tagPopulationLabel";
            this.tagPopulationLabel.Size = new System.Drawing.Size(120, 13);
            this.tagPopulationLabel.TabIndex = 49;
            this.tagPopulationLabel.Text = "Tag population estimate";
            this.tagPopulationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tagPopulationTextBox
            // 
            this.tagPopulationTextBox.Location = new System.Drawing.Point(170, 165);
            this.tagPopulationTextBox.Name = "tagPopulationTextBox";
            this.tagPopulationTextBox.Size = new System.Drawing.Size(35, 20);
            this.tagPopulationTextBox.TabIndex = 47;
            this.tagPopulationTextBox.Text = "100";
            this.tagPopulationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tagPopulationTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // tagTransitTimeTextBox
            // 
            this.tagTransitTimeTextBox.Location = new System.Drawing.Point(170, 191);
            this.tagTransitTimeTextBox.Name = "tagTransitTimeTextBox";
            this.tagTransitTimeTextBox.Size = new System.Drawing.Size(35, 20);
            this.tagTransitTimeTextBox.TabIndex = 48;
            this.tagTransitTimeTextBox.Text = "0";
            this.tagTransitTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tagTransitTimeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // tagTransitTimeLabel
            // 
            this.tagTransitTimeLabel.AutoSize = true;
            this.tagTransitTimeLabel.Location = new System.Drawing.Point(28, 194);
            this.tagTransitTimeLabel.Name = "tagTransitTimeLabel";
            this.tagTransitTimeLabel.Size = new System.Drawing.Size(101, 13);
            this.tagTransitTimeLabel.TabIndex = 50;
            this.tagTransitTimeLabel.Text = "Tag transit time (ms)";
            this.tagTransitTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sessionLabel
            // 
            this.sessionLabel.AutoSize = true;
            this.sessionLabel.Location = new System.Drawing.Point(28, 25);
            this.sessionLabel.Name = "sessionLabel";
            this.sessionLabel.Size = new System.Drawing.Size(44, 13);
            this.sessionLabel.TabIndex = 46;
            this.sessionLabel.Text = "Session";
            // 
            // session3RadioButton
            // 
            this.session3RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.session3RadioButton.AutoSize = true;
            this.session3RadioButton.Enabled = false;
            this.session3RadioButton.Location = new System.Drawing.Point(201, 20);
            this.session3RadioButton.Name = "session3RadioButton";
            this.session3RadioButton.Size = new System.Drawing.Size(23, 23);
            this.session3RadioButton.TabIndex = 3;
            this.session3RadioButton.Tag = "3";
            this.session3RadioButton.Text = "3";
            this.session3RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.session3RadioButton.UseVisualStyleBackColor = true;
            // 
            // session2RadioButton
            // 
            this.session2RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.session2RadioButton.AutoSize = true;
            this.session2RadioButton.Enabled = false;
            this.session2RadioButton.Location = new System.Drawing.Point(163, 20);
            this.session2RadioButton.Name = "session2RadioButton";
            this.session2RadioButton.Size = new System.Drawing.Size(23, 23);
            this.session2RadioButton.TabIndex = 2;
            this.session2RadioButton.Tag = "2";
            this.session2RadioButton.Text = "2";
            this.session2RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.session2RadioButton.UseVisualStyleBackColor = true;
            // 
            // session1RadioButton
            // 
            this.session1RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.session1RadioButton.AutoSize = true;
            this.session1RadioButton.Enabled = false;
            this.session1RadioButton.Location = new System.Drawing.Point(125, 20);
            this.session1RadioButton.Name = "session1RadioButton";
            this.session1RadioButton.Size = new System.Drawing.Size(23, 23);
            this.session1RadioButton.TabIndex = 1;
            this.session1RadioButton.Tag = "1";
            this.session1RadioButton.Text = "1";
            this.session1RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.session1RadioButton.UseVisualStyleBackColor = true;
            // 
            // session0RadioButton
            // 
            this.session0RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.session0RadioButton.AutoSize = true;
            this.session0RadioButton.Enabled = false;
            this.session0RadioButton.Location = new System.Drawing.Point(87, 20);
            this.session0RadioButton.Name = "session0RadioButton";
            this.session0RadioButton.Size = new System.Drawing.Size(23, 23);
            this.session0RadioButton.TabIndex = 0;
            this.session0RadioButton.Tag = "0";
            this.session0RadioButton.Text = "0";
            this.session0RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.session0RadioButton.UseVisualStyleBackColor = true;
            // 
            // autoLoginGroupBox
            // 
            this.autoLoginGroupBox.Controls.Add(this.passwordLabel);
            this.autoLoginGroupBox.Controls.Add(this.autoLoginPasswordTextBox);
            this.autoLoginGroupBox.Controls.Add(this.loginLabel);
            this.autoLoginGroupBox.Controls.Add(this.autoLoginLoginTextBox);
            this.autoLoginGroupBox.Location = new System.Drawing.Point(717, 534);
            this.autoLoginGroupBox.Name = "autoLoginGroupBox";
            this.autoLoginGroupBox.Size = new System.Drawing.Size(255, 72);
            this.autoLoginGroupBox.TabIndex = 10;
            this.autoLoginGroupBox.TabStop = false;
            this.autoLoginGroupBox.Text = "Autologin";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(128, 35);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(53, 13);
            this.passwordLabel.TabIndex = 14;
            this.passwordLabel.Text = "Password";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autoLoginPasswordTextBox
            // 
            this.autoLoginPasswordTextBox.Location = new System.Drawing.Point(187, 31);
            this.autoLoginPasswordTextBox.MaxLength = 255;
            this.autoLoginPasswordTextBox.Name = "autoLoginPasswordTextBox";
            this.autoLoginPasswordTextBox.PasswordChar = '*';
            this.autoLoginPasswordTextBox.Size = new System.Drawing.Size(57, 20);
            this.autoLoginPasswordTextBox.TabIndex = 8;
            this.autoLoginPasswordTextBox.Text = "change";
            this.autoLoginPasswordTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // loginLabel
            // 
            this.loginLabel.AutoSize = true;
            this.loginLabel.Location = new System.Drawing.Point(10, 35);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(33, 13);
            this.loginLabel.TabIndex = 7;
            this.loginLabel.Text = "Login";
            this.loginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autoLoginLoginTextBox
            // 
            this.autoLoginLoginTextBox.Location = new System.Drawing.Point(49, 31);
            this.autoLoginLoginTextBox.MaxLength = 255;
            this.autoLoginLoginTextBox.Name = "autoLoginLoginTextBox";
            this.autoLoginLoginTextBox.Size = new System.Drawing.Size(57, 20);
            this.autoLoginLoginTextBox.TabIndex = 7;
            this.autoLoginLoginTextBox.Text = "admin";
            this.autoLoginLoginTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lowLevelNetworkStuffGroupBox
            // 
            this.lowLevelNetworkStuffGroupBox.Controls.Add(this.syncTimeToPcCheckBox);
            this.lowLevelNetworkStuffGroupBox.Controls.Add(this.udpLocalPortTextBox);
            this.lowLevelNetworkStuffGroupBox.Controls.Add(this.udpLocalPortLabel);
            this.lowLevelNetworkStuffGroupBox.Controls.Add(this.udpTimeoutTextBox);
            this.lowLevelNetworkStuffGroupBox.Controls.Add(this.llrpTimeoutTextBox);
            this.lowLevelNetworkStuffGroupBox.Controls.Add(this.llrpTimeOutLabel);
            this.lowLevelNetworkStuffGroupBox.Controls.Add(this.udpTimeOutLabel);
            this.lowLevelNetworkStuffGroupBox.Location = new System.Drawing.Point(717, 222);
            this.lowLevelNetworkStuffGroupBox.Name = "lowLevelNetworkStuffGroupBox";
            this.lowLevelNetworkStuffGroupBox.Size = new System.Drawing.Size(255, 150);
            this.lowLevelNetworkStuffGroupBox.TabIndex = 8;
            this.lowLevelNetworkStuffGroupBox.TabStop = false;
            this.lowLevelNetworkStuffGroupBox.Text = "Low-level stuff";
            // 
            // syncTimeToPcCheckBox
            // 
            this.syncTimeToPcCheckBox.AutoSize = true;
            this.syncTimeToPcCheckBox.Location = new System.Drawing.Point(13, 119);
            this.syncTimeToPcCheckBox.Name = "syncTimeToPcCheckBox";
            this.syncTimeToPcCheckBox.Size = new System.Drawing.Size(101, 17);
            this.syncTimeToPcCheckBox.TabIndex = 62;
            this.syncTimeToPcCheckBox.Text = "Sync time to PC";
            this.syncTimeToPcCheckBox.UseVisualStyleBackColor = true;
            // 
            // udpLocalPortTextBox
            // 
            this.udpLocalPortTextBox.Location = new System.Drawing.Point(211, 23);
            this.udpLocalPortTextBox.Name = "udpLocalPortTextBox";
            this.udpLocalPortTextBox.Size = new System.Drawing.Size(38, 20);
            this.udpLocalPortTextBox.TabIndex = 60;
            this.udpLocalPortTextBox.TabStop = false;
            this.udpLocalPortTextBox.Text = "5000";
            this.udpLocalPortTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udpLocalPortTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // udpLocalPortLabel
            // 
            this.udpLocalPortLabel.AutoSize = true;
            this.udpLocalPortLabel.Location = new System.Drawing.Point(129, 26);
            this.udpLocalPortLabel.Name = "udpLocalPortLabel";
            this.udpLocalPortLabel.Size = new System.Drawing.Size(76, 13);
            this.udpLocalPortLabel.TabIndex = 59;
            this.udpLocalPortLabel.Text = "UDP local port";
            this.udpLocalPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udpTimeoutTextBox
            // 
            this.udpTimeoutTextBox.Location = new System.Drawing.Point(83, 23);
            this.udpTimeoutTextBox.Name = "udpTimeoutTextBox";
            this.udpTimeoutTextBox.Size = new System.Drawing.Size(33, 20);
            this.udpTimeoutTextBox.TabIndex = 1;
            this.udpTimeoutTextBox.TabStop = false;
            this.udpTimeoutTextBox.Text = "5000";
            this.udpTimeoutTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udpTimeoutTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // llrpTimeoutTextBox
            // 
            this.llrpTimeoutTextBox.Location = new System.Drawing.Point(87, 52);
            this.llrpTimeoutTextBox.Name = "llrpTimeoutTextBox";
            this.llrpTimeoutTextBox.Size = new System.Drawing.Size(33, 20);
            this.llrpTimeoutTextBox.TabIndex = 9;
            this.llrpTimeoutTextBox.TabStop = false;
            this.llrpTimeoutTextBox.Text = "0";
            this.llrpTimeoutTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.llrpTimeoutTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // llrpTimeOutLabel
            // 
            this.llrpTimeOutLabel.AutoSize = true;
            this.llrpTimeOutLabel.Location = new System.Drawing.Point(10, 59);
            this.llrpTimeOutLabel.Name = "llrpTimeOutLabel";
            this.llrpTimeOutLabel.Size = new System.Drawing.Size(71, 13);
            this.llrpTimeOutLabel.TabIndex = 10;
            this.llrpTimeOutLabel.Text = "LLRP timeout";
            this.llrpTimeOutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udpTimeOutLabel
            // 
            this.udpTimeOutLabel.AutoSize = true;
            this.udpTimeOutLabel.Location = new System.Drawing.Point(10, 26);
            this.udpTimeOutLabel.Name = "udpTimeOutLabel";
            this.udpTimeOutLabel.Size = new System.Drawing.Size(67, 13);
            this.udpTimeOutLabel.TabIndex = 0;
            this.udpTimeOutLabel.Text = "UDP timeout";
            this.udpTimeOutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tagDirectionSettingGroupBox
            // 
            this.tagDirectionSettingGroupBox.Controls.Add(this.valuesLabel);
            this.tagDirectionSettingGroupBox.Controls.Add(this.tagDirectionAverageSettingLabel);
            this.tagDirectionSettingGroupBox.Controls.Add(this.tagDirectionAverageValuesTextBox);
            this.tagDirectionSettingGroupBox.Controls.Add(this.msLabel);
            this.tagDirectionSettingGroupBox.Controls.Add(this.excludeReadsOlderThanLabel);
            this.tagDirectionSettingGroupBox.Controls.Add(this.tagDirectionExcludeReadsOlderThanTextBox);
            this.tagDirectionSettingGroupBox.Controls.Add(this.minimumTrendSettingLabel);
            this.tagDirectionSettingGroupBox.Controls.Add(this.tagDirectionMinimumTrendTextBox);
            this.tagDirectionSettingGroupBox.Controls.Add(this.getTagDirectionCheckBox);
            this.tagDirectionSettingGroupBox.Location = new System.Drawing.Point(267, 456);
            this.tagDirectionSettingGroupBox.Name = "tagDirectionSettingGroupBox";
            this.tagDirectionSettingGroupBox.Size = new System.Drawing.Size(444, 72);
            this.tagDirectionSettingGroupBox.TabIndex = 6;
            this.tagDirectionSettingGroupBox.TabStop = false;
            this.tagDirectionSettingGroupBox.Text = "Tag direction";
            // 
            // valuesLabel
            // 
            this.valuesLabel.AutoSize = true;
            this.valuesLabel.Location = new System.Drawing.Point(396, 21);
            this.valuesLabel.Name = "valuesLabel";
            this.valuesLabel.Size = new System.Drawing.Size(38, 13);
            this.valuesLabel.TabIndex = 22;
            this.valuesLabel.Text = "values";
            this.valuesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tagDirectionAverageSettingLabel
            // 
            this.tagDirectionAverageSettingLabel.AutoSize = true;
            this.tagDirectionAverageSettingLabel.Location = new System.Drawing.Point(305, 21);
            this.tagDirectionAverageSettingLabel.Name = "tagDirectionAverageSettingLabel";
            this.tagDirectionAverageSettingLabel.Size = new System.Drawing.Size(47, 13);
            this.tagDirectionAverageSettingLabel.TabIndex = 20;
            this.tagDirectionAverageSettingLabel.Text = "Average";
            this.tagDirectionAverageSettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tagDirectionAverageValuesTextBox
            // 
            this.tagDirectionAverageValuesTextBox.Location = new System.Drawing.Point(358, 17);
            this.tagDirectionAverageValuesTextBox.Name = "tagDirectionAverageValuesTextBox";
            this.tagDirectionAverageValuesTextBox.Size = new System.Drawing.Size(32, 20);
            this.tagDirectionAverageValuesTextBox.TabIndex = 28;
            this.tagDirectionAverageValuesTextBox.Text = "1";
            this.tagDirectionAverageValuesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tagDirectionAverageValuesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // msLabel
            // 
            this.msLabel.AutoSize = true;
            this.msLabel.Location = new System.Drawing.Point(171, 47);
            this.msLabel.Name = "msLabel";
            this.msLabel.Size = new System.Drawing.Size(20, 13);
            this.msLabel.TabIndex = 19;
            this.msLabel.Text = "ms";
            this.msLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // excludeReadsOlderThanLabel
            // 
            this.excludeReadsOlderThanLabel.AutoSize = true;
            this.excludeReadsOlderThanLabel.Location = new System.Drawing.Point(8, 47);
            this.excludeReadsOlderThanLabel.Name = "excludeReadsOlderThanLabel";
            this.excludeReadsOlderThanLabel.Size = new System.Drawing.Size(124, 13);
            this.excludeReadsOlderThanLabel.TabIndex = 17;
            this.excludeReadsOlderThanLabel.Text = "Exclude reads older than";
            this.excludeReadsOlderThanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tagDirectionExcludeReadsOlderThanTextBox
            // 
            this.tagDirectionExcludeReadsOlderThanTextBox.Location = new System.Drawing.Point(139, 43);
            this.tagDirectionExcludeReadsOlderThanTextBox.Name = "tagDirectionExcludeReadsOlderThanTextBox";
            this.tagDirectionExcludeReadsOlderThanTextBox.Size = new System.Drawing.Size(32, 20);
            this.tagDirectionExcludeReadsOlderThanTextBox.TabIndex = 29;
            this.tagDirectionExcludeReadsOlderThanTextBox.Text = "2000";
            this.tagDirectionExcludeReadsOlderThanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tagDirectionExcludeReadsOlderThanTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // minimumTrendSettingLabel
            // 
            this.minimumTrendSettingLabel.AutoSize = true;
            this.minimumTrendSettingLabel.Location = new System.Drawing.Point(169, 21);
            this.minimumTrendSettingLabel.Name = "minimumTrendSettingLabel";
            this.minimumTrendSettingLabel.Size = new System.Drawing.Size(75, 13);
            this.minimumTrendSettingLabel.TabIndex = 15;
            this.minimumTrendSettingLabel.Text = "Minimum trend";
            this.minimumTrendSettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tagDirectionMinimumTrendTextBox
            // 
            this.tagDirectionMinimumTrendTextBox.Location = new System.Drawing.Point(250, 17);
            this.tagDirectionMinimumTrendTextBox.Name = "tagDirectionMinimumTrendTextBox";
            this.tagDirectionMinimumTrendTextBox.Size = new System.Drawing.Size(32, 20);
            this.tagDirectionMinimumTrendTextBox.TabIndex = 27;
            this.tagDirectionMinimumTrendTextBox.Text = "5";
            this.tagDirectionMinimumTrendTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tagDirectionMinimumTrendTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // getTagDirectionCheckBox
            // 
            this.getTagDirectionCheckBox.AutoSize = true;
            this.getTagDirectionCheckBox.Checked = true;
            this.getTagDirectionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.getTagDirectionCheckBox.Location = new System.Drawing.Point(8, 19);
            this.getTagDirectionCheckBox.Name = "getTagDirectionCheckBox";
            this.getTagDirectionCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.getTagDirectionCheckBox.Size = new System.Drawing.Size(135, 17);
            this.getTagDirectionCheckBox.TabIndex = 26;
            this.getTagDirectionCheckBox.Text = "Determine tag direction";
            this.getTagDirectionCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.getTagDirectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // rssiMonitoringGroupBox
            // 
            this.rssiMonitoringGroupBox.Controls.Add(this.rssiWindowTimeSpanLabel);
            this.rssiMonitoringGroupBox.Controls.Add(this.rssiWindowTimeSpanTextBox);
            this.rssiMonitoringGroupBox.Controls.Add(this.rssiRefreshRateTextBox);
            this.rssiMonitoringGroupBox.Controls.Add(this.rssiRefreshRateLabel);
            this.rssiMonitoringGroupBox.Location = new System.Drawing.Point(6, 300);
            this.rssiMonitoringGroupBox.Name = "rssiMonitoringGroupBox";
            this.rssiMonitoringGroupBox.Size = new System.Drawing.Size(255, 72);
            this.rssiMonitoringGroupBox.TabIndex = 5;
            this.rssiMonitoringGroupBox.TabStop = false;
            this.rssiMonitoringGroupBox.Text = "RSSI monitoring";
            // 
            // rssiWindowTimeSpanLabel
            // 
            this.rssiWindowTimeSpanLabel.AutoSize = true;
            this.rssiWindowTimeSpanLabel.Location = new System.Drawing.Point(8, 21);
            this.rssiWindowTimeSpanLabel.Name = "rssiWindowTimeSpanLabel";
            this.rssiWindowTimeSpanLabel.Size = new System.Drawing.Size(116, 13);
            this.rssiWindowTimeSpanLabel.TabIndex = 21;
            this.rssiWindowTimeSpanLabel.Text = "Window time span (ms)";
            this.rssiWindowTimeSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rssiWindowTimeSpanTextBox
            // 
            this.rssiWindowTimeSpanTextBox.Location = new System.Drawing.Point(128, 17);
            this.rssiWindowTimeSpanTextBox.MaxLength = 11;
            this.rssiWindowTimeSpanTextBox.Name = "rssiWindowTimeSpanTextBox";
            this.rssiWindowTimeSpanTextBox.Size = new System.Drawing.Size(35, 20);
            this.rssiWindowTimeSpanTextBox.TabIndex = 4;
            this.rssiWindowTimeSpanTextBox.Text = "3000";
            this.rssiWindowTimeSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rssiWindowTimeSpanTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // rssiRefreshRateTextBox
            // 
            this.rssiRefreshRateTextBox.Location = new System.Drawing.Point(128, 41);
            this.rssiRefreshRateTextBox.MaxLength = 11;
            this.rssiRefreshRateTextBox.Name = "rssiRefreshRateTextBox";
            this.rssiRefreshRateTextBox.Size = new System.Drawing.Size(35, 20);
            this.rssiRefreshRateTextBox.TabIndex = 5;
            this.rssiRefreshRateTextBox.Text = "10";
            this.rssiRefreshRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rssiRefreshRateTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // rssiRefreshRateLabel
            // 
            this.rssiRefreshRateLabel.AutoSize = true;
            this.rssiRefreshRateLabel.Location = new System.Drawing.Point(37, 45);
            this.rssiRefreshRateLabel.Name = "rssiRefreshRateLabel";
            this.rssiRefreshRateLabel.Size = new System.Drawing.Size(87, 13);
            this.rssiRefreshRateLabel.TabIndex = 23;
            this.rssiRefreshRateLabel.Text = "Refresh rate (ms)";
            this.rssiRefreshRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.epcPatternFilterSettingCheckBox);
            this.groupBox8.Controls.Add(this.rssiFilterMaxValTextBox);
            this.groupBox8.Controls.Add(this.rssiFilterLabel2);
            this.groupBox8.Controls.Add(this.rssiFilterCheckBox);
            this.groupBox8.Controls.Add(this.rssiFilterLabel1);
            this.groupBox8.Controls.Add(this.rssiFilterMinValTextBox);
            this.groupBox8.Controls.Add(this.epcPatternFilterSettingLabel1);
            this.groupBox8.Controls.Add(this.epcPatternFilterSettingTextBox);
            this.groupBox8.Location = new System.Drawing.Point(267, 222);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(444, 150);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Filters";
            // 
            // epcPatternFilterSettingCheckBox
            // 
            this.epcPatternFilterSettingCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.epcPatternFilterSettingCheckBox.Checked = true;
            this.epcPatternFilterSettingCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.epcPatternFilterSettingCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.epcPatternFilterSettingCheckBox.Location = new System.Drawing.Point(8, 30);
            this.epcPatternFilterSettingCheckBox.Name = "epcPatternFilterSettingCheckBox";
            this.epcPatternFilterSettingCheckBox.Size = new System.Drawing.Size(70, 23);
            this.epcPatternFilterSettingCheckBox.TabIndex = 20;
            this.epcPatternFilterSettingCheckBox.Text = "<Disabled>";
            this.epcPatternFilterSettingCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.epcPatternFilterSettingCheckBox.ThreeState = true;
            this.epcPatternFilterSettingCheckBox.UseVisualStyleBackColor = true;
            this.epcPatternFilterSettingCheckBox.CheckStateChanged += new System.EventHandler(this.threeStateCheckBox_Click);
            // 
            // rssiFilterMaxValTextBox
            // 
            this.rssiFilterMaxValTextBox.Location = new System.Drawing.Point(308, 95);
            this.rssiFilterMaxValTextBox.Name = "rssiFilterMaxValTextBox";
            this.rssiFilterMaxValTextBox.Size = new System.Drawing.Size(56, 20);
            this.rssiFilterMaxValTextBox.TabIndex = 24;
            // 
            // rssiFilterLabel2
            // 
            this.rssiFilterLabel2.AutoSize = true;
            this.rssiFilterLabel2.Location = new System.Drawing.Point(277, 98);
            this.rssiFilterLabel2.Name = "rssiFilterLabel2";
            this.rssiFilterLabel2.Size = new System.Drawing.Size(25, 13);
            this.rssiFilterLabel2.TabIndex = 10;
            this.rssiFilterLabel2.Text = "and";
            // 
            // rssiFilterCheckBox
            // 
            this.rssiFilterCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.rssiFilterCheckBox.Checked = true;
            this.rssiFilterCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.rssiFilterCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rssiFilterCheckBox.Location = new System.Drawing.Point(8, 93);
            this.rssiFilterCheckBox.Name = "rssiFilterCheckBox";
            this.rssiFilterCheckBox.Size = new System.Drawing.Size(70, 23);
            this.rssiFilterCheckBox.TabIndex = 22;
            this.rssiFilterCheckBox.Text = "<Disabled>";
            this.rssiFilterCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rssiFilterCheckBox.ThreeState = true;
            this.rssiFilterCheckBox.UseVisualStyleBackColor = false;
            this.rssiFilterCheckBox.CheckStateChanged += new System.EventHandler(this.threeStateCheckBox_Click);
            // 
            // rssiFilterLabel1
            // 
            this.rssiFilterLabel1.AutoSize = true;
            this.rssiFilterLabel1.Location = new System.Drawing.Point(88, 98);
            this.rssiFilterLabel1.Name = "rssiFilterLabel1";
            this.rssiFilterLabel1.Size = new System.Drawing.Size(121, 13);
            this.rssiFilterLabel1.TabIndex = 8;
            this.rssiFilterLabel1.Text = "tags with RSSI between";
            // 
            // rssiFilterMinValTextBox
            // 
            this.rssiFilterMinValTextBox.Location = new System.Drawing.Point(215, 95);
            this.rssiFilterMinValTextBox.Name = "rssiFilterMinValTextBox";
            this.rssiFilterMinValTextBox.Size = new System.Drawing.Size(56, 20);
            this.rssiFilterMinValTextBox.TabIndex = 23;
            // 
            // epcPatternFilterSettingLabel1
            // 
            this.epcPatternFilterSettingLabel1.AutoSize = true;
            this.epcPatternFilterSettingLabel1.Location = new System.Drawing.Point(88, 35);
            this.epcPatternFilterSettingLabel1.Name = "epcPatternFilterSettingLabel1";
            this.epcPatternFilterSettingLabel1.Size = new System.Drawing.Size(73, 13);
            this.epcPatternFilterSettingLabel1.TabIndex = 6;
            this.epcPatternFilterSettingLabel1.Text = "tags matching";
            // 
            // epcPatternFilterSettingTextBox
            // 
            this.epcPatternFilterSettingTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.epcPatternFilterSettingTextBox.Location = new System.Drawing.Point(164, 31);
            this.epcPatternFilterSettingTextBox.Name = "epcPatternFilterSettingTextBox";
            this.epcPatternFilterSettingTextBox.Size = new System.Drawing.Size(254, 20);
            this.epcPatternFilterSettingTextBox.TabIndex = 21;
            this.epcPatternFilterSettingTextBox.Text = "See tool tip for examples";
            this.epcPatternFilterSettingTextBox.Leave += new System.EventHandler(this.epcPatternFilterSettingTextBox_Leave);
            this.epcPatternFilterSettingTextBox.Enter += new System.EventHandler(this.epcPatternFilterSettingTextBox_Enter);
            this.epcPatternFilterSettingTextBox.MouseHover += new System.EventHandler(this.epcPatternFilterSettingTextBox_MouseHover);
            // 
            // productPicturesGroupBox
            // 
            this.productPicturesGroupBox.Controls.Add(this.GPOMapMessageLablel);
            this.productPicturesGroupBox.Controls.Add(this.setGPOSettingsCheckBox);
            this.productPicturesGroupBox.Controls.Add(this.onEveryReadSettingCheckBox);
            this.productPicturesGroupBox.Controls.Add(this.nameMapMessageLabel);
            this.productPicturesGroupBox.Controls.Add(this.clearMappingsButton);
            this.productPicturesGroupBox.Controls.Add(this.showNamesSettingCheckBox);
            this.productPicturesGroupBox.Controls.Add(this.imageMap3Label);
            this.productPicturesGroupBox.Controls.Add(this.imageMap1Label);
            this.productPicturesGroupBox.Controls.Add(this.ignoreLeftBytesTextBox);
            this.productPicturesGroupBox.Controls.Add(this.imageMap2Label);
            this.productPicturesGroupBox.Controls.Add(this.imageMapMessageLabel);
            this.productPicturesGroupBox.Controls.Add(this.ignoreRightBytesTextBox);
            this.productPicturesGroupBox.Controls.Add(this.imageMapBrowseButton);
            this.productPicturesGroupBox.Controls.Add(this.imageMapTextBox);
            this.productPicturesGroupBox.Controls.Add(this.imageMap4Label);
            this.productPicturesGroupBox.Controls.Add(this.showPicturesSettingCheckBox);
            this.productPicturesGroupBox.Location = new System.Drawing.Point(267, 6);
            this.productPicturesGroupBox.Name = "productPicturesGroupBox";
            this.productPicturesGroupBox.Size = new System.Drawing.Size(444, 210);
            this.productPicturesGroupBox.TabIndex = 2;
            this.productPicturesGroupBox.TabStop = false;
            this.productPicturesGroupBox.Text = "Product pictures";
            // 
            // GPOMapMessageLablel
            // 
            this.GPOMapMessageLablel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GPOMapMessageLablel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.GPOMapMessageLablel.Location = new System.Drawing.Point(117, 184);
            this.GPOMapMessageLablel.Name = "GPOMapMessageLablel";
            this.GPOMapMessageLablel.Size = new System.Drawing.Size(240, 17);
            this.GPOMapMessageLablel.TabIndex = 102;
            this.GPOMapMessageLablel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // setGPOSettingsCheckBox
            // 
            this.setGPOSettingsCheckBox.AutoSize = true;
            this.setGPOSettingsCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.setGPOSettingsCheckBox.Location = new System.Drawing.Point(145, 46);
            this.setGPOSettingsCheckBox.Name = "setGPOSettingsCheckBox";
            this.setGPOSettingsCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.setGPOSettingsCheckBox.Size = new System.Drawing.Size(68, 17);
            this.setGPOSettingsCheckBox.TabIndex = 101;
            this.setGPOSettingsCheckBox.Text = "Set GPO";
            this.setGPOSettingsCheckBox.UseVisualStyleBackColor = true;
            // 
            // onEveryReadSettingCheckBox
            // 
            this.onEveryReadSettingCheckBox.AutoSize = true;
            this.onEveryReadSettingCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.onEveryReadSettingCheckBox.Location = new System.Drawing.Point(104, 24);
            this.onEveryReadSettingCheckBox.Name = "onEveryReadSettingCheckBox";
            this.onEveryReadSettingCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.onEveryReadSettingCheckBox.Size = new System.Drawing.Size(91, 17);
            this.onEveryReadSettingCheckBox.TabIndex = 14;
            this.onEveryReadSettingCheckBox.Text = "on every read";
            this.onEveryReadSettingCheckBox.UseVisualStyleBackColor = true;
            // 
            // nameMapMessageLabel
            // 
            this.nameMapMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameMapMessageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.nameMapMessageLabel.Location = new System.Drawing.Point(117, 156);
            this.nameMapMessageLabel.Name = "nameMapMessageLabel";
            this.nameMapMessageLabel.Size = new System.Drawing.Size(240, 17);
            this.nameMapMessageLabel.TabIndex = 36;
            this.nameMapMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clearMappingsButton
            // 
            this.clearMappingsButton.Location = new System.Drawing.Point(363, 15);
            this.clearMappingsButton.Name = "clearMappingsButton";
            this.clearMappingsButton.Size = new System.Drawing.Size(75, 23);
            this.clearMappingsButton.TabIndex = 19;
            this.clearMappingsButton.Text = "Clear";
            this.clearMappingsButton.UseVisualStyleBackColor = true;
            this.clearMappingsButton.Click += new System.EventHandler(this.clearMappingsButton_Click);
            // 
            // showNamesSettingCheckBox
            // 
            this.showNamesSettingCheckBox.AutoSize = true;
            this.showNamesSettingCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.showNamesSettingCheckBox.Location = new System.Drawing.Point(8, 47);
            this.showNamesSettingCheckBox.Name = "showNamesSettingCheckBox";
            this.showNamesSettingCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showNamesSettingCheckBox.Size = new System.Drawing.Size(123, 17);
            this.showNamesSettingCheckBox.TabIndex = 15;
            this.showNamesSettingCheckBox.Text = "Show friendly names";
            this.showNamesSettingCheckBox.UseVisualStyleBackColor = true;
            // 
            // imageMap3Label
            // 
            this.imageMap3Label.AutoSize = true;
            this.imageMap3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageMap3Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.imageMap3Label.Location = new System.Drawing.Point(219, 75);
            this.imageMap3Label.Name = "imageMap3Label";
            this.imageMap3Label.Size = new System.Drawing.Size(68, 13);
            this.imageMap3Label.TabIndex = 33;
            this.imageMap3Label.Text = "bytes of EPC";
            this.imageMap3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageMap1Label
            // 
            this.imageMap1Label.AutoSize = true;
            this.imageMap1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageMap1Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.imageMap1Label.Location = new System.Drawing.Point(8, 75);
            this.imageMap1Label.Name = "imageMap1Label";
            this.imageMap1Label.Size = new System.Drawing.Size(56, 13);
            this.imageMap1Label.TabIndex = 31;
            this.imageMap1Label.Text = "Ignore first";
            this.imageMap1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ignoreLeftBytesTextBox
            // 
            this.ignoreLeftBytesTextBox.Location = new System.Drawing.Point(70, 71);
            this.ignoreLeftBytesTextBox.Name = "ignoreLeftBytesTextBox";
            this.ignoreLeftBytesTextBox.Size = new System.Drawing.Size(28, 20);
            this.ignoreLeftBytesTextBox.TabIndex = 16;
            this.ignoreLeftBytesTextBox.Text = "11";
            this.ignoreLeftBytesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ignoreLeftBytesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // imageMap2Label
            // 
            this.imageMap2Label.AutoSize = true;
            this.imageMap2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageMap2Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.imageMap2Label.Location = new System.Drawing.Point(104, 74);
            this.imageMap2Label.Name = "imageMap2Label";
            this.imageMap2Label.Size = new System.Drawing.Size(75, 13);
            this.imageMap2Label.TabIndex = 18;
            this.imageMap2Label.Text = "bytes, and last";
            this.imageMap2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageMapMessageLabel
            // 
            this.imageMapMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageMapMessageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.imageMapMessageLabel.Location = new System.Drawing.Point(117, 129);
            this.imageMapMessageLabel.Name = "imageMapMessageLabel";
            this.imageMapMessageLabel.Size = new System.Drawing.Size(240, 17);
            this.imageMapMessageLabel.TabIndex = 5;
            this.imageMapMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ignoreRightBytesTextBox
            // 
            this.ignoreRightBytesTextBox.Location = new System.Drawing.Point(185, 71);
            this.ignoreRightBytesTextBox.Name = "ignoreRightBytesTextBox";
            this.ignoreRightBytesTextBox.Size = new System.Drawing.Size(28, 20);
            this.ignoreRightBytesTextBox.TabIndex = 17;
            this.ignoreRightBytesTextBox.Text = "0";
            this.ignoreRightBytesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ignoreRightBytesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // imageMapBrowseButton
            // 
            this.imageMapBrowseButton.Location = new System.Drawing.Point(363, 97);
            this.imageMapBrowseButton.Name = "imageMapBrowseButton";
            this.imageMapBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.imageMapBrowseButton.TabIndex = 18;
            this.imageMapBrowseButton.Text = "Browse";
            this.imageMapBrowseButton.UseVisualStyleBackColor = true;
            this.imageMapBrowseButton.Click += new System.EventHandler(this.imageMapBrowseButton_Click);
            // 
            // imageMapTextBox
            // 
            this.imageMapTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.imageMapTextBox.Location = new System.Drawing.Point(117, 99);
            this.imageMapTextBox.MaxLength = 255;
            this.imageMapTextBox.Name = "imageMapTextBox";
            this.imageMapTextBox.Size = new System.Drawing.Size(240, 20);
            this.imageMapTextBox.TabIndex = 99;
            this.imageMapTextBox.TabStop = false;
            this.imageMapTextBox.Text = "Click Browse To load File (.txt or .csv)";
            // 
            // imageMap4Label
            // 
            this.imageMap4Label.AutoSize = true;
            this.imageMap4Label.Location = new System.Drawing.Point(8, 102);
            this.imageMap4Label.Name = "imageMap4Label";
            this.imageMap4Label.Size = new System.Drawing.Size(103, 13);
            this.imageMap4Label.TabIndex = 0;
            this.imageMap4Label.Text = "Get pictures from file";
            this.imageMap4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // showPicturesSettingCheckBox
            // 
            this.showPicturesSettingCheckBox.AutoSize = true;
            this.showPicturesSettingCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.showPicturesSettingCheckBox.Location = new System.Drawing.Point(8, 24);
            this.showPicturesSettingCheckBox.Name = "showPicturesSettingCheckBox";
            this.showPicturesSettingCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showPicturesSettingCheckBox.Size = new System.Drawing.Size(93, 17);
            this.showPicturesSettingCheckBox.TabIndex = 13;
            this.showPicturesSettingCheckBox.Text = "Show pictures";
            this.showPicturesSettingCheckBox.UseVisualStyleBackColor = true;
            // 
            // deviceDiscoveryGroupBox
            // 
            this.deviceDiscoveryGroupBox.Controls.Add(this.clearReaderListCheckBox);
            this.deviceDiscoveryGroupBox.Controls.Add(this.discoveryOnStartupCheckBox);
            this.deviceDiscoveryGroupBox.Controls.Add(this.prefixSettingLabel);
            this.deviceDiscoveryGroupBox.Controls.Add(this.autoPrefixTextBox);
            this.deviceDiscoveryGroupBox.Controls.Add(this.resolveHostnamesCheckBox);
            this.deviceDiscoveryGroupBox.Controls.Add(this.autoPrefixCheckBox);
            this.deviceDiscoveryGroupBox.Location = new System.Drawing.Point(717, 378);
            this.deviceDiscoveryGroupBox.Name = "deviceDiscoveryGroupBox";
            this.deviceDiscoveryGroupBox.Size = new System.Drawing.Size(255, 150);
            this.deviceDiscoveryGroupBox.TabIndex = 1;
            this.deviceDiscoveryGroupBox.TabStop = false;
            this.deviceDiscoveryGroupBox.Text = "Device discovery";
            // 
            // clearReaderListCheckBox
            // 
            this.clearReaderListCheckBox.AutoSize = true;
            this.clearReaderListCheckBox.Location = new System.Drawing.Point(13, 66);
            this.clearReaderListCheckBox.Name = "clearReaderListCheckBox";
            this.clearReaderListCheckBox.Size = new System.Drawing.Size(179, 17);
            this.clearReaderListCheckBox.TabIndex = 21;
            this.clearReaderListCheckBox.Text = "Clear Readers List On Discovery";
            this.clearReaderListCheckBox.UseVisualStyleBackColor = true;
            // 
            // discoveryOnStartupCheckBox
            // 
            this.discoveryOnStartupCheckBox.AutoSize = true;
            this.discoveryOnStartupCheckBox.Location = new System.Drawing.Point(132, 41);
            this.discoveryOnStartupCheckBox.Name = "discoveryOnStartupCheckBox";
            this.discoveryOnStartupCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.discoveryOnStartupCheckBox.Size = new System.Drawing.Size(123, 17);
            this.discoveryOnStartupCheckBox.TabIndex = 19;
            this.discoveryOnStartupCheckBox.TabStop = false;
            this.discoveryOnStartupCheckBox.Text = "Discovery on startup";
            this.discoveryOnStartupCheckBox.UseVisualStyleBackColor = true;
            // 
            // prefixSettingLabel
            // 
            this.prefixSettingLabel.AutoSize = true;
            this.prefixSettingLabel.Location = new System.Drawing.Point(6, 21);
            this.prefixSettingLabel.Name = "prefixSettingLabel";
            this.prefixSettingLabel.Size = new System.Drawing.Size(78, 13);
            this.prefixSettingLabel.TabIndex = 20;
            this.prefixSettingLabel.Text = "Auto-add prefix";
            // 
            // autoPrefixTextBox
            // 
            this.autoPrefixTextBox.Location = new System.Drawing.Point(87, 17);
            this.autoPrefixTextBox.MaxLength = 7;
            this.autoPrefixTextBox.Name = "autoPrefixTextBox";
            this.autoPrefixTextBox.Size = new System.Drawing.Size(42, 20);
            this.autoPrefixTextBox.TabIndex = 19;
            this.autoPrefixTextBox.TabStop = false;
            this.autoPrefixTextBox.Text = "FX7400";
            // 
            // resolveHostnamesCheckBox
            // 
            this.resolveHostnamesCheckBox.AutoSize = true;
            this.resolveHostnamesCheckBox.Checked = true;
            this.resolveHostnamesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.resolveHostnamesCheckBox.Location = new System.Drawing.Point(9, 43);
            this.resolveHostnamesCheckBox.Name = "resolveHostnamesCheckBox";
            this.resolveHostnamesCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.resolveHostnamesCheckBox.Size = new System.Drawing.Size(119, 17);
            this.resolveHostnamesCheckBox.TabIndex = 13;
            this.resolveHostnamesCheckBox.TabStop = false;
            this.resolveHostnamesCheckBox.Text = "Resolve hostnames";
            this.resolveHostnamesCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoPrefixCheckBox
            // 
            this.autoPrefixCheckBox.AutoSize = true;
            this.autoPrefixCheckBox.Checked = true;
            this.autoPrefixCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoPrefixCheckBox.Location = new System.Drawing.Point(135, 20);
            this.autoPrefixCheckBox.Name = "autoPrefixCheckBox";
            this.autoPrefixCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.autoPrefixCheckBox.Size = new System.Drawing.Size(15, 14);
            this.autoPrefixCheckBox.TabIndex = 18;
            this.autoPrefixCheckBox.TabStop = false;
            this.autoPrefixCheckBox.UseVisualStyleBackColor = true;
            // 
            // appearanceGroupBox
            // 
            this.appearanceGroupBox.Controls.Add(this.ignoreMultipleReadsCheckBox);
            this.appearanceGroupBox.Controls.Add(this.tagsInViewRadioButton);
            this.appearanceGroupBox.Controls.Add(this.autoClearRadioButton);
            this.appearanceGroupBox.Controls.Add(this.tagsInViewLabel4);
            this.appearanceGroupBox.Controls.Add(this.separatorLabel1);
            this.appearanceGroupBox.Controls.Add(this.visibilitySettingTextBox);
            this.appearanceGroupBox.Controls.Add(this.showToolTipsCheckBox);
            this.appearanceGroupBox.Controls.Add(this.tagsInViewLabel3);
            this.appearanceGroupBox.Controls.Add(this.itemDescriptionLabel);
            this.appearanceGroupBox.Controls.Add(this.autoClearTextBox);
            this.appearanceGroupBox.Controls.Add(this.itemNameSettingTextBox);
            this.appearanceGroupBox.Controls.Add(this.tagsInViewLabel2);
            this.appearanceGroupBox.Controls.Add(this.scrollTagListSettingCheckBox);
            this.appearanceGroupBox.Controls.Add(this.autoClearLabel2);
            this.appearanceGroupBox.Controls.Add(this.tagsInViewTextBox);
            this.appearanceGroupBox.Location = new System.Drawing.Point(6, 6);
            this.appearanceGroupBox.Name = "appearanceGroupBox";
            this.appearanceGroupBox.Size = new System.Drawing.Size(255, 210);
            this.appearanceGroupBox.TabIndex = 0;
            this.appearanceGroupBox.TabStop = false;
            this.appearanceGroupBox.Text = "Appearance";
            // 
            // ignoreMultipleReadsCheckBox
            // 
            this.ignoreMultipleReadsCheckBox.AutoSize = true;
            this.ignoreMultipleReadsCheckBox.Location = new System.Drawing.Point(9, 55);
            this.ignoreMultipleReadsCheckBox.Name = "ignoreMultipleReadsCheckBox";
            this.ignoreMultipleReadsCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ignoreMultipleReadsCheckBox.Size = new System.Drawing.Size(91, 17);
            this.ignoreMultipleReadsCheckBox.TabIndex = 54;
            this.ignoreMultipleReadsCheckBox.Text = "First read only";
            this.ignoreMultipleReadsCheckBox.UseVisualStyleBackColor = true;
            // 
            // tagsInViewRadioButton
            // 
            this.tagsInViewRadioButton.AutoSize = true;
            this.tagsInViewRadioButton.Location = new System.Drawing.Point(6, 158);
            this.tagsInViewRadioButton.Name = "tagsInViewRadioButton";
            this.tagsInViewRadioButton.Size = new System.Drawing.Size(52, 17);
            this.tagsInViewRadioButton.TabIndex = 53;
            this.tagsInViewRadioButton.TabStop = true;
            this.tagsInViewRadioButton.Text = "Every";
            this.tagsInViewRadioButton.UseVisualStyleBackColor = true;
            // 
            // autoClearRadioButton
            // 
            this.autoClearRadioButton.AutoSize = true;
            this.autoClearRadioButton.Location = new System.Drawing.Point(6, 121);
            this.autoClearRadioButton.Name = "autoClearRadioButton";
            this.autoClearRadioButton.Size = new System.Drawing.Size(47, 17);
            this.autoClearRadioButton.TabIndex = 52;
            this.autoClearRadioButton.TabStop = true;
            this.autoClearRadioButton.Text = "After";
            this.autoClearRadioButton.UseVisualStyleBackColor = true;
            // 
            // tagsInViewLabel4
            // 
            this.tagsInViewLabel4.AutoSize = true;
            this.tagsInViewLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagsInViewLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tagsInViewLabel4.Location = new System.Drawing.Point(177, 181);
            this.tagsInViewLabel4.Name = "tagsInViewLabel4";
            this.tagsInViewLabel4.Size = new System.Drawing.Size(63, 13);
            this.tagsInViewLabel4.TabIndex = 51;
            this.tagsInViewLabel4.Text = "milliseconds";
            this.tagsInViewLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // separatorLabel1
            // 
            this.separatorLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorLabel1.Location = new System.Drawing.Point(15, 105);
            this.separatorLabel1.Name = "separatorLabel1";
            this.separatorLabel1.Size = new System.Drawing.Size(225, 1);
            this.separatorLabel1.TabIndex = 50;
            // 
            // visibilitySettingTextBox
            // 
            this.visibilitySettingTextBox.Location = new System.Drawing.Point(128, 177);
            this.visibilitySettingTextBox.MaxLength = 11;
            this.visibilitySettingTextBox.Name = "visibilitySettingTextBox";
            this.visibilitySettingTextBox.Size = new System.Drawing.Size(44, 20);
            this.visibilitySettingTextBox.TabIndex = 49;
            this.visibilitySettingTextBox.TabStop = false;
            this.visibilitySettingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.visibilitySettingTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // showToolTipsCheckBox
            // 
            this.showToolTipsCheckBox.AutoSize = true;
            this.showToolTipsCheckBox.Checked = true;
            this.showToolTipsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolTipsCheckBox.Location = new System.Drawing.Point(157, 51);
            this.showToolTipsCheckBox.Name = "showToolTipsCheckBox";
            this.showToolTipsCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showToolTipsCheckBox.Size = new System.Drawing.Size(92, 17);
            this.showToolTipsCheckBox.TabIndex = 3;
            this.showToolTipsCheckBox.Text = "Show tool tips";
            this.showToolTipsCheckBox.UseVisualStyleBackColor = true;
            this.showToolTipsCheckBox.CheckedChanged += new System.EventHandler(this.showToolTipsCheckBox_CheckedChanged);
            // 
            // tagsInViewLabel3
            // 
            this.tagsInViewLabel3.AutoSize = true;
            this.tagsInViewLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagsInViewLabel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tagsInViewLabel3.Location = new System.Drawing.Point(21, 181);
            this.tagsInViewLabel3.Name = "tagsInViewLabel3";
            this.tagsInViewLabel3.Size = new System.Drawing.Size(104, 13);
            this.tagsInViewLabel3.TabIndex = 48;
            this.tagsInViewLabel3.Text = "tags seen in the last ";
            this.tagsInViewLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // itemDescriptionLabel
            // 
            this.itemDescriptionLabel.AutoSize = true;
            this.itemDescriptionLabel.Location = new System.Drawing.Point(6, 25);
            this.itemDescriptionLabel.Name = "itemDescriptionLabel";
            this.itemDescriptionLabel.Size = new System.Drawing.Size(81, 13);
            this.itemDescriptionLabel.TabIndex = 23;
            this.itemDescriptionLabel.Text = "Item description";
            // 
            // autoClearTextBox
            // 
            this.autoClearTextBox.Location = new System.Drawing.Point(53, 120);
            this.autoClearTextBox.MaxLength = 11;
            this.autoClearTextBox.Name = "autoClearTextBox";
            this.autoClearTextBox.Size = new System.Drawing.Size(32, 20);
            this.autoClearTextBox.TabIndex = 16;
            this.autoClearTextBox.TabStop = false;
            this.autoClearTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.autoClearTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // itemNameSettingTextBox
            // 
            this.itemNameSettingTextBox.Location = new System.Drawing.Point(93, 22);
            this.itemNameSettingTextBox.MaxLength = 255;
            this.itemNameSettingTextBox.Name = "itemNameSettingTextBox";
            this.itemNameSettingTextBox.Size = new System.Drawing.Size(156, 20);
            this.itemNameSettingTextBox.TabIndex = 1;
            this.itemNameSettingTextBox.Text = "tags";
            // 
            // tagsInViewLabel2
            // 
            this.tagsInViewLabel2.AutoSize = true;
            this.tagsInViewLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagsInViewLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tagsInViewLabel2.Location = new System.Drawing.Point(107, 158);
            this.tagsInViewLabel2.Name = "tagsInViewLabel2";
            this.tagsInViewLabel2.Size = new System.Drawing.Size(143, 13);
            this.tagsInViewLabel2.TabIndex = 47;
            this.tagsInViewLabel2.Text = "seconds, recount only those ";
            this.tagsInViewLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // scrollTagListSettingCheckBox
            // 
            this.scrollTagListSettingCheckBox.AutoSize = true;
            this.scrollTagListSettingCheckBox.Location = new System.Drawing.Point(160, 75);
            this.scrollTagListSettingCheckBox.Name = "scrollTagListSettingCheckBox";
            this.scrollTagListSettingCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.scrollTagListSettingCheckBox.Size = new System.Drawing.Size(85, 17);
            this.scrollTagListSettingCheckBox.TabIndex = 2;
            this.scrollTagListSettingCheckBox.Text = "Scroll tag list";
            this.scrollTagListSettingCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoClearLabel2
            // 
            this.autoClearLabel2.AutoSize = true;
            this.autoClearLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoClearLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.autoClearLabel2.Location = new System.Drawing.Point(91, 120);
            this.autoClearLabel2.Name = "autoClearLabel2";
            this.autoClearLabel2.Size = new System.Drawing.Size(159, 13);
            this.autoClearLabel2.TabIndex = 43;
            this.autoClearLabel2.Text = "seconds, reset unique tag count";
            this.autoClearLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tagsInViewTextBox
            // 
            this.tagsInViewTextBox.Location = new System.Drawing.Point(64, 155);
            this.tagsInViewTextBox.MaxLength = 11;
            this.tagsInViewTextBox.Name = "tagsInViewTextBox";
            this.tagsInViewTextBox.Size = new System.Drawing.Size(37, 20);
            this.tagsInViewTextBox.TabIndex = 46;
            this.tagsInViewTextBox.TabStop = false;
            this.tagsInViewTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tagsInViewTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // connectBackgroundWorker
            // 
            this.connectBackgroundWorker.WorkerReportsProgress = true;
            this.connectBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.connectBackgroundWorker_DoWork);
            this.connectBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.connectBackgroundWorker_RunWorkerCompleted);
            this.connectBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.connectBackgroundWorker_ProgressChanged);
            // 
            // disconnectBackgroundWorker
            // 
            this.disconnectBackgroundWorker.WorkerReportsProgress = true;
            this.disconnectBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.disconnectBackgroundWorker_DoWork);
            this.disconnectBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.disconnectBackgroundWorker_RunWorkerCompleted);
            this.disconnectBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.disconnectBackgroundWorker_ProgressChanged);
            // 
            // stopwatchTimer
            // 
            this.stopwatchTimer.Tick += new System.EventHandler(this.stopwatchTimer_Tick);
            // 
            // readProgressBarTimer
            // 
            this.readProgressBarTimer.Tick += new System.EventHandler(this.readProgressBarTimer_Tick);
            // 
            // accessBackgroundWorker
            // 
            this.accessBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.accessBackgroundWorker_DoWork);
            this.accessBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.accessBackgroundWorker_RunWorkerCompleted);
            // 
            // autoSaveTimer
            // 
            this.autoSaveTimer.Tick += new System.EventHandler(this.autoSaveTimer_Tick);
            // 
            // imageMapOpenFileDialog
            // 
            this.imageMapOpenFileDialog.FileName = "openFileDialog1";
            // 
            // tagMatchOpenFileDialog
            // 
            this.tagMatchOpenFileDialog.FileName = "openFileDialog1";
            // 
            // SessionOneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(988, 719);
            this.ClientSize = new System.Drawing.Size(988, 719);
            this.Controls.Add(this.sessionOneTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SessionOneForm";
            this.Text = "SessionOne";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SessionOneForm_FormClosing);
            this.sessionOneTabControl.ResumeLayout(false);
            this.mainTabPage.ResumeLayout(false);
            this.mainTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.userLEDGroupBox.ResumeLayout(false);
            this.discoveryGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.regionFlagPictureBox)).EndInit();
            this.tagDetailsGroupBox.ResumeLayout(false);
            this.tagDetailsGroupBox.PerformLayout();
            this.rssiGraphsGroupBox.ResumeLayout(false);
            this.rssiGraphsGroupBox.PerformLayout();
            this.settingsTabPage.ResumeLayout(false);
            this.rfModesGroupBox.ResumeLayout(false);
            this.rfModesGroupBox.PerformLayout();
            this.antennaColorsGroupBox.ResumeLayout(false);
            this.tagMatchSettingsGroupBox.ResumeLayout(false);
            this.tagMatchSettingsGroupBox.PerformLayout();
            this.startReadingGroupBox.ResumeLayout(false);
            this.startReadingGroupBox.PerformLayout();
            this.stopReadingGroupBox.ResumeLayout(false);
            this.stopReadingGroupBox.PerformLayout();
            this.autoSaveGroupBox.ResumeLayout(false);
            this.autoSaveGroupBox.PerformLayout();
            this.readSettingsGroupBox.ResumeLayout(false);
            this.readSettingsGroupBox.PerformLayout();
            this.stateAwarePanel.ResumeLayout(false);
            this.statePanel.ResumeLayout(false);
            this.autoLoginGroupBox.ResumeLayout(false);
            this.autoLoginGroupBox.PerformLayout();
            this.lowLevelNetworkStuffGroupBox.ResumeLayout(false);
            this.lowLevelNetworkStuffGroupBox.PerformLayout();
            this.tagDirectionSettingGroupBox.ResumeLayout(false);
            this.tagDirectionSettingGroupBox.PerformLayout();
            this.rssiMonitoringGroupBox.ResumeLayout(false);
            this.rssiMonitoringGroupBox.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.productPicturesGroupBox.ResumeLayout(false);
            this.productPicturesGroupBox.PerformLayout();
            this.deviceDiscoveryGroupBox.ResumeLayout(false);
            this.deviceDiscoveryGroupBox.PerformLayout();
            this.appearanceGroupBox.ResumeLayout(false);
            this.appearanceGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
