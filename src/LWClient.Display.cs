/*
 * Sets up and drives the main client window. At construction it prepares an application-data
 * folder, debug logging, the XML client configuration and the language database, then lays out the
 * controls, starts the server listener and finally starts a one-second timer. Each tick flips one
 * shared lamp toggle and runs a fixed sequence of checks. These blink the connection, alert and
 * warning lights, refresh the flash map, enable controls by sampling mode, raise the window when
 * an alarm or fault newly appears, and send at most one pending command to the server. All control
 * text comes through ReadLangDB, so the language must be chosen before SetLabels runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using BRATEVEL.BTD200_Common;
using IXRALIOUtil;

namespace VelvoBex
{
    public partial class LWClient : System.Windows.Forms.Form
    {
        /// <summary>
        /// Compared with clientConfiguration.language in SetLabels; when equal, the flash count
        /// caption is built in a different word order.
        /// </summary>
        private readonly string LanguageChinese = "中文";

        /// <summary>
        /// CheckActivityMonitor reads this every second. Reset stops and zeroes it, so the elapsed
        /// time stays 0 and nothing fires until something starts it again.
        /// </summary>
        private readonly Stopwatch activityMonitor = new Stopwatch();

        /// <summary>
        /// Set in Init to a subfolder of the machine-wide common application data folder. The debug
        /// log folder and clientConfig.xml live under it.
        /// </summary>
        private string extraFilesPath = "";
        
        private int formClosingdelayAfterSendDisconnectToServerms = 700;

        private string exportSWDebugLogPath = "";
        private string swDebugLogFolderPath = "";

        /// <summary>
        /// Used twice: in Init to pick the startup window state when not auto-starting minimised,
        /// and in CheckBringToFront to pick the state the window takes when raised.
        /// </summary>
        private BringToFrontStates BringToFrontState = BringToFrontStates.Maximized;

        private string startupTabPage = "MainTabPage";
        private string mappingType = "terrain";

        public LWClient()
        {
            // The form's first Resize can come from InitializeComponent, and it reaches flashProc.
            flashProc = new FlashProc(this);
            // Init runs after InitializeComponent because it writes Text, Items and Checked on
            // controls that InitializeComponent creates.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Directory.CreateDirectory also creates any missing parent folders, so the
            // three-level path below is made in one call.
            String appDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            extraFilesPath = Path.Combine(appDataPath, "Bratevel", "Lightning Works Client");
            if (!Directory.Exists(extraFilesPath)) Directory.CreateDirectory(extraFilesPath);

            // Runs before the debug log file and the server read their own sections from
            // this.iniFile further down.
            IniReadSettings();

            // Software debug logging.
            swDebugLogFolderPath = Path.Combine(extraFilesPath, "Software Debug Logs");
            // swDebugLogFolderPath must be set before this call. swDebugLogFile is used right
            // after and is handed to LanguageStrings and LWServer.
            SetupSwDebugLogging();
            swDebugLogFile.IniReadSettings(this.iniFile, "Software Debug Log File");

            // Open configuration file and read in settings.
            xMLSettings = new XMLSettings(Path.Combine(extraFilesPath, "clientConfig.xml"));
            // On first run the defaults are written out and then read back, so the same Read call
            // fills clientConfiguration on every start.
            if (!File.Exists(xMLSettings.FilePath))
            {
                xMLSettings.SetDefault(ref clientConfiguration);
                xMLSettings.Save(ref clientConfiguration);
            }
            xMLSettings.Read(ref clientConfiguration);
            // SendNextPendingCommand consumes this flag once the server is connected: it sends
            // ADMIN-REQUEST a single time and then clears the flag.
            AutoAdminPending = clientConfiguration.autoAdministrator;

            if (clientConfiguration.language == "Deutsche") clientConfiguration.language = "Deutsch"; // Update old language name string.

            // Setup form.
            if (clientConfiguration.autoStartMin && clientConfiguration.autoStart)
            {
                // Minimised only when both autoStart and autoStartMin are set. Otherwise a Normal
                // BringToFrontState gives a normal window, and Maximized or Previous both start
                // maximised.
                WindowState = FormWindowState.Minimized;
            }
            else
            if (BringToFrontState == BringToFrontStates.Normal)
            {
                WindowState = FormWindowState.Normal;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
            }

            // Open language database.
            languageStrings = new LanguageStrings(swDebugLogFile);
            // The database is looked for beside the executing assembly, not in the
            // application-data folder.
            string languageDatabaseFile = System.IO.Path.Combine(ApplicationDirectory(), "languages.db");
            // A failed open only shows a message; startup continues and later Translate calls
            // still go through languageStrings.
            if (!languageStrings.Open(languageDatabaseFile))
            {
                // Shown before the language is set, so this text is fixed and untranslated.
                MessageBox.Show("Language Database Error" + Environment.NewLine +
                                "Default language strings will be used","Opening Language Database");
            }

            // Fill language combo box.
            languageStrings.FillLanguagesComboBox(this.LanguageSelectorComboBox);

            // Set language.
            if (!languageStrings.SetLanguage(clientConfiguration.language, LanguageSelectorComboBox))
            {
                // SetLanguage receives the combo box, which is why the box is filled first. A
                // language name in the configuration that is not found only produces this message.
                MessageBox.Show("Language from configuration file not found: " + clientConfiguration.language +
                                Environment.NewLine + 
                                "Default language strings will be used", "Opening Language Database");
            }

            // Setup.
            AdminDisable();
            // warningTest and alertTest are cleared before SetLabels so the two relay test buttons
            // start with the "start" text.
            SetClientControls();
            warningTest = false;
            alertTest = false;
            // Needs the language, flashDisplayTime and distanceUnitIndex from the configuration
            // read above. It also reads the range up/down values for the range captions.
            SetLabels();
            InitVersionInformation();

            // The label's text is still set in SetLabels, so showing it later needs no extra
            // translation.
            BTDTimeSyncLabel.Visible = false;

            // Cleared so CheckFlashProcessingAndMap calls LoadMap once, on the first tick with
            // AppState CONNECTED and BTDConnected true.
            mapInit = false;

            readQ = new Queue<string>();

            // ResizeControls keeps the picture box square, so a stretched image is scaled evenly
            // on both axes.
            FlashMapPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;

            // Lays out the map picture box and runs flashProc.CalcRegions with its current size
            // before the direction-finder regions are set up.
            ResizeControls();
            flashProc.InitDFRegions();

            // Done before the server is started, since a client may connect as soon as
            // StartServerHandler returns.
            MessageHandlerInit();

            // Start server here so that the language strings are available for parsing in the messaging functions.
            lWServer = new LWServer(this, swDebugLogFile);
            // The server reads its own INI section before its handler starts.
            lWServer.IniReadSettings(this.iniFile);
            lWServer.StartServerHandler();                  // <--- ***** from here, anything could happen (client could connect) *****

            // Now that the client can connect, create the BTD commands handling code.
            bTDRawCommands = new BTDRawCommands(this.lWServer);

            // Records the debug text box's designer position and the gap between its bottom edge
            // and the clear button, for placing the box again later. For example, Top 10, Height
            // 200 and a button Top of 220 give a margin of 10.
            softwareDebugTextBoxLeft = this.SoftwareDebugTextBox.Left;
            softwareDebugTextBoxTop = this.SoftwareDebugTextBox.Top;
            softwareDebugTextBoxHeightMargin = this.ClearSwDebugLogButton.Top - this.SoftwareDebugTextBox.Top - this.SoftwareDebugTextBox.Height;
            // Starts disabled because the debug log is not floating at startup.
            CloseFloatingSwDebugLogButton.Enabled = false;
            // The checkbox mirrors the FreezeTextBoxUpdate flag already set on the log file's
            // options.
            FreezeTextBoxUpdateSwDebugLogCheckBox.Checked = this.swDebugLogFile.TextBoxOptions.HasFlag(GenericLogFile.OptionFlags.FreezeTextBoxUpdate);
            // Records the current alarm and connection states as the baseline, so the first tick
            // does not raise the window for conditions present at startup, such as no server
            // connection yet. It reads lWServer, so it must come after the server is created.
            SetBringToFrontCurrentState();

            // Start on the Main tab page.
            this.MainTabControl.SelectedTab = this.MainTabPage;

            // Start 1 second timer.
            OneSecondTimer.Interval = 1000;
            // Started last so every tick sees a fully initialised form. A Windows Forms timer
            // ticks on the UI thread, so the checks may touch controls directly.
            OneSecondTimer.Start();
        }

        private void LWClient_Shown(object sender, EventArgs e)
        {
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // While minimised the flag keeps its last value, so CheckBringToFront's Previous case
            // can restore the state the window had before minimising.
            if (WindowState != FormWindowState.Minimized)
            {
                MinimisedFromNormal = WindowState == FormWindowState.Normal;
            }
            // Every resize, including the one caused by minimising, recomputes the layout and the
            // flash map regions.
            ResizeControls();
        }

        //---------- Labels. ----------------------------------------//

        /// <summary>
        /// Sets the text of all labels and controls from the language database.
        /// </summary>
        private void SetLabels()
        {
            // Each entry looks up a tag through ReadLangDB. Calling this method again after a
            // language change rewrites every caption.
            MainTabPage.Text = ReadLangDB("mainTab");
            ClientTabPage.Text = ReadLangDB("clientTab");
            AdministratorTabPage.Text = ReadLangDB("adminTab");
            ActivityLogLabel.Text = ReadLangDB("activityLog");
            // Replaces only the text of the first entry, so the combo box must already hold at
            // least one item.
            DistantWarningFlashesComboBox.Items[0] = ReadLangDB("none");
            NotSamplingLabel.Text = ReadLangDB("notSampling");
            ClearAllButton.Text = ReadLangDB("clearRelays");
            WarningLightClearButton.Text = ReadLangDB("clearWarning");
            AlertLightClearButton.Text = ReadLangDB("clearAlert");
            AdministratorLogOffButton.Text = ReadLangDB("adminLogOff");
            AlertPersistencePeriodLabel.Text = ReadLangDB("alertPersPeriod");
            AlertPersistencePeriod2Label.Text = ReadLangDB("alertPersPeriod");
            AlertActiveOnTimeLabel.Text = ReadLangDB("alertActiveOnTime");
            AlertActiveOffTimeLabel.Text = ReadLangDB("alertActiveOffTime");
            BTDTimeGroupBox.Text = ReadLangDB("bsTime");
            BTDConnectionLabelToolStripStatusLabel.Text = ReadLangDB("btdConnection");
            CancellationOperationLimitLabel.Text = ReadLangDB("cancelOpLimit");
            SystemStatusLightLabel.Text = ReadLangDB("systemStatus");
            SystemStatusGroupBox.Text = ReadLangDB("systemStatus");
            DistantLabel.Text = ReadLangDB("distant");
            FlashWarningDistantRangeLabel.Text = ReadLangDB("dRange");
            FlashWarningSettingsGroupBox.Text = ReadLangDB("flashWarningSettings");
            FlashWarningVicinityRangeUnitLabel.Text = ReadLangDB("flashes");
            FlashWarningDistantRangeUnitLabel.Text = ReadLangDB("flashes");
            // Form title bar text.
            this.Text = ReadLangDB("formText");
            LatitudeLabel.Text = ReadLangDB("latitude");
            LongitudeLabel.Text = ReadLangDB("longitude");
            AdministratorLogOffButton.Text = ReadLangDB("logOff");
            MapGroupBox.Text = ReadLangDB("mapSettings");
            WarningPersistencePeriodUnitLabel.Text = ReadLangDB("minutes");
            AlertPersistencePeriodUnitLabel.Text = ReadLangDB("minutes");
            WarningPersistencePeriod2UnitLabel.Text = ReadLangDB("minutes");
            AlertPersistencePeriod2UnitLabel.Text = ReadLangDB("minutes");
            SelfTestRelayOffTimeUnitLabel.Text = ReadLangDB("minutes");
            SelfTestRelayOnTimeUnitLabel.Text = ReadLangDB("minutes");
            RelayMode1RadioButton.Text = ReadLangDB("mode1");
            RelayMode2RadioButton.Text = ReadLangDB("mode2");
            OverheadLabel.Text = ReadLangDB("overhead");
            BTDTimeSyncLabel.Text = ReadLangDB("timeSync");
            RangesSettingsGroupBox.Text = ReadLangDB("rangeSettings");
            RelayModeLabel.Text = ReadLangDB("relayMode");
            RelaySettingsGroupBox.Text = ReadLangDB("relaySettings");
            SCFCurrentSCFLabel.Text = ReadLangDB("currentSCFLabel");
            WarningActiveOnTimeUnitLabel.Text = ReadLangDB("seconds");
            WarningActiveOffTimeUnitLabel.Text = ReadLangDB("seconds");
            AlertActiveOnTimeUnitLabel.Text = ReadLangDB("seconds");
            AlertActiveOffTimeUnitLabel.Text = ReadLangDB("seconds");
            CancellationOperationLimitUnitLabel.Text = ReadLangDB("seconds");
            SelfTestRelayLabel.Text = ReadLangDB("selfTestRelay");
            SelfTestRelayOnTimeLabel.Text = ReadLangDB("selfTestOnTime");
            SelfTestRelayOffTimeLabel.Text = ReadLangDB("selfTestOffTime");
            ServerConnectionLabelToolStripStatusLabel.Text = ReadLangDB("serverConnection");
            BTDTimeLabel.Text = ReadLangDB("setTimeInst");
            SilenceRelayLabel.Text = ReadLangDB("silenceRelays");
            VicinityLabel.Text = ReadLangDB("vicinity");
            FlashWarningVicinityRangeLabel.Text = ReadLangDB("vRange");
            WarningActiveOffTimeLabel.Text = ReadLangDB("warningActiveOffTime");
            WarningActiveOnTimeLabel.Text = ReadLangDB("warningActiveOnTime");
            WarningPersistencePeriodLabel.Text = ReadLangDB("warningPersPeriod");
            WarningPersistencePeriod2Label.Text = ReadLangDB("warningPersPeriod");
            FlashWarningDelayPeriodLabel.Text = ReadLangDB("delayPeriod");
            FlashWarningDelayPeriodUnitLabel.Text = ReadLangDB("minutes");
            StartBTDSamplingButton.Text = ReadLangDB("start");
            StopBTDSamplingButton.Text = ReadLangDB("stop");
            ExportDataGroupBox.Text = ReadLangDB("exportData");
            ExportDataLabel.Text = ReadLangDB("exportInst");
            ExportDataButton.Text = ReadLangDB("export");
            LocalWarningAndAlertSettingsGroupBox.Text = ReadLangDB("localWarningAlert");
            LocalSounderWarningLabel.Text = ReadLangDB("warning");
            LocalWarningEnabledCheckBox.Text = ReadLangDB("enabled");
            LocalWarningSoundLabel.Text = ReadLangDB("sound");
            WarningSnoozeTimeLabel.Text = ReadLangDB("soundSnoozeTime");
            LocalSounderAlertLabel.Text = ReadLangDB("alert");
            LocalAlertEnabledCheckBox.Text = ReadLangDB("enabled");
            LocalAlertSoundLabel.Text = ReadLangDB("sound");
            LocalWarningAndAlertSoundersLabel.Text = ReadLangDB("localSounderSettings");
            AlertSnoozeTimeLabel.Text = ReadLangDB("soundSnoozeTime");
            SaveSounderSettingsButton.Text = ReadLangDB("save");
            JumpToFrontLabel.Text = ReadLangDB("jumpToFront");
            JumpToFrontEnableCheckBox.Text = ReadLangDB("enabled");
            WarningSnoozeUnitsLabel.Text = ReadLangDB("minutes");
            AlertSnoozeUnitsLabel.Text = ReadLangDB("minutes");
            FlashDisplaySettingsGroupBox.Text = ReadLangDB("flashDispSettings");
            MaximumFlashDisplayTimeLabel.Text = ReadLangDB("maxFlashTime");
            flashTimeUnitsLabel.Text = ReadLangDB("minutes");
            OperatingModeGroupBox.Text = ReadLangDB("operatingMode");
            OperatingModeDescriptionLabel.Text = ReadLangDB("operatingModeDesc");
            StartBTDSamplingButton.Text = ReadLangDB("start");
            StopBTDSamplingButton.Text = ReadLangDB("stop");
            AutoAdministratorEnableCheckBox.Text = ReadLangDB("autoAdmin");

            // Example: with flashDisplayTime 30, other languages give the flashCountLabel text,
            // then "30", then the minutes text. The LanguageChinese case puts the recently text
            // before the number and minutesOfLightning after it.
            if (clientConfiguration.language == LanguageChinese)
            {
                FlashCountGroupBox.Text = ReadLangDB("recently") + " " + clientConfiguration.flashDisplayTime.ToString() + " " + ReadLangDB("minutesOfLightning");
            }
            else
            {
                FlashCountGroupBox.Text = ReadLangDB("flashCountLabel") + " " + clientConfiguration.flashDisplayTime.ToString() + " " + ReadLangDB("minutes");
            }

            DistantFlashLabel.Text = ReadLangDB("distant");
            VicinityFlashLabel.Text = ReadLangDB("vicinity");
            OverheadFlashLabel.Text = ReadLangDB("overhead");
            UnitsGroupBox.Text = ReadLangDB("units");
            DistanceUnitsLabel.Text = ReadLangDB("distance");
            SaveUnitsButton.Text = ReadLangDB("save");
            AdministratorSettingsGroupBox.Text = ReadLangDB("adminSettings");
            SiteCorrectionFactorGroupBox.Text = ReadLangDB("siteCorrection");
            SCFActualDistanceLabel.Text = ReadLangDB("actualDist");
            SCRReportedDistanceLabel.Text = ReadLangDB("reportedDist");
            CalculateSiteCorrectionButton.Text = ReadLangDB("calculate");
            AutoStartGroupBox.Text = ReadLangDB("autoStartBox");
            AutoStartCheckBox.Text = ReadLangDB("autoStart");
            AutoStartMinimisedCheckBox.Text = ReadLangDB("autoStartMin");
            AutoStartSaveButton.Text = ReadLangDB("save");
            VersionLabelToolStripStatusLabel.Text = ReadLangDB("version");
            // The version number is not translated; it comes straight from the product version.
            VersionNumberToolStripStatusLabel.Text = AppVersionString();
            ConnectionLightLabel.Text = ReadLangDB("connection");
            WarningLightLabel.Text = ReadLangDB("warning");
            AlertLightLabel.Text = ReadLangDB("alert");

            // distanceUnitIndex 0 means kilometres; any other value falls to miles.
            if (clientConfiguration.distanceUnitIndex == 0)
            {
                OverheadRangeUnitLabel.Text = ReadLangDB("km");
                VicinityRangeUnitLabel.Text = ReadLangDB("km");
                DistantRangeUnitLabel.Text = ReadLangDB("km");
            }
            else
            {
                OverheadRangeUnitLabel.Text = ReadLangDB("miles");
                VicinityRangeUnitLabel.Text = ReadLangDB("miles");
                DistantRangeUnitLabel.Text = ReadLangDB("miles");
            }

            ResetDefaultsGroupBox.Text = ReadLangDB("resetDefaultsBox");
            ResetDefaultsLabel.Text = ReadLangDB("resetDefaultsLabel");
            ResetToFactoryDefaultsButton.Text = ReadLangDB("resetFactoryButton");
            ViewSystemStatusStatusButton.Text = ReadLangDB("viewMore");
            UpdateFlashWarningButton.Text = ReadLangDB("update");
            UpdateLocationButton.Text = ReadLangDB("update");
            UpdateRangeButton.Text = ReadLangDB("update");
            UpdateRelayOptionsButton.Text = ReadLangDB("update");
            AdministratorLogOffButton.Text = ReadLangDB("logOff");
            SetBTDTimeButton.Text = ReadLangDB("setTime");
            ActivityLogSaveButton.Text = ReadLangDB("save");
            ActivityLogClearButton.Text = ReadLangDB("clear");
            ChangePasswordLabel.Text = ReadLangDB("changePassLabel");
            ChangePasswordButton.Text = ReadLangDB("changePassword");
            FileExitToolStripMenuItem.Text = ReadLangDB("exit");
            HelpAboutToolStripMenuItem.Text = ReadLangDB("about");
            FileToolStripMenuItem.Text = ReadLangDB("file");
            HelpToolStripMenuItem.Text = ReadLangDB("help");
            SaveFlashDisplaySettingsButton.Text = ReadLangDB("save");

            // The three range captions chain the up/down values. For example, Overhead 5, Vicinity
            // 10 and Distant 20 in km give "0-5 km", "5-10 km" and "10-20 km". The values are
            // shown as the up/downs hold them, not re-read from the BTD.
            if (clientConfiguration.distanceUnitIndex == 0)
            {
                DistantRangeLabel.Text = VicinityRangeNumericUpDown.Value.ToString() + "-" + DistantRangeNumericUpDown.Value.ToString() + " " + ReadLangDB("km");
                VicinityRangeLabel.Text = OverheadRangeNumericUpDown.Value.ToString() + "-" + VicinityRangeNumericUpDown.Value.ToString() + " " + ReadLangDB("km");
                OverheadRangeLabel.Text = "0-" + OverheadRangeNumericUpDown.Value.ToString() + " " + ReadLangDB("km");
            }
            else
            {
                DistantRangeLabel.Text = VicinityRangeNumericUpDown.Value.ToString() + "-" + DistantRangeNumericUpDown.Value.ToString() + " " + ReadLangDB("miles");
                VicinityRangeLabel.Text = OverheadRangeNumericUpDown.Value.ToString() + "-" + VicinityRangeNumericUpDown.Value.ToString() + " " + ReadLangDB("miles");
                OverheadRangeLabel.Text = "0-" + OverheadRangeNumericUpDown.Value.ToString() + " " + ReadLangDB("miles");
            }

            SaveLanguageButton.Text = ReadLangDB("save");
            LanguageLabel.Text = ReadLangDB("lang");
            LanguageGroupBox.Text = ReadLangDB("lang");
            RelayTestGroupBox.Text = ReadLangDB("relayTestBox");
            RelayTestLabel.Text = ReadLangDB("relayTest");
            WarningTestLabel.Text = ReadLangDB("warning");
            AlertTestLabel.Text = ReadLangDB("alert");

            // The test buttons follow the current test flags, so calling SetLabels during a
            // running test keeps the "stop" caption.
            if (warningTest)
            {
                WarningTestButton.Text = ReadLangDB("stop");
            }
            else
            {
                WarningTestButton.Text = ReadLangDB("start");
            }

            if (alertTest)
            {
                AlertTestButton.Text = ReadLangDB("stop");
            }
            else
            {
                AlertTestButton.Text = ReadLangDB("start");
            }

            TotalFlashesLabel.Text = ReadLangDB("totalFlashes");
            NoDirectionLabel.Text = ReadLangDB("noDirection");
            DirectionFinderOffsetGroupBox.Text = ReadLangDB("dfOffsetBox");
            DirectionFinderOffsetLabel.Text = ReadLangDB("dfOffsetLabel");
            DirectionFinderOffsetSetButton.Text = ReadLangDB("set");
        }

        //---------- Helpers. ---------------------------------------//

        private string ReadLangDB(string Tag)
        {
            // All caption lookups pass through here. languageStrings must already exist, so this
            // may only be called after Init creates it. It runs every second via
            // CheckConnectBoxAndLabels.
            return languageStrings.Translate(Tag);
        }

        /// <summary>
        /// ProductVersion comes from the entry assembly's version attributes and is shown in the
        /// status strip.
        /// </summary>
        public static string AppVersionString() => Application.ProductVersion;

        private string ApplicationDirectory()
        {
            // Takes the folder of the executing assembly's file location. Init uses it to find
            // languages.db.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        //---------- Layout/presentation -----------------------------//

        private void ResizeControls()
        {
            // Uses the form's outer width. Every size below derives from it and from the status
            // strip position, so controls move with the form's edges.
            int formWidth = this.Width;

            // MainTabPage.
            MainTabControl.Height = FormBottomStatusStrip.Location.Y - 40;
            // The tab control leaves 60 px of width and stops 40 px above the status strip.
            MainTabControl.Width = formWidth - 60;
            for (int i = 0; i < MainTabControl.TabCount; i++)
            {
                // All tab pages.
                MainTabControl.TabPages[i].Width = MainTabControl.Width - 5;
                MainTabControl.TabPages[i].Height = MainTabControl.Height - 5;
                MainTabControl.TabPages[i].BackColor = System.Drawing.SystemColors.Control;
            }

            // MainTabPage.
            {
                // The map is square with a side of min(page height minus 170, half the page width
                // minus 20). For an 800x600 page that is min(430, 380) = 380. The top is 300 -
                // (380 + 120) / 2 = 50, centring the map plus a 120 px band below it vertically.
                int pictureWidthHeight = Math.Min(MainTabPage.Height - 170, MainTabPage.Width/2 - 20);
                int pictureCenterY = MainTabPage.Height / 2;
                int flashMapPictureBoxTop;
                int flashMapGroupBoxHeight = 120;
                flashMapPictureBoxTop = pictureCenterY - (pictureWidthHeight+flashMapGroupBoxHeight)/2;
                this.FlashMapPictureBox.Location = new Point(20, flashMapPictureBoxTop);
                this.FlashMapPictureBox.Height = pictureWidthHeight;
                this.FlashMapPictureBox.Width = pictureWidthHeight;

                // The flash count box is pinned 20 px above the page bottom and made as wide as
                // the map, whatever its height.
                this.FlashCountGroupBox.Location = new Point(20, MainTabPage.Height - 20 - FlashCountGroupBox.Height);
                this.FlashCountGroupBox.Width = pictureWidthHeight;

                // Must follow the picture box sizing above, since the regions are computed from
                // the box's new size.
                flashProc.CalcRegions(btdConfiguration, FlashMapPictureBox, BTDConnected);

                this.NotSamplingLabel.Width = FlashMapPictureBox.Width;
                // Centres the not-sampling label vertically over the map and makes it as wide as
                // the map.
                this.NotSamplingLabel.Location = new Point(20, FlashMapPictureBox.Top + (FlashMapPictureBox.Height / 2) - (NotSamplingLabel.Height/2));

                this.MainControlPanel.Location = new Point(FlashMapPictureBox.Right + 20, 100);
                // For the 800x600 example with a 380 px map, the panel is 800 - 380 - 60 = 360
                // wide and 600 - 250 = 350 high, starting 20 px right of the map at y 100.
                this.MainControlPanel.Width = MainTabPage.Width - FlashMapPictureBox.Width - 60;
                this.MainControlPanel.Height = MainTabPage.Height - 100 - 150;

                this.LightningWorksTitleAndLogoPanel.Location = new Point(FlashMapPictureBox.Right + 20, 0);
                this.LightningWorksTitleAndLogoPanel.Width = MainControlPanel.Width;

                this.LightPanel.Location = new Point(0, 0);
                // The activity log sits 20 px right of the light panel and 23 px down. It takes
                // the panel width minus the light panel and gap, and the panel height minus 53.
                this.ActivityLogTextBox.Location = new Point(LightPanel.Right + 20, 23);
                this.ActivityLogTextBox.Width = this.MainControlPanel.Width - 20 - LightPanel.Width;
                this.ActivityLogTextBox.Height = this.MainControlPanel.Height - 23 - 30;

                // The clear button is inset 30 px from the log's left edge and the save button 30
                // px from its right edge.
                this.ActivityLogClearButton.Left = ActivityLogTextBox.Left + 30;
                this.ActivityLogSaveButton.Left = ActivityLogTextBox.Right - ActivityLogSaveButton.Width - 30;

                // Placed right of the flash count box on the same top line, as wide as the control
                // panel.
                this.SystemStatusGroupBox.Location = new Point(FlashCountGroupBox.Right + 20, FlashCountGroupBox.Top);
                this.SystemStatusGroupBox.Width = MainControlPanel.Width;
            }
        }

        /// <summary>
        /// Called by client code to set new display.
        /// </summary>
        private void SetDisplay()
        {
            // All five direction-related controls are shown or hidden together, by whether a
            // direction finder is fitted. Being enabled is handled separately by
            // EnableAdminControls.
            if (!btdConfiguration.dfFitted)
            {
                this.NoDirectionLabel.Visible = false;
                this.NoDirectionDistantLabel.Visible = false;
                this.NoDirectionVicinityLabel.Visible = false;
                this.NoDirectionOverheadLabel.Visible = false;
                this.DirectionFinderOffsetGroupBox.Visible = false;
            }
            else
            {
                this.NoDirectionLabel.Visible = true;
                this.NoDirectionDistantLabel.Visible = true;
                this.NoDirectionVicinityLabel.Visible = true;
                this.NoDirectionOverheadLabel.Visible = true;
                this.DirectionFinderOffsetGroupBox.Visible = true;
            }
            return;
        }

        //---------- Methods. ---------------------------------------//

        // Checks for the activitry monitor timing out.
        private void CheckActivityMonitor()
        {
            // If the stopwatch was never started, or was reset here, this stays 0 and no separator
            // is written.
            long milliseconds = activityMonitor.ElapsedMilliseconds;
            // 1 800 000 ms is 30 minutes without activity. A separator line goes into the activity
            // log and the stopwatch is stopped and cleared, so the separator is written only once
            // until the monitor is restarted.
            if (milliseconds > 1800000)                 // >30 minutes.
            {
                ActivityText("-------------------------------------");
                activityMonitor.Reset();
            }
            return;
        }

        // Manage connection lights and text.
        private void CheckConnectBoxAndLabels(bool LampToggle)
        {
            // Driven every second with the shared toggle. CONNECTING blinks red and grey, one
            // second each. CONNECTED blinks green and grey until the BTD itself connects, then
            // stays green. DISCONNECTED is steady red. Any state not listed leaves the light and
            // labels as they were.
            switch (AppState)
            {
                case AppStates.CONNECTING:
                    if (LampToggle == true)
                    {
                        ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.red_on;
                    }
                    else
                    {
                        ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
                    }
                    BTDConnectionStatusToolStripStatusLabel.Text = ReadLangDB("notConnected");
                    // The server label reads searching while connecting, whatever the BTD state.
                    ServerConnectionStatusToolStripStatusLabel.Text = ReadLangDB("searching");
                    break;
                case AppStates.CONNECTED:
                    if (BTDConnected)
                    {
                        ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.green_on;
                        BTDConnectionStatusToolStripStatusLabel.Text = ReadLangDB("connected");
                    }
                    else
                    {
                        if (LampToggle == true)
                        {
                            ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.green_on;
                        }
                        else
                        {
                            ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
                        }
                        BTDConnectionStatusToolStripStatusLabel.Text = ReadLangDB("notConnected");
                    }
                    // Reaching CONNECTED means the server link is up, so this label reads
                    // connected even when the BTD is not.
                    ServerConnectionStatusToolStripStatusLabel.Text = ReadLangDB("connected");
                    break;
                case AppStates.DISCONNECTED:
                    ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.red_on;
                    BTDConnectionStatusToolStripStatusLabel.Text = ReadLangDB("notConnected");
                    ServerConnectionStatusToolStripStatusLabel.Text = ReadLangDB("notConnected");
                    break;
                case AppStates.ERROR:
                    // ERROR changes only the light and leaves both status labels with their
                    // previous text.
                    ConnectionLightPictureBox.Image = global::VelvoBex.Properties.Resources.red_on;
                    break;
            }
        }


        /// <summary>
        /// Processes flashes and updates the flash map according to the application state.
        /// </summary>
        private void CheckFlashProcessingAndMap()
        {
            // Only CONNECTED processes flashes. DISCONNECTED swaps in a fixed image, and
            // CONNECTING and ERROR leave the map untouched.
            switch (AppState)
            {
                case AppStates.CONNECTED:

                    // mapInit is set first, so later ticks skip LoadMap even while the state stays
                    // connected.
                    if (!mapInit && BTDConnected)
                    {
                        mapInit = true; LoadMap(true);
                    }

                    // Select the persistence value according to the relay mode.
                    int alertPersistencePeriodMinutes = (int)AlertPersPeriodNumericUpDown.Value;
                    // The (int) casts drop any decimal part of the up/down values. Relay mode 2
                    // takes the Mode2 up/downs, and any other mode keeps the first pair.
                    int warningPersistencePeriodMinutes = (int)WarningPersPeriodNumericUpDown.Value;
                    if (btdConfiguration.relayMode == 2)
                    {
                        alertPersistencePeriodMinutes = (int)AlertPersPeriodMode2NumericUpDown.Value;
                        warningPersistencePeriodMinutes = (int)WarningPersPeriodMode2NumericUpDown.Value;
                    }

                    flashProc.FlashesProcess(ref btdConfiguration, alertPersistencePeriodMinutes, 
                                             warningPersistencePeriodMinutes, clientConfiguration.flashDisplayTime, 
                                             AlertActive, WarningActive, BTDConnected);

                    // Invalidate only queues a repaint; the picture box redraws on the next paint
                    // message.
                    FlashMapPictureBox.Invalidate();
                    break;
                case AppStates.DISCONNECTED:
                    FlashMapPictureBox.Image = global::VelvoBex.Properties.Resources.diconnected;
                    FlashMapPictureBox.Invalidate();
                    break;
                case AppStates.CONNECTING:
                    break;
                case AppStates.ERROR:
                    break;
            }
        }

        /// <summary>
        /// Enables or disables the sampling and admin controls according to the BTD operating mode.
        /// </summary>
        private void CheckBTDOperatingMode()
        {
            // Runs every tick, so any enable state set elsewhere for these controls is overwritten
            // within a second. PAUSED_BY_SERVER disables both sampling buttons and admin controls.
            // START_SAMPLING allows only Stop. Any other mode value allows Start and the admin
            // settings and shows the not-sampling label.
            if (btdConfiguration.operatingMode == (int)BTDConfiguration.SamplingStates.PAUSED_BY_SERVER)
            {
                // Don't touch button state if this is the case.
                EnableAdminControls(false);
                StopBTDSamplingButton.Enabled = false;
                StartBTDSamplingButton.Enabled = false;
                NotSamplingLabel.Visible = false;
            }
            else if (btdConfiguration.operatingMode == (int)BTDConfiguration.SamplingStates.START_SAMPLING)
            {
                EnableAdminControls(false);
                StopBTDSamplingButton.Enabled = true;
                StartBTDSamplingButton.Enabled = false;
                NotSamplingLabel.Visible = false;
            }
            else
            {
                EnableAdminControls(true);
                StopBTDSamplingButton.Enabled = false;
                StartBTDSamplingButton.Enabled = true;
                NotSamplingLabel.Visible = true;
            }
        }

        // One second Tick method.
        private void OneSecondTimer_Tick(object sender, EventArgs e)
        {
            // Update status lights toggle.
            statusLampsToggle = !statusLampsToggle;

            // The toggle flips once per tick, so blinking lamps change each second and complete a
            // cycle every two seconds. All checks below get the same value, so the lamps blink in
            // step. Window raising comes after the state checks, and a server command is sent
            // last.
            CheckActivityMonitor();
            CheckSystemStatus(statusLampsToggle);
            CheckAlertAndWarningStates(statusLampsToggle);
            CheckSnoozeTime();
            CheckClearFlashCounts();
            CheckConnectBoxAndLabels(statusLampsToggle);
            CheckFlashProcessingAndMap();
            CheckLocalSounder();
            CheckBTDOperatingMode();
            
            CheckBringToFront();

            LogFileChecks();

            SendNextPendingCommand();
        }

        private bool nextModuleInfoToGetPending = true;

        /// <summary>
        /// Requests the next module information from the server, or restarts the requests if data is missing.
        /// </summary>
        private void ModuleInfoChecks()
        {
            // Only one MODULE-INFO request is outstanding at a time; nothing more is sent until
            // nextModuleInfoReplyPending is cleared. When the server is not connected nothing is
            // sent and the same index is tried next tick.
            if (!nextModuleInfoReplyPending)
            {
                if (nextModuleInfoToGet < ModuleInfo.ModuleInfos.Length)
                {
                    if (this.lWServer.Connected)
                    {
                        // Invariant culture keeps the index free of culture-specific digits or
                        // separators in the command text.
                        lWServer.SendMiscCommand("MODULE-INFO," + nextModuleInfoToGet.ToString(CultureInfo.InvariantCulture));
                        nextModuleInfoReplyPending = true;
                    }
                }
                else
                {
                    // Reached once every index has been requested. For example, with five
                    // ModuleInfos and nextModuleInfoToGet at 5, a BTD that is connected but still
                    // missing data restarts the requests.
                    if (BTDConnected && About.MissingData())
                    {
                        RestartGetModuleInfos();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the next pending command to the server.
        /// </summary>
        private void SendNextPendingCommand()
        {
            // At most one command goes out per tick. A pending admin request takes priority and
            // returns early, and module info requests resume on the following tick.
            if (lWServer.Connected)
            {
                if (AutoAdminPending)
                {
                    AutoAdminPending = false;
                    AdminRequestUser = false;
                    lWServer.SendMiscCommand("ADMIN-REQUEST");
                    return;
                }

                ModuleInfoChecks();
            }
        }

        /// <summary>
        /// Records the current alarm and fault states used to decide when to bring the form to front.
        /// </summary>
        public void SetBringToFrontCurrentState()
        {
            // A snoozed alarm is recorded as inactive, so an alarm that is still active when its
            // snooze ends counts as newly active and can raise the window.
            PopupLastAlertActive = AlertActive && !AlertSnooze;
            PopupLastWarningActive = WarningActive && !WarningSnooze;
            // Dereferences lWServer, so this must not run before Init creates the server.
            PopupLastLWServerConnectionFault = !this.lWServer.Connected;
            PopupLastBTDConnectionFault = !BTDConnected;
            PopupLastBTDFault = BTDHasFault();
        }

        /// <summary>
        /// Bring to front, if an appropriate flag has been set.
        /// </summary>
        private void CheckBringToFront()
        {
            // Raising is edge-triggered: a condition counts only when it is true now and was false
            // at the previous tick's snapshot. Alarm triggers apply only when jumpToFrontEnabled
            // is set. Server, BTD connection and BTD fault triggers always apply.
            bool bringToFront = false;

            if (clientConfiguration.jumpToFrontEnabled)
            {
                bringToFront |= ((AlertActive   && !AlertSnooze)   && !PopupLastAlertActive);
                bringToFront |= ((WarningActive && !WarningSnooze) && !PopupLastWarningActive);          
            }

            // Example: the server drops. The previous snapshot had no fault, so this tick raises
            // the window. The snapshot below then records the fault, so later ticks do not raise
            // it again until the link has come back and dropped once more.
            bringToFront |= !lWServer.Connected && !PopupLastLWServerConnectionFault;
            bringToFront |= !BTDConnected && !PopupLastBTDConnectionFault;
            bringToFront |= BTDHasFault() && !PopupLastBTDFault;

            // The baseline is refreshed every tick before acting, whether or not the window is
            // raised.
            SetBringToFrontCurrentState();

            if (bringToFront)
            {
                // Navigate to the main page.
                this.MainTabControl.SelectedTab = this.MainTabPage;

                // Set the window state according to the bring to front setting.
                switch (BringToFrontState)
                {
                    // Previous acts only on a minimised window. It restores normal or maximised
                    // according to MinimisedFromNormal, and leaves a window that is already
                    // visible at its current size.
                    case BringToFrontStates.Previous:
                        if (WindowState == FormWindowState.Minimized)
                        {
                            // Restore window state to that previous to the minimising.
                            if (MinimisedFromNormal)
                            {
                                WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                WindowState = FormWindowState.Maximized;
                            }
                        }
                        break;

                    case BringToFrontStates.Maximized:
                        if (WindowState != FormWindowState.Maximized)
                        {
                            WindowState = FormWindowState.Maximized;
                        }
                        break;

                    case BringToFrontStates.Normal:
                        if (WindowState != FormWindowState.Normal)
                        {
                            WindowState = FormWindowState.Normal;
                        }
                        break;
                    default:
                        break;
                }
                // Activate gives the form focus and BringToFront puts it above other windows,
                // after the state change so the restored window is the one shown.
                this.Activate();
                this.BringToFront();
            }
        }

        /// <summary>
        /// Enables or disables the administrator settings controls.
        /// </summary>
        /// <param name="enabled">True to enable the controls.</param>
        private void EnableAdminControls(bool enabled)
        {
            // Disabling a group box also disables every control inside it. CheckBTDOperatingMode
            // calls this every tick.
            RangesSettingsGroupBox.Enabled = enabled;
            BTDTimeGroupBox.Enabled = enabled;
            MapGroupBox.Enabled = enabled;
            FlashWarningSettingsGroupBox.Enabled = enabled;
            RelaySettingsGroupBox.Enabled = enabled;
            SiteCorrectionFactorGroupBox.Enabled = enabled;
            ResetDefaultsGroupBox.Enabled = enabled;
            RelayTestGroupBox.Enabled = enabled;
            DirectionFinderOffsetGroupBox.Enabled = enabled;
        }

        /// <summary>
        /// Updates the alert and warning lights and buttons.
        /// </summary>
        /// <param name="LampToggle">Current lamp blink state.</param>
        private void CheckAlertAndWarningStates(bool LampToggle)
        {
            // The button enables are set before the two lamps, and both lamps use the same toggle
            // value.
            CheckButtonEnables();
            CheckAlertState(LampToggle);
            CheckWarningState(LampToggle);
        }

        /// <summary>
        /// Enables the clear all button when a warning or alert is active.
        /// </summary>
        private void CheckButtonEnables()
        {
            // Clear All is enabled when either a warning or an alert is active, whether or not it
            // is snoozed.
            if (WarningActive || AlertActive)
            {
                ClearAllButton.Enabled = true;
            }
            else
            {
                ClearAllButton.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the alert light and clear button.
        /// </summary>
        private void CheckAlertState(bool LampToggle)
        {
            // Active and snoozed gives a steady red light and a disabled clear button. Active and
            // not snoozed blinks red and grey and allows clearing. Inactive shows green only when
            // snoozed and the green-if-snooze option is checked, and grey otherwise.
            if (AlertActive == true)
            {
                if (AlertSnooze == true)
                {
                    AlertLightPictureBox.Image = global::VelvoBex.Properties.Resources.red_on;
                    AlertLightClearButton.Enabled = false;
                }
                else
                {
                    if (LampToggle == true)
                    {
                        AlertLightPictureBox.Image = global::VelvoBex.Properties.Resources.red_on;
                    }
                    else
                    {
                        AlertLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
                    }
                    AlertLightClearButton.Enabled = true;
                }
            }
            else
            {
                if (AlertSnooze == true && GreenIfSnoozeWhenNoAlarmButton.Checked)
                {
                    AlertLightPictureBox.Image = global::VelvoBex.Properties.Resources.green_on;
                }
                else
                {
                    AlertLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
                }
                AlertLightClearButton.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the warning light and clear button.
        /// </summary>
        private void CheckWarningState(bool LampToggle)
        {
            // Same rules as the alert light, with yellow in place of red: steady when snoozed,
            // blinking when not, and green or grey when no warning is active.
            if (WarningActive == true)
            {
                if (WarningSnooze == true)
                {
                    WarningLightPictureBox.Image = global::VelvoBex.Properties.Resources.yellow_on;
                    WarningLightClearButton.Enabled = false;
                }
                else
                {
                    if (LampToggle == true)
                    {
                        WarningLightPictureBox.Image = global::VelvoBex.Properties.Resources.yellow_on;
                    }
                    else
                    {
                        WarningLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
                    }
                    WarningLightClearButton.Enabled = true;
                }
            }
            else
            {
                if (WarningSnooze == true && GreenIfSnoozeWhenNoAlarmButton.Checked)
                {
                    WarningLightPictureBox.Image = global::VelvoBex.Properties.Resources.green_on;
                }
                else
                {
                    WarningLightPictureBox.Image = global::VelvoBex.Properties.Resources.grey_on;
                }
                WarningLightClearButton.Enabled = false;
            }
        }
    }
}
