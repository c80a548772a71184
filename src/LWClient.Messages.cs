/*
 * Turns each comma-separated text line from the server into updates of the client's device
 * configuration, status and alarm state, and into form updates. MessageHandlerInit must run first,
 * because it builds commandTable, which maps an upper-case command name to its exact parameter
 * count and a CmdHandler. MessageHandler hands lines starting with "READ," straight to CmdREAD.
 * For every other line it checks the name and count, marks the server connection complete unless
 * the name is DISCONNECT, and calls the handler. Handlers parse numbers with the invariant culture
 * into the shared btdConfiguration and systemStatus structs, then refresh alarm lamps, map and
 * labels. Setting BTDConnected to false forces AlertActive and WarningActive off and queues a
 * restart of the module info queries for the next reconnect.
 */
namespace VelvoBex
{
    using System;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.Runtime;
    using System.Data.SQLite;
    using BRATEVEL.BTD200_Common;
    using IXRALIOUtil;
    using System.Globalization;
    using System.Drawing.Drawing2D;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// PRIDELIO client class
    /// </summary>
    public partial class LWClient : Form
    {
        #region StateVars

        /// <summary>
        /// Common app states
        /// </summary>
        public enum AppStates
        {
            /// <summary>
            /// CONNECTING is pinned to 0, so CONNECTED, DISCONNECTED and ERROR take 1, 2 and 3 in
            /// declaration order; reordering the members changes those numbers.
            /// </summary>
            CONNECTING = 0,
            CONNECTED,
            DISCONNECTED,
            ERROR
        }

        /// <summary>
        /// Warning Box States
        /// </summary>
        private enum WarningBoxStates
        {
            /// <summary>
            /// NONE is 0, the default value of the enum, so a field of this type starts as NONE;
            /// the other members follow as 1 to 4.
            /// </summary>
            NONE = 0,
            DISTANT,
            VICINITY,
            CHARGED_RAIN,
            ELEC_FIELD,
        }

        /// <summary>
        /// Screen Window States
        /// </summary>
        private enum BringToFrontStates
        {
            /// <summary>
            /// Previous is 0 and so is the default value; Maximized and Normal are 1 and 2.
            /// </summary>
            Previous = 0,
            Maximized,
            Normal
        }

        /// <summary>
        /// Struct for client info
        /// </summary>
        public struct ClientInfoStruct
        {
            public bool autoAdministrator;
            public string language;
            public bool localWarningEnabled;
            public int warningSoundIndex;
            public int warningSnoozeTime;
            public bool localAlertEnabled;
            public int alertSoundIndex;
            public int alertSnoozeTime;
            public bool jumpToFrontEnabled;
            public int maxFlashes;
            public int flashDisplayTime;
            /// <summary>
            /// CmdFDATA shows flash distances in km when this is 0 and in miles for any other
            /// value.
            /// </summary>
            public int distanceUnitIndex;
            public bool autoStart;
            public bool autoStartMin;
        }
        private ClientInfoStruct clientConfiguration;


        /// <summary>
        /// Struct for BTD configuration info
        /// </summary>
        public struct BTDInfoStruct
        {
            /// <summary>
            /// Byte.Parse limits this to 0–255. It is overwritten by BTD-CONFIG field 33 and by
            /// field 4 of every NFDATA:, FDATA: and STATUS: message, so it tracks the latest
            /// message rather than the last full configuration.
            /// </summary>
            public byte configFlags;
            /// <summary>
            /// CmdFDATA tests a flash distance against ohRange, then vRange, then dRange, in the
            /// same raw units as the flash distance. A flash inside ohRange is therefore reported
            /// as overhead even though it also lies inside the two wider ranges.
            /// </summary>
            public int ohRange;
            public int vRange;
            public int dRange;
            public Boolean dfFitted;
            public double latitude;
            public double longitude;
            public int pSnrSens;
            public int sSnrSens;
            public int PSRatioSens;
            public int chargedRainSens;
            public int elecFieldSens;
            public int dfSens;
            public int vicinFlashPerWarning;
            public int distFlashPerWarning;
            public int warningDelayPeriod;
            public int selfTestRelayOnTime;
            public int selfTestRelayOffTime;
            public int relayMode;
            public int mode1WarningActiveOn;
            public int mode1WarningActiveOff;
            public int mode1WarningPersPeriod;
            public int mode1AlertActiveOn;
            public int mode1AlertActiveOff;
            public int mode1AlertPersPeriod;
            public int mode2WarningPersPeriod;
            public int mode2AlertPersPeriod;
            public int cancellationOpLimit;
            /// <summary>
            /// Parsed with the time-only format HHmmss, so DateTime.ParseExact puts the time on the
            /// current date and only the time of day carries information.
            /// </summary>
            public DateTime relayInactiveStartTime;
            public DateTime relayInactiveStopTime;
            public int sensorID;
            /// <summary>
            /// Set from BTD-CONFIG field 32 as received, or from a PASSWORD message cut to its
            /// first 44 characters.
            /// </summary>
            public string adminHash;
            /// <summary>
            /// The BTDConnected setter writes 10 here when the device goes away. BTD-CONFIG,
            /// NFDATA:, STATUS: and ACK messages overwrite it.
            /// </summary>
            public int operatingMode;
            public float siteCorrection;
        }
        /// <summary>
        /// Filled as a whole only by CmdBTDCONFIG. Other handlers patch single fields, so between
        /// configurations it holds values taken from different messages.
        /// </summary>
        private BTDInfoStruct btdConfiguration;

        /// <summary>
        /// Struct for status info
        /// </summary>
        private struct StatusInfoStruct
        {
            /// <summary>
            /// Parsed as decimal, while the five fields below it arrive as hexadecimal: "1F"
            /// becomes 31.
            /// </summary>
            public int system;
            public int bsStatus;
            public int pridelioStatus;
            public int bcbStatus;
            public int dfStatus;
            public int wasStatus;
            /// <summary>
            /// Set only by CheckBTDTime: 1 when the device clock is ten or more minutes away from
            /// local time, otherwise 0.
            /// </summary>
            public int timeStatus;
        }
        /// <summary>
        /// Written by NFDATA:, FDATA: and STATUS:. Each carries the same six status fields, at
        /// indices 8–13 in the first two and 6–11 in STATUS:.
        /// </summary>
        private StatusInfoStruct systemStatus;

        /// <summary>
        /// Struct for display flash info
        /// </summary>
        public struct FlashInfoStruct
        {
            /// <summary>
            /// Built from five FDATA: fields per flash: date and time joined into flashTime, then
            /// milliseconds, distance and direction as integers.
            /// </summary>
            public DateTime flashTime;
            public int flashMillisec;
            public int flashDistance;
            /// <summary>
            /// Shown with a degree sign in the activity text only when btdConfiguration.dfFitted is
            /// true.
            /// </summary>
            public int flashDirection;
        }


        /// <summary>
        /// Struct for DF region info
        /// </summary>
        public struct DFRegionStruct
        {
            public bool north;
            public bool northEast;
            public bool east;
            public bool southEast;
            public bool south;
            public bool southWest;
            public bool west;
            public bool northWest;
            public bool northD;
            public bool northEastD;
            public bool eastD;
            public bool southEastD;
            public bool southD;
            public bool southWestD;
            public bool westD;
            public bool northWestD;
            public bool overhead;
            public int ndDistant;
            public int ndVicinity;
            public int ndOverhead;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The backing field can be true only while BTDConnected is true. The checkbox is set on
        /// every assignment, so it mirrors the stored value rather than the requested one.
        /// </summary>
        public bool AlertActive
        {
            get
            {
                return _AlertActive;
            }
            set
            {
                if (BTDConnected)
                {
                    _AlertActive = value;
                }
                else
                {
                    _AlertActive = false;
                }
                OverrideAlertCheckBox.Checked = _AlertActive;
            }
        }
        /// <summary>
        /// Same rule as AlertActive: true is stored only while connected, and
        /// OverrideWarningCheckBox is synced after that check.
        /// </summary>
        public bool WarningActive
        {
            get
            {
                return _WarningActive;
            }
            set
            {
                if (BTDConnected)
                {
                    _WarningActive = value;
                }
                else
                {
                    _WarningActive = false;
                }

                OverrideWarningCheckBox.Checked = _WarningActive;
            }
        }
        #endregion

        #region Message Handling

        /// <summary>
        /// Receives the whole split line with the name at index 0, so parameter n sits at index n.
        /// Returning false makes MessageHandler log a parameter decode error.
        /// </summary>
        public delegate bool CmdHandler(string[] splitStrings);

        /// <summary>
        /// One command table entry. NParams counts the fields after the name, so a valid line has
        /// NParams + 1 comma-separated fields in total.
        /// </summary>
        private struct CommandDef
        {
            public string CmdName;
            public int NParams;
            public CmdHandler CmdHandler;
        }
        /// <summary>
        /// Must run before the first MessageHandler call, because commandTable is created here.
        /// Calling it again replaces the table with a fresh one.
        /// </summary>
        private void MessageHandlerInit()
        {
            commandTable = new Dictionary<string, CommandDef>();

            // Keys must be upper-case, because MessageHandler upper-cases the received name and
            // Dictionary lookup with the default comparer is case-sensitive. Names ending in a
            // colon, such as "NFDATA:", match only when the colon is part of the first field.
            CommandTableAdd("READ-END", 0, new CmdHandler(CmdREADEND));
            CommandTableAdd("BTD-CONFIG", 36, new CmdHandler(CmdBTDCONFIG));
            CommandTableAdd("NFDATA:", 14, new CmdHandler(CmdNFDATA));
            // FDATA: needs 38 fields. Its handler reads flash records from index 14 and reads
            // warning and alert from fixed indices 35 and 36.
            CommandTableAdd("FDATA:", 37, new CmdHandler(CmdFDATA));
            CommandTableAdd("STATUS:", 21, new CmdHandler(CmdSTATUS));
            CommandTableAdd("BTD-DISCONNECTED", 0, new CmdHandler(CmdBTDDisconnected));
            CommandTableAdd("WARNING:", 5, new CmdHandler(CmdWARNING));
            CommandTableAdd("EEPROM", 3, new CmdHandler(CmdEEPROM));
            CommandTableAdd("ACK", 6, new CmdHandler(CmdACK));
            CommandTableAdd("VERSION:", 6, new CmdHandler(CmdVERSION));
            CommandTableAdd("LOCATION", 3, new CmdHandler(CmdLOCATION));
            CommandTableAdd("PASSWORD", 1, new CmdHandler(CmdPASSWORD));
            CommandTableAdd("RTC:", 2, new CmdHandler(CmdRTC));
            CommandTableAdd("HEARTBEAT", 0, new CmdHandler(CmdHEARTBEAT));
            CommandTableAdd("ADMIN-ACCEPT", 0, new CmdHandler(CmdADMINACCEPT));
            CommandTableAdd("ADMIN-REJECT", 0, new CmdHandler(CmdADMINREJECT));
            CommandTableAdd("DISCONNECT", 0, new CmdHandler(CmdDisconnect));
            CommandTableAdd("OFFSET:", 1, new CmdHandler(CmdOFFSET));
            CommandTableAdd("SEARCHING", 0, new CmdHandler(CmdSearching));
            CommandTableAdd("MODULE-INFO", 5, new CmdHandler(CmdMODULEINFO));
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated name, so registering the same
        /// command twice stops MessageHandlerInit at that entry.
        /// </summary>
        private void CommandTableAdd(string CommandText, int NParams, CmdHandler CmdHandler)
        {
            CommandDef cd = new CommandDef();

            cd.CmdName = CommandText;
            cd.NParams = NParams;
            cd.CmdHandler = CmdHandler;
            commandTable.Add(CommandText, cd);
        }

        /// <summary>
        /// Dispatches one comma-separated server line. The first field is trimmed and upper-cased,
        /// then looked up in commandTable, and it must be followed by exactly NParams fields.
        /// Unknown names, wrong counts, handlers that return false and handlers that throw are all
        /// logged as command decode errors and dropped. No exception leaves this method from a
        /// handler.
        /// </summary>
        public void MessageHandler(string Message)
        {
            // READ lines are checked before splitting, so their payload keeps any commas. The test
            // is case-sensitive and needs the comma, so "READ-END" falls through to the table
            // lookup.
            if (Message.StartsWith("READ,"))
            {
                CmdREAD(Message);
                return;
            }

            string[] splitStrings;
            splitStrings = Message.Split(new char[] { ',' });
            // Only the first field is trimmed and upper-cased. Parameters keep their spacing and
            // case, which matters for exact-format parsing such as DateTime.ParseExact.
            splitStrings[0] = splitStrings[0].Trim();
            splitStrings[0] = splitStrings[0].ToUpper();

            CommandDef cd;
            // An unknown name is logged and the line dropped before the connection state is
            // touched.
            if (!commandTable.TryGetValue(splitStrings[0], out cd))
            {
                swDebugLogFile.Write("Command Name Error: " + splitStrings[0], (ushort)SwDebug.LogCategories.CommandDecodeError);
                return;
            }

            // For example, "WARNING:,a,1,0,b,c" splits into six fields, five after the name, which
            // matches NParams 5. A trailing comma adds an empty field and fails this check.
            if (cd.NParams != splitStrings.Length - 1)
            {
                swDebugLogFile.Write("Bad number of params Error: " + splitStrings[0], (ushort)SwDebug.LogCategories.CommandDecodeError);
                return;
            }

            // Following message indicates that the server will disconnect the client
            if (splitStrings[0] != "DISCONNECT")
            {
                // Any known, correctly sized command except DISCONNECT marks the server connection
                // complete before its handler runs, so a line whose parameters then fail to parse
                // still counts here.
                tooManyClients = false;
                lWServer.ServerConnectComplete();
            }

            try
            {
                // Only the handler call is guarded. Handlers write shared state as they parse, so
                // an exception part-way leaves every field assigned before it in place.
                if (!cd.CmdHandler(splitStrings))
                {
                    swDebugLogFile.Write("Parameter Decode Error: " + splitStrings[0], (ushort)SwDebug.LogCategories.CommandDecodeError);
                    return;
                }
            }
            catch (Exception ex)
            {
                swDebugLogFile.Write("Parameter decode exception: " + splitStrings[0], ex, (ushort)SwDebug.LogCategories.CommandDecodeError);
                return;
            }
        }

        private Boolean CmdREAD(string Message)
        {
            // Drops the five characters of "READ," and passes the rest unchanged to AddRead. A
            // later READ-END line calls SaveFile.
            Message = Message.Substring(5, Message.Length - 5);
            AddRead(Message);
            return true;
        }

        private Boolean CmdREADEND(string[] splitStrings)
        {
            SaveFile();
            return true;
        }

        private Boolean CmdBTDCONFIG(string[] splitStrings)
        {
            // BTDConnected is set first, so its setter runs before the new configuration is shown:
            // it clears alarms on false, or restarts module info queries on a reconnect.
            // Boolean.Parse accepts "True" or "False" in any case.
            BTDConnected = Boolean.Parse(splitStrings[1]);
            btdConfiguration.ohRange = Int32.Parse(splitStrings[2], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.vRange = Int32.Parse(splitStrings[3], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.dRange = Int32.Parse(splitStrings[4], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.dfFitted = Boolean.Parse(splitStrings[5]);
            btdConfiguration.latitude = Double.Parse(splitStrings[6], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.longitude = Double.Parse(splitStrings[7], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.pSnrSens = Int32.Parse(splitStrings[8], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.sSnrSens = Int32.Parse(splitStrings[9], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.PSRatioSens = Int32.Parse(splitStrings[10], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.chargedRainSens = Int32.Parse(splitStrings[11], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.elecFieldSens = Int32.Parse(splitStrings[12], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.dfSens = Int32.Parse(splitStrings[13], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.vicinFlashPerWarning = Int32.Parse(splitStrings[14], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.distFlashPerWarning = Int32.Parse(splitStrings[15], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.warningDelayPeriod = Int32.Parse(splitStrings[16], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.selfTestRelayOnTime = Int32.Parse(splitStrings[17], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.selfTestRelayOffTime = Int32.Parse(splitStrings[18], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.relayMode = Int32.Parse(splitStrings[19], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode1WarningActiveOn = Int32.Parse(splitStrings[20], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode1WarningActiveOff = Int32.Parse(splitStrings[21], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode1WarningPersPeriod = Int32.Parse(splitStrings[22], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode1AlertActiveOn = Int32.Parse(splitStrings[23], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode1AlertActiveOff = Int32.Parse(splitStrings[24], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode1AlertPersPeriod = Int32.Parse(splitStrings[25], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode2WarningPersPeriod = Int32.Parse(splitStrings[26], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.mode2AlertPersPeriod = Int32.Parse(splitStrings[27], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.cancellationOpLimit = Int32.Parse(splitStrings[28], System.Globalization.CultureInfo.InvariantCulture);
            // Time-only format: "143005" gives 14:30:05 on today's date, and a value with
            // separators fails the parse.
            btdConfiguration.relayInactiveStartTime = DateTime.ParseExact(splitStrings[29], "HHmmss", System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.relayInactiveStopTime = DateTime.ParseExact(splitStrings[30], "HHmmss", System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.sensorID = Int32.Parse(splitStrings[31], System.Globalization.CultureInfo.InvariantCulture);
            // Stored as received, without the 44-character cut that CmdPASSWORD applies.
            btdConfiguration.adminHash = splitStrings[32];
            btdConfiguration.configFlags = Byte.Parse(splitStrings[33], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[34], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.siteCorrection = float.Parse(splitStrings[35], System.Globalization.CultureInfo.InvariantCulture);

            // The refresh runs only after every field has parsed. If any parse throws,
            // BTDConnected and the fields before it keep their new values, but none of these
            // display calls run.
            SetAdminControls();
            HandleConfig();
            FlashMapPictureBox.Invalidate();
            LoadMap(true);
            // Regions are recalculated from the configuration just stored, together with the
            // connection flag set at the top of this method.
            flashProc.CalcRegions(btdConfiguration, FlashMapPictureBox, this.BTDConnected);
            SetLabels();
            SetDisplay();
            return true;
        }

        private Boolean CmdNFDATA(string[] splitStrings)
        {
            DateTime btdTime;
            // Device time comes from fields 2 and 3 joined, a "yyyy-MM-dd" date and an "HH:mm:ss"
            // time. It is checked against the local clock before anything else is read.
            btdTime = DateTime.ParseExact(splitStrings[2] + splitStrings[3], "yyyy-MM-ddHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            CheckBTDTime(btdTime);
            btdConfiguration.configFlags = Byte.Parse(splitStrings[4], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[5], System.Globalization.CultureInfo.InvariantCulture);
            Int32 warning = Int32.Parse(splitStrings[6], System.Globalization.CultureInfo.InvariantCulture);
            Int32 alert = Int32.Parse(splitStrings[7], System.Globalization.CultureInfo.InvariantCulture);
            // When the override box is checked, the server's warning and alert values are ignored,
            // but the lamps are still refreshed below with the current states.
            if (!OverrideServerStatesCheckBox.Checked)
            {
                // Only the exact value 1 turns a state on; 0, 2 or any other number turns it off.
                // The setters also force false while BTDConnected is false.
                WarningActive = warning == 1;
                AlertActive = alert == 1;
            }
            CheckAlertAndWarningStates(statusLampsToggle);
            // Alarm states are applied before the status fields are parsed, so a bad status field
            // still leaves the new alarm states in place.
            systemStatus.system = Int32.Parse(splitStrings[8], System.Globalization.CultureInfo.InvariantCulture);
            // NumberStyles.HexNumber reads digits without a prefix: "1F" gives 31, while "0x1F"
            // throws.
            systemStatus.bsStatus = Int32.Parse(splitStrings[9], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.pridelioStatus = Int32.Parse(splitStrings[10], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.bcbStatus = Int32.Parse(splitStrings[11], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.dfStatus = Int32.Parse(splitStrings[12], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.wasStatus = Int32.Parse(splitStrings[13], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);

            return true;
        }

        private Boolean CmdFDATA(string[] splitStrings)
        {
            DateTime btdTime;
            string annunciateString;

            // Time, flags and the status block at 8–13 follow the NFDATA: layout, except that
            // field 5 is the flash count and field 7 holds the electric field bits.
            btdTime = DateTime.ParseExact(splitStrings[2] + splitStrings[3], "yyyy-MM-ddHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            CheckBTDTime(btdTime);
            btdConfiguration.configFlags = Byte.Parse(splitStrings[4], System.Globalization.CultureInfo.InvariantCulture);
            Int32 nFlashes = Int32.Parse(splitStrings[5], System.Globalization.CultureInfo.InvariantCulture);
            Int32 elecFieldActive = Int32.Parse(splitStrings[7], System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.system = Int32.Parse(splitStrings[8], System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.bsStatus = Int32.Parse(splitStrings[9], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.pridelioStatus = Int32.Parse(splitStrings[10], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.bcbStatus = Int32.Parse(splitStrings[11], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.dfStatus = Int32.Parse(splitStrings[12], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.wasStatus = Int32.Parse(splitStrings[13], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);

            // A count of 0 or less skips the loop. Otherwise record i starts at index 14 + 5*i, so
            // with two flashes the records cover 14–18 and 19–23, and ixString advances one field
            // per read.
            if (nFlashes > 0)
            {
                FlashInfoStruct[] fis = new FlashInfoStruct[nFlashes];

                int ixString = 14;

                for (int i = 0; i < nFlashes; i++)
                {
                    string date = splitStrings[ixString++];
                    string time = splitStrings[ixString++];

                    fis[i].flashTime = DateTime.ParseExact(date + time, "yyyy-MM-ddHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    fis[i].flashMillisec = Int32.Parse(splitStrings[ixString++], System.Globalization.CultureInfo.InvariantCulture);
                    fis[i].flashDistance = Int32.Parse(splitStrings[ixString++], System.Globalization.CultureInfo.InvariantCulture);
                    fis[i].flashDirection = Int32.Parse(splitStrings[ixString++], System.Globalization.CultureInfo.InvariantCulture);

                    // Continue only if flash is within warning range
                    if (fis[i].flashDistance <= btdConfiguration.dRange)
                    {
                        // Update the map
                        flashProc.AddFlash(fis[i]);

                        // Flashes beyond dRange are neither added to the map nor announced, so the
                        // last else-if below always matches once the first two fail.
                        int localFlashDistance = fis[i].flashDistance;
                        int flashDirection = fis[i].flashDirection;

                        // distanceUnitIndex 0 selects km; every other value, including negative
                        // ones, selects miles.
                        if (clientConfiguration.distanceUnitIndex == 0)
                        {
                            // In Km
                            if (localFlashDistance <= btdConfiguration.ohRange)
                            {
                                // Divides by 100 rounding to nearest: 1249 gives 12 and 1250 gives
                                // 13. The range tests use the unscaled value.
                                localFlashDistance = (localFlashDistance + 50) / 100;

                                // The words come from language-table lookups, so they follow the
                                // selected language. The date and time use the current culture's
                                // short date and long time formats.
                                annunciateString = ReadLangDB("alert") + " - " + ReadLangDB("overhead") + ": " +
                                                   localFlashDistance.ToString() + " " + ReadLangDB("km") + " ";

                                // The direction in degrees is added only when dfFitted is set in
                                // the device configuration.
                                if (btdConfiguration.dfFitted)
                                {
                                    annunciateString += flashDirection.ToString() + "\u00B0" + " ";
                                }

                                annunciateString += fis[i].flashTime.ToShortDateString() + " " +
                                                    fis[i].flashTime.ToLongTimeString();

                                ActivityText(annunciateString);
                            }
                            else if (localFlashDistance <= btdConfiguration.vRange)
                            {
                                localFlashDistance = (localFlashDistance + 50) / 100;

                                annunciateString = ReadLangDB("warning") + " - " + ReadLangDB("vicinity") + ": " +
                                                   localFlashDistance.ToString() + " " + ReadLangDB("km") + " ";

                                if (btdConfiguration.dfFitted)
                                {
                                    annunciateString += flashDirection.ToString() + "\u00B0" + " ";
                                }

                                annunciateString += fis[i].flashTime.ToShortDateString() + " " +
                                                    fis[i].flashTime.ToLongTimeString();

                                ActivityText(annunciateString);
                            }
                            else if (localFlashDistance <= btdConfiguration.dRange)
                            {
                                localFlashDistance = (localFlashDistance + 50) / 100;

                                annunciateString = ReadLangDB("warning") + " - " + ReadLangDB("distant") + ": " +
                                                   localFlashDistance.ToString() + " " + ReadLangDB("km") + " ";

                                if (btdConfiguration.dfFitted)
                                {
                                    annunciateString += flashDirection.ToString() + "\u00B0" + " ";
                                }

                                annunciateString += fis[i].flashTime.ToShortDateString() + " " +
                                                    fis[i].flashTime.ToLongTimeString();

                                ActivityText(annunciateString);
                            }
                        }
                        else
                        {
                            // In miles
                            int milesFlashDistance = (int)(DMToMiles(localFlashDistance) * 10.0 + 5.0) / 10;

                            // Same three-way split as the km branch: overhead is announced as an
                            // alert, while vicinity and distant are announced as warnings.
                            if (localFlashDistance <= btdConfiguration.ohRange)
                            {
                                annunciateString = ReadLangDB("alert") + " - " + ReadLangDB("overhead") + ": " +
                                                   milesFlashDistance.ToString() + " " + ReadLangDB("miles") + " ";

                                if (btdConfiguration.dfFitted)
                                {
                                    annunciateString += flashDirection.ToString() + "\u00B0" + " ";
                                }

                                annunciateString += fis[i].flashTime.ToShortDateString() + " " +
                                                    fis[i].flashTime.ToLongTimeString();

                                ActivityText(annunciateString);
                            }
                            else if (localFlashDistance <= btdConfiguration.vRange)
                            {
                                annunciateString = ReadLangDB("warning") + " - " + ReadLangDB("vicinity") + ": " + milesFlashDistance.ToString() + " " + ReadLangDB("miles") + " ";

                                if (btdConfiguration.dfFitted)
                                {
                                    annunciateString += flashDirection.ToString() + "\u00B0" + " ";
                                }

                                annunciateString += fis[i].flashTime.ToShortDateString() + " " +
                                                    fis[i].flashTime.ToLongTimeString();

                                ActivityText(annunciateString);
                            }
                            else if (localFlashDistance <= btdConfiguration.dRange)
                            {
                                annunciateString = ReadLangDB("warning") + " - " + ReadLangDB("distant") + ": " + milesFlashDistance.ToString() + " " + ReadLangDB("miles") + " ";

                                if (btdConfiguration.dfFitted)
                                {
                                    annunciateString += flashDirection.ToString() + "\u00B0" + " ";
                                }

                                annunciateString += fis[i].flashTime.ToShortDateString() + " " +
                                                    fis[i].flashTime.ToLongTimeString();

                                ActivityText(annunciateString);
                            }
                        }
                        fis[i].flashTime = DateTime.Now;
                    }
                }
            }

            // Each bit is tested on its own, so a value of 3 announces both the strong field and
            // charged rain lines, and 7 adds the combined line as well. These lines carry the
            // message time, not a flash time.
            if ((elecFieldActive & 0x01) != 0)
            {
                annunciateString = ReadLangDB("warning") + " - " + ReadLangDB("strongElec") + ": " + btdTime.ToShortDateString() + " " + btdTime.ToLongTimeString();
                ActivityText(annunciateString);
            }

            if ((elecFieldActive & 0x02) != 0)
            {
                annunciateString = ReadLangDB("warning") + " - " + ReadLangDB("chargedRain") + ": " + btdTime.ToShortDateString() + " " + btdTime.ToLongTimeString();
                ActivityText(annunciateString);
            }

            if ((elecFieldActive & 0x04) != 0)
            {
                annunciateString = ReadLangDB("warning") + " - " + ReadLangDB("strongElec") + " & " + ReadLangDB("chargedRain") + ": " + btdTime.ToShortDateString() + " " + btdTime.ToLongTimeString();
                ActivityText(annunciateString);
            }

            // Warning and alert are read at fixed positions after the flash records, whatever the
            // flash count.
            Int32 warning = Int32.Parse(splitStrings[35], System.Globalization.CultureInfo.InvariantCulture);
            Int32 alert = Int32.Parse(splitStrings[36], System.Globalization.CultureInfo.InvariantCulture);

            if (!OverrideServerStatesCheckBox.Checked)
            {
                WarningActive = warning == 1;
                AlertActive = alert == 1;
            }
            // Called even when the override box is checked, so the lamps refresh on every flash
            // message.
            CheckAlertAndWarningStates(statusLampsToggle);
            return true;
        }

        /// <summary>
        /// Same time, flags, mode and status fields as NFDATA:, but the status block sits two
        /// positions earlier (6–11) and there are no warning or alert fields, so the alarm state is
        /// left as it is.
        /// </summary>
        private Boolean CmdSTATUS(string[] splitStrings)
        {
            DateTime btdTime;

            btdTime = DateTime.ParseExact(splitStrings[2] + splitStrings[3], "yyyy-MM-ddHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            CheckBTDTime(btdTime);
            btdConfiguration.configFlags = Byte.Parse(splitStrings[4], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[5], System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.system = Int32.Parse(splitStrings[6], System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.bsStatus = Int32.Parse(splitStrings[7], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.pridelioStatus = Int32.Parse(splitStrings[8], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.bcbStatus = Int32.Parse(splitStrings[9], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.dfStatus = Int32.Parse(splitStrings[10], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            systemStatus.wasStatus = Int32.Parse(splitStrings[11], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);

            return true;
        }

        /// <summary>
        /// Assigning false through the BTDConnected setter clears alert and warning and sets
        /// operatingMode to 10 before the map is reloaded with false.
        /// </summary>
        private Boolean CmdBTDDisconnected(string[] splitStrings)
        {
            this.BTDConnected = false;
            this.FlashMapPictureBox.Invalidate();
            LoadMap(false);
            CheckBringToFront();
            return true;
        }

        /// <summary>
        /// Alert comes first, in field 2, and warning second, in field 3, the reverse of NFDATA:
        /// and FDATA:, where warning comes first.
        /// </summary>
        private Boolean CmdWARNING(string[] splitStrings)
        {
            Int32 alert = Int32.Parse(splitStrings[2], System.Globalization.CultureInfo.InvariantCulture);
            Int32 warning = Int32.Parse(splitStrings[3], System.Globalization.CultureInfo.InvariantCulture);

            if (!OverrideServerStatesCheckBox.Checked)
            {
                WarningActive = warning == 1;
                AlertActive = alert == 1;
            }
            CheckAlertAndWarningStates(statusLampsToggle);

            return true;
        }

        /// <summary>
        /// Accepts the line without reading it. Returning true keeps it out of the decode error
        /// log, and MessageHandler has already marked the connection complete.
        /// </summary>
        private Boolean CmdEEPROM(string[] splitStrings)
        {
            return true;
        }

        /// <summary>
        /// Response codes 0x06 and 0x15 are the ASCII ACK and NAK control values. The operating
        /// mode in field 6 is stored first, whatever the response.
        /// </summary>
        private Boolean CmdACK(string[] splitStrings)
        {
            Int32 sourceID = Int32.Parse(splitStrings[1], System.Globalization.CultureInfo.InvariantCulture);
            Int32 responseCode = Int32.Parse(splitStrings[2], System.Globalization.CultureInfo.InvariantCulture);
            Int32 statusCode = Int32.Parse(splitStrings[3], System.Globalization.CultureInfo.InvariantCulture);
            Int32 statusInfo = Int32.Parse(splitStrings[4], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[6], System.Globalization.CultureInfo.InvariantCulture);

            // Only status 1 passes sourceID and statusInfo on to AdminAckSort, and only while
            // admin mode is on. Codes 2 to 5 show a box only for an admin, while codes 6 to 8 and
            // unknown ones are accepted silently. A NAK box appears even without admin mode.
            if (responseCode == 0x06)
            {
                if (statusCode == 1)
                {
                    // "SUCCESS" OK
                    if (adminEnabled)
                    {
                        AdminAckSort(sourceID, statusInfo);
                    }
                }
                else if (statusCode == 2)
                {
                    // "MODE"
                    if (adminEnabled)
                    {
                        MessageBox.Show(ReadLangDB("badMode"), ReadLangDB("attention"));
                    }
                }
                else if (statusCode == 3)
                {
                    // "COMMAND"
                    if (adminEnabled)
                    {
                        MessageBox.Show(ReadLangDB("badCmd"), ReadLangDB("attention"));
                    }
                }
                else if (statusCode == 4)
                {
                    // "VALUE"
                    if (adminEnabled)
                    {
                        MessageBox.Show(ReadLangDB("badValue"), ReadLangDB("attention"));
                    }
                }
                else if (statusCode == 5)
                {
                    // "LENGTH"
                    if (adminEnabled)
                    {
                        MessageBox.Show(ReadLangDB("badLength"), ReadLangDB("attention"));
                    }
                }
                else if (statusCode == 6)
                {
                    // "CHECKSUM"
                }
                else if (statusCode == 7)
                {
                    // "TIMEOUT"
                }
                else if (statusCode == 8)
                {
                    // "BUSY"
                }
            }
            else if (responseCode == 0x15)
            {
                // NAK response
                MessageBox.Show(ReadLangDB("nak"), ReadLangDB("attention"));
            }
            // Returns true for every response code, so an unexpected code is never logged as a
            // decode error.
            return true;
        }

        /// <summary>
        /// Like EEPROM, the line is accepted unread, and its only effect is the connect-complete
        /// step in MessageHandler.
        /// </summary>
        private Boolean CmdVERSION(string[] splitStrings)
        {
            return true;
        }

        /// <summary>
        /// Only latitude and longitude change. The map reloads with true, and an admin gets a
        /// confirmation box.
        /// </summary>
        private Boolean CmdLOCATION(string[] splitStrings)
        {
            btdConfiguration.latitude = Double.Parse(splitStrings[1], System.Globalization.CultureInfo.InvariantCulture);
            btdConfiguration.longitude = Double.Parse(splitStrings[2], System.Globalization.CultureInfo.InvariantCulture);

            SetAdminControls();
            LoadMap(true);

            if (adminEnabled)
            {
                MessageBox.Show(ReadLangDB("mapUpdated"), ReadLangDB("attention"));
            }
            return true;
        }

        private Boolean CmdPASSWORD(string[] splitStrings)
        {
            // The field must hold at least 44 characters. A shorter one makes Substring throw,
            // which MessageHandler logs as a parameter decode exception, and the stored hash stays
            // unchanged.
            btdConfiguration.adminHash = splitStrings[1].Substring(0, 44);
            return true;
        }

        private Boolean CmdRTC(string[] splitStrings)
        {
            // The box is modal and is shown before parsing, so the clock check waits until it is
            // closed, and a time that fails to parse still shows the box.
            if (adminEnabled)
            {
                MessageBox.Show(ReadLangDB("timeSet"), ReadLangDB("attention"));
            }
            // Unlike the other messages, this time field carries milliseconds ("HH:mm:ss.fff"), so
            // a time without them fails ParseExact.
            DateTime btdTime = DateTime.ParseExact(splitStrings[1] + splitStrings[2], "yyyy-MM-ddHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
            CheckBTDTime(btdTime);
            return true;
        }

        /// <summary>
        /// Accepted without reading fields. Its effect is the connect-complete step that
        /// MessageHandler runs for every recognised name except DISCONNECT.
        /// </summary>
        private Boolean CmdHEARTBEAT(string[] splitStrings)
        {
            return true;
        }

        private Boolean CmdADMINACCEPT(string[] splitStrings)
        {
            // Admin mode is enabled on the server's acceptance. The ACK, LOCATION, RTC and OFFSET
            // handlers check adminEnabled to decide whether to show boxes or act.
            AdminEnable();
            return true;
        }

        private Boolean CmdADMINREJECT(string[] splitStrings)
        {
            // Admin state is dropped before the modal box appears.
            AdminDisable();
            MessageBox.Show(ReadLangDB("alreadyAdmin"), ReadLangDB("attention"));
            return true;
        }

        private Boolean CmdDisconnect(string[] splitStrings)
        {
            // Admin state is dropped and the window check runs for every DISCONNECT, before the
            // connection itself is closed below.
            AdminDisable();
            CheckBringToFront();

            // Test for a resource error while working: don't overwrite the AllowConnect info while working
            if (!lWServer.GoodMessageReceived)
            {
                // This was a bad client startup so...
                lWServer.AllowConnect = false;
                // programChange is true only while the checkbox is changed here and is reset
                // straight after.
                programChange = true;
                AllowConnectCheckBox.Checked = false;
                programChange = false;
                ReportTooManyClients();
            }

            // The disconnect call runs in both cases, after the allow-connect setting has been
            // cleared for a failed start.
            lWServer.ServerDisconnect(false);
            return true;
        }

        private Boolean CmdOFFSET(string[] splitStrings)
        {
            if (adminEnabled)
            {
                // The offset is parsed only for an admin, so for anyone else the field's content
                // is never checked.
                Int32 offset = Int32.Parse(splitStrings[1], System.Globalization.CultureInfo.InvariantCulture);
                ShowDFForm(offset);
            }
            return true;
        }

        private Boolean CmdMODULEINFO(string[] splitStrings)
        {
            Int32 moduleNumber = Int32.Parse(splitStrings[1], System.Globalization.CultureInfo.InvariantCulture);
            // A module number outside ModuleInfo.ModuleInfos is skipped, but the About refresh and
            // counter advance below still run.
            if ((moduleNumber >= 0) && (moduleNumber < ModuleInfo.ModuleInfos.Length))
            {
                // A field holding "N/A" is kept; only fields with another value are replaced from
                // the reply.
                if (ModuleInfo.ModuleInfos[moduleNumber].Version != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].Version = splitStrings[2];
                }
                if (ModuleInfo.ModuleInfos[moduleNumber].SerialNumber != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].SerialNumber = splitStrings[3];
                }
                if (ModuleInfo.ModuleInfos[moduleNumber].BuildDate != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].BuildDate = splitStrings[4];
                }
                if (ModuleInfo.ModuleInfos[moduleNumber].PartNumber != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].PartNumber = splitStrings[5];
                }
            }
            //Update the About screen with the new values
            About.ModuleInfoUpdated();

            // Every reply advances to the next module and clears the pending flag, whether or not
            // its number was valid.
            nextModuleInfoToGet = nextModuleInfoToGet + 1;
            nextModuleInfoReplyPending = false;

            return true;
        }

        private Boolean CmdSearching(string[] splitStrings)
        {
            // Uses the BTDConnected setter, so alarms clear and operatingMode becomes 10. Unlike
            // BTD-DISCONNECTED, the map is not reloaded.
            this.BTDConnected = false;
            return true;
        }

        private void CheckBTDTime(DateTime btdTime)
        {
            // Compares against local DateTime.Now in both directions and truncates to whole
            // minutes: 9 minutes 59 seconds gives 9 and counts as in sync, exactly 10 gives 10 and
            // shows the label.
            TimeSpan diff = DateTime.Now - btdTime;
            Int32 diffMinutes = (int)Math.Abs(diff.TotalMinutes);
            if (diffMinutes >= 10)
            {
                this.BTDTimeSyncLabel.Visible = true;
                systemStatus.timeStatus = 1;
                return;
            }
            this.BTDTimeSyncLabel.Visible = false;
            systemStatus.timeStatus = 0;
        }

        public Boolean BTDConnected
        {
            get
            {
                return _btdConnected;
            }
            set
            {
                // The field is stored before the side effects, so the AlertActive and
                // WarningActive setters below already see the disconnected state and store false.
                _btdConnected = value;
                if (value == false)
                {
                    this.btdConfiguration.operatingMode = 10;
                    this.AlertActive = false;
                    this.WarningActive = false;

                    // Marks module info for a fresh query run on the next reconnect.
                    nextModuleInfoToGetPending = true;


                }
                else
                {
                    // The flag makes RestartGetModuleInfos run once per disconnect and reconnect;
                    // further true assignments skip it until another false arrives.
                    if (nextModuleInfoToGetPending)
                    {
                        nextModuleInfoToGetPending = false;
                        RestartGetModuleInfos();
                    }
                }
            }
        }

        #endregion
    }
}
