using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelvoBex
{
    partial class LWClient
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LWClient));
            this.SoftwareDebugTextBox = new System.Windows.Forms.TextBox();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.MainTabPage = new System.Windows.Forms.TabPage();
            this.NotSamplingLabel = new System.Windows.Forms.Label();
            this.LightningWorksTitleAndLogoPanel = new System.Windows.Forms.Panel();
            this.LightningWorksTitlePictureBox = new System.Windows.Forms.PictureBox();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.FlashCountGroupBox = new System.Windows.Forms.GroupBox();
            this.NoDirectionLabel = new System.Windows.Forms.Label();
            this.TotalFlashesLabel = new System.Windows.Forms.Label();
            this.OverheadRangeLabel = new System.Windows.Forms.Label();
            this.VicinityRangeLabel = new System.Windows.Forms.Label();
            this.DistantRangeLabel = new System.Windows.Forms.Label();
            this.OverheadCountLabel = new System.Windows.Forms.Label();
            this.VicinityCountLabel = new System.Windows.Forms.Label();
            this.NoDirectionOverheadLabel = new System.Windows.Forms.Label();
            this.NoDirectionVicinityLabel = new System.Windows.Forms.Label();
            this.NoDirectionDistantLabel = new System.Windows.Forms.Label();
            this.DistantCountLabel = new System.Windows.Forms.Label();
            this.OverheadFlashLabel = new System.Windows.Forms.Label();
            this.VicinityFlashLabel = new System.Windows.Forms.Label();
            this.DistantFlashLabel = new System.Windows.Forms.Label();
            this.SystemStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.SystemStatusLightDetailLabel = new System.Windows.Forms.Label();
            this.SystemStatusLightLabel = new System.Windows.Forms.Label();
            this.ViewSystemStatusStatusButton = new System.Windows.Forms.Button();
            this.SystemStatusLightPictureBox = new System.Windows.Forms.PictureBox();
            this.ConnectionLightPictureBox = new System.Windows.Forms.PictureBox();
            this.ConnectionLightLabel = new System.Windows.Forms.Label();
            this.MainControlPanel = new System.Windows.Forms.Panel();
            this.ActivityLogSaveButton = new System.Windows.Forms.Button();
            this.ActivityLogClearButton = new System.Windows.Forms.Button();
            this.LightPanel = new System.Windows.Forms.Panel();
            this.AlertLightLabel = new System.Windows.Forms.Label();
            this.WarningLightLabel = new System.Windows.Forms.Label();
            this.AlertLightClearButton = new System.Windows.Forms.Button();
            this.WarningLightClearButton = new System.Windows.Forms.Button();
            this.AlertLightPictureBox = new System.Windows.Forms.PictureBox();
            this.WarningLightPictureBox = new System.Windows.Forms.PictureBox();
            this.ClearAllButton = new System.Windows.Forms.Button();
            this.ActivityLogLabel = new System.Windows.Forms.Label();
            this.ActivityLogTextBox = new System.Windows.Forms.TextBox();
            this.FlashMapPictureBox = new System.Windows.Forms.PictureBox();
            this.ClientTabPage = new System.Windows.Forms.TabPage();
            this.LanguageGroupBox = new System.Windows.Forms.GroupBox();
            this.SaveLanguageButton = new System.Windows.Forms.Button();
            this.LanguageSelectorComboBox = new System.Windows.Forms.ComboBox();
            this.LanguageLabel = new System.Windows.Forms.Label();
            this.AutoStartGroupBox = new System.Windows.Forms.GroupBox();
            this.AutoStartSaveButton = new System.Windows.Forms.Button();
            this.AutoStartMinimisedCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.UnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.SaveUnitsButton = new System.Windows.Forms.Button();
            this.DistanceUnitsSelectorComboBox = new System.Windows.Forms.ComboBox();
            this.DistanceUnitsLabel = new System.Windows.Forms.Label();
            this.FlashDisplaySettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.flashTimeUnitsLabel = new System.Windows.Forms.Label();
            this.MaximumFlashDisplayTimeLabel = new System.Windows.Forms.Label();
            this.SaveFlashDisplaySettingsButton = new System.Windows.Forms.Button();
            this.MaximumFlashDisplayTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LocalWarningAndAlertSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.LocalWarningAndAlertSoundersLabel = new System.Windows.Forms.Label();
            this.JumpToFrontLabel = new System.Windows.Forms.Label();
            this.AlertSnoozeUnitsLabel = new System.Windows.Forms.Label();
            this.JumpToFrontEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.WarningSnoozeUnitsLabel = new System.Windows.Forms.Label();
            this.SaveSounderSettingsButton = new System.Windows.Forms.Button();
            this.AlertSnoozeTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AlertSnoozeTimeLabel = new System.Windows.Forms.Label();
            this.WarningSnoozeTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.WarningSnoozeTimeLabel = new System.Windows.Forms.Label();
            this.LocalAlertSoundLabel = new System.Windows.Forms.Label();
            this.LocalWarningSoundLabel = new System.Windows.Forms.Label();
            this.LocalAlertSoundComboBox = new System.Windows.Forms.ComboBox();
            this.LocalWarningSoundComboBox = new System.Windows.Forms.ComboBox();
            this.LocalSounderAlertLabel = new System.Windows.Forms.Label();
            this.LocalSounderWarningLabel = new System.Windows.Forms.Label();
            this.LocalAlertEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.LocalWarningEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.ExportDataGroupBox = new System.Windows.Forms.GroupBox();
            this.ExportProgressBar = new System.Windows.Forms.ProgressBar();
            this.ExportDataLabel = new System.Windows.Forms.Label();
            this.StartTimeSelectDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ExportDataButton = new System.Windows.Forms.Button();
            this.AdministratorTabPage = new System.Windows.Forms.TabPage();
            this.DirectionFinderOffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.DirectionFinderOffsetSetButton = new System.Windows.Forms.Button();
            this.DirectionFinderOffsetLabel = new System.Windows.Forms.Label();
            this.RelayTestGroupBox = new System.Windows.Forms.GroupBox();
            this.AlertTestLabel = new System.Windows.Forms.Label();
            this.WarningTestLabel = new System.Windows.Forms.Label();
            this.AlertTestButton = new System.Windows.Forms.Button();
            this.WarningTestButton = new System.Windows.Forms.Button();
            this.RelayTestLabel = new System.Windows.Forms.Label();
            this.ResetDefaultsGroupBox = new System.Windows.Forms.GroupBox();
            this.ResetToFactoryDefaultsButton = new System.Windows.Forms.Button();
            this.ResetDefaultsLabel = new System.Windows.Forms.Label();
            this.AdministratorSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.AdministratorLogOffButton = new System.Windows.Forms.Button();
            this.ChangePasswordButton = new System.Windows.Forms.Button();
            this.ChangePasswordLabel = new System.Windows.Forms.Label();
            this.AutoAdministratorEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.SiteCorrectionFactorGroupBox = new System.Windows.Forms.GroupBox();
            this.SCFCurrentSCFValueLabel = new System.Windows.Forms.Label();
            this.SCFCurrentSCFLabel = new System.Windows.Forms.Label();
            this.SCRReportedDistanceLabel = new System.Windows.Forms.Label();
            this.SCFActualDistanceLabel = new System.Windows.Forms.Label();
            this.CalculateSiteCorrectionButton = new System.Windows.Forms.Button();
            this.SCRReportedDistanceTextBox = new System.Windows.Forms.TextBox();
            this.SCFActualDistanceTextBox = new System.Windows.Forms.TextBox();
            this.OperatingModeGroupBox = new System.Windows.Forms.GroupBox();
            this.StopBTDSamplingButton = new System.Windows.Forms.Button();
            this.StartBTDSamplingButton = new System.Windows.Forms.Button();
            this.OperatingModeDescriptionLabel = new System.Windows.Forms.Label();
            this.FlashWarningSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.DistantWarningFlashesComboBox = new System.Windows.Forms.ComboBox();
            this.FlashWarningDelayPeriodLabel = new System.Windows.Forms.Label();
            this.VicinityWarningFlashesComboBox = new System.Windows.Forms.ComboBox();
            this.FlashWarningDelayPeriodUnitLabel = new System.Windows.Forms.Label();
            this.FlashWarningDelayPeriodComboBox = new System.Windows.Forms.NumericUpDown();
            this.UpdateFlashWarningButton = new System.Windows.Forms.Button();
            this.FlashWarningDistantRangeUnitLabel = new System.Windows.Forms.Label();
            this.FlashWarningVicinityRangeUnitLabel = new System.Windows.Forms.Label();
            this.FlashWarningDistantRangeLabel = new System.Windows.Forms.Label();
            this.FlashWarningVicinityRangeLabel = new System.Windows.Forms.Label();
            this.RelaySettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.SilenceRelayLabel = new System.Windows.Forms.Label();
            this.SelfTestRelayOffTimeLabel = new System.Windows.Forms.Label();
            this.SelfTestRelayOnTimeLabel = new System.Windows.Forms.Label();
            this.SelfTestOffTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SelfTestOnTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SelfTestRelayLabel = new System.Windows.Forms.Label();
            this.UpdateRelayOptionsButton = new System.Windows.Forms.Button();
            this.AlertActiveOffTimeUnitLabel = new System.Windows.Forms.Label();
            this.AlertActiveOnTimeUnitLabel = new System.Windows.Forms.Label();
            this.AlertPersistencePeriodUnitLabel = new System.Windows.Forms.Label();
            this.SelfTestRelayOffTimeUnitLabel = new System.Windows.Forms.Label();
            this.AlertPersistencePeriod2UnitLabel = new System.Windows.Forms.Label();
            this.SelfTestRelayOnTimeUnitLabel = new System.Windows.Forms.Label();
            this.WarningPersistencePeriod2UnitLabel = new System.Windows.Forms.Label();
            this.WarningPersistencePeriodUnitLabel = new System.Windows.Forms.Label();
            this.CancellationOperationLimitUnitLabel = new System.Windows.Forms.Label();
            this.WarningActiveOffTimeUnitLabel = new System.Windows.Forms.Label();
            this.WarningActiveOnTimeUnitLabel = new System.Windows.Forms.Label();
            this.AlertPersistencePeriod2Label = new System.Windows.Forms.Label();
            this.AlertPersistencePeriodLabel = new System.Windows.Forms.Label();
            this.WarningPersistencePeriod2Label = new System.Windows.Forms.Label();
            this.CancellationOperationLimitLabel = new System.Windows.Forms.Label();
            this.WarningPersistencePeriodLabel = new System.Windows.Forms.Label();
            this.AlertActiveOffTimeLabel = new System.Windows.Forms.Label();
            this.WarningActiveOffTimeLabel = new System.Windows.Forms.Label();
            this.AlertActiveOnTimeLabel = new System.Windows.Forms.Label();
            this.WarningActiveOnTimeLabel = new System.Windows.Forms.Label();
            this.AlertPersPeriodMode2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AlertPersPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.WarningPersPeriodMode2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CancellationOpLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.WarningPersPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AlertActiveOffTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.WarningActiveOffTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AlertActiveOnTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.WarningActiveOnTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RelaySilenceTimeToDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.RelaySilenceTimeFromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.RelayModeLabel = new System.Windows.Forms.Label();
            this.RelayMode2RadioButton = new System.Windows.Forms.RadioButton();
            this.RelayMode1RadioButton = new System.Windows.Forms.RadioButton();
            this.MapGroupBox = new System.Windows.Forms.GroupBox();
            this.LongitudeLabel = new System.Windows.Forms.Label();
            this.LatitudeLabel = new System.Windows.Forms.Label();
            this.LongitudeTextBox = new System.Windows.Forms.TextBox();
            this.LatitudeTextBox = new System.Windows.Forms.TextBox();
            this.UpdateLocationButton = new System.Windows.Forms.Button();
            this.BTDTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.BTDTimeSyncLabel = new System.Windows.Forms.Label();
            this.BTDTimeLabel = new System.Windows.Forms.Label();
            this.SetBTDTimeButton = new System.Windows.Forms.Button();
            this.RangesSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.DistantLabel = new System.Windows.Forms.Label();
            this.VicinityLabel = new System.Windows.Forms.Label();
            this.OverheadLabel = new System.Windows.Forms.Label();
            this.VicinityRangeUnitLabel = new System.Windows.Forms.Label();
            this.DistantRangeUnitLabel = new System.Windows.Forms.Label();
            this.OverheadRangeUnitLabel = new System.Windows.Forms.Label();
            this.UpdateRangeButton = new System.Windows.Forms.Button();
            this.OverheadRangeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DistantRangeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.VicinityRangeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BratevelTabPage = new System.Windows.Forms.TabPage();
            this.ClientParametersLabel = new System.Windows.Forms.Label();
            this.ClientParametersTextBox = new System.Windows.Forms.TextBox();
            this.FreezeTextBoxUpdateSwDebugLogCheckBox = new System.Windows.Forms.CheckBox();
            this.GetModuleInfoButton = new System.Windows.Forms.Button();
            this.AllowConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.ClearSwDebugLogButton = new System.Windows.Forms.Button();
            this.ExportSwDebugLogToFileButton = new System.Windows.Forms.Button();
            this.CloseFloatingSwDebugLogButton = new System.Windows.Forms.Button();
            this.FloatingSwDebugToFrontButton = new System.Windows.Forms.Button();
            this.MaskDFConfigFaultButton = new System.Windows.Forms.CheckBox();
            this.GreenIfSnoozeWhenNoAlarmButton = new System.Windows.Forms.CheckBox();
            this.OverrideAlertCheckBox = new System.Windows.Forms.CheckBox();
            this.OverrideWarningCheckBox = new System.Windows.Forms.CheckBox();
            this.OverrideServerStatesCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantSouthWestCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantSouthCheckBox = new System.Windows.Forms.CheckBox();
            this.SouthWestCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantNorthEastCheckBox = new System.Windows.Forms.CheckBox();
            this.SoutCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantSouthEastCheckBox = new System.Windows.Forms.CheckBox();
            this.NorthEastCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantNorthCheckBox = new System.Windows.Forms.CheckBox();
            this.SouthEastCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantEastCheckBox = new System.Windows.Forms.CheckBox();
            this.NorthCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantNorthWestCheckBox = new System.Windows.Forms.CheckBox();
            this.EastCheckBox = new System.Windows.Forms.CheckBox();
            this.DistantWestCheckBox = new System.Windows.Forms.CheckBox();
            this.NorthWestCheckBox = new System.Windows.Forms.CheckBox();
            this.WestCheckBox = new System.Windows.Forms.CheckBox();
            this.FakeFlashesButton = new System.Windows.Forms.Button();
            this.LotsOfClientsButton = new System.Windows.Forms.Button();
            this.ResetFactoryTimeButton = new System.Windows.Forms.Button();
            this.ServerVersionButton = new System.Windows.Forms.Button();
            this.KickAdminButton = new System.Windows.Forms.Button();
            this.HideBratevelTabButton = new System.Windows.Forms.Button();
            this.FormBottomStatusStrip = new System.Windows.Forms.StatusStrip();
            this.VersionLabelToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.VersionNumberToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Separator1ToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ServerConnectionLabelToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ServerConnectionStatusToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Separator2ToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.BTDConnectionLabelToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.BTDConnectionStatusToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.FormTopMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OneSecondTimer = new System.Windows.Forms.Timer(this.components);
            this.MainTabControl.SuspendLayout();
            this.MainTabPage.SuspendLayout();
            this.LightningWorksTitleAndLogoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LightningWorksTitlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.FlashCountGroupBox.SuspendLayout();
            this.SystemStatusGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemStatusLightPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionLightPictureBox)).BeginInit();
            this.MainControlPanel.SuspendLayout();
            this.LightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlertLightPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningLightPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlashMapPictureBox)).BeginInit();
            this.ClientTabPage.SuspendLayout();
            this.LanguageGroupBox.SuspendLayout();
            this.AutoStartGroupBox.SuspendLayout();
            this.UnitsGroupBox.SuspendLayout();
            this.FlashDisplaySettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumFlashDisplayTimeNumericUpDown)).BeginInit();
            this.LocalWarningAndAlertSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlertSnoozeTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningSnoozeTimeNumericUpDown)).BeginInit();
            this.ExportDataGroupBox.SuspendLayout();
            this.AdministratorTabPage.SuspendLayout();
            this.DirectionFinderOffsetGroupBox.SuspendLayout();
            this.RelayTestGroupBox.SuspendLayout();
            this.ResetDefaultsGroupBox.SuspendLayout();
            this.AdministratorSettingsGroupBox.SuspendLayout();
            this.SiteCorrectionFactorGroupBox.SuspendLayout();
            this.OperatingModeGroupBox.SuspendLayout();
            this.FlashWarningSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlashWarningDelayPeriodComboBox)).BeginInit();
            this.RelaySettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelfTestOffTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelfTestOnTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertPersPeriodMode2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertPersPeriodNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPersPeriodMode2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancellationOpLimitNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPersPeriodNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertActiveOffTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningActiveOffTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertActiveOnTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningActiveOnTimeNumericUpDown)).BeginInit();
            this.MapGroupBox.SuspendLayout();
            this.BTDTimeGroupBox.SuspendLayout();
            this.RangesSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverheadRangeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistantRangeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VicinityRangeNumericUpDown)).BeginInit();
            this.BratevelTabPage.SuspendLayout();
            this.FormBottomStatusStrip.SuspendLayout();
            this.FormTopMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // SoftwareDebugTextBox
            // 
            this.SoftwareDebugTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SoftwareDebugTextBox.Location = new System.Drawing.Point(6, 152);
            this.SoftwareDebugTextBox.Multiline = true;
            this.SoftwareDebugTextBox.Name = "SoftwareDebugTextBox";
            this.SoftwareDebugTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SoftwareDebugTextBox.Size = new System.Drawing.Size(1220, 398);
            this.SoftwareDebugTextBox.TabIndex = 0;
            // 
            // MainTabControl
            // 
            this.MainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTabControl.Controls.Add(this.MainTabPage);
            this.MainTabControl.Controls.Add(this.ClientTabPage);
            this.MainTabControl.Controls.Add(this.AdministratorTabPage);
            this.MainTabControl.Controls.Add(this.BratevelTabPage);
            this.MainTabControl.Location = new System.Drawing.Point(12, 32);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(1240, 637);
            this.MainTabControl.TabIndex = 2;
            this.MainTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainTabControl_Selecting);
            // 
            // MainTabPage
            // 
            this.MainTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.MainTabPage.Controls.Add(this.NotSamplingLabel);
            this.MainTabPage.Controls.Add(this.LightningWorksTitleAndLogoPanel);
            this.MainTabPage.Controls.Add(this.FlashCountGroupBox);
            this.MainTabPage.Controls.Add(this.SystemStatusGroupBox);
            this.MainTabPage.Controls.Add(this.MainControlPanel);
            this.MainTabPage.Controls.Add(this.FlashMapPictureBox);
            this.MainTabPage.Location = new System.Drawing.Point(4, 22);
            this.MainTabPage.Name = "MainTabPage";
            this.MainTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabPage.Size = new System.Drawing.Size(1232, 611);
            this.MainTabPage.TabIndex = 0;
            this.MainTabPage.Text = "Main";
            // 
            // NotSamplingLabel
            // 
            this.NotSamplingLabel.BackColor = System.Drawing.Color.Transparent;
            this.NotSamplingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NotSamplingLabel.ForeColor = System.Drawing.Color.Red;
            this.NotSamplingLabel.Location = new System.Drawing.Point(30, 200);
            this.NotSamplingLabel.Name = "NotSamplingLabel";
            this.NotSamplingLabel.Size = new System.Drawing.Size(440, 71);
            this.NotSamplingLabel.TabIndex = 10;
            this.NotSamplingLabel.Text = "NOT SAMPLING";
            this.NotSamplingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NotSamplingLabel.Visible = false;
            // 
            // LightningWorksTitleAndLogoPanel
            // 
            this.LightningWorksTitleAndLogoPanel.Controls.Add(this.LightningWorksTitlePictureBox);
            this.LightningWorksTitleAndLogoPanel.Controls.Add(this.LogoPictureBox);
            this.LightningWorksTitleAndLogoPanel.Location = new System.Drawing.Point(503, 3);
            this.LightningWorksTitleAndLogoPanel.Name = "LightningWorksTitleAndLogoPanel";
            this.LightningWorksTitleAndLogoPanel.Size = new System.Drawing.Size(712, 94);
            this.LightningWorksTitleAndLogoPanel.TabIndex = 9;
            // 
            // LightningWorksTitlePictureBox
            // 
            this.LightningWorksTitlePictureBox.Image = global::VelvoBex.Properties.Resources.Lightning_Works;
            this.LightningWorksTitlePictureBox.Location = new System.Drawing.Point(3, 4);
            this.LightningWorksTitlePictureBox.Name = "LightningWorksTitlePictureBox";
            this.LightningWorksTitlePictureBox.Size = new System.Drawing.Size(307, 78);
            this.LightningWorksTitlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LightningWorksTitlePictureBox.TabIndex = 8;
            this.LightningWorksTitlePictureBox.TabStop = false;
            this.LightningWorksTitlePictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LightningWorksTitlePictureBox_MouseClick);
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LogoPictureBox.Image = global::VelvoBex.Properties.Resources.birallogogreyback;
            this.LogoPictureBox.Location = new System.Drawing.Point(567, 4);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(142, 78);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoPictureBox.TabIndex = 6;
            this.LogoPictureBox.TabStop = false;
            this.LogoPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LogoPictureBox_MouseClick);
            // 
            // FlashCountGroupBox
            // 
            this.FlashCountGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FlashCountGroupBox.Controls.Add(this.NoDirectionLabel);
            this.FlashCountGroupBox.Controls.Add(this.TotalFlashesLabel);
            this.FlashCountGroupBox.Controls.Add(this.OverheadRangeLabel);
            this.FlashCountGroupBox.Controls.Add(this.VicinityRangeLabel);
            this.FlashCountGroupBox.Controls.Add(this.DistantRangeLabel);
            this.FlashCountGroupBox.Controls.Add(this.OverheadCountLabel);
            this.FlashCountGroupBox.Controls.Add(this.VicinityCountLabel);
            this.FlashCountGroupBox.Controls.Add(this.NoDirectionOverheadLabel);
            this.FlashCountGroupBox.Controls.Add(this.NoDirectionVicinityLabel);
            this.FlashCountGroupBox.Controls.Add(this.NoDirectionDistantLabel);
            this.FlashCountGroupBox.Controls.Add(this.DistantCountLabel);
            this.FlashCountGroupBox.Controls.Add(this.OverheadFlashLabel);
            this.FlashCountGroupBox.Controls.Add(this.VicinityFlashLabel);
            this.FlashCountGroupBox.Controls.Add(this.DistantFlashLabel);
            this.FlashCountGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlashCountGroupBox.Location = new System.Drawing.Point(30, 493);
            this.FlashCountGroupBox.Name = "FlashCountGroupBox";
            this.FlashCountGroupBox.Size = new System.Drawing.Size(440, 100);
            this.FlashCountGroupBox.TabIndex = 7;
            this.FlashCountGroupBox.TabStop = false;
            this.FlashCountGroupBox.Text = "Flash Count";
            // 
            // NoDirectionLabel
            // 
            this.NoDirectionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NoDirectionLabel.AutoSize = true;
            this.NoDirectionLabel.Location = new System.Drawing.Point(7, 68);
            this.NoDirectionLabel.Name = "NoDirectionLabel";
            this.NoDirectionLabel.Size = new System.Drawing.Size(82, 16);
            this.NoDirectionLabel.TabIndex = 11;
            this.NoDirectionLabel.Text = "No Direction";
            // 
            // TotalFlashesLabel
            // 
            this.TotalFlashesLabel.AutoSize = true;
            this.TotalFlashesLabel.Location = new System.Drawing.Point(7, 39);
            this.TotalFlashesLabel.Name = "TotalFlashesLabel";
            this.TotalFlashesLabel.Size = new System.Drawing.Size(90, 16);
            this.TotalFlashesLabel.TabIndex = 10;
            this.TotalFlashesLabel.Text = "Total Flashes";
            // 
            // OverheadRangeLabel
            // 
            this.OverheadRangeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OverheadRangeLabel.AutoSize = true;
            this.OverheadRangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OverheadRangeLabel.Location = new System.Drawing.Point(366, 18);
            this.OverheadRangeLabel.Name = "OverheadRangeLabel";
            this.OverheadRangeLabel.Size = new System.Drawing.Size(42, 15);
            this.OverheadRangeLabel.TabIndex = 9;
            this.OverheadRangeLabel.Text = "0-8km";
            // 
            // VicinityRangeLabel
            // 
            this.VicinityRangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.VicinityRangeLabel.AutoSize = true;
            this.VicinityRangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VicinityRangeLabel.Location = new System.Drawing.Point(237, 18);
            this.VicinityRangeLabel.Name = "VicinityRangeLabel";
            this.VicinityRangeLabel.Size = new System.Drawing.Size(49, 15);
            this.VicinityRangeLabel.TabIndex = 9;
            this.VicinityRangeLabel.Text = "8-16km";
            // 
            // DistantRangeLabel
            // 
            this.DistantRangeLabel.AutoSize = true;
            this.DistantRangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DistantRangeLabel.Location = new System.Drawing.Point(108, 18);
            this.DistantRangeLabel.Name = "DistantRangeLabel";
            this.DistantRangeLabel.Size = new System.Drawing.Size(56, 15);
            this.DistantRangeLabel.TabIndex = 9;
            this.DistantRangeLabel.Text = "16-35km";
            // 
            // OverheadCountLabel
            // 
            this.OverheadCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OverheadCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OverheadCountLabel.Location = new System.Drawing.Point(370, 38);
            this.OverheadCountLabel.Name = "OverheadCountLabel";
            this.OverheadCountLabel.Size = new System.Drawing.Size(35, 22);
            this.OverheadCountLabel.TabIndex = 8;
            // 
            // VicinityCountLabel
            // 
            this.VicinityCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.VicinityCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VicinityCountLabel.Location = new System.Drawing.Point(244, 38);
            this.VicinityCountLabel.Name = "VicinityCountLabel";
            this.VicinityCountLabel.Size = new System.Drawing.Size(35, 22);
            this.VicinityCountLabel.TabIndex = 8;
            // 
            // NoDirectionOverheadLabel
            // 
            this.NoDirectionOverheadLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NoDirectionOverheadLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NoDirectionOverheadLabel.Location = new System.Drawing.Point(369, 68);
            this.NoDirectionOverheadLabel.Name = "NoDirectionOverheadLabel";
            this.NoDirectionOverheadLabel.Size = new System.Drawing.Size(35, 22);
            this.NoDirectionOverheadLabel.TabIndex = 8;
            // 
            // NoDirectionVicinityLabel
            // 
            this.NoDirectionVicinityLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NoDirectionVicinityLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NoDirectionVicinityLabel.Location = new System.Drawing.Point(244, 68);
            this.NoDirectionVicinityLabel.Name = "NoDirectionVicinityLabel";
            this.NoDirectionVicinityLabel.Size = new System.Drawing.Size(35, 22);
            this.NoDirectionVicinityLabel.TabIndex = 8;
            // 
            // NoDirectionDistantLabel
            // 
            this.NoDirectionDistantLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NoDirectionDistantLabel.Location = new System.Drawing.Point(119, 68);
            this.NoDirectionDistantLabel.Name = "NoDirectionDistantLabel";
            this.NoDirectionDistantLabel.Size = new System.Drawing.Size(35, 22);
            this.NoDirectionDistantLabel.TabIndex = 8;
            // 
            // DistantCountLabel
            // 
            this.DistantCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DistantCountLabel.Location = new System.Drawing.Point(119, 38);
            this.DistantCountLabel.Name = "DistantCountLabel";
            this.DistantCountLabel.Size = new System.Drawing.Size(35, 22);
            this.DistantCountLabel.TabIndex = 8;
            // 
            // OverheadFlashLabel
            // 
            this.OverheadFlashLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OverheadFlashLabel.AutoSize = true;
            this.OverheadFlashLabel.Location = new System.Drawing.Point(296, 74);
            this.OverheadFlashLabel.Name = "OverheadFlashLabel";
            this.OverheadFlashLabel.Size = new System.Drawing.Size(68, 16);
            this.OverheadFlashLabel.TabIndex = 3;
            this.OverheadFlashLabel.Text = "Overhead";
            this.OverheadFlashLabel.Visible = false;
            // 
            // VicinityFlashLabel
            // 
            this.VicinityFlashLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.VicinityFlashLabel.AutoSize = true;
            this.VicinityFlashLabel.Location = new System.Drawing.Point(301, 38);
            this.VicinityFlashLabel.Name = "VicinityFlashLabel";
            this.VicinityFlashLabel.Size = new System.Drawing.Size(50, 16);
            this.VicinityFlashLabel.TabIndex = 2;
            this.VicinityFlashLabel.Text = "Vicinity";
            this.VicinityFlashLabel.Visible = false;
            // 
            // DistantFlashLabel
            // 
            this.DistantFlashLabel.AutoSize = true;
            this.DistantFlashLabel.Location = new System.Drawing.Point(302, 58);
            this.DistantFlashLabel.Name = "DistantFlashLabel";
            this.DistantFlashLabel.Size = new System.Drawing.Size(49, 16);
            this.DistantFlashLabel.TabIndex = 1;
            this.DistantFlashLabel.Text = "Distant";
            this.DistantFlashLabel.Visible = false;
            // 
            // SystemStatusGroupBox
            // 
            this.SystemStatusGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SystemStatusGroupBox.Controls.Add(this.SystemStatusLightDetailLabel);
            this.SystemStatusGroupBox.Controls.Add(this.SystemStatusLightLabel);
            this.SystemStatusGroupBox.Controls.Add(this.ViewSystemStatusStatusButton);
            this.SystemStatusGroupBox.Controls.Add(this.SystemStatusLightPictureBox);
            this.SystemStatusGroupBox.Controls.Add(this.ConnectionLightPictureBox);
            this.SystemStatusGroupBox.Controls.Add(this.ConnectionLightLabel);
            this.SystemStatusGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SystemStatusGroupBox.Location = new System.Drawing.Point(500, 493);
            this.SystemStatusGroupBox.Name = "SystemStatusGroupBox";
            this.SystemStatusGroupBox.Size = new System.Drawing.Size(698, 100);
            this.SystemStatusGroupBox.TabIndex = 3;
            this.SystemStatusGroupBox.TabStop = false;
            this.SystemStatusGroupBox.Text = "System Status";
            // 
            // SystemStatusLightDetailLabel
            // 
            this.SystemStatusLightDetailLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SystemStatusLightDetailLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SystemStatusLightDetailLabel.ForeColor = System.Drawing.Color.Red;
            this.SystemStatusLightDetailLabel.Location = new System.Drawing.Point(524, 33);
            this.SystemStatusLightDetailLabel.Name = "SystemStatusLightDetailLabel";
            this.SystemStatusLightDetailLabel.Size = new System.Drawing.Size(164, 36);
            this.SystemStatusLightDetailLabel.TabIndex = 7;
            this.SystemStatusLightDetailLabel.Text = "BTD-200 time out of sync!";
            this.SystemStatusLightDetailLabel.Visible = false;
            // 
            // SystemStatusLightLabel
            // 
            this.SystemStatusLightLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SystemStatusLightLabel.AutoSize = true;
            this.SystemStatusLightLabel.Location = new System.Drawing.Point(354, 41);
            this.SystemStatusLightLabel.Name = "SystemStatusLightLabel";
            this.SystemStatusLightLabel.Size = new System.Drawing.Size(93, 16);
            this.SystemStatusLightLabel.TabIndex = 6;
            this.SystemStatusLightLabel.Text = "System Status";
            // 
            // ViewSystemStatusStatusButton
            // 
            this.ViewSystemStatusStatusButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ViewSystemStatusStatusButton.AutoSize = true;
            this.ViewSystemStatusStatusButton.Location = new System.Drawing.Point(357, 64);
            this.ViewSystemStatusStatusButton.Name = "ViewSystemStatusStatusButton";
            this.ViewSystemStatusStatusButton.Size = new System.Drawing.Size(101, 26);
            this.ViewSystemStatusStatusButton.TabIndex = 5;
            this.ViewSystemStatusStatusButton.Text = "View Status";
            this.ViewSystemStatusStatusButton.UseVisualStyleBackColor = true;
            this.ViewSystemStatusStatusButton.Click += new System.EventHandler(this.ViewSystemStatusStatusButton_Click);
            // 
            // SystemStatusLightPictureBox
            // 
            this.SystemStatusLightPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SystemStatusLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
            this.SystemStatusLightPictureBox.Location = new System.Drawing.Point(483, 32);
            this.SystemStatusLightPictureBox.Name = "SystemStatusLightPictureBox";
            this.SystemStatusLightPictureBox.Size = new System.Drawing.Size(35, 35);
            this.SystemStatusLightPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SystemStatusLightPictureBox.TabIndex = 0;
            this.SystemStatusLightPictureBox.TabStop = false;
            // 
            // ConnectionLightPictureBox
            // 
            this.ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
            this.ConnectionLightPictureBox.Location = new System.Drawing.Point(96, 32);
            this.ConnectionLightPictureBox.Name = "ConnectionLightPictureBox";
            this.ConnectionLightPictureBox.Size = new System.Drawing.Size(35, 35);
            this.ConnectionLightPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ConnectionLightPictureBox.TabIndex = 0;
            this.ConnectionLightPictureBox.TabStop = false;
            // 
            // ConnectionLightLabel
            // 
            this.ConnectionLightLabel.AutoSize = true;
            this.ConnectionLightLabel.Location = new System.Drawing.Point(13, 41);
            this.ConnectionLightLabel.Name = "ConnectionLightLabel";
            this.ConnectionLightLabel.Size = new System.Drawing.Size(75, 16);
            this.ConnectionLightLabel.TabIndex = 4;
            this.ConnectionLightLabel.Text = "Connection";
            // 
            // MainControlPanel
            // 
            this.MainControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MainControlPanel.AutoScroll = true;
            this.MainControlPanel.Controls.Add(this.ActivityLogSaveButton);
            this.MainControlPanel.Controls.Add(this.ActivityLogClearButton);
            this.MainControlPanel.Controls.Add(this.LightPanel);
            this.MainControlPanel.Controls.Add(this.ActivityLogLabel);
            this.MainControlPanel.Controls.Add(this.ActivityLogTextBox);
            this.MainControlPanel.Location = new System.Drawing.Point(500, 100);
            this.MainControlPanel.Name = "MainControlPanel";
            this.MainControlPanel.Size = new System.Drawing.Size(715, 370);
            this.MainControlPanel.TabIndex = 3;
            // 
            // ActivityLogSaveButton
            // 
            this.ActivityLogSaveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ActivityLogSaveButton.Location = new System.Drawing.Point(406, 341);
            this.ActivityLogSaveButton.Name = "ActivityLogSaveButton";
            this.ActivityLogSaveButton.Size = new System.Drawing.Size(75, 23);
            this.ActivityLogSaveButton.TabIndex = 8;
            this.ActivityLogSaveButton.Text = "Save";
            this.ActivityLogSaveButton.UseVisualStyleBackColor = true;
            this.ActivityLogSaveButton.Click += new System.EventHandler(this.ActivityLogSaveButton_Click);
            // 
            // ActivityLogClearButton
            // 
            this.ActivityLogClearButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ActivityLogClearButton.Location = new System.Drawing.Point(249, 342);
            this.ActivityLogClearButton.Name = "ActivityLogClearButton";
            this.ActivityLogClearButton.Size = new System.Drawing.Size(75, 23);
            this.ActivityLogClearButton.TabIndex = 8;
            this.ActivityLogClearButton.Text = "Clear";
            this.ActivityLogClearButton.UseVisualStyleBackColor = true;
            this.ActivityLogClearButton.Click += new System.EventHandler(this.ActivityLogClearButton_Click);
            // 
            // LightPanel
            // 
            this.LightPanel.Controls.Add(this.AlertLightLabel);
            this.LightPanel.Controls.Add(this.WarningLightLabel);
            this.LightPanel.Controls.Add(this.AlertLightClearButton);
            this.LightPanel.Controls.Add(this.WarningLightClearButton);
            this.LightPanel.Controls.Add(this.AlertLightPictureBox);
            this.LightPanel.Controls.Add(this.WarningLightPictureBox);
            this.LightPanel.Controls.Add(this.ClearAllButton);
            this.LightPanel.Location = new System.Drawing.Point(4, 4);
            this.LightPanel.Name = "LightPanel";
            this.LightPanel.Size = new System.Drawing.Size(145, 356);
            this.LightPanel.TabIndex = 7;
            // 
            // AlertLightLabel
            // 
            this.AlertLightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlertLightLabel.Location = new System.Drawing.Point(21, 3);
            this.AlertLightLabel.Name = "AlertLightLabel";
            this.AlertLightLabel.Size = new System.Drawing.Size(92, 17);
            this.AlertLightLabel.TabIndex = 4;
            this.AlertLightLabel.Text = "Alert";
            this.AlertLightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WarningLightLabel
            // 
            this.WarningLightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningLightLabel.Location = new System.Drawing.Point(21, 152);
            this.WarningLightLabel.Name = "WarningLightLabel";
            this.WarningLightLabel.Size = new System.Drawing.Size(92, 22);
            this.WarningLightLabel.TabIndex = 4;
            this.WarningLightLabel.Text = "Warning";
            this.WarningLightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AlertLightClearButton
            // 
            this.AlertLightClearButton.Location = new System.Drawing.Point(8, 117);
            this.AlertLightClearButton.Name = "AlertLightClearButton";
            this.AlertLightClearButton.Size = new System.Drawing.Size(118, 35);
            this.AlertLightClearButton.TabIndex = 3;
            this.AlertLightClearButton.Text = "Clear";
            this.AlertLightClearButton.UseVisualStyleBackColor = true;
            this.AlertLightClearButton.Click += new System.EventHandler(this.AlertLightClearButton_Click);
            // 
            // WarningLightClearButton
            // 
            this.WarningLightClearButton.Location = new System.Drawing.Point(8, 275);
            this.WarningLightClearButton.Name = "WarningLightClearButton";
            this.WarningLightClearButton.Size = new System.Drawing.Size(118, 35);
            this.WarningLightClearButton.TabIndex = 3;
            this.WarningLightClearButton.Text = "Clear";
            this.WarningLightClearButton.UseVisualStyleBackColor = true;
            this.WarningLightClearButton.Click += new System.EventHandler(this.WarningLightClearButton_Click);
            // 
            // AlertLightPictureBox
            // 
            this.AlertLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
            this.AlertLightPictureBox.Location = new System.Drawing.Point(21, 21);
            this.AlertLightPictureBox.Name = "AlertLightPictureBox";
            this.AlertLightPictureBox.Size = new System.Drawing.Size(92, 92);
            this.AlertLightPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.AlertLightPictureBox.TabIndex = 0;
            this.AlertLightPictureBox.TabStop = false;
            // 
            // WarningLightPictureBox
            // 
            this.WarningLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
            this.WarningLightPictureBox.Location = new System.Drawing.Point(21, 179);
            this.WarningLightPictureBox.Name = "WarningLightPictureBox";
            this.WarningLightPictureBox.Size = new System.Drawing.Size(92, 92);
            this.WarningLightPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.WarningLightPictureBox.TabIndex = 0;
            this.WarningLightPictureBox.TabStop = false;
            // 
            // ClearAllButton
            // 
            this.ClearAllButton.Location = new System.Drawing.Point(8, 314);
            this.ClearAllButton.Name = "ClearAllButton";
            this.ClearAllButton.Size = new System.Drawing.Size(118, 38);
            this.ClearAllButton.TabIndex = 2;
            this.ClearAllButton.Text = "Clear All";
            this.ClearAllButton.UseVisualStyleBackColor = true;
            this.ClearAllButton.Click += new System.EventHandler(this.ClearAllButton_Click);
            // 
            // ActivityLogLabel
            // 
            this.ActivityLogLabel.AutoSize = true;
            this.ActivityLogLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActivityLogLabel.Location = new System.Drawing.Point(156, 0);
            this.ActivityLogLabel.Name = "ActivityLogLabel";
            this.ActivityLogLabel.Size = new System.Drawing.Size(79, 16);
            this.ActivityLogLabel.TabIndex = 5;
            this.ActivityLogLabel.Text = "Activity Log:";
            // 
            // ActivityLogTextBox
            // 
            this.ActivityLogTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActivityLogTextBox.Location = new System.Drawing.Point(154, 23);
            this.ActivityLogTextBox.Multiline = true;
            this.ActivityLogTextBox.Name = "ActivityLogTextBox";
            this.ActivityLogTextBox.ReadOnly = true;
            this.ActivityLogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ActivityLogTextBox.Size = new System.Drawing.Size(518, 315);
            this.ActivityLogTextBox.TabIndex = 4;
            // 
            // FlashMapPictureBox
            // 
            this.FlashMapPictureBox.Image = global::VelvoBex.Properties.Resources.diconnected;
            this.FlashMapPictureBox.Location = new System.Drawing.Point(30, 30);
            this.FlashMapPictureBox.Name = "FlashMapPictureBox";
            this.FlashMapPictureBox.Size = new System.Drawing.Size(440, 440);
            this.FlashMapPictureBox.TabIndex = 1;
            this.FlashMapPictureBox.TabStop = false;
            this.FlashMapPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.FlashMapPictureBox_Paint);
            // 
            // ClientTabPage
            // 
            this.ClientTabPage.AutoScroll = true;
            this.ClientTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.ClientTabPage.Controls.Add(this.LanguageGroupBox);
            this.ClientTabPage.Controls.Add(this.AutoStartGroupBox);
            this.ClientTabPage.Controls.Add(this.UnitsGroupBox);
            this.ClientTabPage.Controls.Add(this.FlashDisplaySettingsGroupBox);
            this.ClientTabPage.Controls.Add(this.LocalWarningAndAlertSettingsGroupBox);
            this.ClientTabPage.Controls.Add(this.ExportDataGroupBox);
            this.ClientTabPage.Location = new System.Drawing.Point(4, 22);
            this.ClientTabPage.Name = "ClientTabPage";
            this.ClientTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClientTabPage.Size = new System.Drawing.Size(1232, 611);
            this.ClientTabPage.TabIndex = 1;
            this.ClientTabPage.Text = "Client Settings";
            // 
            // LanguageGroupBox
            // 
            this.LanguageGroupBox.Controls.Add(this.SaveLanguageButton);
            this.LanguageGroupBox.Controls.Add(this.LanguageSelectorComboBox);
            this.LanguageGroupBox.Controls.Add(this.LanguageLabel);
            this.LanguageGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LanguageGroupBox.Location = new System.Drawing.Point(489, 384);
            this.LanguageGroupBox.Name = "LanguageGroupBox";
            this.LanguageGroupBox.Size = new System.Drawing.Size(185, 166);
            this.LanguageGroupBox.TabIndex = 5;
            this.LanguageGroupBox.TabStop = false;
            this.LanguageGroupBox.Text = "Language";
            // 
            // SaveLanguageButton
            // 
            this.SaveLanguageButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveLanguageButton.Location = new System.Drawing.Point(50, 113);
            this.SaveLanguageButton.Name = "SaveLanguageButton";
            this.SaveLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.SaveLanguageButton.TabIndex = 1;
            this.SaveLanguageButton.Text = "Save";
            this.SaveLanguageButton.UseVisualStyleBackColor = true;
            this.SaveLanguageButton.Click += new System.EventHandler(this.SaveLanguageButton_Click);
            // 
            // LanguageSelectorComboBox
            // 
            this.LanguageSelectorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageSelectorComboBox.FormattingEnabled = true;
            this.LanguageSelectorComboBox.Location = new System.Drawing.Point(27, 70);
            this.LanguageSelectorComboBox.Name = "LanguageSelectorComboBox";
            this.LanguageSelectorComboBox.Size = new System.Drawing.Size(121, 24);
            this.LanguageSelectorComboBox.TabIndex = 1;
            this.LanguageSelectorComboBox.SelectedIndexChanged += new System.EventHandler(this.LanguageSelectorComboBox_SelectedIndexChanged);
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.AutoSize = true;
            this.LanguageLabel.Location = new System.Drawing.Point(24, 41);
            this.LanguageLabel.Name = "LanguageLabel";
            this.LanguageLabel.Size = new System.Drawing.Size(69, 16);
            this.LanguageLabel.TabIndex = 0;
            this.LanguageLabel.Text = "Language";
            // 
            // AutoStartGroupBox
            // 
            this.AutoStartGroupBox.Controls.Add(this.AutoStartSaveButton);
            this.AutoStartGroupBox.Controls.Add(this.AutoStartMinimisedCheckBox);
            this.AutoStartGroupBox.Controls.Add(this.AutoStartCheckBox);
            this.AutoStartGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoStartGroupBox.Location = new System.Drawing.Point(531, 219);
            this.AutoStartGroupBox.Name = "AutoStartGroupBox";
            this.AutoStartGroupBox.Size = new System.Drawing.Size(340, 154);
            this.AutoStartGroupBox.TabIndex = 4;
            this.AutoStartGroupBox.TabStop = false;
            this.AutoStartGroupBox.Text = "Auto Start";
            // 
            // AutoStartSaveButton
            // 
            this.AutoStartSaveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoStartSaveButton.Location = new System.Drawing.Point(125, 114);
            this.AutoStartSaveButton.Name = "AutoStartSaveButton";
            this.AutoStartSaveButton.Size = new System.Drawing.Size(75, 23);
            this.AutoStartSaveButton.TabIndex = 2;
            this.AutoStartSaveButton.Text = "Save";
            this.AutoStartSaveButton.UseVisualStyleBackColor = true;
            this.AutoStartSaveButton.Click += new System.EventHandler(this.AutoStartSaveButton_Click);
            // 
            // AutoStartMinimisedCheckBox
            // 
            this.AutoStartMinimisedCheckBox.Location = new System.Drawing.Point(16, 65);
            this.AutoStartMinimisedCheckBox.Name = "AutoStartMinimisedCheckBox";
            this.AutoStartMinimisedCheckBox.Size = new System.Drawing.Size(318, 43);
            this.AutoStartMinimisedCheckBox.TabIndex = 1;
            this.AutoStartMinimisedCheckBox.Text = "Start program minimised when starting automatically";
            this.AutoStartMinimisedCheckBox.UseVisualStyleBackColor = true;
            this.AutoStartMinimisedCheckBox.CheckedChanged += new System.EventHandler(this.AutoStartMinimised_CheckedChanged);
            // 
            // AutoStartCheckBox
            // 
            this.AutoStartCheckBox.Location = new System.Drawing.Point(16, 21);
            this.AutoStartCheckBox.Name = "AutoStartCheckBox";
            this.AutoStartCheckBox.Size = new System.Drawing.Size(318, 44);
            this.AutoStartCheckBox.TabIndex = 0;
            this.AutoStartCheckBox.Text = "Start program automatically on startup";
            this.AutoStartCheckBox.UseVisualStyleBackColor = true;
            this.AutoStartCheckBox.CheckedChanged += new System.EventHandler(this.AutoStart_CheckedChanged);
            // 
            // UnitsGroupBox
            // 
            this.UnitsGroupBox.Controls.Add(this.SaveUnitsButton);
            this.UnitsGroupBox.Controls.Add(this.DistanceUnitsSelectorComboBox);
            this.UnitsGroupBox.Controls.Add(this.DistanceUnitsLabel);
            this.UnitsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UnitsGroupBox.Location = new System.Drawing.Point(291, 384);
            this.UnitsGroupBox.Name = "UnitsGroupBox";
            this.UnitsGroupBox.Size = new System.Drawing.Size(192, 166);
            this.UnitsGroupBox.TabIndex = 2;
            this.UnitsGroupBox.TabStop = false;
            this.UnitsGroupBox.Text = "Units";
            // 
            // SaveUnitsButton
            // 
            this.SaveUnitsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveUnitsButton.Location = new System.Drawing.Point(54, 113);
            this.SaveUnitsButton.Name = "SaveUnitsButton";
            this.SaveUnitsButton.Size = new System.Drawing.Size(75, 23);
            this.SaveUnitsButton.TabIndex = 1;
            this.SaveUnitsButton.Text = "Save";
            this.SaveUnitsButton.UseVisualStyleBackColor = true;
            this.SaveUnitsButton.Click += new System.EventHandler(this.SaveUnitsButton_Click);
            // 
            // DistanceUnitsSelectorComboBox
            // 
            this.DistanceUnitsSelectorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DistanceUnitsSelectorComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DistanceUnitsSelectorComboBox.FormattingEnabled = true;
            this.DistanceUnitsSelectorComboBox.Location = new System.Drawing.Point(20, 71);
            this.DistanceUnitsSelectorComboBox.Name = "DistanceUnitsSelectorComboBox";
            this.DistanceUnitsSelectorComboBox.Size = new System.Drawing.Size(121, 21);
            this.DistanceUnitsSelectorComboBox.TabIndex = 0;
            this.DistanceUnitsSelectorComboBox.SelectedIndexChanged += new System.EventHandler(this.DistanceUnitsSelectorComboBox_SelectedIndexChanged);
            // 
            // DistanceUnitsLabel
            // 
            this.DistanceUnitsLabel.AutoSize = true;
            this.DistanceUnitsLabel.Location = new System.Drawing.Point(17, 39);
            this.DistanceUnitsLabel.Name = "DistanceUnitsLabel";
            this.DistanceUnitsLabel.Size = new System.Drawing.Size(61, 16);
            this.DistanceUnitsLabel.TabIndex = 0;
            this.DistanceUnitsLabel.Text = "Distance";
            // 
            // FlashDisplaySettingsGroupBox
            // 
            this.FlashDisplaySettingsGroupBox.Controls.Add(this.flashTimeUnitsLabel);
            this.FlashDisplaySettingsGroupBox.Controls.Add(this.MaximumFlashDisplayTimeLabel);
            this.FlashDisplaySettingsGroupBox.Controls.Add(this.SaveFlashDisplaySettingsButton);
            this.FlashDisplaySettingsGroupBox.Controls.Add(this.MaximumFlashDisplayTimeNumericUpDown);
            this.FlashDisplaySettingsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlashDisplaySettingsGroupBox.Location = new System.Drawing.Point(15, 384);
            this.FlashDisplaySettingsGroupBox.Name = "FlashDisplaySettingsGroupBox";
            this.FlashDisplaySettingsGroupBox.Size = new System.Drawing.Size(258, 166);
            this.FlashDisplaySettingsGroupBox.TabIndex = 1;
            this.FlashDisplaySettingsGroupBox.TabStop = false;
            this.FlashDisplaySettingsGroupBox.Text = "Flash Display Settings";
            // 
            // flashTimeUnitsLabel
            // 
            this.flashTimeUnitsLabel.AutoSize = true;
            this.flashTimeUnitsLabel.Location = new System.Drawing.Point(156, 73);
            this.flashTimeUnitsLabel.Name = "flashTimeUnitsLabel";
            this.flashTimeUnitsLabel.Size = new System.Drawing.Size(54, 16);
            this.flashTimeUnitsLabel.TabIndex = 6;
            this.flashTimeUnitsLabel.Text = "Minutes";
            // 
            // MaximumFlashDisplayTimeLabel
            // 
            this.MaximumFlashDisplayTimeLabel.Location = new System.Drawing.Point(27, 20);
            this.MaximumFlashDisplayTimeLabel.Name = "MaximumFlashDisplayTimeLabel";
            this.MaximumFlashDisplayTimeLabel.Size = new System.Drawing.Size(225, 47);
            this.MaximumFlashDisplayTimeLabel.TabIndex = 4;
            this.MaximumFlashDisplayTimeLabel.Text = "Maximum Flash Display Time";
            this.MaximumFlashDisplayTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SaveFlashDisplaySettingsButton
            // 
            this.SaveFlashDisplaySettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveFlashDisplaySettingsButton.Location = new System.Drawing.Point(75, 113);
            this.SaveFlashDisplaySettingsButton.Name = "SaveFlashDisplaySettingsButton";
            this.SaveFlashDisplaySettingsButton.Size = new System.Drawing.Size(75, 23);
            this.SaveFlashDisplaySettingsButton.TabIndex = 1;
            this.SaveFlashDisplaySettingsButton.Text = "Save";
            this.SaveFlashDisplaySettingsButton.UseVisualStyleBackColor = true;
            this.SaveFlashDisplaySettingsButton.Click += new System.EventHandler(this.SaveFlashDisplaySettingsButton_Click);
            // 
            // MaximumFlashDisplayTimeNumericUpDown
            // 
            this.MaximumFlashDisplayTimeNumericUpDown.Location = new System.Drawing.Point(30, 70);
            this.MaximumFlashDisplayTimeNumericUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.MaximumFlashDisplayTimeNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MaximumFlashDisplayTimeNumericUpDown.Name = "MaximumFlashDisplayTimeNumericUpDown";
            this.MaximumFlashDisplayTimeNumericUpDown.Size = new System.Drawing.Size(120, 22);
            this.MaximumFlashDisplayTimeNumericUpDown.TabIndex = 0;
            this.MaximumFlashDisplayTimeNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MaximumFlashDisplayTimeNumericUpDown.ValueChanged += new System.EventHandler(this.MaximumFlashDisplayTime_ValueChanged);
            // 
            // LocalWarningAndAlertSettingsGroupBox
            // 
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalWarningAndAlertSoundersLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.JumpToFrontLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.AlertSnoozeUnitsLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.JumpToFrontEnableCheckBox);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.WarningSnoozeUnitsLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.SaveSounderSettingsButton);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.AlertSnoozeTimeNumericUpDown);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.AlertSnoozeTimeLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.WarningSnoozeTimeNumericUpDown);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.WarningSnoozeTimeLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalAlertSoundLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalWarningSoundLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalAlertSoundComboBox);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalWarningSoundComboBox);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalSounderAlertLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalSounderWarningLabel);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalAlertEnabledCheckBox);
            this.LocalWarningAndAlertSettingsGroupBox.Controls.Add(this.LocalWarningEnabledCheckBox);
            this.LocalWarningAndAlertSettingsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalWarningAndAlertSettingsGroupBox.Location = new System.Drawing.Point(15, 24);
            this.LocalWarningAndAlertSettingsGroupBox.Name = "LocalWarningAndAlertSettingsGroupBox";
            this.LocalWarningAndAlertSettingsGroupBox.Size = new System.Drawing.Size(510, 349);
            this.LocalWarningAndAlertSettingsGroupBox.TabIndex = 0;
            this.LocalWarningAndAlertSettingsGroupBox.TabStop = false;
            this.LocalWarningAndAlertSettingsGroupBox.Text = "Local Warning and Alert Settings";
            // 
            // LocalWarningAndAlertSoundersLabel
            // 
            this.LocalWarningAndAlertSoundersLabel.AutoSize = true;
            this.LocalWarningAndAlertSoundersLabel.Location = new System.Drawing.Point(6, 30);
            this.LocalWarningAndAlertSoundersLabel.Name = "LocalWarningAndAlertSoundersLabel";
            this.LocalWarningAndAlertSoundersLabel.Size = new System.Drawing.Size(211, 16);
            this.LocalWarningAndAlertSoundersLabel.TabIndex = 18;
            this.LocalWarningAndAlertSoundersLabel.Text = "Local Warning and Alert Sounders";
            // 
            // JumpToFrontLabel
            // 
            this.JumpToFrontLabel.Location = new System.Drawing.Point(6, 238);
            this.JumpToFrontLabel.Name = "JumpToFrontLabel";
            this.JumpToFrontLabel.Size = new System.Drawing.Size(498, 40);
            this.JumpToFrontLabel.TabIndex = 17;
            this.JumpToFrontLabel.Text = "Jump to Front";
            // 
            // AlertSnoozeUnitsLabel
            // 
            this.AlertSnoozeUnitsLabel.AutoSize = true;
            this.AlertSnoozeUnitsLabel.Location = new System.Drawing.Point(350, 195);
            this.AlertSnoozeUnitsLabel.Name = "AlertSnoozeUnitsLabel";
            this.AlertSnoozeUnitsLabel.Size = new System.Drawing.Size(38, 16);
            this.AlertSnoozeUnitsLabel.TabIndex = 16;
            this.AlertSnoozeUnitsLabel.Text = "Units";
            // 
            // JumpToFrontEnableCheckBox
            // 
            this.JumpToFrontEnableCheckBox.AutoSize = true;
            this.JumpToFrontEnableCheckBox.Location = new System.Drawing.Point(18, 281);
            this.JumpToFrontEnableCheckBox.Name = "JumpToFrontEnableCheckBox";
            this.JumpToFrontEnableCheckBox.Size = new System.Drawing.Size(78, 20);
            this.JumpToFrontEnableCheckBox.TabIndex = 6;
            this.JumpToFrontEnableCheckBox.Text = "Enabled";
            this.JumpToFrontEnableCheckBox.UseVisualStyleBackColor = true;
            this.JumpToFrontEnableCheckBox.CheckedChanged += new System.EventHandler(this.JumpToFrontEnableCheckBox_CheckedChanged);
            // 
            // WarningSnoozeUnitsLabel
            // 
            this.WarningSnoozeUnitsLabel.AutoSize = true;
            this.WarningSnoozeUnitsLabel.Location = new System.Drawing.Point(143, 195);
            this.WarningSnoozeUnitsLabel.Name = "WarningSnoozeUnitsLabel";
            this.WarningSnoozeUnitsLabel.Size = new System.Drawing.Size(38, 16);
            this.WarningSnoozeUnitsLabel.TabIndex = 15;
            this.WarningSnoozeUnitsLabel.Text = "Units";
            // 
            // SaveSounderSettingsButton
            // 
            this.SaveSounderSettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveSounderSettingsButton.Location = new System.Drawing.Point(178, 304);
            this.SaveSounderSettingsButton.Name = "SaveSounderSettingsButton";
            this.SaveSounderSettingsButton.Size = new System.Drawing.Size(75, 23);
            this.SaveSounderSettingsButton.TabIndex = 14;
            this.SaveSounderSettingsButton.Text = "Save";
            this.SaveSounderSettingsButton.UseVisualStyleBackColor = true;
            this.SaveSounderSettingsButton.Click += new System.EventHandler(this.SaveSounderSettingsButton_Click);
            // 
            // AlertSnoozeTimeNumericUpDown
            // 
            this.AlertSnoozeTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlertSnoozeTimeNumericUpDown.Location = new System.Drawing.Point(223, 189);
            this.AlertSnoozeTimeNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.AlertSnoozeTimeNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.AlertSnoozeTimeNumericUpDown.Name = "AlertSnoozeTimeNumericUpDown";
            this.AlertSnoozeTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.AlertSnoozeTimeNumericUpDown.TabIndex = 5;
            this.AlertSnoozeTimeNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.AlertSnoozeTimeNumericUpDown.ValueChanged += new System.EventHandler(this.AlertSnoozeTime_ValueChanged);
            // 
            // AlertSnoozeTimeLabel
            // 
            this.AlertSnoozeTimeLabel.AutoSize = true;
            this.AlertSnoozeTimeLabel.Location = new System.Drawing.Point(223, 172);
            this.AlertSnoozeTimeLabel.Name = "AlertSnoozeTimeLabel";
            this.AlertSnoozeTimeLabel.Size = new System.Drawing.Size(122, 16);
            this.AlertSnoozeTimeLabel.TabIndex = 9;
            this.AlertSnoozeTimeLabel.Text = "Sound snooze time";
            // 
            // WarningSnoozeTimeNumericUpDown
            // 
            this.WarningSnoozeTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningSnoozeTimeNumericUpDown.Location = new System.Drawing.Point(18, 189);
            this.WarningSnoozeTimeNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.WarningSnoozeTimeNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.WarningSnoozeTimeNumericUpDown.Name = "WarningSnoozeTimeNumericUpDown";
            this.WarningSnoozeTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.WarningSnoozeTimeNumericUpDown.TabIndex = 4;
            this.WarningSnoozeTimeNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.WarningSnoozeTimeNumericUpDown.ValueChanged += new System.EventHandler(this.WarningSnoozeTime_ValueChanged);
            // 
            // WarningSnoozeTimeLabel
            // 
            this.WarningSnoozeTimeLabel.AutoSize = true;
            this.WarningSnoozeTimeLabel.Location = new System.Drawing.Point(18, 173);
            this.WarningSnoozeTimeLabel.Name = "WarningSnoozeTimeLabel";
            this.WarningSnoozeTimeLabel.Size = new System.Drawing.Size(122, 16);
            this.WarningSnoozeTimeLabel.TabIndex = 9;
            this.WarningSnoozeTimeLabel.Text = "Sound snooze time";
            // 
            // LocalAlertSoundLabel
            // 
            this.LocalAlertSoundLabel.AutoSize = true;
            this.LocalAlertSoundLabel.Location = new System.Drawing.Point(223, 119);
            this.LocalAlertSoundLabel.Name = "LocalAlertSoundLabel";
            this.LocalAlertSoundLabel.Size = new System.Drawing.Size(47, 16);
            this.LocalAlertSoundLabel.TabIndex = 7;
            this.LocalAlertSoundLabel.Text = "Sound";
            // 
            // LocalWarningSoundLabel
            // 
            this.LocalWarningSoundLabel.AutoSize = true;
            this.LocalWarningSoundLabel.Location = new System.Drawing.Point(18, 120);
            this.LocalWarningSoundLabel.Name = "LocalWarningSoundLabel";
            this.LocalWarningSoundLabel.Size = new System.Drawing.Size(47, 16);
            this.LocalWarningSoundLabel.TabIndex = 6;
            this.LocalWarningSoundLabel.Text = "Sound";
            // 
            // LocalAlertSoundComboBox
            // 
            this.LocalAlertSoundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LocalAlertSoundComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalAlertSoundComboBox.FormattingEnabled = true;
            this.LocalAlertSoundComboBox.Location = new System.Drawing.Point(223, 136);
            this.LocalAlertSoundComboBox.Name = "LocalAlertSoundComboBox";
            this.LocalAlertSoundComboBox.Size = new System.Drawing.Size(121, 21);
            this.LocalAlertSoundComboBox.TabIndex = 3;
            this.LocalAlertSoundComboBox.SelectedIndexChanged += new System.EventHandler(this.LocalAlertSoundComboBox_SelectedIndexChanged);
            // 
            // LocalWarningSoundComboBox
            // 
            this.LocalWarningSoundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LocalWarningSoundComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalWarningSoundComboBox.FormattingEnabled = true;
            this.LocalWarningSoundComboBox.Location = new System.Drawing.Point(18, 136);
            this.LocalWarningSoundComboBox.Name = "LocalWarningSoundComboBox";
            this.LocalWarningSoundComboBox.Size = new System.Drawing.Size(121, 21);
            this.LocalWarningSoundComboBox.TabIndex = 2;
            this.LocalWarningSoundComboBox.SelectedIndexChanged += new System.EventHandler(this.LocalWarningSoundComboBox_SelectedIndexChanged);
            // 
            // LocalSounderAlertLabel
            // 
            this.LocalSounderAlertLabel.AutoSize = true;
            this.LocalSounderAlertLabel.Location = new System.Drawing.Point(223, 57);
            this.LocalSounderAlertLabel.Name = "LocalSounderAlertLabel";
            this.LocalSounderAlertLabel.Size = new System.Drawing.Size(35, 16);
            this.LocalSounderAlertLabel.TabIndex = 3;
            this.LocalSounderAlertLabel.Text = "Alert";
            // 
            // LocalSounderWarningLabel
            // 
            this.LocalSounderWarningLabel.AutoSize = true;
            this.LocalSounderWarningLabel.Location = new System.Drawing.Point(18, 58);
            this.LocalSounderWarningLabel.Name = "LocalSounderWarningLabel";
            this.LocalSounderWarningLabel.Size = new System.Drawing.Size(58, 16);
            this.LocalSounderWarningLabel.TabIndex = 2;
            this.LocalSounderWarningLabel.Text = "Warning";
            // 
            // LocalAlertEnabledCheckBox
            // 
            this.LocalAlertEnabledCheckBox.AutoSize = true;
            this.LocalAlertEnabledCheckBox.Location = new System.Drawing.Point(223, 85);
            this.LocalAlertEnabledCheckBox.Name = "LocalAlertEnabledCheckBox";
            this.LocalAlertEnabledCheckBox.Size = new System.Drawing.Size(78, 20);
            this.LocalAlertEnabledCheckBox.TabIndex = 1;
            this.LocalAlertEnabledCheckBox.Text = "Enabled";
            this.LocalAlertEnabledCheckBox.UseVisualStyleBackColor = true;
            this.LocalAlertEnabledCheckBox.CheckedChanged += new System.EventHandler(this.LocalAlertEnabledCheckBox_CheckedChanged);
            // 
            // LocalWarningEnabledCheckBox
            // 
            this.LocalWarningEnabledCheckBox.AutoSize = true;
            this.LocalWarningEnabledCheckBox.Location = new System.Drawing.Point(18, 85);
            this.LocalWarningEnabledCheckBox.Name = "LocalWarningEnabledCheckBox";
            this.LocalWarningEnabledCheckBox.Size = new System.Drawing.Size(78, 20);
            this.LocalWarningEnabledCheckBox.TabIndex = 0;
            this.LocalWarningEnabledCheckBox.Text = "Enabled";
            this.LocalWarningEnabledCheckBox.UseVisualStyleBackColor = true;
            this.LocalWarningEnabledCheckBox.CheckedChanged += new System.EventHandler(this.LocalWarningEnabledCheckBox_CheckedChanged);
            // 
            // ExportDataGroupBox
            // 
            this.ExportDataGroupBox.Controls.Add(this.ExportProgressBar);
            this.ExportDataGroupBox.Controls.Add(this.ExportDataLabel);
            this.ExportDataGroupBox.Controls.Add(this.StartTimeSelectDateTimePicker);
            this.ExportDataGroupBox.Controls.Add(this.ExportDataButton);
            this.ExportDataGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportDataGroupBox.Location = new System.Drawing.Point(531, 24);
            this.ExportDataGroupBox.Name = "ExportDataGroupBox";
            this.ExportDataGroupBox.Size = new System.Drawing.Size(340, 187);
            this.ExportDataGroupBox.TabIndex = 3;
            this.ExportDataGroupBox.TabStop = false;
            this.ExportDataGroupBox.Text = "Export Data";
            // 
            // ExportProgressBar
            // 
            this.ExportProgressBar.Location = new System.Drawing.Point(18, 125);
            this.ExportProgressBar.Maximum = 4000;
            this.ExportProgressBar.Name = "ExportProgressBar";
            this.ExportProgressBar.Size = new System.Drawing.Size(297, 23);
            this.ExportProgressBar.TabIndex = 6;
            // 
            // ExportDataLabel
            // 
            this.ExportDataLabel.Location = new System.Drawing.Point(15, 30);
            this.ExportDataLabel.Name = "ExportDataLabel";
            this.ExportDataLabel.Size = new System.Drawing.Size(319, 39);
            this.ExportDataLabel.TabIndex = 3;
            this.ExportDataLabel.Text = "Export BTD data between these date/times ";
            this.ExportDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StartTimeSelectDateTimePicker
            // 
            this.StartTimeSelectDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartTimeSelectDateTimePicker.Location = new System.Drawing.Point(18, 72);
            this.StartTimeSelectDateTimePicker.Name = "StartTimeSelectDateTimePicker";
            this.StartTimeSelectDateTimePicker.Size = new System.Drawing.Size(200, 20);
            this.StartTimeSelectDateTimePicker.TabIndex = 0;
            // 
            // ExportDataButton
            // 
            this.ExportDataButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportDataButton.Location = new System.Drawing.Point(237, 72);
            this.ExportDataButton.Name = "ExportDataButton";
            this.ExportDataButton.Size = new System.Drawing.Size(75, 23);
            this.ExportDataButton.TabIndex = 1;
            this.ExportDataButton.Text = "Export";
            this.ExportDataButton.UseVisualStyleBackColor = true;
            this.ExportDataButton.Click += new System.EventHandler(this.ExportDataButton_Click);
            // 
            // AdministratorTabPage
            // 
            this.AdministratorTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.AdministratorTabPage.Controls.Add(this.DirectionFinderOffsetGroupBox);
            this.AdministratorTabPage.Controls.Add(this.RelayTestGroupBox);
            this.AdministratorTabPage.Controls.Add(this.ResetDefaultsGroupBox);
            this.AdministratorTabPage.Controls.Add(this.AdministratorSettingsGroupBox);
            this.AdministratorTabPage.Controls.Add(this.SiteCorrectionFactorGroupBox);
            this.AdministratorTabPage.Controls.Add(this.OperatingModeGroupBox);
            this.AdministratorTabPage.Controls.Add(this.FlashWarningSettingsGroupBox);
            this.AdministratorTabPage.Controls.Add(this.RelaySettingsGroupBox);
            this.AdministratorTabPage.Controls.Add(this.MapGroupBox);
            this.AdministratorTabPage.Controls.Add(this.BTDTimeGroupBox);
            this.AdministratorTabPage.Controls.Add(this.RangesSettingsGroupBox);
            this.AdministratorTabPage.Location = new System.Drawing.Point(4, 22);
            this.AdministratorTabPage.Name = "AdministratorTabPage";
            this.AdministratorTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AdministratorTabPage.Size = new System.Drawing.Size(1232, 611);
            this.AdministratorTabPage.TabIndex = 2;
            this.AdministratorTabPage.Text = "Administrator";
            // 
            // DirectionFinderOffsetGroupBox
            // 
            this.DirectionFinderOffsetGroupBox.Controls.Add(this.DirectionFinderOffsetSetButton);
            this.DirectionFinderOffsetGroupBox.Controls.Add(this.DirectionFinderOffsetLabel);
            this.DirectionFinderOffsetGroupBox.Location = new System.Drawing.Point(998, 207);
            this.DirectionFinderOffsetGroupBox.Name = "DirectionFinderOffsetGroupBox";
            this.DirectionFinderOffsetGroupBox.Size = new System.Drawing.Size(202, 251);
            this.DirectionFinderOffsetGroupBox.TabIndex = 10;
            this.DirectionFinderOffsetGroupBox.TabStop = false;
            this.DirectionFinderOffsetGroupBox.Text = "Direction Finder Offset";
            // 
            // DirectionFinderOffsetSetButton
            // 
            this.DirectionFinderOffsetSetButton.Location = new System.Drawing.Point(64, 191);
            this.DirectionFinderOffsetSetButton.Name = "DirectionFinderOffsetSetButton";
            this.DirectionFinderOffsetSetButton.Size = new System.Drawing.Size(75, 23);
            this.DirectionFinderOffsetSetButton.TabIndex = 1;
            this.DirectionFinderOffsetSetButton.Text = "Set";
            this.DirectionFinderOffsetSetButton.UseVisualStyleBackColor = true;
            this.DirectionFinderOffsetSetButton.Click += new System.EventHandler(this.DirectionFinderOffsetSetButton_Click);
            // 
            // DirectionFinderOffsetLabel
            // 
            this.DirectionFinderOffsetLabel.Location = new System.Drawing.Point(17, 53);
            this.DirectionFinderOffsetLabel.Name = "DirectionFinderOffsetLabel";
            this.DirectionFinderOffsetLabel.Size = new System.Drawing.Size(167, 108);
            this.DirectionFinderOffsetLabel.TabIndex = 0;
            this.DirectionFinderOffsetLabel.Text = "label1";
            // 
            // RelayTestGroupBox
            // 
            this.RelayTestGroupBox.Controls.Add(this.AlertTestLabel);
            this.RelayTestGroupBox.Controls.Add(this.WarningTestLabel);
            this.RelayTestGroupBox.Controls.Add(this.AlertTestButton);
            this.RelayTestGroupBox.Controls.Add(this.WarningTestButton);
            this.RelayTestGroupBox.Controls.Add(this.RelayTestLabel);
            this.RelayTestGroupBox.Location = new System.Drawing.Point(679, 464);
            this.RelayTestGroupBox.Name = "RelayTestGroupBox";
            this.RelayTestGroupBox.Size = new System.Drawing.Size(313, 117);
            this.RelayTestGroupBox.TabIndex = 9;
            this.RelayTestGroupBox.TabStop = false;
            this.RelayTestGroupBox.Text = "Relay Test";
            // 
            // AlertTestLabel
            // 
            this.AlertTestLabel.AutoSize = true;
            this.AlertTestLabel.Location = new System.Drawing.Point(180, 52);
            this.AlertTestLabel.Name = "AlertTestLabel";
            this.AlertTestLabel.Size = new System.Drawing.Size(28, 13);
            this.AlertTestLabel.TabIndex = 3;
            this.AlertTestLabel.Text = "Alert";
            // 
            // WarningTestLabel
            // 
            this.WarningTestLabel.AutoSize = true;
            this.WarningTestLabel.Location = new System.Drawing.Point(30, 52);
            this.WarningTestLabel.Name = "WarningTestLabel";
            this.WarningTestLabel.Size = new System.Drawing.Size(47, 13);
            this.WarningTestLabel.TabIndex = 2;
            this.WarningTestLabel.Text = "Warning";
            // 
            // AlertTestButton
            // 
            this.AlertTestButton.Location = new System.Drawing.Point(180, 73);
            this.AlertTestButton.Name = "AlertTestButton";
            this.AlertTestButton.Size = new System.Drawing.Size(75, 23);
            this.AlertTestButton.TabIndex = 1;
            this.AlertTestButton.Text = "Test";
            this.AlertTestButton.UseVisualStyleBackColor = true;
            this.AlertTestButton.Click += new System.EventHandler(this.AlertTestButton_Click);
            // 
            // WarningTestButton
            // 
            this.WarningTestButton.Location = new System.Drawing.Point(30, 73);
            this.WarningTestButton.Name = "WarningTestButton";
            this.WarningTestButton.Size = new System.Drawing.Size(75, 23);
            this.WarningTestButton.TabIndex = 1;
            this.WarningTestButton.Text = "Test";
            this.WarningTestButton.UseVisualStyleBackColor = true;
            this.WarningTestButton.Click += new System.EventHandler(this.WarningTestButton_Click);
            // 
            // RelayTestLabel
            // 
            this.RelayTestLabel.AutoSize = true;
            this.RelayTestLabel.Location = new System.Drawing.Point(19, 27);
            this.RelayTestLabel.Name = "RelayTestLabel";
            this.RelayTestLabel.Size = new System.Drawing.Size(58, 13);
            this.RelayTestLabel.TabIndex = 0;
            this.RelayTestLabel.Text = "Relay Test";
            // 
            // ResetDefaultsGroupBox
            // 
            this.ResetDefaultsGroupBox.Controls.Add(this.ResetToFactoryDefaultsButton);
            this.ResetDefaultsGroupBox.Controls.Add(this.ResetDefaultsLabel);
            this.ResetDefaultsGroupBox.Location = new System.Drawing.Point(859, 207);
            this.ResetDefaultsGroupBox.Name = "ResetDefaultsGroupBox";
            this.ResetDefaultsGroupBox.Size = new System.Drawing.Size(133, 251);
            this.ResetDefaultsGroupBox.TabIndex = 7;
            this.ResetDefaultsGroupBox.TabStop = false;
            this.ResetDefaultsGroupBox.Text = "Reset Defaults";
            // 
            // ResetToFactoryDefaultsButton
            // 
            this.ResetToFactoryDefaultsButton.Location = new System.Drawing.Point(27, 191);
            this.ResetToFactoryDefaultsButton.Name = "ResetToFactoryDefaultsButton";
            this.ResetToFactoryDefaultsButton.Size = new System.Drawing.Size(75, 23);
            this.ResetToFactoryDefaultsButton.TabIndex = 0;
            this.ResetToFactoryDefaultsButton.Text = "Reset";
            this.ResetToFactoryDefaultsButton.UseVisualStyleBackColor = true;
            this.ResetToFactoryDefaultsButton.Click += new System.EventHandler(this.ResetToFactoryDefaultsButton_Click);
            // 
            // ResetDefaultsLabel
            // 
            this.ResetDefaultsLabel.Location = new System.Drawing.Point(6, 71);
            this.ResetDefaultsLabel.Name = "ResetDefaultsLabel";
            this.ResetDefaultsLabel.Size = new System.Drawing.Size(121, 115);
            this.ResetDefaultsLabel.TabIndex = 0;
            this.ResetDefaultsLabel.Text = "Reset BTD-200 settings to factory default:";
            // 
            // AdministratorSettingsGroupBox
            // 
            this.AdministratorSettingsGroupBox.Controls.Add(this.AdministratorLogOffButton);
            this.AdministratorSettingsGroupBox.Controls.Add(this.ChangePasswordButton);
            this.AdministratorSettingsGroupBox.Controls.Add(this.ChangePasswordLabel);
            this.AdministratorSettingsGroupBox.Controls.Add(this.AutoAdministratorEnableCheckBox);
            this.AdministratorSettingsGroupBox.Location = new System.Drawing.Point(998, 20);
            this.AdministratorSettingsGroupBox.Name = "AdministratorSettingsGroupBox";
            this.AdministratorSettingsGroupBox.Size = new System.Drawing.Size(202, 181);
            this.AdministratorSettingsGroupBox.TabIndex = 8;
            this.AdministratorSettingsGroupBox.TabStop = false;
            this.AdministratorSettingsGroupBox.Text = "Administrator Settings";
            // 
            // AdministratorLogOffButton
            // 
            this.AdministratorLogOffButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AdministratorLogOffButton.Location = new System.Drawing.Point(20, 133);
            this.AdministratorLogOffButton.Name = "AdministratorLogOffButton";
            this.AdministratorLogOffButton.Size = new System.Drawing.Size(151, 23);
            this.AdministratorLogOffButton.TabIndex = 2;
            this.AdministratorLogOffButton.Text = "Log Off";
            this.AdministratorLogOffButton.UseVisualStyleBackColor = true;
            this.AdministratorLogOffButton.Click += new System.EventHandler(this.AdministratorLogOffButton_Click);
            // 
            // ChangePasswordButton
            // 
            this.ChangePasswordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChangePasswordButton.Location = new System.Drawing.Point(20, 69);
            this.ChangePasswordButton.Name = "ChangePasswordButton";
            this.ChangePasswordButton.Size = new System.Drawing.Size(151, 23);
            this.ChangePasswordButton.TabIndex = 0;
            this.ChangePasswordButton.Text = "Change Password";
            this.ChangePasswordButton.UseVisualStyleBackColor = true;
            this.ChangePasswordButton.Click += new System.EventHandler(this.ChangePasswordButton_Click);
            // 
            // ChangePasswordLabel
            // 
            this.ChangePasswordLabel.Location = new System.Drawing.Point(6, 21);
            this.ChangePasswordLabel.Name = "ChangePasswordLabel";
            this.ChangePasswordLabel.Size = new System.Drawing.Size(178, 36);
            this.ChangePasswordLabel.TabIndex = 10;
            this.ChangePasswordLabel.Text = "Change administrator password:";
            this.ChangePasswordLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AutoAdministratorEnableCheckBox
            // 
            this.AutoAdministratorEnableCheckBox.AutoSize = true;
            this.AutoAdministratorEnableCheckBox.Location = new System.Drawing.Point(9, 107);
            this.AutoAdministratorEnableCheckBox.Name = "AutoAdministratorEnableCheckBox";
            this.AutoAdministratorEnableCheckBox.Size = new System.Drawing.Size(147, 17);
            this.AutoAdministratorEnableCheckBox.TabIndex = 1;
            this.AutoAdministratorEnableCheckBox.Text = "Auto Administrator Enable";
            this.AutoAdministratorEnableCheckBox.UseVisualStyleBackColor = true;
            this.AutoAdministratorEnableCheckBox.CheckedChanged += new System.EventHandler(this.AutoAdministratorEnable_CheckedChanged);
            // 
            // SiteCorrectionFactorGroupBox
            // 
            this.SiteCorrectionFactorGroupBox.Controls.Add(this.SCFCurrentSCFValueLabel);
            this.SiteCorrectionFactorGroupBox.Controls.Add(this.SCFCurrentSCFLabel);
            this.SiteCorrectionFactorGroupBox.Controls.Add(this.SCRReportedDistanceLabel);
            this.SiteCorrectionFactorGroupBox.Controls.Add(this.SCFActualDistanceLabel);
            this.SiteCorrectionFactorGroupBox.Controls.Add(this.CalculateSiteCorrectionButton);
            this.SiteCorrectionFactorGroupBox.Controls.Add(this.SCRReportedDistanceTextBox);
            this.SiteCorrectionFactorGroupBox.Controls.Add(this.SCFActualDistanceTextBox);
            this.SiteCorrectionFactorGroupBox.Location = new System.Drawing.Point(679, 207);
            this.SiteCorrectionFactorGroupBox.Name = "SiteCorrectionFactorGroupBox";
            this.SiteCorrectionFactorGroupBox.Size = new System.Drawing.Size(170, 251);
            this.SiteCorrectionFactorGroupBox.TabIndex = 6;
            this.SiteCorrectionFactorGroupBox.TabStop = false;
            this.SiteCorrectionFactorGroupBox.Text = "Site Correction Factor";
            // 
            // SCFCurrentSCFValueLabel
            // 
            this.SCFCurrentSCFValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SCFCurrentSCFValueLabel.Location = new System.Drawing.Point(24, 72);
            this.SCFCurrentSCFValueLabel.Name = "SCFCurrentSCFValueLabel";
            this.SCFCurrentSCFValueLabel.Size = new System.Drawing.Size(102, 22);
            this.SCFCurrentSCFValueLabel.TabIndex = 18;
            this.SCFCurrentSCFValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SCFCurrentSCFLabel
            // 
            this.SCFCurrentSCFLabel.Location = new System.Drawing.Point(6, 51);
            this.SCFCurrentSCFLabel.Name = "SCFCurrentSCFLabel";
            this.SCFCurrentSCFLabel.Size = new System.Drawing.Size(138, 16);
            this.SCFCurrentSCFLabel.TabIndex = 6;
            this.SCFCurrentSCFLabel.Text = "Current SCF";
            this.SCFCurrentSCFLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SCRReportedDistanceLabel
            // 
            this.SCRReportedDistanceLabel.Location = new System.Drawing.Point(6, 145);
            this.SCRReportedDistanceLabel.Name = "SCRReportedDistanceLabel";
            this.SCRReportedDistanceLabel.Size = new System.Drawing.Size(138, 16);
            this.SCRReportedDistanceLabel.TabIndex = 4;
            this.SCRReportedDistanceLabel.Text = "Reported Distance";
            this.SCRReportedDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SCFActualDistanceLabel
            // 
            this.SCFActualDistanceLabel.Location = new System.Drawing.Point(6, 99);
            this.SCFActualDistanceLabel.Name = "SCFActualDistanceLabel";
            this.SCFActualDistanceLabel.Size = new System.Drawing.Size(138, 16);
            this.SCFActualDistanceLabel.TabIndex = 3;
            this.SCFActualDistanceLabel.Text = "Actual Distance";
            this.SCFActualDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CalculateSiteCorrectionButton
            // 
            this.CalculateSiteCorrectionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalculateSiteCorrectionButton.Location = new System.Drawing.Point(38, 191);
            this.CalculateSiteCorrectionButton.Name = "CalculateSiteCorrectionButton";
            this.CalculateSiteCorrectionButton.Size = new System.Drawing.Size(75, 23);
            this.CalculateSiteCorrectionButton.TabIndex = 2;
            this.CalculateSiteCorrectionButton.Text = "Calculate";
            this.CalculateSiteCorrectionButton.UseVisualStyleBackColor = true;
            this.CalculateSiteCorrectionButton.Click += new System.EventHandler(this.CalculateSiteCorrectionButton_Click);
            // 
            // SCRReportedDistanceTextBox
            // 
            this.SCRReportedDistanceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCRReportedDistanceTextBox.Location = new System.Drawing.Point(25, 166);
            this.SCRReportedDistanceTextBox.Name = "SCRReportedDistanceTextBox";
            this.SCRReportedDistanceTextBox.Size = new System.Drawing.Size(100, 20);
            this.SCRReportedDistanceTextBox.TabIndex = 1;
            // 
            // SCFActualDistanceTextBox
            // 
            this.SCFActualDistanceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCFActualDistanceTextBox.Location = new System.Drawing.Point(25, 120);
            this.SCFActualDistanceTextBox.Name = "SCFActualDistanceTextBox";
            this.SCFActualDistanceTextBox.Size = new System.Drawing.Size(100, 20);
            this.SCFActualDistanceTextBox.TabIndex = 0;
            // 
            // OperatingModeGroupBox
            // 
            this.OperatingModeGroupBox.Controls.Add(this.StopBTDSamplingButton);
            this.OperatingModeGroupBox.Controls.Add(this.StartBTDSamplingButton);
            this.OperatingModeGroupBox.Controls.Add(this.OperatingModeDescriptionLabel);
            this.OperatingModeGroupBox.Location = new System.Drawing.Point(18, 20);
            this.OperatingModeGroupBox.Name = "OperatingModeGroupBox";
            this.OperatingModeGroupBox.Size = new System.Drawing.Size(207, 129);
            this.OperatingModeGroupBox.TabIndex = 0;
            this.OperatingModeGroupBox.TabStop = false;
            this.OperatingModeGroupBox.Text = "Operating Mode";
            // 
            // StopBTDSamplingButton
            // 
            this.StopBTDSamplingButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopBTDSamplingButton.Location = new System.Drawing.Point(118, 82);
            this.StopBTDSamplingButton.Name = "StopBTDSamplingButton";
            this.StopBTDSamplingButton.Size = new System.Drawing.Size(75, 23);
            this.StopBTDSamplingButton.TabIndex = 1;
            this.StopBTDSamplingButton.Text = "Stop";
            this.StopBTDSamplingButton.UseVisualStyleBackColor = true;
            this.StopBTDSamplingButton.Click += new System.EventHandler(this.StopBTDSamplingButton_Click);
            // 
            // StartBTDSamplingButton
            // 
            this.StartBTDSamplingButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartBTDSamplingButton.Location = new System.Drawing.Point(14, 82);
            this.StartBTDSamplingButton.Name = "StartBTDSamplingButton";
            this.StartBTDSamplingButton.Size = new System.Drawing.Size(75, 23);
            this.StartBTDSamplingButton.TabIndex = 0;
            this.StartBTDSamplingButton.Text = "Start";
            this.StartBTDSamplingButton.UseVisualStyleBackColor = true;
            this.StartBTDSamplingButton.Click += new System.EventHandler(this.StartBTDSamplingButton_Click);
            // 
            // OperatingModeDescriptionLabel
            // 
            this.OperatingModeDescriptionLabel.Location = new System.Drawing.Point(11, 21);
            this.OperatingModeDescriptionLabel.Name = "OperatingModeDescriptionLabel";
            this.OperatingModeDescriptionLabel.Size = new System.Drawing.Size(192, 52);
            this.OperatingModeDescriptionLabel.TabIndex = 0;
            this.OperatingModeDescriptionLabel.Text = "Start or stop the BTD sampling:";
            this.OperatingModeDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FlashWarningSettingsGroupBox
            // 
            this.FlashWarningSettingsGroupBox.Controls.Add(this.DistantWarningFlashesComboBox);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.FlashWarningDelayPeriodLabel);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.VicinityWarningFlashesComboBox);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.FlashWarningDelayPeriodUnitLabel);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.FlashWarningDelayPeriodComboBox);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.UpdateFlashWarningButton);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.FlashWarningDistantRangeUnitLabel);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.FlashWarningVicinityRangeUnitLabel);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.FlashWarningDistantRangeLabel);
            this.FlashWarningSettingsGroupBox.Controls.Add(this.FlashWarningVicinityRangeLabel);
            this.FlashWarningSettingsGroupBox.Location = new System.Drawing.Point(679, 20);
            this.FlashWarningSettingsGroupBox.Name = "FlashWarningSettingsGroupBox";
            this.FlashWarningSettingsGroupBox.Size = new System.Drawing.Size(313, 181);
            this.FlashWarningSettingsGroupBox.TabIndex = 5;
            this.FlashWarningSettingsGroupBox.TabStop = false;
            this.FlashWarningSettingsGroupBox.Text = "Flash Warning Settings";
            // 
            // DistantWarningFlashesComboBox
            // 
            this.DistantWarningFlashesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DistantWarningFlashesComboBox.FormattingEnabled = true;
            this.DistantWarningFlashesComboBox.Items.AddRange(new object[] {
            "None",
            "1",
            "2",
            "3",
            "4"});
            this.DistantWarningFlashesComboBox.Location = new System.Drawing.Point(30, 90);
            this.DistantWarningFlashesComboBox.Name = "DistantWarningFlashesComboBox";
            this.DistantWarningFlashesComboBox.Size = new System.Drawing.Size(121, 21);
            this.DistantWarningFlashesComboBox.TabIndex = 1;
            // 
            // FlashWarningDelayPeriodLabel
            // 
            this.FlashWarningDelayPeriodLabel.AutoSize = true;
            this.FlashWarningDelayPeriodLabel.Location = new System.Drawing.Point(30, 123);
            this.FlashWarningDelayPeriodLabel.Name = "FlashWarningDelayPeriodLabel";
            this.FlashWarningDelayPeriodLabel.Size = new System.Drawing.Size(110, 13);
            this.FlashWarningDelayPeriodLabel.TabIndex = 7;
            this.FlashWarningDelayPeriodLabel.Text = "Warning Delay Period";
            // 
            // VicinityWarningFlashesComboBox
            // 
            this.VicinityWarningFlashesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VicinityWarningFlashesComboBox.FormattingEnabled = true;
            this.VicinityWarningFlashesComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.VicinityWarningFlashesComboBox.Location = new System.Drawing.Point(30, 37);
            this.VicinityWarningFlashesComboBox.Name = "VicinityWarningFlashesComboBox";
            this.VicinityWarningFlashesComboBox.Size = new System.Drawing.Size(121, 21);
            this.VicinityWarningFlashesComboBox.TabIndex = 0;
            // 
            // FlashWarningDelayPeriodUnitLabel
            // 
            this.FlashWarningDelayPeriodUnitLabel.AutoSize = true;
            this.FlashWarningDelayPeriodUnitLabel.Location = new System.Drawing.Point(159, 145);
            this.FlashWarningDelayPeriodUnitLabel.Name = "FlashWarningDelayPeriodUnitLabel";
            this.FlashWarningDelayPeriodUnitLabel.Size = new System.Drawing.Size(44, 13);
            this.FlashWarningDelayPeriodUnitLabel.TabIndex = 6;
            this.FlashWarningDelayPeriodUnitLabel.Text = "Minutes";
            // 
            // FlashWarningDelayPeriodComboBox
            // 
            this.FlashWarningDelayPeriodComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlashWarningDelayPeriodComboBox.Location = new System.Drawing.Point(30, 143);
            this.FlashWarningDelayPeriodComboBox.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.FlashWarningDelayPeriodComboBox.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.FlashWarningDelayPeriodComboBox.Name = "FlashWarningDelayPeriodComboBox";
            this.FlashWarningDelayPeriodComboBox.Size = new System.Drawing.Size(120, 20);
            this.FlashWarningDelayPeriodComboBox.TabIndex = 2;
            this.FlashWarningDelayPeriodComboBox.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // UpdateFlashWarningButton
            // 
            this.UpdateFlashWarningButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateFlashWarningButton.Location = new System.Drawing.Point(232, 62);
            this.UpdateFlashWarningButton.Name = "UpdateFlashWarningButton";
            this.UpdateFlashWarningButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateFlashWarningButton.TabIndex = 3;
            this.UpdateFlashWarningButton.Text = "Update";
            this.UpdateFlashWarningButton.UseVisualStyleBackColor = true;
            this.UpdateFlashWarningButton.Click += new System.EventHandler(this.UpdateFlashWarningButton_Click);
            // 
            // FlashWarningDistantRangeUnitLabel
            // 
            this.FlashWarningDistantRangeUnitLabel.AutoSize = true;
            this.FlashWarningDistantRangeUnitLabel.Location = new System.Drawing.Point(159, 94);
            this.FlashWarningDistantRangeUnitLabel.Name = "FlashWarningDistantRangeUnitLabel";
            this.FlashWarningDistantRangeUnitLabel.Size = new System.Drawing.Size(43, 13);
            this.FlashWarningDistantRangeUnitLabel.TabIndex = 3;
            this.FlashWarningDistantRangeUnitLabel.Text = "Flashes";
            // 
            // FlashWarningVicinityRangeUnitLabel
            // 
            this.FlashWarningVicinityRangeUnitLabel.AutoSize = true;
            this.FlashWarningVicinityRangeUnitLabel.Location = new System.Drawing.Point(159, 41);
            this.FlashWarningVicinityRangeUnitLabel.Name = "FlashWarningVicinityRangeUnitLabel";
            this.FlashWarningVicinityRangeUnitLabel.Size = new System.Drawing.Size(43, 13);
            this.FlashWarningVicinityRangeUnitLabel.TabIndex = 3;
            this.FlashWarningVicinityRangeUnitLabel.Text = "Flashes";
            // 
            // FlashWarningDistantRangeLabel
            // 
            this.FlashWarningDistantRangeLabel.AutoSize = true;
            this.FlashWarningDistantRangeLabel.Location = new System.Drawing.Point(30, 72);
            this.FlashWarningDistantRangeLabel.Name = "FlashWarningDistantRangeLabel";
            this.FlashWarningDistantRangeLabel.Size = new System.Drawing.Size(75, 13);
            this.FlashWarningDistantRangeLabel.TabIndex = 2;
            this.FlashWarningDistantRangeLabel.Text = "Distant Range";
            // 
            // FlashWarningVicinityRangeLabel
            // 
            this.FlashWarningVicinityRangeLabel.AutoSize = true;
            this.FlashWarningVicinityRangeLabel.Location = new System.Drawing.Point(30, 21);
            this.FlashWarningVicinityRangeLabel.Name = "FlashWarningVicinityRangeLabel";
            this.FlashWarningVicinityRangeLabel.Size = new System.Drawing.Size(75, 13);
            this.FlashWarningVicinityRangeLabel.TabIndex = 2;
            this.FlashWarningVicinityRangeLabel.Text = "Vicinity Range";
            // 
            // RelaySettingsGroupBox
            // 
            this.RelaySettingsGroupBox.Controls.Add(this.SilenceRelayLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.SelfTestRelayOffTimeLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.SelfTestRelayOnTimeLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.SelfTestOffTimeNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.SelfTestOnTimeNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.SelfTestRelayLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.UpdateRelayOptionsButton);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertActiveOffTimeUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertActiveOnTimeUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertPersistencePeriodUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.SelfTestRelayOffTimeUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertPersistencePeriod2UnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.SelfTestRelayOnTimeUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningPersistencePeriod2UnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningPersistencePeriodUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.CancellationOperationLimitUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningActiveOffTimeUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningActiveOnTimeUnitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertPersistencePeriod2Label);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertPersistencePeriodLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningPersistencePeriod2Label);
            this.RelaySettingsGroupBox.Controls.Add(this.CancellationOperationLimitLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningPersistencePeriodLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertActiveOffTimeLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningActiveOffTimeLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertActiveOnTimeLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningActiveOnTimeLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertPersPeriodMode2NumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertPersPeriodNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningPersPeriodMode2NumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.CancellationOpLimitNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningPersPeriodNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertActiveOffTimeNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningActiveOffTimeNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.AlertActiveOnTimeNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.WarningActiveOnTimeNumericUpDown);
            this.RelaySettingsGroupBox.Controls.Add(this.RelaySilenceTimeToDateTimePicker);
            this.RelaySettingsGroupBox.Controls.Add(this.RelaySilenceTimeFromDateTimePicker);
            this.RelaySettingsGroupBox.Controls.Add(this.RelayModeLabel);
            this.RelaySettingsGroupBox.Controls.Add(this.RelayMode2RadioButton);
            this.RelaySettingsGroupBox.Controls.Add(this.RelayMode1RadioButton);
            this.RelaySettingsGroupBox.Location = new System.Drawing.Point(231, 20);
            this.RelaySettingsGroupBox.Name = "RelaySettingsGroupBox";
            this.RelaySettingsGroupBox.Size = new System.Drawing.Size(442, 561);
            this.RelaySettingsGroupBox.TabIndex = 4;
            this.RelaySettingsGroupBox.TabStop = false;
            this.RelaySettingsGroupBox.Text = "Relay Settings";
            // 
            // SilenceRelayLabel
            // 
            this.SilenceRelayLabel.AutoSize = true;
            this.SilenceRelayLabel.Location = new System.Drawing.Point(19, 398);
            this.SilenceRelayLabel.Name = "SilenceRelayLabel";
            this.SilenceRelayLabel.Size = new System.Drawing.Size(175, 13);
            this.SilenceRelayLabel.TabIndex = 14;
            this.SilenceRelayLabel.Text = "Silence relays between these times:";
            // 
            // SelfTestRelayOffTimeLabel
            // 
            this.SelfTestRelayOffTimeLabel.AutoSize = true;
            this.SelfTestRelayOffTimeLabel.Location = new System.Drawing.Point(243, 475);
            this.SelfTestRelayOffTimeLabel.Name = "SelfTestRelayOffTimeLabel";
            this.SelfTestRelayOffTimeLabel.Size = new System.Drawing.Size(122, 13);
            this.SelfTestRelayOffTimeLabel.TabIndex = 13;
            this.SelfTestRelayOffTimeLabel.Text = "Self Test Relay Off Time";
            // 
            // SelfTestRelayOnTimeLabel
            // 
            this.SelfTestRelayOnTimeLabel.AutoSize = true;
            this.SelfTestRelayOnTimeLabel.Location = new System.Drawing.Point(40, 475);
            this.SelfTestRelayOnTimeLabel.Name = "SelfTestRelayOnTimeLabel";
            this.SelfTestRelayOnTimeLabel.Size = new System.Drawing.Size(122, 13);
            this.SelfTestRelayOnTimeLabel.TabIndex = 13;
            this.SelfTestRelayOnTimeLabel.Text = "Self Test Relay On Time";
            // 
            // SelfTestOffTimeNumericUpDown
            // 
            this.SelfTestOffTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelfTestOffTimeNumericUpDown.Location = new System.Drawing.Point(243, 492);
            this.SelfTestOffTimeNumericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SelfTestOffTimeNumericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.SelfTestOffTimeNumericUpDown.Name = "SelfTestOffTimeNumericUpDown";
            this.SelfTestOffTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.SelfTestOffTimeNumericUpDown.TabIndex = 14;
            this.SelfTestOffTimeNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // SelfTestOnTimeNumericUpDown
            // 
            this.SelfTestOnTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelfTestOnTimeNumericUpDown.Location = new System.Drawing.Point(40, 492);
            this.SelfTestOnTimeNumericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SelfTestOnTimeNumericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.SelfTestOnTimeNumericUpDown.Name = "SelfTestOnTimeNumericUpDown";
            this.SelfTestOnTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.SelfTestOnTimeNumericUpDown.TabIndex = 13;
            this.SelfTestOnTimeNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // SelfTestRelayLabel
            // 
            this.SelfTestRelayLabel.AutoSize = true;
            this.SelfTestRelayLabel.Location = new System.Drawing.Point(19, 454);
            this.SelfTestRelayLabel.Name = "SelfTestRelayLabel";
            this.SelfTestRelayLabel.Size = new System.Drawing.Size(79, 13);
            this.SelfTestRelayLabel.TabIndex = 11;
            this.SelfTestRelayLabel.Text = "Self Test Relay";
            // 
            // UpdateRelayOptionsButton
            // 
            this.UpdateRelayOptionsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateRelayOptionsButton.Location = new System.Drawing.Point(164, 532);
            this.UpdateRelayOptionsButton.Name = "UpdateRelayOptionsButton";
            this.UpdateRelayOptionsButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateRelayOptionsButton.TabIndex = 15;
            this.UpdateRelayOptionsButton.Text = "Update";
            this.UpdateRelayOptionsButton.UseVisualStyleBackColor = true;
            this.UpdateRelayOptionsButton.Click += new System.EventHandler(this.UpdateRelayOptionsButton_Click);
            // 
            // AlertActiveOffTimeUnitLabel
            // 
            this.AlertActiveOffTimeUnitLabel.AutoSize = true;
            this.AlertActiveOffTimeUnitLabel.Location = new System.Drawing.Point(369, 150);
            this.AlertActiveOffTimeUnitLabel.Name = "AlertActiveOffTimeUnitLabel";
            this.AlertActiveOffTimeUnitLabel.Size = new System.Drawing.Size(49, 13);
            this.AlertActiveOffTimeUnitLabel.TabIndex = 9;
            this.AlertActiveOffTimeUnitLabel.Text = "Seconds";
            // 
            // AlertActiveOnTimeUnitLabel
            // 
            this.AlertActiveOnTimeUnitLabel.AutoSize = true;
            this.AlertActiveOnTimeUnitLabel.Location = new System.Drawing.Point(369, 93);
            this.AlertActiveOnTimeUnitLabel.Name = "AlertActiveOnTimeUnitLabel";
            this.AlertActiveOnTimeUnitLabel.Size = new System.Drawing.Size(49, 13);
            this.AlertActiveOnTimeUnitLabel.TabIndex = 9;
            this.AlertActiveOnTimeUnitLabel.Text = "Seconds";
            // 
            // AlertPersistencePeriodUnitLabel
            // 
            this.AlertPersistencePeriodUnitLabel.AutoSize = true;
            this.AlertPersistencePeriodUnitLabel.Location = new System.Drawing.Point(369, 210);
            this.AlertPersistencePeriodUnitLabel.Name = "AlertPersistencePeriodUnitLabel";
            this.AlertPersistencePeriodUnitLabel.Size = new System.Drawing.Size(44, 13);
            this.AlertPersistencePeriodUnitLabel.TabIndex = 9;
            this.AlertPersistencePeriodUnitLabel.Text = "Minutes";
            // 
            // SelfTestRelayOffTimeUnitLabel
            // 
            this.SelfTestRelayOffTimeUnitLabel.AutoSize = true;
            this.SelfTestRelayOffTimeUnitLabel.Location = new System.Drawing.Point(369, 494);
            this.SelfTestRelayOffTimeUnitLabel.Name = "SelfTestRelayOffTimeUnitLabel";
            this.SelfTestRelayOffTimeUnitLabel.Size = new System.Drawing.Size(44, 13);
            this.SelfTestRelayOffTimeUnitLabel.TabIndex = 9;
            this.SelfTestRelayOffTimeUnitLabel.Text = "Minutes";
            // 
            // AlertPersistencePeriod2UnitLabel
            // 
            this.AlertPersistencePeriod2UnitLabel.AutoSize = true;
            this.AlertPersistencePeriod2UnitLabel.Location = new System.Drawing.Point(369, 355);
            this.AlertPersistencePeriod2UnitLabel.Name = "AlertPersistencePeriod2UnitLabel";
            this.AlertPersistencePeriod2UnitLabel.Size = new System.Drawing.Size(44, 13);
            this.AlertPersistencePeriod2UnitLabel.TabIndex = 9;
            this.AlertPersistencePeriod2UnitLabel.Text = "Minutes";
            // 
            // SelfTestRelayOnTimeUnitLabel
            // 
            this.SelfTestRelayOnTimeUnitLabel.AutoSize = true;
            this.SelfTestRelayOnTimeUnitLabel.Location = new System.Drawing.Point(166, 494);
            this.SelfTestRelayOnTimeUnitLabel.Name = "SelfTestRelayOnTimeUnitLabel";
            this.SelfTestRelayOnTimeUnitLabel.Size = new System.Drawing.Size(44, 13);
            this.SelfTestRelayOnTimeUnitLabel.TabIndex = 9;
            this.SelfTestRelayOnTimeUnitLabel.Text = "Minutes";
            // 
            // WarningPersistencePeriod2UnitLabel
            // 
            this.WarningPersistencePeriod2UnitLabel.AutoSize = true;
            this.WarningPersistencePeriod2UnitLabel.Location = new System.Drawing.Point(166, 355);
            this.WarningPersistencePeriod2UnitLabel.Name = "WarningPersistencePeriod2UnitLabel";
            this.WarningPersistencePeriod2UnitLabel.Size = new System.Drawing.Size(44, 13);
            this.WarningPersistencePeriod2UnitLabel.TabIndex = 9;
            this.WarningPersistencePeriod2UnitLabel.Text = "Minutes";
            // 
            // WarningPersistencePeriodUnitLabel
            // 
            this.WarningPersistencePeriodUnitLabel.AutoSize = true;
            this.WarningPersistencePeriodUnitLabel.Location = new System.Drawing.Point(166, 210);
            this.WarningPersistencePeriodUnitLabel.Name = "WarningPersistencePeriodUnitLabel";
            this.WarningPersistencePeriodUnitLabel.Size = new System.Drawing.Size(44, 13);
            this.WarningPersistencePeriodUnitLabel.TabIndex = 9;
            this.WarningPersistencePeriodUnitLabel.Text = "Minutes";
            // 
            // CancellationOperationLimitUnitLabel
            // 
            this.CancellationOperationLimitUnitLabel.AutoSize = true;
            this.CancellationOperationLimitUnitLabel.Location = new System.Drawing.Point(166, 260);
            this.CancellationOperationLimitUnitLabel.Name = "CancellationOperationLimitUnitLabel";
            this.CancellationOperationLimitUnitLabel.Size = new System.Drawing.Size(49, 13);
            this.CancellationOperationLimitUnitLabel.TabIndex = 9;
            this.CancellationOperationLimitUnitLabel.Text = "Seconds";
            // 
            // WarningActiveOffTimeUnitLabel
            // 
            this.WarningActiveOffTimeUnitLabel.AutoSize = true;
            this.WarningActiveOffTimeUnitLabel.Location = new System.Drawing.Point(166, 149);
            this.WarningActiveOffTimeUnitLabel.Name = "WarningActiveOffTimeUnitLabel";
            this.WarningActiveOffTimeUnitLabel.Size = new System.Drawing.Size(49, 13);
            this.WarningActiveOffTimeUnitLabel.TabIndex = 9;
            this.WarningActiveOffTimeUnitLabel.Text = "Seconds";
            // 
            // WarningActiveOnTimeUnitLabel
            // 
            this.WarningActiveOnTimeUnitLabel.AutoSize = true;
            this.WarningActiveOnTimeUnitLabel.Location = new System.Drawing.Point(166, 93);
            this.WarningActiveOnTimeUnitLabel.Name = "WarningActiveOnTimeUnitLabel";
            this.WarningActiveOnTimeUnitLabel.Size = new System.Drawing.Size(49, 13);
            this.WarningActiveOnTimeUnitLabel.TabIndex = 9;
            this.WarningActiveOnTimeUnitLabel.Text = "Seconds";
            // 
            // AlertPersistencePeriod2Label
            // 
            this.AlertPersistencePeriod2Label.Location = new System.Drawing.Point(243, 315);
            this.AlertPersistencePeriod2Label.Name = "AlertPersistencePeriod2Label";
            this.AlertPersistencePeriod2Label.Size = new System.Drawing.Size(180, 35);
            this.AlertPersistencePeriod2Label.TabIndex = 8;
            this.AlertPersistencePeriod2Label.Text = "Alert Persistence Period";
            this.AlertPersistencePeriod2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AlertPersistencePeriodLabel
            // 
            this.AlertPersistencePeriodLabel.Location = new System.Drawing.Point(243, 170);
            this.AlertPersistencePeriodLabel.Name = "AlertPersistencePeriodLabel";
            this.AlertPersistencePeriodLabel.Size = new System.Drawing.Size(180, 35);
            this.AlertPersistencePeriodLabel.TabIndex = 8;
            this.AlertPersistencePeriodLabel.Text = "Alert Persistence Period";
            this.AlertPersistencePeriodLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // WarningPersistencePeriod2Label
            // 
            this.WarningPersistencePeriod2Label.Location = new System.Drawing.Point(40, 315);
            this.WarningPersistencePeriod2Label.Name = "WarningPersistencePeriod2Label";
            this.WarningPersistencePeriod2Label.Size = new System.Drawing.Size(175, 35);
            this.WarningPersistencePeriod2Label.TabIndex = 8;
            this.WarningPersistencePeriod2Label.Text = "Warning Persistence Period";
            this.WarningPersistencePeriod2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CancellationOperationLimitLabel
            // 
            this.CancellationOperationLimitLabel.AutoSize = true;
            this.CancellationOperationLimitLabel.Location = new System.Drawing.Point(40, 242);
            this.CancellationOperationLimitLabel.Name = "CancellationOperationLimitLabel";
            this.CancellationOperationLimitLabel.Size = new System.Drawing.Size(138, 13);
            this.CancellationOperationLimitLabel.TabIndex = 8;
            this.CancellationOperationLimitLabel.Text = "Cancellation Operation Limit";
            // 
            // WarningPersistencePeriodLabel
            // 
            this.WarningPersistencePeriodLabel.Location = new System.Drawing.Point(40, 170);
            this.WarningPersistencePeriodLabel.Name = "WarningPersistencePeriodLabel";
            this.WarningPersistencePeriodLabel.Size = new System.Drawing.Size(175, 35);
            this.WarningPersistencePeriodLabel.TabIndex = 8;
            this.WarningPersistencePeriodLabel.Text = "Warning Persistence Period";
            this.WarningPersistencePeriodLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AlertActiveOffTimeLabel
            // 
            this.AlertActiveOffTimeLabel.Location = new System.Drawing.Point(243, 112);
            this.AlertActiveOffTimeLabel.Name = "AlertActiveOffTimeLabel";
            this.AlertActiveOffTimeLabel.Size = new System.Drawing.Size(180, 35);
            this.AlertActiveOffTimeLabel.TabIndex = 7;
            this.AlertActiveOffTimeLabel.Text = "Alert Active Off Time";
            this.AlertActiveOffTimeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // WarningActiveOffTimeLabel
            // 
            this.WarningActiveOffTimeLabel.Location = new System.Drawing.Point(40, 112);
            this.WarningActiveOffTimeLabel.Name = "WarningActiveOffTimeLabel";
            this.WarningActiveOffTimeLabel.Size = new System.Drawing.Size(180, 35);
            this.WarningActiveOffTimeLabel.TabIndex = 7;
            this.WarningActiveOffTimeLabel.Text = "Warning Active Off Time";
            this.WarningActiveOffTimeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AlertActiveOnTimeLabel
            // 
            this.AlertActiveOnTimeLabel.Location = new System.Drawing.Point(243, 55);
            this.AlertActiveOnTimeLabel.Name = "AlertActiveOnTimeLabel";
            this.AlertActiveOnTimeLabel.Size = new System.Drawing.Size(180, 35);
            this.AlertActiveOnTimeLabel.TabIndex = 6;
            this.AlertActiveOnTimeLabel.Text = "Alert Active On Time";
            this.AlertActiveOnTimeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // WarningActiveOnTimeLabel
            // 
            this.WarningActiveOnTimeLabel.Location = new System.Drawing.Point(40, 55);
            this.WarningActiveOnTimeLabel.Name = "WarningActiveOnTimeLabel";
            this.WarningActiveOnTimeLabel.Size = new System.Drawing.Size(180, 35);
            this.WarningActiveOnTimeLabel.TabIndex = 6;
            this.WarningActiveOnTimeLabel.Text = "Warning Active On Time";
            this.WarningActiveOnTimeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AlertPersPeriodMode2NumericUpDown
            // 
            this.AlertPersPeriodMode2NumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlertPersPeriodMode2NumericUpDown.Location = new System.Drawing.Point(243, 353);
            this.AlertPersPeriodMode2NumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.AlertPersPeriodMode2NumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.AlertPersPeriodMode2NumericUpDown.Name = "AlertPersPeriodMode2NumericUpDown";
            this.AlertPersPeriodMode2NumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.AlertPersPeriodMode2NumericUpDown.TabIndex = 10;
            this.AlertPersPeriodMode2NumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // AlertPersPeriodNumericUpDown
            // 
            this.AlertPersPeriodNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlertPersPeriodNumericUpDown.Location = new System.Drawing.Point(243, 208);
            this.AlertPersPeriodNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.AlertPersPeriodNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.AlertPersPeriodNumericUpDown.Name = "AlertPersPeriodNumericUpDown";
            this.AlertPersPeriodNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.AlertPersPeriodNumericUpDown.TabIndex = 6;
            this.AlertPersPeriodNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // WarningPersPeriodMode2NumericUpDown
            // 
            this.WarningPersPeriodMode2NumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningPersPeriodMode2NumericUpDown.Location = new System.Drawing.Point(40, 353);
            this.WarningPersPeriodMode2NumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.WarningPersPeriodMode2NumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.WarningPersPeriodMode2NumericUpDown.Name = "WarningPersPeriodMode2NumericUpDown";
            this.WarningPersPeriodMode2NumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.WarningPersPeriodMode2NumericUpDown.TabIndex = 9;
            this.WarningPersPeriodMode2NumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // CancellationOpLimitNumericUpDown
            // 
            this.CancellationOpLimitNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancellationOpLimitNumericUpDown.Location = new System.Drawing.Point(40, 258);
            this.CancellationOpLimitNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.CancellationOpLimitNumericUpDown.Name = "CancellationOpLimitNumericUpDown";
            this.CancellationOpLimitNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.CancellationOpLimitNumericUpDown.TabIndex = 7;
            // 
            // WarningPersPeriodNumericUpDown
            // 
            this.WarningPersPeriodNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningPersPeriodNumericUpDown.Location = new System.Drawing.Point(40, 208);
            this.WarningPersPeriodNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.WarningPersPeriodNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.WarningPersPeriodNumericUpDown.Name = "WarningPersPeriodNumericUpDown";
            this.WarningPersPeriodNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.WarningPersPeriodNumericUpDown.TabIndex = 5;
            this.WarningPersPeriodNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // AlertActiveOffTimeNumericUpDown
            // 
            this.AlertActiveOffTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlertActiveOffTimeNumericUpDown.Location = new System.Drawing.Point(243, 148);
            this.AlertActiveOffTimeNumericUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.AlertActiveOffTimeNumericUpDown.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.AlertActiveOffTimeNumericUpDown.Name = "AlertActiveOffTimeNumericUpDown";
            this.AlertActiveOffTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.AlertActiveOffTimeNumericUpDown.TabIndex = 4;
            this.AlertActiveOffTimeNumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // WarningActiveOffTimeNumericUpDown
            // 
            this.WarningActiveOffTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningActiveOffTimeNumericUpDown.Location = new System.Drawing.Point(40, 148);
            this.WarningActiveOffTimeNumericUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.WarningActiveOffTimeNumericUpDown.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.WarningActiveOffTimeNumericUpDown.Name = "WarningActiveOffTimeNumericUpDown";
            this.WarningActiveOffTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.WarningActiveOffTimeNumericUpDown.TabIndex = 3;
            this.WarningActiveOffTimeNumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // AlertActiveOnTimeNumericUpDown
            // 
            this.AlertActiveOnTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlertActiveOnTimeNumericUpDown.Location = new System.Drawing.Point(243, 91);
            this.AlertActiveOnTimeNumericUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.AlertActiveOnTimeNumericUpDown.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.AlertActiveOnTimeNumericUpDown.Name = "AlertActiveOnTimeNumericUpDown";
            this.AlertActiveOnTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.AlertActiveOnTimeNumericUpDown.TabIndex = 2;
            this.AlertActiveOnTimeNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // WarningActiveOnTimeNumericUpDown
            // 
            this.WarningActiveOnTimeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningActiveOnTimeNumericUpDown.Location = new System.Drawing.Point(40, 91);
            this.WarningActiveOnTimeNumericUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.WarningActiveOnTimeNumericUpDown.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.WarningActiveOnTimeNumericUpDown.Name = "WarningActiveOnTimeNumericUpDown";
            this.WarningActiveOnTimeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.WarningActiveOnTimeNumericUpDown.TabIndex = 1;
            this.WarningActiveOnTimeNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // RelaySilenceTimeToDateTimePicker
            // 
            this.RelaySilenceTimeToDateTimePicker.CustomFormat = "";
            this.RelaySilenceTimeToDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RelaySilenceTimeToDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.RelaySilenceTimeToDateTimePicker.Location = new System.Drawing.Point(239, 416);
            this.RelaySilenceTimeToDateTimePicker.Name = "RelaySilenceTimeToDateTimePicker";
            this.RelaySilenceTimeToDateTimePicker.ShowUpDown = true;
            this.RelaySilenceTimeToDateTimePicker.Size = new System.Drawing.Size(119, 20);
            this.RelaySilenceTimeToDateTimePicker.TabIndex = 12;
            // 
            // RelaySilenceTimeFromDateTimePicker
            // 
            this.RelaySilenceTimeFromDateTimePicker.CustomFormat = "";
            this.RelaySilenceTimeFromDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RelaySilenceTimeFromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.RelaySilenceTimeFromDateTimePicker.Location = new System.Drawing.Point(40, 416);
            this.RelaySilenceTimeFromDateTimePicker.Name = "RelaySilenceTimeFromDateTimePicker";
            this.RelaySilenceTimeFromDateTimePicker.ShowUpDown = true;
            this.RelaySilenceTimeFromDateTimePicker.Size = new System.Drawing.Size(119, 20);
            this.RelaySilenceTimeFromDateTimePicker.TabIndex = 11;
            // 
            // RelayModeLabel
            // 
            this.RelayModeLabel.AutoSize = true;
            this.RelayModeLabel.Location = new System.Drawing.Point(19, 18);
            this.RelayModeLabel.Name = "RelayModeLabel";
            this.RelayModeLabel.Size = new System.Drawing.Size(201, 13);
            this.RelayModeLabel.TabIndex = 1;
            this.RelayModeLabel.Text = "Warning and Alert Relay Operation Mode";
            // 
            // RelayMode2RadioButton
            // 
            this.RelayMode2RadioButton.AutoSize = true;
            this.RelayMode2RadioButton.Location = new System.Drawing.Point(19, 291);
            this.RelayMode2RadioButton.Name = "RelayMode2RadioButton";
            this.RelayMode2RadioButton.Size = new System.Drawing.Size(61, 17);
            this.RelayMode2RadioButton.TabIndex = 8;
            this.RelayMode2RadioButton.TabStop = true;
            this.RelayMode2RadioButton.Text = "Mode 2";
            this.RelayMode2RadioButton.UseVisualStyleBackColor = true;
            this.RelayMode2RadioButton.CheckedChanged += new System.EventHandler(this.RelayMode2RadioButton_CheckedChanged);
            // 
            // RelayMode1RadioButton
            // 
            this.RelayMode1RadioButton.AutoSize = true;
            this.RelayMode1RadioButton.Location = new System.Drawing.Point(19, 35);
            this.RelayMode1RadioButton.Name = "RelayMode1RadioButton";
            this.RelayMode1RadioButton.Size = new System.Drawing.Size(61, 17);
            this.RelayMode1RadioButton.TabIndex = 0;
            this.RelayMode1RadioButton.TabStop = true;
            this.RelayMode1RadioButton.Text = "Mode 1";
            this.RelayMode1RadioButton.UseVisualStyleBackColor = true;
            this.RelayMode1RadioButton.CheckedChanged += new System.EventHandler(this.RelayMode1RadioButton_CheckedChanged);
            // 
            // MapGroupBox
            // 
            this.MapGroupBox.Controls.Add(this.LongitudeLabel);
            this.MapGroupBox.Controls.Add(this.LatitudeLabel);
            this.MapGroupBox.Controls.Add(this.LongitudeTextBox);
            this.MapGroupBox.Controls.Add(this.LatitudeTextBox);
            this.MapGroupBox.Controls.Add(this.UpdateLocationButton);
            this.MapGroupBox.Location = new System.Drawing.Point(20, 468);
            this.MapGroupBox.Name = "MapGroupBox";
            this.MapGroupBox.Size = new System.Drawing.Size(205, 113);
            this.MapGroupBox.TabIndex = 3;
            this.MapGroupBox.TabStop = false;
            this.MapGroupBox.Text = "Map Settings";
            // 
            // LongitudeLabel
            // 
            this.LongitudeLabel.AutoSize = true;
            this.LongitudeLabel.Location = new System.Drawing.Point(11, 66);
            this.LongitudeLabel.Name = "LongitudeLabel";
            this.LongitudeLabel.Size = new System.Drawing.Size(54, 13);
            this.LongitudeLabel.TabIndex = 2;
            this.LongitudeLabel.Text = "Longitude";
            // 
            // LatitudeLabel
            // 
            this.LatitudeLabel.AutoSize = true;
            this.LatitudeLabel.Location = new System.Drawing.Point(11, 27);
            this.LatitudeLabel.Name = "LatitudeLabel";
            this.LatitudeLabel.Size = new System.Drawing.Size(45, 13);
            this.LatitudeLabel.TabIndex = 2;
            this.LatitudeLabel.Text = "Latitude";
            // 
            // LongitudeTextBox
            // 
            this.LongitudeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LongitudeTextBox.Location = new System.Drawing.Point(11, 82);
            this.LongitudeTextBox.Name = "LongitudeTextBox";
            this.LongitudeTextBox.Size = new System.Drawing.Size(100, 20);
            this.LongitudeTextBox.TabIndex = 1;
            // 
            // LatitudeTextBox
            // 
            this.LatitudeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LatitudeTextBox.Location = new System.Drawing.Point(11, 43);
            this.LatitudeTextBox.Name = "LatitudeTextBox";
            this.LatitudeTextBox.Size = new System.Drawing.Size(100, 20);
            this.LatitudeTextBox.TabIndex = 0;
            // 
            // UpdateLocationButton
            // 
            this.UpdateLocationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateLocationButton.Location = new System.Drawing.Point(116, 61);
            this.UpdateLocationButton.Name = "UpdateLocationButton";
            this.UpdateLocationButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateLocationButton.TabIndex = 2;
            this.UpdateLocationButton.Text = "Update";
            this.UpdateLocationButton.UseVisualStyleBackColor = true;
            this.UpdateLocationButton.Click += new System.EventHandler(this.UpdateLocationButton_Click);
            // 
            // BTDTimeGroupBox
            // 
            this.BTDTimeGroupBox.Controls.Add(this.BTDTimeSyncLabel);
            this.BTDTimeGroupBox.Controls.Add(this.BTDTimeLabel);
            this.BTDTimeGroupBox.Controls.Add(this.SetBTDTimeButton);
            this.BTDTimeGroupBox.Location = new System.Drawing.Point(20, 346);
            this.BTDTimeGroupBox.Name = "BTDTimeGroupBox";
            this.BTDTimeGroupBox.Size = new System.Drawing.Size(207, 120);
            this.BTDTimeGroupBox.TabIndex = 2;
            this.BTDTimeGroupBox.TabStop = false;
            this.BTDTimeGroupBox.Text = "BTD Time";
            // 
            // BTDTimeSyncLabel
            // 
            this.BTDTimeSyncLabel.ForeColor = System.Drawing.Color.Red;
            this.BTDTimeSyncLabel.Location = new System.Drawing.Point(6, 84);
            this.BTDTimeSyncLabel.Name = "BTDTimeSyncLabel";
            this.BTDTimeSyncLabel.Size = new System.Drawing.Size(192, 33);
            this.BTDTimeSyncLabel.TabIndex = 2;
            this.BTDTimeSyncLabel.Text = "BTD-200 time out of sync!";
            // 
            // BTDTimeLabel
            // 
            this.BTDTimeLabel.Location = new System.Drawing.Point(6, 22);
            this.BTDTimeLabel.Name = "BTDTimeLabel";
            this.BTDTimeLabel.Size = new System.Drawing.Size(192, 37);
            this.BTDTimeLabel.TabIndex = 1;
            this.BTDTimeLabel.Text = "Set BTD time to the time of this machine:";
            // 
            // SetBTDTimeButton
            // 
            this.SetBTDTimeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetBTDTimeButton.Location = new System.Drawing.Point(6, 58);
            this.SetBTDTimeButton.Name = "SetBTDTimeButton";
            this.SetBTDTimeButton.Size = new System.Drawing.Size(75, 23);
            this.SetBTDTimeButton.TabIndex = 0;
            this.SetBTDTimeButton.Text = "Set Time";
            this.SetBTDTimeButton.UseVisualStyleBackColor = true;
            this.SetBTDTimeButton.Click += new System.EventHandler(this.SetBTDTimeButton_Click);
            // 
            // RangesSettingsGroupBox
            // 
            this.RangesSettingsGroupBox.Controls.Add(this.DistantLabel);
            this.RangesSettingsGroupBox.Controls.Add(this.VicinityLabel);
            this.RangesSettingsGroupBox.Controls.Add(this.OverheadLabel);
            this.RangesSettingsGroupBox.Controls.Add(this.VicinityRangeUnitLabel);
            this.RangesSettingsGroupBox.Controls.Add(this.DistantRangeUnitLabel);
            this.RangesSettingsGroupBox.Controls.Add(this.OverheadRangeUnitLabel);
            this.RangesSettingsGroupBox.Controls.Add(this.UpdateRangeButton);
            this.RangesSettingsGroupBox.Controls.Add(this.OverheadRangeNumericUpDown);
            this.RangesSettingsGroupBox.Controls.Add(this.DistantRangeNumericUpDown);
            this.RangesSettingsGroupBox.Controls.Add(this.VicinityRangeNumericUpDown);
            this.RangesSettingsGroupBox.Location = new System.Drawing.Point(20, 155);
            this.RangesSettingsGroupBox.Name = "RangesSettingsGroupBox";
            this.RangesSettingsGroupBox.Size = new System.Drawing.Size(207, 185);
            this.RangesSettingsGroupBox.TabIndex = 1;
            this.RangesSettingsGroupBox.TabStop = false;
            this.RangesSettingsGroupBox.Text = "Ranges Settings";
            // 
            // DistantLabel
            // 
            this.DistantLabel.AutoSize = true;
            this.DistantLabel.Location = new System.Drawing.Point(14, 105);
            this.DistantLabel.Name = "DistantLabel";
            this.DistantLabel.Size = new System.Drawing.Size(40, 13);
            this.DistantLabel.TabIndex = 3;
            this.DistantLabel.Text = "Distant";
            // 
            // VicinityLabel
            // 
            this.VicinityLabel.AutoSize = true;
            this.VicinityLabel.Location = new System.Drawing.Point(14, 62);
            this.VicinityLabel.Name = "VicinityLabel";
            this.VicinityLabel.Size = new System.Drawing.Size(40, 13);
            this.VicinityLabel.TabIndex = 3;
            this.VicinityLabel.Text = "Vicinity";
            // 
            // OverheadLabel
            // 
            this.OverheadLabel.AutoSize = true;
            this.OverheadLabel.Location = new System.Drawing.Point(14, 19);
            this.OverheadLabel.Name = "OverheadLabel";
            this.OverheadLabel.Size = new System.Drawing.Size(54, 13);
            this.OverheadLabel.TabIndex = 3;
            this.OverheadLabel.Text = "Overhead";
            // 
            // VicinityRangeUnitLabel
            // 
            this.VicinityRangeUnitLabel.AutoSize = true;
            this.VicinityRangeUnitLabel.Location = new System.Drawing.Point(99, 83);
            this.VicinityRangeUnitLabel.Name = "VicinityRangeUnitLabel";
            this.VicinityRangeUnitLabel.Size = new System.Drawing.Size(21, 13);
            this.VicinityRangeUnitLabel.TabIndex = 2;
            this.VicinityRangeUnitLabel.Text = "km";
            // 
            // DistantRangeUnitLabel
            // 
            this.DistantRangeUnitLabel.AutoSize = true;
            this.DistantRangeUnitLabel.Location = new System.Drawing.Point(99, 126);
            this.DistantRangeUnitLabel.Name = "DistantRangeUnitLabel";
            this.DistantRangeUnitLabel.Size = new System.Drawing.Size(21, 13);
            this.DistantRangeUnitLabel.TabIndex = 2;
            this.DistantRangeUnitLabel.Text = "km";
            // 
            // OverheadRangeUnitLabel
            // 
            this.OverheadRangeUnitLabel.AutoSize = true;
            this.OverheadRangeUnitLabel.Location = new System.Drawing.Point(99, 40);
            this.OverheadRangeUnitLabel.Name = "OverheadRangeUnitLabel";
            this.OverheadRangeUnitLabel.Size = new System.Drawing.Size(21, 13);
            this.OverheadRangeUnitLabel.TabIndex = 2;
            this.OverheadRangeUnitLabel.Text = "km";
            // 
            // UpdateRangeButton
            // 
            this.UpdateRangeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateRangeButton.Location = new System.Drawing.Point(66, 153);
            this.UpdateRangeButton.Name = "UpdateRangeButton";
            this.UpdateRangeButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateRangeButton.TabIndex = 3;
            this.UpdateRangeButton.Text = "Update";
            this.UpdateRangeButton.UseVisualStyleBackColor = true;
            this.UpdateRangeButton.Click += new System.EventHandler(this.UpdateRangeButton_Click);
            // 
            // OverheadRangeNumericUpDown
            // 
            this.OverheadRangeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OverheadRangeNumericUpDown.Location = new System.Drawing.Point(14, 38);
            this.OverheadRangeNumericUpDown.Maximum = new decimal(new int[] {
            33,
            0,
            0,
            0});
            this.OverheadRangeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OverheadRangeNumericUpDown.Name = "OverheadRangeNumericUpDown";
            this.OverheadRangeNumericUpDown.Size = new System.Drawing.Size(83, 20);
            this.OverheadRangeNumericUpDown.TabIndex = 0;
            this.OverheadRangeNumericUpDown.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.OverheadRangeNumericUpDown.ValueChanged += new System.EventHandler(this.OverheadRangeNumericUpDown_ValueChanged);
            // 
            // DistantRangeNumericUpDown
            // 
            this.DistantRangeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DistantRangeNumericUpDown.Location = new System.Drawing.Point(14, 124);
            this.DistantRangeNumericUpDown.Maximum = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.DistantRangeNumericUpDown.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.DistantRangeNumericUpDown.Name = "DistantRangeNumericUpDown";
            this.DistantRangeNumericUpDown.Size = new System.Drawing.Size(83, 20);
            this.DistantRangeNumericUpDown.TabIndex = 2;
            this.DistantRangeNumericUpDown.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.DistantRangeNumericUpDown.ValueChanged += new System.EventHandler(this.DistantRangeNumericUpDown_ValueChanged);
            // 
            // VicinityRangeNumericUpDown
            // 
            this.VicinityRangeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VicinityRangeNumericUpDown.Location = new System.Drawing.Point(14, 81);
            this.VicinityRangeNumericUpDown.Maximum = new decimal(new int[] {
            34,
            0,
            0,
            0});
            this.VicinityRangeNumericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.VicinityRangeNumericUpDown.Name = "VicinityRangeNumericUpDown";
            this.VicinityRangeNumericUpDown.Size = new System.Drawing.Size(83, 20);
            this.VicinityRangeNumericUpDown.TabIndex = 1;
            this.VicinityRangeNumericUpDown.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.VicinityRangeNumericUpDown.ValueChanged += new System.EventHandler(this.VicinityRangeNumericUpDown_ValueChanged);
            // 
            // BratevelTabPage
            // 
            this.BratevelTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.BratevelTabPage.Controls.Add(this.ClientParametersLabel);
            this.BratevelTabPage.Controls.Add(this.ClientParametersTextBox);
            this.BratevelTabPage.Controls.Add(this.FreezeTextBoxUpdateSwDebugLogCheckBox);
            this.BratevelTabPage.Controls.Add(this.GetModuleInfoButton);
            this.BratevelTabPage.Controls.Add(this.AllowConnectCheckBox);
            this.BratevelTabPage.Controls.Add(this.ClearSwDebugLogButton);
            this.BratevelTabPage.Controls.Add(this.ExportSwDebugLogToFileButton);
            this.BratevelTabPage.Controls.Add(this.CloseFloatingSwDebugLogButton);
            this.BratevelTabPage.Controls.Add(this.FloatingSwDebugToFrontButton);
            this.BratevelTabPage.Controls.Add(this.MaskDFConfigFaultButton);
            this.BratevelTabPage.Controls.Add(this.GreenIfSnoozeWhenNoAlarmButton);
            this.BratevelTabPage.Controls.Add(this.OverrideAlertCheckBox);
            this.BratevelTabPage.Controls.Add(this.OverrideWarningCheckBox);
            this.BratevelTabPage.Controls.Add(this.OverrideServerStatesCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantSouthWestCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantSouthCheckBox);
            this.BratevelTabPage.Controls.Add(this.SouthWestCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantNorthEastCheckBox);
            this.BratevelTabPage.Controls.Add(this.SoutCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantSouthEastCheckBox);
            this.BratevelTabPage.Controls.Add(this.NorthEastCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantNorthCheckBox);
            this.BratevelTabPage.Controls.Add(this.SouthEastCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantEastCheckBox);
            this.BratevelTabPage.Controls.Add(this.NorthCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantNorthWestCheckBox);
            this.BratevelTabPage.Controls.Add(this.EastCheckBox);
            this.BratevelTabPage.Controls.Add(this.DistantWestCheckBox);
            this.BratevelTabPage.Controls.Add(this.NorthWestCheckBox);
            this.BratevelTabPage.Controls.Add(this.WestCheckBox);
            this.BratevelTabPage.Controls.Add(this.FakeFlashesButton);
            this.BratevelTabPage.Controls.Add(this.LotsOfClientsButton);
            this.BratevelTabPage.Controls.Add(this.ResetFactoryTimeButton);
            this.BratevelTabPage.Controls.Add(this.ServerVersionButton);
            this.BratevelTabPage.Controls.Add(this.KickAdminButton);
            this.BratevelTabPage.Controls.Add(this.HideBratevelTabButton);
            this.BratevelTabPage.Controls.Add(this.SoftwareDebugTextBox);
            this.BratevelTabPage.Location = new System.Drawing.Point(4, 22);
            this.BratevelTabPage.Name = "BratevelTabPage";
            this.BratevelTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.BratevelTabPage.Size = new System.Drawing.Size(1232, 611);
            this.BratevelTabPage.TabIndex = 3;
            this.BratevelTabPage.Text = "Bratevel";
            // 
            // ClientParametersLabel
            // 
            this.ClientParametersLabel.AutoSize = true;
            this.ClientParametersLabel.Location = new System.Drawing.Point(347, 6);
            this.ClientParametersLabel.Name = "ClientParametersLabel";
            this.ClientParametersLabel.Size = new System.Drawing.Size(89, 13);
            this.ClientParametersLabel.TabIndex = 38;
            this.ClientParametersLabel.Text = "Client Parameters";
            // 
            // ClientParametersTextBox
            // 
            this.ClientParametersTextBox.Location = new System.Drawing.Point(350, 22);
            this.ClientParametersTextBox.Name = "ClientParametersTextBox";
            this.ClientParametersTextBox.Size = new System.Drawing.Size(100, 20);
            this.ClientParametersTextBox.TabIndex = 37;
            // 
            // FreezeTextBoxUpdateSwDebugLogCheckBox
            // 
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.AutoSize = true;
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.Location = new System.Drawing.Point(660, 571);
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.Name = "FreezeTextBoxUpdateSwDebugLogCheckBox";
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.Size = new System.Drawing.Size(117, 17);
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.TabIndex = 36;
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.Text = "Freeze Log Update";
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.UseVisualStyleBackColor = true;
            this.FreezeTextBoxUpdateSwDebugLogCheckBox.CheckedChanged += new System.EventHandler(this.FreezeTextBoxUpdateSwDebugLogCheckBox_CheckedChanged);
            // 
            // GetModuleInfoButton
            // 
            this.GetModuleInfoButton.Location = new System.Drawing.Point(20, 50);
            this.GetModuleInfoButton.Name = "GetModuleInfoButton";
            this.GetModuleInfoButton.Size = new System.Drawing.Size(100, 23);
            this.GetModuleInfoButton.TabIndex = 35;
            this.GetModuleInfoButton.Text = "Get Module Info";
            this.GetModuleInfoButton.UseVisualStyleBackColor = true;
            this.GetModuleInfoButton.Click += new System.EventHandler(this.GetModuleInfoButton_Click);
            // 
            // AllowConnectCheckBox
            // 
            this.AllowConnectCheckBox.AutoSize = true;
            this.AllowConnectCheckBox.Checked = true;
            this.AllowConnectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AllowConnectCheckBox.Location = new System.Drawing.Point(820, 24);
            this.AllowConnectCheckBox.Name = "AllowConnectCheckBox";
            this.AllowConnectCheckBox.Size = new System.Drawing.Size(94, 17);
            this.AllowConnectCheckBox.TabIndex = 34;
            this.AllowConnectCheckBox.Text = "Allow Connect";
            this.AllowConnectCheckBox.UseVisualStyleBackColor = true;
            this.AllowConnectCheckBox.CheckedChanged += new System.EventHandler(this.AllowConnectCheckBox_CheckedChanged);
            // 
            // ClearSwDebugLogButton
            // 
            this.ClearSwDebugLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ClearSwDebugLogButton.Location = new System.Drawing.Point(20, 567);
            this.ClearSwDebugLogButton.Name = "ClearSwDebugLogButton";
            this.ClearSwDebugLogButton.Size = new System.Drawing.Size(140, 23);
            this.ClearSwDebugLogButton.TabIndex = 33;
            this.ClearSwDebugLogButton.Text = "Clear";
            this.ClearSwDebugLogButton.UseVisualStyleBackColor = true;
            this.ClearSwDebugLogButton.Click += new System.EventHandler(this.ClearSwDebugLogButton_Click);
            // 
            // ExportSwDebugLogToFileButton
            // 
            this.ExportSwDebugLogToFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ExportSwDebugLogToFileButton.Location = new System.Drawing.Point(180, 567);
            this.ExportSwDebugLogToFileButton.Name = "ExportSwDebugLogToFileButton";
            this.ExportSwDebugLogToFileButton.Size = new System.Drawing.Size(140, 23);
            this.ExportSwDebugLogToFileButton.TabIndex = 32;
            this.ExportSwDebugLogToFileButton.Text = "Export To File";
            this.ExportSwDebugLogToFileButton.UseVisualStyleBackColor = true;
            this.ExportSwDebugLogToFileButton.Click += new System.EventHandler(this.ExportSwDebugLogToFileButton_Click);
            // 
            // CloseFloatingSwDebugLogButton
            // 
            this.CloseFloatingSwDebugLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CloseFloatingSwDebugLogButton.Location = new System.Drawing.Point(500, 567);
            this.CloseFloatingSwDebugLogButton.Name = "CloseFloatingSwDebugLogButton";
            this.CloseFloatingSwDebugLogButton.Size = new System.Drawing.Size(140, 23);
            this.CloseFloatingSwDebugLogButton.TabIndex = 31;
            this.CloseFloatingSwDebugLogButton.Text = "Close Floating Log";
            this.CloseFloatingSwDebugLogButton.UseVisualStyleBackColor = true;
            this.CloseFloatingSwDebugLogButton.Click += new System.EventHandler(this.CloseFloatingSwDebugLogButton_Click);
            // 
            // FloatingSwDebugToFrontButton
            // 
            this.FloatingSwDebugToFrontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FloatingSwDebugToFrontButton.Location = new System.Drawing.Point(340, 567);
            this.FloatingSwDebugToFrontButton.Name = "FloatingSwDebugToFrontButton";
            this.FloatingSwDebugToFrontButton.Size = new System.Drawing.Size(140, 23);
            this.FloatingSwDebugToFrontButton.TabIndex = 30;
            this.FloatingSwDebugToFrontButton.Text = "Floating Log to Front";
            this.FloatingSwDebugToFrontButton.UseVisualStyleBackColor = true;
            this.FloatingSwDebugToFrontButton.Click += new System.EventHandler(this.FloatingSwDebugToFrontButton_Click);
            // 
            // MaskDFConfigFaultButton
            // 
            this.MaskDFConfigFaultButton.AutoSize = true;
            this.MaskDFConfigFaultButton.Location = new System.Drawing.Point(960, 44);
            this.MaskDFConfigFaultButton.Name = "MaskDFConfigFaultButton";
            this.MaskDFConfigFaultButton.Size = new System.Drawing.Size(128, 17);
            this.MaskDFConfigFaultButton.TabIndex = 29;
            this.MaskDFConfigFaultButton.Text = "Mask DF Config Fault";
            this.MaskDFConfigFaultButton.UseVisualStyleBackColor = true;
            // 
            // GreenIfSnoozeWhenNoAlarmButton
            // 
            this.GreenIfSnoozeWhenNoAlarmButton.AutoSize = true;
            this.GreenIfSnoozeWhenNoAlarmButton.Location = new System.Drawing.Point(960, 24);
            this.GreenIfSnoozeWhenNoAlarmButton.Name = "GreenIfSnoozeWhenNoAlarmButton";
            this.GreenIfSnoozeWhenNoAlarmButton.Size = new System.Drawing.Size(177, 17);
            this.GreenIfSnoozeWhenNoAlarmButton.TabIndex = 28;
            this.GreenIfSnoozeWhenNoAlarmButton.Text = "Green if Snooze when No Alarm";
            this.GreenIfSnoozeWhenNoAlarmButton.UseVisualStyleBackColor = true;
            // 
            // OverrideAlertCheckBox
            // 
            this.OverrideAlertCheckBox.AutoSize = true;
            this.OverrideAlertCheckBox.Enabled = false;
            this.OverrideAlertCheckBox.Location = new System.Drawing.Point(820, 64);
            this.OverrideAlertCheckBox.Name = "OverrideAlertCheckBox";
            this.OverrideAlertCheckBox.Size = new System.Drawing.Size(90, 17);
            this.OverrideAlertCheckBox.TabIndex = 27;
            this.OverrideAlertCheckBox.Text = "Override Alert";
            this.OverrideAlertCheckBox.UseVisualStyleBackColor = true;
            this.OverrideAlertCheckBox.CheckedChanged += new System.EventHandler(this.OverrideAlertCheckBox_CheckedChanged);
            // 
            // OverrideWarningCheckBox
            // 
            this.OverrideWarningCheckBox.AutoSize = true;
            this.OverrideWarningCheckBox.Enabled = false;
            this.OverrideWarningCheckBox.Location = new System.Drawing.Point(820, 84);
            this.OverrideWarningCheckBox.Name = "OverrideWarningCheckBox";
            this.OverrideWarningCheckBox.Size = new System.Drawing.Size(109, 17);
            this.OverrideWarningCheckBox.TabIndex = 26;
            this.OverrideWarningCheckBox.Text = "Override Warning";
            this.OverrideWarningCheckBox.UseVisualStyleBackColor = true;
            this.OverrideWarningCheckBox.CheckedChanged += new System.EventHandler(this.OverrideWarningCheckBox_CheckedChanged);
            // 
            // OverrideServerStatesCheckBox
            // 
            this.OverrideServerStatesCheckBox.AutoSize = true;
            this.OverrideServerStatesCheckBox.Location = new System.Drawing.Point(820, 44);
            this.OverrideServerStatesCheckBox.Name = "OverrideServerStatesCheckBox";
            this.OverrideServerStatesCheckBox.Size = new System.Drawing.Size(133, 17);
            this.OverrideServerStatesCheckBox.TabIndex = 24;
            this.OverrideServerStatesCheckBox.Text = "Override Server States";
            this.OverrideServerStatesCheckBox.UseVisualStyleBackColor = true;
            this.OverrideServerStatesCheckBox.CheckedChanged += new System.EventHandler(this.OverrideServerStatesCheckBox_CheckedChanged);
            // 
            // DistantSouthWestCheckBox
            // 
            this.DistantSouthWestCheckBox.AutoSize = true;
            this.DistantSouthWestCheckBox.Location = new System.Drawing.Point(730, 84);
            this.DistantSouthWestCheckBox.Name = "DistantSouthWestCheckBox";
            this.DistantSouthWestCheckBox.Size = new System.Drawing.Size(59, 17);
            this.DistantSouthWestCheckBox.TabIndex = 22;
            this.DistantSouthWestCheckBox.Text = "dswest";
            this.DistantSouthWestCheckBox.UseVisualStyleBackColor = true;
            // 
            // DistantSouthCheckBox
            // 
            this.DistantSouthCheckBox.AutoSize = true;
            this.DistantSouthCheckBox.Location = new System.Drawing.Point(730, 64);
            this.DistantSouthCheckBox.Name = "DistantSouthCheckBox";
            this.DistantSouthCheckBox.Size = new System.Drawing.Size(58, 17);
            this.DistantSouthCheckBox.TabIndex = 22;
            this.DistantSouthCheckBox.Text = "dsouth";
            this.DistantSouthCheckBox.UseVisualStyleBackColor = true;
            // 
            // SouthWestCheckBox
            // 
            this.SouthWestCheckBox.AutoSize = true;
            this.SouthWestCheckBox.Location = new System.Drawing.Point(550, 84);
            this.SouthWestCheckBox.Name = "SouthWestCheckBox";
            this.SouthWestCheckBox.Size = new System.Drawing.Size(53, 17);
            this.SouthWestCheckBox.TabIndex = 22;
            this.SouthWestCheckBox.Text = "swest";
            this.SouthWestCheckBox.UseVisualStyleBackColor = true;
            // 
            // DistantNorthEastCheckBox
            // 
            this.DistantNorthEastCheckBox.AutoSize = true;
            this.DistantNorthEastCheckBox.Location = new System.Drawing.Point(640, 84);
            this.DistantNorthEastCheckBox.Name = "DistantNorthEastCheckBox";
            this.DistantNorthEastCheckBox.Size = new System.Drawing.Size(58, 17);
            this.DistantNorthEastCheckBox.TabIndex = 22;
            this.DistantNorthEastCheckBox.Text = "dneast";
            this.DistantNorthEastCheckBox.UseVisualStyleBackColor = true;
            // 
            // SoutCheckBox
            // 
            this.SoutCheckBox.AutoSize = true;
            this.SoutCheckBox.Location = new System.Drawing.Point(550, 64);
            this.SoutCheckBox.Name = "SoutCheckBox";
            this.SoutCheckBox.Size = new System.Drawing.Size(52, 17);
            this.SoutCheckBox.TabIndex = 22;
            this.SoutCheckBox.Text = "south";
            this.SoutCheckBox.UseVisualStyleBackColor = true;
            // 
            // DistantSouthEastCheckBox
            // 
            this.DistantSouthEastCheckBox.AutoSize = true;
            this.DistantSouthEastCheckBox.Location = new System.Drawing.Point(730, 44);
            this.DistantSouthEastCheckBox.Name = "DistantSouthEastCheckBox";
            this.DistantSouthEastCheckBox.Size = new System.Drawing.Size(57, 17);
            this.DistantSouthEastCheckBox.TabIndex = 22;
            this.DistantSouthEastCheckBox.Text = "dseast";
            this.DistantSouthEastCheckBox.UseVisualStyleBackColor = true;
            // 
            // NorthEastCheckBox
            // 
            this.NorthEastCheckBox.AutoSize = true;
            this.NorthEastCheckBox.Location = new System.Drawing.Point(460, 84);
            this.NorthEastCheckBox.Name = "NorthEastCheckBox";
            this.NorthEastCheckBox.Size = new System.Drawing.Size(52, 17);
            this.NorthEastCheckBox.TabIndex = 22;
            this.NorthEastCheckBox.Text = "neast";
            this.NorthEastCheckBox.UseVisualStyleBackColor = true;
            // 
            // DistantNorthCheckBox
            // 
            this.DistantNorthCheckBox.AutoSize = true;
            this.DistantNorthCheckBox.Location = new System.Drawing.Point(640, 64);
            this.DistantNorthCheckBox.Name = "DistantNorthCheckBox";
            this.DistantNorthCheckBox.Size = new System.Drawing.Size(56, 17);
            this.DistantNorthCheckBox.TabIndex = 22;
            this.DistantNorthCheckBox.Text = "dnorth";
            this.DistantNorthCheckBox.UseVisualStyleBackColor = true;
            // 
            // SouthEastCheckBox
            // 
            this.SouthEastCheckBox.AutoSize = true;
            this.SouthEastCheckBox.Location = new System.Drawing.Point(550, 44);
            this.SouthEastCheckBox.Name = "SouthEastCheckBox";
            this.SouthEastCheckBox.Size = new System.Drawing.Size(51, 17);
            this.SouthEastCheckBox.TabIndex = 22;
            this.SouthEastCheckBox.Text = "seast";
            this.SouthEastCheckBox.UseVisualStyleBackColor = true;
            // 
            // DistantEastCheckBox
            // 
            this.DistantEastCheckBox.AutoSize = true;
            this.DistantEastCheckBox.Location = new System.Drawing.Point(730, 24);
            this.DistantEastCheckBox.Name = "DistantEastCheckBox";
            this.DistantEastCheckBox.Size = new System.Drawing.Size(52, 17);
            this.DistantEastCheckBox.TabIndex = 22;
            this.DistantEastCheckBox.Text = "deast";
            this.DistantEastCheckBox.UseVisualStyleBackColor = true;
            // 
            // NorthCheckBox
            // 
            this.NorthCheckBox.AutoSize = true;
            this.NorthCheckBox.Location = new System.Drawing.Point(460, 64);
            this.NorthCheckBox.Name = "NorthCheckBox";
            this.NorthCheckBox.Size = new System.Drawing.Size(50, 17);
            this.NorthCheckBox.TabIndex = 22;
            this.NorthCheckBox.Text = "north";
            this.NorthCheckBox.UseVisualStyleBackColor = true;
            // 
            // DistantNorthWestCheckBox
            // 
            this.DistantNorthWestCheckBox.AutoSize = true;
            this.DistantNorthWestCheckBox.Location = new System.Drawing.Point(640, 44);
            this.DistantNorthWestCheckBox.Name = "DistantNorthWestCheckBox";
            this.DistantNorthWestCheckBox.Size = new System.Drawing.Size(60, 17);
            this.DistantNorthWestCheckBox.TabIndex = 22;
            this.DistantNorthWestCheckBox.Text = "dnwest";
            this.DistantNorthWestCheckBox.UseVisualStyleBackColor = true;
            // 
            // EastCheckBox
            // 
            this.EastCheckBox.AutoSize = true;
            this.EastCheckBox.Location = new System.Drawing.Point(550, 24);
            this.EastCheckBox.Name = "EastCheckBox";
            this.EastCheckBox.Size = new System.Drawing.Size(46, 17);
            this.EastCheckBox.TabIndex = 22;
            this.EastCheckBox.Text = "east";
            this.EastCheckBox.UseVisualStyleBackColor = true;
            // 
            // DistantWestCheckBox
            // 
            this.DistantWestCheckBox.AutoSize = true;
            this.DistantWestCheckBox.Location = new System.Drawing.Point(640, 24);
            this.DistantWestCheckBox.Name = "DistantWestCheckBox";
            this.DistantWestCheckBox.Size = new System.Drawing.Size(54, 17);
            this.DistantWestCheckBox.TabIndex = 22;
            this.DistantWestCheckBox.Text = "dwest";
            this.DistantWestCheckBox.UseVisualStyleBackColor = true;
            // 
            // NorthWestCheckBox
            // 
            this.NorthWestCheckBox.AutoSize = true;
            this.NorthWestCheckBox.Location = new System.Drawing.Point(460, 44);
            this.NorthWestCheckBox.Name = "NorthWestCheckBox";
            this.NorthWestCheckBox.Size = new System.Drawing.Size(54, 17);
            this.NorthWestCheckBox.TabIndex = 22;
            this.NorthWestCheckBox.Text = "nwest";
            this.NorthWestCheckBox.UseVisualStyleBackColor = true;
            // 
            // WestCheckBox
            // 
            this.WestCheckBox.AutoSize = true;
            this.WestCheckBox.Location = new System.Drawing.Point(460, 24);
            this.WestCheckBox.Name = "WestCheckBox";
            this.WestCheckBox.Size = new System.Drawing.Size(48, 17);
            this.WestCheckBox.TabIndex = 22;
            this.WestCheckBox.Text = "west";
            this.WestCheckBox.UseVisualStyleBackColor = true;
            // 
            // FakeFlashesButton
            // 
            this.FakeFlashesButton.Location = new System.Drawing.Point(350, 50);
            this.FakeFlashesButton.Name = "FakeFlashesButton";
            this.FakeFlashesButton.Size = new System.Drawing.Size(100, 23);
            this.FakeFlashesButton.TabIndex = 21;
            this.FakeFlashesButton.Text = "Fake Flashes";
            this.FakeFlashesButton.UseVisualStyleBackColor = true;
            this.FakeFlashesButton.Click += new System.EventHandler(this.FakeFlashesButton_Click);
            // 
            // LotsOfClientsButton
            // 
            this.LotsOfClientsButton.Location = new System.Drawing.Point(240, 20);
            this.LotsOfClientsButton.Name = "LotsOfClientsButton";
            this.LotsOfClientsButton.Size = new System.Drawing.Size(100, 23);
            this.LotsOfClientsButton.TabIndex = 20;
            this.LotsOfClientsButton.Text = "30 Clients";
            this.LotsOfClientsButton.UseVisualStyleBackColor = true;
            this.LotsOfClientsButton.Click += new System.EventHandler(this.LotsOfClientsButton_Click);
            // 
            // ResetFactoryTimeButton
            // 
            this.ResetFactoryTimeButton.Location = new System.Drawing.Point(240, 50);
            this.ResetFactoryTimeButton.Name = "ResetFactoryTimeButton";
            this.ResetFactoryTimeButton.Size = new System.Drawing.Size(100, 40);
            this.ResetFactoryTimeButton.TabIndex = 18;
            this.ResetFactoryTimeButton.Text = "Reset Factory Time";
            this.ResetFactoryTimeButton.UseVisualStyleBackColor = true;
            this.ResetFactoryTimeButton.Click += new System.EventHandler(this.ResetFactoryTimeButton_Click);
            // 
            // ServerVersionButton
            // 
            this.ServerVersionButton.Location = new System.Drawing.Point(130, 50);
            this.ServerVersionButton.Name = "ServerVersionButton";
            this.ServerVersionButton.Size = new System.Drawing.Size(100, 23);
            this.ServerVersionButton.TabIndex = 17;
            this.ServerVersionButton.Text = "Server Version";
            this.ServerVersionButton.UseVisualStyleBackColor = true;
            this.ServerVersionButton.Click += new System.EventHandler(this.ServerVersionButton_Click);
            // 
            // KickAdminButton
            // 
            this.KickAdminButton.Location = new System.Drawing.Point(130, 20);
            this.KickAdminButton.Name = "KickAdminButton";
            this.KickAdminButton.Size = new System.Drawing.Size(100, 23);
            this.KickAdminButton.TabIndex = 15;
            this.KickAdminButton.Text = "Kick admin";
            this.KickAdminButton.UseVisualStyleBackColor = true;
            this.KickAdminButton.Click += new System.EventHandler(this.KickAdminButton_Click);
            // 
            // HideBratevelTabButton
            // 
            this.HideBratevelTabButton.Location = new System.Drawing.Point(20, 20);
            this.HideBratevelTabButton.Name = "HideBratevelTabButton";
            this.HideBratevelTabButton.Size = new System.Drawing.Size(100, 23);
            this.HideBratevelTabButton.TabIndex = 14;
            this.HideBratevelTabButton.Text = "Hide Bratevel Tab";
            this.HideBratevelTabButton.UseVisualStyleBackColor = true;
            this.HideBratevelTabButton.Click += new System.EventHandler(this.HideBratevelTabButton_Click);
            // 
            // FormBottomStatusStrip
            // 
            this.FormBottomStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VersionLabelToolStripStatusLabel,
            this.VersionNumberToolStripStatusLabel,
            this.Separator1ToolStripStatusLabel,
            this.ServerConnectionLabelToolStripStatusLabel,
            this.ServerConnectionStatusToolStripStatusLabel,
            this.Separator2ToolStripStatusLabel,
            this.BTDConnectionLabelToolStripStatusLabel,
            this.BTDConnectionStatusToolStripStatusLabel});
            this.FormBottomStatusStrip.Location = new System.Drawing.Point(0, 672);
            this.FormBottomStatusStrip.Name = "FormBottomStatusStrip";
            this.FormBottomStatusStrip.Size = new System.Drawing.Size(1264, 22);
            this.FormBottomStatusStrip.TabIndex = 3;
            this.FormBottomStatusStrip.Text = "statusStrip1";
            // 
            // VersionLabelToolStripStatusLabel
            // 
            this.VersionLabelToolStripStatusLabel.Name = "VersionLabelToolStripStatusLabel";
            this.VersionLabelToolStripStatusLabel.Size = new System.Drawing.Size(51, 17);
            this.VersionLabelToolStripStatusLabel.Text = "Version: ";
            // 
            // VersionNumberToolStripStatusLabel
            // 
            this.VersionNumberToolStripStatusLabel.Name = "VersionNumberToolStripStatusLabel";
            this.VersionNumberToolStripStatusLabel.Size = new System.Drawing.Size(35, 17);
            this.VersionNumberToolStripStatusLabel.Text = "V0.01";
            // 
            // Separator1ToolStripStatusLabel
            // 
            this.Separator1ToolStripStatusLabel.Name = "Separator1ToolStripStatusLabel";
            this.Separator1ToolStripStatusLabel.Size = new System.Drawing.Size(10, 17);
            this.Separator1ToolStripStatusLabel.Text = "|";
            // 
            // ServerConnectionLabelToolStripStatusLabel
            // 
            this.ServerConnectionLabelToolStripStatusLabel.Name = "ServerConnectionLabelToolStripStatusLabel";
            this.ServerConnectionLabelToolStripStatusLabel.Size = new System.Drawing.Size(105, 17);
            this.ServerConnectionLabelToolStripStatusLabel.Text = "Server connection:";
            // 
            // ServerConnectionStatusToolStripStatusLabel
            // 
            this.ServerConnectionStatusToolStripStatusLabel.Name = "ServerConnectionStatusToolStripStatusLabel";
            this.ServerConnectionStatusToolStripStatusLabel.Size = new System.Drawing.Size(88, 17);
            this.ServerConnectionStatusToolStripStatusLabel.Text = "Not Connected";
            // 
            // Separator2ToolStripStatusLabel
            // 
            this.Separator2ToolStripStatusLabel.Name = "Separator2ToolStripStatusLabel";
            this.Separator2ToolStripStatusLabel.Size = new System.Drawing.Size(10, 17);
            this.Separator2ToolStripStatusLabel.Text = "|";
            // 
            // BTDConnectionLabelToolStripStatusLabel
            // 
            this.BTDConnectionLabelToolStripStatusLabel.Name = "BTDConnectionLabelToolStripStatusLabel";
            this.BTDConnectionLabelToolStripStatusLabel.Size = new System.Drawing.Size(93, 17);
            this.BTDConnectionLabelToolStripStatusLabel.Text = "BTD connection:";
            // 
            // BTDConnectionStatusToolStripStatusLabel
            // 
            this.BTDConnectionStatusToolStripStatusLabel.Name = "BTDConnectionStatusToolStripStatusLabel";
            this.BTDConnectionStatusToolStripStatusLabel.Size = new System.Drawing.Size(88, 17);
            this.BTDConnectionStatusToolStripStatusLabel.Text = "Not Connected";
            // 
            // FormTopMenuStrip
            // 
            this.FormTopMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.FormTopMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.FormTopMenuStrip.Name = "FormTopMenuStrip";
            this.FormTopMenuStrip.Size = new System.Drawing.Size(1264, 24);
            this.FormTopMenuStrip.TabIndex = 4;
            this.FormTopMenuStrip.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "File";
            // 
            // FileExitToolStripMenuItem
            // 
            this.FileExitToolStripMenuItem.Name = "FileExitToolStripMenuItem";
            this.FileExitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.FileExitToolStripMenuItem.Text = "Exit";
            this.FileExitToolStripMenuItem.Click += new System.EventHandler(this.FileExitToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpAboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.HelpToolStripMenuItem.Text = "Help";
            // 
            // HelpAboutToolStripMenuItem
            // 
            this.HelpAboutToolStripMenuItem.Name = "HelpAboutToolStripMenuItem";
            this.HelpAboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.HelpAboutToolStripMenuItem.Text = "About";
            this.HelpAboutToolStripMenuItem.Click += new System.EventHandler(this.FileAboutToolStripMenuItem_Click);
            // 
            // OneSecondTimer
            // 
            this.OneSecondTimer.Interval = 1000;
            this.OneSecondTimer.Tick += new System.EventHandler(this.OneSecondTimer_Tick);
            // 
            // LWClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 694);
            this.Controls.Add(this.FormBottomStatusStrip);
            this.Controls.Add(this.FormTopMenuStrip);
            this.Controls.Add(this.MainTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1062, 732);
            this.Name = "LWClient";
            this.Text = "Lightning Works";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.LWClient_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.MainTabControl.ResumeLayout(false);
            this.MainTabPage.ResumeLayout(false);
            this.LightningWorksTitleAndLogoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LightningWorksTitlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.FlashCountGroupBox.ResumeLayout(false);
            this.FlashCountGroupBox.PerformLayout();
            this.SystemStatusGroupBox.ResumeLayout(false);
            this.SystemStatusGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemStatusLightPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionLightPictureBox)).EndInit();
            this.MainControlPanel.ResumeLayout(false);
            this.MainControlPanel.PerformLayout();
            this.LightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AlertLightPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningLightPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlashMapPictureBox)).EndInit();
            this.ClientTabPage.ResumeLayout(false);
            this.LanguageGroupBox.ResumeLayout(false);
            this.LanguageGroupBox.PerformLayout();
            this.AutoStartGroupBox.ResumeLayout(false);
            this.UnitsGroupBox.ResumeLayout(false);
            this.UnitsGroupBox.PerformLayout();
            this.FlashDisplaySettingsGroupBox.ResumeLayout(false);
            this.FlashDisplaySettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumFlashDisplayTimeNumericUpDown)).EndInit();
            this.LocalWarningAndAlertSettingsGroupBox.ResumeLayout(false);
            this.LocalWarningAndAlertSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlertSnoozeTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningSnoozeTimeNumericUpDown)).EndInit();
            this.ExportDataGroupBox.ResumeLayout(false);
            this.AdministratorTabPage.ResumeLayout(false);
            this.DirectionFinderOffsetGroupBox.ResumeLayout(false);
            this.RelayTestGroupBox.ResumeLayout(false);
            this.RelayTestGroupBox.PerformLayout();
            this.ResetDefaultsGroupBox.ResumeLayout(false);
            this.AdministratorSettingsGroupBox.ResumeLayout(false);
            this.AdministratorSettingsGroupBox.PerformLayout();
            this.SiteCorrectionFactorGroupBox.ResumeLayout(false);
            this.SiteCorrectionFactorGroupBox.PerformLayout();
            this.OperatingModeGroupBox.ResumeLayout(false);
            this.FlashWarningSettingsGroupBox.ResumeLayout(false);
            this.FlashWarningSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlashWarningDelayPeriodComboBox)).EndInit();
            this.RelaySettingsGroupBox.ResumeLayout(false);
            this.RelaySettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelfTestOffTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelfTestOnTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertPersPeriodMode2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertPersPeriodNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPersPeriodMode2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancellationOpLimitNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPersPeriodNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertActiveOffTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningActiveOffTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertActiveOnTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningActiveOnTimeNumericUpDown)).EndInit();
            this.MapGroupBox.ResumeLayout(false);
            this.MapGroupBox.PerformLayout();
            this.BTDTimeGroupBox.ResumeLayout(false);
            this.RangesSettingsGroupBox.ResumeLayout(false);
            this.RangesSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverheadRangeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistantRangeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VicinityRangeNumericUpDown)).EndInit();
            this.BratevelTabPage.ResumeLayout(false);
            this.BratevelTabPage.PerformLayout();
            this.FormBottomStatusStrip.ResumeLayout(false);
            this.FormBottomStatusStrip.PerformLayout();
            this.FormTopMenuStrip.ResumeLayout(false);
            this.FormTopMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
