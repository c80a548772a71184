/*
 * Declares the instance state of the LWClient window, a Windows Forms Form: boolean flags, int
 * counters, references to helper objects and settings stores, a command lookup table, and one
 * field for each control on its tabs, menus, status strip and light panel. Every field starts as
 * null, false or zero, either through an explicit initializer or through the language default.
 * Every reference therefore has to be assigned before it is dereferenced, or a
 * NullReferenceException follows.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;


using System.Collections;


using IXRALIOUtil;


namespace VelvoBex
{
    public partial class LWClient : Form
    {
        /// <summary>
        /// The strings object is created in Init, once the debug log that it writes to exists.
        /// </summary>
        LanguageStrings languageStrings = null;


#pragma warning disable CS0414
        /// <summary>
        /// A Queue&lt;string&gt; hands strings back first in, first out; it starts null, so it must
        /// be created before any Enqueue or Dequeue, and Dequeue on an empty queue throws
        /// InvalidOperationException.
        /// </summary>
        private Queue<string> readQ = null;
        private bool mapInit = false;
        private string saveFilePath = null;
        private bool statusLampsToggle = false;
#pragma warning restore CS0414

        /// <summary>
        /// adminEnabled is the only public field among the non-control flags, so any object holding
        /// a reference to the form can read or change it directly.
        /// </summary>
        public bool adminEnabled = false;
        private int sounderCount = 0;
        /// <summary>
        /// The two site correction values are held as int, so anything stored in them must already
        /// be a whole number, and both start at zero.
        /// </summary>
        private int siteCorrectionA = 0;
        private int siteCorrectionR = 0;

        /// <summary>
        /// Are we testing the Active Warning state?
        /// </summary>
        private bool warningTest = false;

        /// <summary>
        /// Are we testing the Active Alert state?
        /// </summary>
        private bool alertTest = false;

        /// <summary>
        /// These four flags start false and are independent of one another; nothing in the
        /// declarations ties one to another.
        /// </summary>
        private bool bLanguageChanged = false;

        private bool programChange = false;
        private bool AutoAdminPending = false;
        private bool AdminRequestUser = false;
        private bool tooManyClients = false;

        /// <summary>
        /// Both backing flags have no initializer and take the bool default of false.
        /// </summary>
        private bool _AlertActive;
        private bool _WarningActive;

        /// <summary>
        /// One remembered flag for each of five conditions, all starting false.
        /// </summary>
        private bool PopupLastAlertActive = false;
        private bool PopupLastWarningActive = false;
        private bool PopupLastLWServerConnectionFault = false;
        private bool PopupLastBTDConnectionFault = false;
        private bool PopupLastBTDFault = false;
        
        /// <summary>
        /// A plain int counter starting at zero.
        /// </summary>
        private int logFileRoundRobin = 0;
        /// <summary>
        /// The type is written with its full namespace even though IXRALIOUtil is imported at the
        /// top, so the short name LoggingForm would resolve to the same type.
        /// </summary>
        private IXRALIOUtil.LoggingForm softwareDebugLoggingForm = null;
        /// <summary>
        /// These three int layout values stay at zero until assigned.
        /// </summary>
        private int softwareDebugTextBoxLeft = 0;
        private int softwareDebugTextBoxTop = 0;
        private int softwareDebugTextBoxHeightMargin = 0;
        private GenericLogFile swDebugLogFile = null;
        private bool MinimisedFromNormal = false;
        /// <summary>
        /// This pending flag and the int beside it start false and zero.
        /// </summary>
        private bool nextModuleInfoReplyPending = false;
        private int nextModuleInfoToGet = 0;
        /// <summary>
        /// Helper objects for the server link, INI and XML settings and flash processing, each null
        /// until created.
        /// </summary>
        private LWServer lWServer = null;
        private IniFile iniFile = null;
        private XMLSettings xMLSettings = null;
        private FlashProc flashProc = null;

        /// <summary>
        /// Stays null until created, like the helper references above it.
        /// </summary>
        private BTDRawCommands bTDRawCommands = null;

        private int zoomIncrement = 0;

        /// <summary>
        /// Separate snooze counters for warning and alert, each an int starting at zero.
        /// </summary>
        private int _warningSnoozeCount = 0;
        private int _alertSnoozeCount = 0;

        /// <summary>
        /// In the standard Windows Forms pattern this container collects non-visual components such
        /// as timers, so that disposing the form can release them together; it stays null until
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox FlashMapPictureBox;
        private TabControl MainTabControl;
        private TabPage MainTabPage;
        private TabPage ClientTabPage;
        private Button ExportDataButton;
        private DateTimePicker StartTimeSelectDateTimePicker;
        private StatusStrip FormBottomStatusStrip;
        private MenuStrip FormTopMenuStrip;
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem HelpToolStripMenuItem;
        private TabPage AdministratorTabPage;
        private GroupBox MapGroupBox;
        private Label LongitudeLabel;
        private Label LatitudeLabel;
        private TextBox LongitudeTextBox;
        private TextBox LatitudeTextBox;
        private GroupBox BTDTimeGroupBox;
        private Label BTDTimeLabel;
        private Button SetBTDTimeButton;
        private GroupBox RangesSettingsGroupBox;
        private Label VicinityLabel;
        private Label OverheadLabel;
        private Label DistantRangeUnitLabel;
        private Label OverheadRangeUnitLabel;
        private Button UpdateRangeButton;
        private NumericUpDown OverheadRangeNumericUpDown;
        private NumericUpDown VicinityRangeNumericUpDown;
        private GroupBox RelaySettingsGroupBox;
        private Label RelayModeLabel;
        private RadioButton RelayMode2RadioButton;
        private RadioButton RelayMode1RadioButton;
        private DateTimePicker RelaySilenceTimeToDateTimePicker;
        private DateTimePicker RelaySilenceTimeFromDateTimePicker;
        private Label DistantLabel;
        private Label VicinityRangeUnitLabel;
        private NumericUpDown DistantRangeNumericUpDown;
        private Label AlertPersistencePeriod2Label;
        private Label AlertPersistencePeriodLabel;
        private Label WarningPersistencePeriod2Label;
        private Label CancellationOperationLimitLabel;
        private Label WarningPersistencePeriodLabel;
        private Label AlertActiveOffTimeLabel;
        private Label WarningActiveOffTimeLabel;
        private Label AlertActiveOnTimeLabel;
        private Label WarningActiveOnTimeLabel;
        private NumericUpDown AlertPersPeriodMode2NumericUpDown;
        private NumericUpDown AlertPersPeriodNumericUpDown;
        private NumericUpDown WarningPersPeriodMode2NumericUpDown;
        private NumericUpDown CancellationOpLimitNumericUpDown;
        private NumericUpDown WarningPersPeriodNumericUpDown;
        private NumericUpDown AlertActiveOffTimeNumericUpDown;
        private NumericUpDown WarningActiveOffTimeNumericUpDown;
        private NumericUpDown AlertActiveOnTimeNumericUpDown;
        private NumericUpDown WarningActiveOnTimeNumericUpDown;
        private Button UpdateLocationButton;
        private Label AlertActiveOffTimeUnitLabel;
        private Label AlertActiveOnTimeUnitLabel;
        private Label WarningActiveOffTimeUnitLabel;
        private Label WarningActiveOnTimeUnitLabel;
        private Label AlertPersistencePeriodUnitLabel;
        private Label AlertPersistencePeriod2UnitLabel;
        private Label WarningPersistencePeriod2UnitLabel;
        private Label WarningPersistencePeriodUnitLabel;
        private Label CancellationOperationLimitUnitLabel;
        private Button UpdateRelayOptionsButton;
        private Label SelfTestRelayOffTimeLabel;
        private Label SelfTestRelayOnTimeLabel;
        private NumericUpDown SelfTestOffTimeNumericUpDown;
        private NumericUpDown SelfTestOnTimeNumericUpDown;
        private Label SelfTestRelayLabel;
        private Label SelfTestRelayOffTimeUnitLabel;
        private Label SelfTestRelayOnTimeUnitLabel;
        private GroupBox FlashWarningSettingsGroupBox;
        private Label FlashWarningDistantRangeUnitLabel;
        private Label FlashWarningVicinityRangeUnitLabel;
        private Label FlashWarningDistantRangeLabel;
        private Label FlashWarningVicinityRangeLabel;
        private Label SilenceRelayLabel;
        private Button AdministratorLogOffButton;
        private Button UpdateFlashWarningButton;
        private ToolStripStatusLabel ServerConnectionLabelToolStripStatusLabel;
        private ToolStripStatusLabel Separator2ToolStripStatusLabel;
        private ToolStripStatusLabel BTDConnectionLabelToolStripStatusLabel;
        private ToolStripStatusLabel BTDConnectionStatusToolStripStatusLabel;
        private Panel MainControlPanel;
        private GroupBox SystemStatusGroupBox;
        private Button ClearAllButton;
        private Label ActivityLogLabel;
        private TextBox ActivityLogTextBox;
        private GroupBox OperatingModeGroupBox;
        private Label ChangePasswordLabel;
        private Button ChangePasswordButton;
        private Label FlashWarningDelayPeriodLabel;
        private Label FlashWarningDelayPeriodUnitLabel;
        /// <summary>
        /// Despite its name, this field is a NumericUpDown, not a ComboBox, so it exposes Value,
        /// Minimum and Maximum rather than Items or SelectedIndex.
        /// </summary>
        private NumericUpDown FlashWarningDelayPeriodComboBox;
        private Button StopBTDSamplingButton;
        private Button StartBTDSamplingButton;
        private Label OperatingModeDescriptionLabel;
        private GroupBox ExportDataGroupBox;
        private Label ExportDataLabel;
        private GroupBox LocalWarningAndAlertSettingsGroupBox;
        private NumericUpDown AlertSnoozeTimeNumericUpDown;
        private Label AlertSnoozeTimeLabel;
        private NumericUpDown WarningSnoozeTimeNumericUpDown;
        private Label WarningSnoozeTimeLabel;
        private Label LocalAlertSoundLabel;
        private Label LocalWarningSoundLabel;
        private ComboBox LocalAlertSoundComboBox;
        private ComboBox LocalWarningSoundComboBox;
        private Label LocalSounderAlertLabel;
        private Label LocalSounderWarningLabel;
        private CheckBox LocalAlertEnabledCheckBox;
        private CheckBox LocalWarningEnabledCheckBox;
        private Button SaveSounderSettingsButton;
        private CheckBox AutoAdministratorEnableCheckBox;
        /// <summary>
        /// The timer type is fully qualified because System.Threading is also imported and has its
        /// own Timer, which would make the bare name ambiguous.
        /// </summary>
        private System.Windows.Forms.Timer OneSecondTimer;
        private CheckBox JumpToFrontEnableCheckBox;
        private Label AlertSnoozeUnitsLabel;
        private Label WarningSnoozeUnitsLabel;
        private PictureBox LogoPictureBox;
        private GroupBox FlashDisplaySettingsGroupBox;
        private Label flashTimeUnitsLabel;
        private Label MaximumFlashDisplayTimeLabel;
        private Button SaveFlashDisplaySettingsButton;
        private NumericUpDown MaximumFlashDisplayTimeNumericUpDown;
        private Label LocalWarningAndAlertSoundersLabel;
        private Label JumpToFrontLabel;
        private GroupBox FlashCountGroupBox;
        private Label OverheadFlashLabel;
        private Label VicinityFlashLabel;
        private Label DistantFlashLabel;
        private Button ViewSystemStatusStatusButton;
        private ToolStripMenuItem FileExitToolStripMenuItem;
        private ToolStripMenuItem HelpAboutToolStripMenuItem;
        private GroupBox SiteCorrectionFactorGroupBox;
        private Label SCRReportedDistanceLabel;
        private Label SCFActualDistanceLabel;
        private Button CalculateSiteCorrectionButton;
        private TextBox SCRReportedDistanceTextBox;
        private TextBox SCFActualDistanceTextBox;
        private ToolStripStatusLabel VersionLabelToolStripStatusLabel;
        private ToolStripStatusLabel VersionNumberToolStripStatusLabel;
        private ToolStripStatusLabel Separator1ToolStripStatusLabel;
        private Panel LightPanel;
        private PictureBox AlertLightPictureBox;
        private PictureBox WarningLightPictureBox;
        private PictureBox ConnectionLightPictureBox;
        private ProgressBar ExportProgressBar;
        private Button AlertLightClearButton;
        private Button WarningLightClearButton;
        private Label AlertLightLabel;
        private Label WarningLightLabel;
        private Label ConnectionLightLabel;
        private GroupBox UnitsGroupBox;
        private Button SaveUnitsButton;
        private ComboBox DistanceUnitsSelectorComboBox;
        private Label DistanceUnitsLabel;
        private PictureBox LightningWorksTitlePictureBox;
        private TabPage BratevelTabPage;
        private Label SystemStatusLightLabel;
        private PictureBox SystemStatusLightPictureBox;
        private Button HideBratevelTabButton;
        private Panel LightningWorksTitleAndLogoPanel;
        private Label NotSamplingLabel;
        private Label SystemStatusLightDetailLabel;
        /// <summary>
        /// Both warning flash selectors are ComboBox controls, so what they hold is read through
        /// SelectedItem or SelectedIndex, and SelectedIndex is -1 when nothing is chosen.
        /// </summary>
        private ComboBox DistantWarningFlashesComboBox;
        private ComboBox VicinityWarningFlashesComboBox;
        private Button KickAdminButton;
        private GroupBox AdministratorSettingsGroupBox;
        private Button ActivityLogSaveButton;
        private Button ActivityLogClearButton;
        private GroupBox AutoStartGroupBox;
        private Button AutoStartSaveButton;
        private CheckBox AutoStartMinimisedCheckBox;
        private CheckBox AutoStartCheckBox;
        private GroupBox ResetDefaultsGroupBox;
        private Button ResetToFactoryDefaultsButton;
        private Label ResetDefaultsLabel;
        private Button ServerVersionButton;
        private Label BTDTimeSyncLabel;
        private Button ResetFactoryTimeButton;
        private Label SCFCurrentSCFLabel;
        private Label SCFCurrentSCFValueLabel;
        private Button LotsOfClientsButton;
        private Button FakeFlashesButton;
        /// <summary>
        /// Sixteen CheckBox fields: eight carry a Distant prefix and eight do not, and they are
        /// declared in mixed order rather than grouped.
        /// </summary>
        private CheckBox DistantSouthWestCheckBox;
        private CheckBox DistantSouthCheckBox;
        private CheckBox SouthWestCheckBox;
        private CheckBox DistantNorthEastCheckBox;
        /// <summary>
        /// The name SoutCheckBox stands as declared; anything that refers to it must use this exact
        /// spelling.
        /// </summary>
        private CheckBox SoutCheckBox;
        private CheckBox DistantSouthEastCheckBox;
        private CheckBox NorthEastCheckBox;
        private CheckBox DistantNorthCheckBox;
        private CheckBox SouthEastCheckBox;
        private CheckBox DistantEastCheckBox;
        private CheckBox NorthCheckBox;
        private CheckBox DistantNorthWestCheckBox;
        private CheckBox EastCheckBox;
        private CheckBox DistantWestCheckBox;
        private CheckBox NorthWestCheckBox;
        private CheckBox WestCheckBox;
        private Label OverheadRangeLabel;
        private Label VicinityRangeLabel;
        private Label DistantRangeLabel;
        private GroupBox LanguageGroupBox;
        private ComboBox LanguageSelectorComboBox;
        private Label LanguageLabel;
        private Button SaveLanguageButton;
        private GroupBox RelayTestGroupBox;
        private Label AlertTestLabel;
        private Label WarningTestLabel;
        private Button AlertTestButton;
        private Button WarningTestButton;
        private Label RelayTestLabel;
        private Label NoDirectionLabel;
        private Label TotalFlashesLabel;
        private GroupBox DirectionFinderOffsetGroupBox;
        private Button DirectionFinderOffsetSetButton;
        private Label DirectionFinderOffsetLabel;
        /// <summary>
        /// Three override CheckBox controls; each Checked property reads false until set.
        /// </summary>
        private CheckBox OverrideAlertCheckBox;
        private CheckBox OverrideWarningCheckBox;
        private CheckBox OverrideServerStatesCheckBox;
        /// <summary>
        /// These controls are public, so code outside the class can reach them, but Windows Forms
        /// controls must only be touched on the thread that created them, so calls from other
        /// threads need Invoke or BeginInvoke.
        /// </summary>
        public TextBox SoftwareDebugTextBox;
        public ToolStripStatusLabel ServerConnectionStatusToolStripStatusLabel;
        public Label DistantCountLabel;
        public Label OverheadCountLabel;
        public Label VicinityCountLabel;
        public Label NoDirectionOverheadLabel;
        public Label NoDirectionVicinityLabel;
        public Label NoDirectionDistantLabel;
        /// <summary>
        /// Despite their Button suffix, these two fields are CheckBox controls, so their state is
        /// read through Checked.
        /// </summary>
        private CheckBox GreenIfSnoozeWhenNoAlarmButton;
        private CheckBox MaskDFConfigFaultButton;
        private Button ClearSwDebugLogButton;
        private Button ExportSwDebugLogToFileButton;
        private Button CloseFloatingSwDebugLogButton;
        private Button FloatingSwDebugToFrontButton;
        private CheckBox AllowConnectCheckBox;
        private Button GetModuleInfoButton;
        /// <summary>
        /// Another CheckBox, unlike the four Button fields for the debug log around it.
        /// </summary>
        private CheckBox FreezeTextBoxUpdateSwDebugLogCheckBox;
        private Label ClientParametersLabel;
        private TextBox ClientParametersTextBox;

        /// <summary>
        /// Keys use default string equality, which is ordinal and case-sensitive, so a key
        /// differing only in letter case is a separate entry; Add with a duplicate key throws
        /// ArgumentException, and reading a missing key through the indexer throws
        /// KeyNotFoundException, which TryGetValue avoids.
        /// </summary>
        private Dictionary <string, CommandDef > commandTable  = null;

        /// <summary>
        /// Takes the bool default of false until assigned.
        /// </summary>
        private bool _btdConnected;


    }

}
