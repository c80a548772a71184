/*
 * Handles the administrator tab and the local alarm sounder of the main form. CheckLocalSounder is
 * called repeatedly and plays an alert or warning sound every 30th qualifying call, subject to
 * snooze flags and the silence window in CheckSilenceTime. Button handlers turn control values
 * into server commands: location, password, configuration, admin requests and a one-day READ.
 * Export has three stages that share readQ, saveFilePath and ExportProgressBar:
 * ExportDataButton_Click picks the path and sends READ, AddRead queues lines, and SaveFile
 * rewrites each queued line into a fixed 38-column CSV row through CombinedFormat. The remaining
 * methods keep the admin controls, activity log and offline map in step with connection and login
 * state.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows.Forms;
using VelvoBex.Properties;

namespace VelvoBex
{
    public partial class LWClient : Form
    {
        /// <summary>
        /// Uses sounderCount as a divider, so a sound can play at most once every 30 calls. The
        /// count only advances while both the app and the device are connected. An enabled,
        /// unsnoozed alert takes precedence over the warning for that call. A snoozed alert does
        /// not mask the warning, so the warning sound can still play while the alert is snoozed.
        /// </summary>
        void CheckLocalSounder()
        {
            bool cycle = false;

            if (AppState == AppStates.CONNECTED && BTDConnected)
            {
                sounderCount++;

                // The 30th qualifying call resets the counter to 0 and marks this call as a
                // sounding cycle. Calls 1–29 leave cycle false, so they only update state.
                if (sounderCount == 30)
                {
                    sounderCount = 0;
                    cycle = true;
                }

                // Takes a local copy so the alert can suppress the warning for this call without
                // changing the WarningActive field itself.
                bool warningActive = WarningActive;

                if ((AlertActive == true) && (clientConfiguration.localAlertEnabled))
                {
                    if (!AlertSnooze)
                    {
                        if (CheckSilenceTime())
                        {
                            if (cycle)
                            {
                                PlaySound(clientConfiguration.alertSoundIndex);
                            }
                        }

                        // This is cleared even when the silence window or a non-cycle call stops
                        // the alert sound. While an unsnoozed, enabled alert is active, the
                        // warning never sounds.
                        warningActive = false;
                    }
                }

                if ((warningActive) && (clientConfiguration.localWarningEnabled))
                {
                    if (!WarningSnooze)
                    {
                        if (CheckSilenceTime())
                        {
                            if (cycle)
                            {
                                PlaySound(clientConfiguration.warningSoundIndex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when sound is allowed, meaning outside the relay-inactive window, and false
        /// inside it. Both window ends are inclusive. Equal start and stop mean there is no window.
        /// Which branch runs depends on comparing the whole DateTime values, while the tests inside
        /// use only the time of day.
        /// </summary>
        bool CheckSilenceTime()
        {
            if (btdConfiguration.relayInactiveStartTime == btdConfiguration.relayInactiveStopTime)
            {
                return true;
            }

            // spans midnight
            else if (btdConfiguration.relayInactiveStartTime > btdConfiguration.relayInactiveStopTime)
            {
                // Example: start 22:00 (1320 min) and stop 06:00 (360 min). At 23:30 (1410), 1410
                // >= 1320, so the result is false. At 12:00 (720), neither test holds, so the
                // result is true.
                if ((DateTime.Now.TimeOfDay.TotalMinutes >= btdConfiguration.relayInactiveStartTime.TimeOfDay.TotalMinutes) ||
                    (DateTime.Now.TimeOfDay.TotalMinutes <= btdConfiguration.relayInactiveStopTime.TimeOfDay.TotalMinutes))
                {
                    return false;
                }
            }

            // starts and stops within a day
            else
            {
                // Example: start 12:00 (720) and stop 14:00 (840). At 13:00 (780), both tests
                // hold, so the result is false and the sounder stays silent.
                if ((DateTime.Now.TimeOfDay.TotalMinutes >= btdConfiguration.relayInactiveStartTime.TimeOfDay.TotalMinutes) &&
                    (DateTime.Now.TimeOfDay.TotalMinutes <= btdConfiguration.relayInactiveStopTime.TimeOfDay.TotalMinutes))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Maps a sound index from 0 to 3 onto an embedded resource. The order matches the combo
        /// box items added in SetClientControls. Any other index, including -1 from an empty
        /// selection, plays nothing. SoundPlayer.Play plays asynchronously, so the caller is not
        /// blocked.
        /// </summary>
        void PlaySound(int index)
        {
            //Thunder
            if (index == 0)
            {
                SoundPlayer actualSound = new SoundPlayer(Resources.Thunder_Clap_short);
                actualSound.Play();
                return;
            }

            //Alarm Beep

            if (index == 1)
            {
                SoundPlayer actualSound = new SoundPlayer(Resources.watch_Beep);
                actualSound.Play();
                return;
            }

            //Alarm Short

            if (index == 2)
            {
                SoundPlayer actualSound = new SoundPlayer(Resources.car_Alarm);
                actualSound.Play();
                return;
            }

            // Alarm Siren

            if (index == 3)
            {
                SoundPlayer actualSound = new SoundPlayer(Resources.industrial_Alarm);
                actualSound.Play();
                return;
            }
        }

        /// <summary>
        /// The log line is written even when disconnected. The command is sent only in the
        /// CONNECTED state and is otherwise dropped without notice.
        /// </summary>
        void SendLocation(string locationString)
        {
            swDebugLogFile.Write("Send location " + locationString);
            if (AppState == AppStates.CONNECTED)
            {
                lWServer.SendMiscCommand("LOCATION," + locationString);
            }
        }

        /// <summary>
        /// Sends the value exactly as given, with a "PASSWORD," prefix. It is dropped without
        /// notice when not connected.
        /// </summary>
        void SendPassword(string passHash)
        {
            if (AppState == AppStates.CONNECTED)
            {
                lWServer.SendMiscCommand("PASSWORD," + passHash);
            }
        }

        /// <summary>
        /// UpdateConfig sends every range, flash and relay setting together, not only the ranges.
        /// </summary>
        private void UpdateRangeButton_Click(object sender, EventArgs e)
        {
            UpdateConfig();
        }

        /// <summary>
        /// Neither handler reads Checked, so each one applies its layout on both the checked and
        /// the unchecked transition of its radio button. Mode 1 enables the on/off times, mode-1
        /// persistence periods and cancellation limit, and disables the mode-2 persistence periods.
        /// </summary>
        private void RelayMode1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            WarningActiveOnTimeNumericUpDown.Enabled = true;
            WarningActiveOffTimeNumericUpDown.Enabled = true;
            WarningPersPeriodNumericUpDown.Enabled = true;
            AlertActiveOnTimeNumericUpDown.Enabled = true;
            AlertActiveOffTimeNumericUpDown.Enabled = true;
            AlertPersPeriodNumericUpDown.Enabled = true;
            CancellationOpLimitNumericUpDown.Enabled = true;
            WarningPersPeriodMode2NumericUpDown.Enabled = false;
            AlertPersPeriodMode2NumericUpDown.Enabled = false;
        }

        /// <summary>
        /// The inverse of the mode-1 layout: only the two mode-2 persistence periods stay editable.
        /// </summary>
        private void RelayMode2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            WarningPersPeriodMode2NumericUpDown.Enabled = true;
            AlertPersPeriodMode2NumericUpDown.Enabled = true;
            WarningActiveOnTimeNumericUpDown.Enabled = false;
            WarningActiveOffTimeNumericUpDown.Enabled = false;
            WarningPersPeriodNumericUpDown.Enabled = false;
            AlertActiveOnTimeNumericUpDown.Enabled = false;
            AlertActiveOffTimeNumericUpDown.Enabled = false;
            AlertPersPeriodNumericUpDown.Enabled = false;
            CancellationOpLimitNumericUpDown.Enabled = false;
        }

        /// <summary>
        /// Normalizes the entered coordinates to a "." decimal point and parses them with the
        /// invariant culture, so input works in any locale. Any exception in the try block, whether
        /// from parsing or sending, shows the bad-coordinates message.
        /// </summary>
        private void UpdateLocationButton_Click(object sender, EventArgs e)
        {
            double latitude;
            double longitude;
            string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            swDebugLogFile.Write("Entry Dec Sep =  " + decSep);
            swDebugLogFile.Write("Entry Lat text =  " + LatitudeTextBox.Text + " lon text= " + LongitudeTextBox.Text);
            
            try
            {
                // Example: with a "," culture separator, "51,5" becomes "51.5". With a "."
                // separator, this step leaves the text unchanged.
                string latitudeText = LatitudeTextBox.Text.Replace(decSep, ".");  
                string longitudeText = LongitudeTextBox.Text.Replace(decSep, ".");
                swDebugLogFile.Write("Step 1 Lat =  " + latitudeText + " lon = " + longitudeText);

                // Commas are replaced even when the culture uses ".", so "51,5" still parses. A
                // grouped value such as "1,234.5" becomes "1.234.5", which fails to parse and
                // lands in the catch.
                if (latitudeText.IndexOf(",") != -1)
                {
                    latitudeText = latitudeText.Replace(",", ".");
                }

                if (longitudeText.IndexOf(",") != -1)
                {
                    longitudeText = longitudeText.Replace(",", ".");
                }
                
                swDebugLogFile.Write("Step 2 Lat =  " + latitudeText + " lon = " + longitudeText);
                latitude = Double.Parse(latitudeText, CultureInfo.InvariantCulture);
                longitude = Double.Parse(longitudeText, CultureInfo.InvariantCulture);

                // Uses exact double equality, so any numeric difference from the stored location
                // triggers a send.
                if ((latitude != btdConfiguration.latitude) || (longitude != btdConfiguration.longitude))
                {
                    swDebugLogFile.Write("Lat =  " + latitude.ToString(CultureInfo.InvariantCulture) + "lon = " + longitude.ToString(CultureInfo.InvariantCulture));
                    // Sends the normalized text rather than the parsed doubles, with a trailing
                    // comma, giving for example "LOCATION,51.5,-0.1278,".
                    SendLocation(latitudeText + "," + longitudeText + ",");
                }
                else
                {
                    MessageBox.Show(ReadLangDB("mapCoordsSame"), ReadLangDB("attention"));
                }
            }
            catch
            {
                MessageBox.Show(ReadLangDB("mapCoordsBad"), ReadLangDB("attention"));
            }
        }

        private void UpdateRelayOptionsButton_Click(object sender, EventArgs e)
        {
            UpdateConfig();
        }

        private void SetBTDTimeButton_Click(object sender, EventArgs e)
        {
            // When the device acknowledges this command, AdminAckSort reads the time back through
            // GetBTDTime.
            bTDRawCommands.SetBTDTime();
        }

        /// <summary>
        /// Requests one whole day of stored data: from the chosen day at 00:00:00 to the following
        /// day at 00:00:00, both in invariant yyyy-MM-dd form. The chosen day is cut to midnight
        /// before the check, so today passes and only future days are refused.
        /// </summary>
        private void ExportDataButton_Click(object sender, EventArgs e)
        {
            DateTime startTime = new DateTime(StartTimeSelectDateTimePicker.Value.Year, StartTimeSelectDateTimePicker.Value.Month, StartTimeSelectDateTimePicker.Value.Day, 0, 0, 0);
            swDebugLogFile.Write("Export (inv) from " + StartTimeSelectDateTimePicker.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
           
            if (startTime < DateTime.Now)
            {
                SaveFileDialog save_file_dialog = new SaveFileDialog();

                save_file_dialog.Filter = "CSV Files (*.csv)|*.csv";

                if (save_file_dialog.ShowDialog() == DialogResult.OK)
                {
                    // Stores the path for SaveFile. This handler writes nothing itself; it only
                    // sends the READ request.
                    saveFilePath = save_file_dialog.FileName;

                    lWServer.SendMiscCommand("READ," + StartTimeSelectDateTimePicker.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " 00:00:00," + StartTimeSelectDateTimePicker.Value.AddDays(1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " 00:00:00");
                }
            }
            else
            {
                MessageBox.Show(ReadLangDB("futureDate"), ReadLangDB("attention"));
            }
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // With false, LoadMap reloads the cached map file from disk whenever that file exists,
            // so this happens on each paint.
            LoadMap(false);
        }

        /// <summary>
        /// Dispatches a device acknowledgement by command id. ackData2 is used only by the literal
        /// case 15. Ids without a case are ignored.
        /// </summary>
        void AdminAckSort(int commandID, int ackData2)
        {
            switch (commandID)
            {
                case (int)BTDRawCommands.BSCommandIDs.UpdateConfigurationParameters:
                    {
                        MessageBox.Show(ReadLangDB("configUpdated"), ReadLangDB("attention"));
                        break;
                    }

                // SW Reset
                case 15:
                    {
                        // Only this ackData2 value acts. It then clears the same two boxes and
                        // shows the same message as the site-correction acknowledgement below.
                        if (ackData2 == 26)
                        {
                            SCFActualDistanceTextBox.Text = "";
                            SCRReportedDistanceTextBox.Text = "";
                            MessageBox.Show(ReadLangDB("scfAck"), ReadLangDB("attention"));
                        }
                        break;
                    }

                case (int)BTDRawCommands.BSCommandIDs.SetSensorDateAndTime:
                    {
                        bTDRawCommands.GetBTDTime();
                        break;
                    }

                case (int)BTDRawCommands.BSCommandIDs.SetEEPromDefaults:
                    {
                        MessageBox.Show(ReadLangDB("defaultsSet"), ReadLangDB("attention"));
                        break;
                    }

                case (int)BTDRawCommands.BSCommandIDs.ChangeSiteCorrectionFactorSetting:
                    {
                        SCFActualDistanceTextBox.Text = "";
                        SCRReportedDistanceTextBox.Text = "";
                        MessageBox.Show(ReadLangDB("scfAck"), ReadLangDB("attention"));
                        break;
                    }

                // Clears both states locally, which stops CheckLocalSounder from playing either
                // sound.
                case (int)BTDRawCommands.BSCommandIDs.CancelWarningOrAlert:
                    {
                        WarningActive = false;
                        AlertActive = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Each queued line advances the export bar. IncrementProgressBar stops at Maximum, so an
        /// unexpectedly long reply cannot overflow the bar.
        /// </summary>
        void AddRead(string msg)
        {
            readQ.Enqueue(msg);
            IncrementProgressBar();
        }

        /// <summary>
        /// Writes the header and then every line AddRead had queued when the call began, each
        /// rewritten by CombinedFormat. The StreamWriter creates or overwrites the file at
        /// saveFilePath.
        /// </summary>
        void SaveFile()
        {
            // The count is taken once, so lines queued during the write stay in readQ for a later
            // export.
            int lineCount = readQ.Count;
            
            StreamWriter sw = new StreamWriter(saveFilePath);
            
            int index = 0;
            string line = CombinedFormatHeader();
            sw.WriteLine(line);
            IncrementProgressBar();
            
            while (index < lineCount)
            {
                line = readQ.Dequeue();
                
                // Blank lines are dequeued and counted but not written. A non-blank line that
                // CombinedFormat rejects is still written, as a "BAD MESSAGE LINE" row.
                if (line.Trim() != "")
                {
                    line = CombinedFormat(line);
                    sw.WriteLine(line);
                    IncrementProgressBar();
                }

                index++;
            }

            sw.Flush();
            sw.Close();
            // Shows a full bar until the completion message is confirmed, then resets it to 0.
            ExportProgressBar.Value = ExportProgressBar.Maximum;

            if (MessageBox.Show(ReadLangDB("exportComplete") + ": " + saveFilePath, ReadLangDB("attention")) == DialogResult.OK)
            {
                ExportProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// The array has 39 slots and slot 0 is unused, so the loop joins slots 1–38 into 38
        /// columns that match the rows from CombinedFormat. The result starts "Header,Sensor
        /// ID,Date,Time,...".
        /// </summary>
        string CombinedFormatHeader()
        {
            string[] Header = new string[39];

            Header[1] = "Header";
            Header[2] = "Sensor ID";
            Header[3] = "Date";
            Header[4] = "Time";
            Header[5] = "Configuration";
            Header[6] = "Operating Mode";
            Header[7] = "Warning State";
            Header[8] = "Alert State";
            Header[9] = "System Health";
            Header[10] = "BTD-200 Status";
            Header[11] = "User Computer Status";
            Header[12] = "Base Control Box Status";
            Header[13] = "Direction Finder Status";
            Header[14] = "Wide Area Sounder Status";
            Header[15] = "Relay State";
            Header[16] = "Flash Count";
            Header[17] = "Warning Indicator";
            Header[18] = "Warning Flags";
            Header[19] = "Flash 1 Date";
            Header[20] = "Flash 1 Time";
            Header[21] = "Flash 1 Time (Milliseconds)";
            Header[22] = "Flash 1 Distance";
            Header[23] = "Flash 1 Direction";
            Header[24] = "Flash 2 Date";
            Header[25] = "Flash 2 Time";
            Header[26] = "Flash 2 Time (Milliseconds)";
            Header[27] = "Flash 2 Distance";
            Header[28] = "Flash 2 Direction";
            Header[29] = "Flash 3 Date";
            Header[30] = "Flash 3 Time";
            Header[31] = "Flash 3 Time (Milliseconds)";
            Header[32] = "Flash 3 Distance";
            Header[33] = "Flash 3 Direction";
            Header[34] = "Flash 4 Date";
            Header[35] = "Flash 4 Time";
            Header[36] = "Flash 4 Time (Milliseconds)";
            Header[37] = "Flash 4 Distance";
            Header[38] = "Flash 4 Direction";
            
            StringBuilder sb = new StringBuilder(Header[1]);

            for (int index = 2; index < Header.Length; index++)
            {
                sb.Append("," + Header[index]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts one comma-separated record into the 38-column export layout, chosen by its
        /// leading tag. The tag must match exactly, colon included. A wrong field count or an
        /// unknown tag yields the literal "BAD MESSAGE LINE" instead of a row. Fields cannot
        /// themselves contain commas.
        /// </summary>
        string CombinedFormat(string MessageFormatLine)
        {
            // The appended comma adds an empty last element, so a line of n fields splits into n+1
            // elements. The shift below drops that element and moves every field up by one. Field
            // k of the line ends up at index k+1, and the tag sits at both 0 and 1.
            string[] MessageParts = (MessageFormatLine + ",").Split(',');
            string[] CombinedFormatParts = new string[39];

            // Example: "NFDATA:,7,a,b" becomes ["NFDATA:","NFDATA:","7","a","b"]. The tag fills
            // the Header column, and the line's second field sits at index 2, which no case
            // copies.
            for (int i = MessageParts.Length - 1; i >= 1; i--)
            {
                MessageParts[i] = MessageParts[i - 1];
            }

            switch (MessageParts[0])
            {
                case "NFDATA:":

                    // A length of 16 means exactly 15 fields in the line, tag included. Sensor ID
                    // is forced to "1". The flash count, indicator, flags and all four flash
                    // blocks get zeros and a fixed placeholder date and time.
                    if (MessageParts.Length != 16)
                    {
                        return "BAD MESSAGE LINE";
                    }

                    CombinedFormatParts[1] = MessageParts[1];
                    CombinedFormatParts[2] = "1";
                    CombinedFormatParts[3] = MessageParts[3];
                    CombinedFormatParts[4] = MessageParts[4];
                    CombinedFormatParts[5] = MessageParts[5];
                    CombinedFormatParts[6] = MessageParts[6];
                    CombinedFormatParts[7] = MessageParts[7];
                    CombinedFormatParts[8] = MessageParts[8];
                    CombinedFormatParts[9] = MessageParts[9];
                    CombinedFormatParts[10] = MessageParts[10];
                    CombinedFormatParts[11] = MessageParts[11];
                    CombinedFormatParts[12] = MessageParts[12];
                    CombinedFormatParts[13] = MessageParts[13];
                    CombinedFormatParts[14] = MessageParts[14];
                    CombinedFormatParts[15] = MessageParts[15];
                    CombinedFormatParts[16] = "0";
                    CombinedFormatParts[17] = "0";
                    CombinedFormatParts[18] = "0";
                    CombinedFormatParts[19] = "2000-01-01";
                    CombinedFormatParts[20] = "00:00:00";
                    CombinedFormatParts[21] = "0";
                    CombinedFormatParts[22] = "0";
                    CombinedFormatParts[23] = "0";
                    CombinedFormatParts[24] = "2000-01-01";
                    CombinedFormatParts[25] = "00:00:00";
                    CombinedFormatParts[26] = "0";
                    CombinedFormatParts[27] = "0";
                    CombinedFormatParts[28] = "0";
                    CombinedFormatParts[29] = "2000-01-01";
                    CombinedFormatParts[30] = "00:00:00";
                    CombinedFormatParts[31] = "0";
                    CombinedFormatParts[32] = "0";
                    CombinedFormatParts[33] = "0";
                    CombinedFormatParts[34] = "2000-01-01";
                    CombinedFormatParts[35] = "00:00:00";
                    CombinedFormatParts[36] = "0";
                    CombinedFormatParts[37] = "0";
                    CombinedFormatParts[38] = "0";

                    break;

                case "FDATA:":

                    // A length of 39 means 38 fields in the line. Operating Mode is forced to "1".
                    // Warning and Alert State come from indices 36 and 37 and Relay State from 35.
                    // The flash count, indicator and flags come from 6–8, and the four flash
                    // blocks come in order from 15–34. Index 38 is not copied.
                    if (MessageParts.Length != 39)
                    {
                        return "BAD MESSAGE LINE";
                    }

                    CombinedFormatParts[1] = MessageParts[1];
                    CombinedFormatParts[2] = "1";
                    CombinedFormatParts[3] = MessageParts[3];
                    CombinedFormatParts[4] = MessageParts[4];
                    CombinedFormatParts[5] = MessageParts[5];
                    CombinedFormatParts[6] = "1";
                    CombinedFormatParts[7] = MessageParts[36];
                    CombinedFormatParts[8] = MessageParts[37];
                    CombinedFormatParts[9] = MessageParts[9];
                    CombinedFormatParts[10] = MessageParts[10];
                    CombinedFormatParts[11] = MessageParts[11];
                    CombinedFormatParts[12] = MessageParts[12];
                    CombinedFormatParts[13] = MessageParts[13];
                    CombinedFormatParts[14] = MessageParts[14];
                    CombinedFormatParts[15] = MessageParts[35];
                    CombinedFormatParts[16] = MessageParts[6];
                    CombinedFormatParts[17] = MessageParts[7];
                    CombinedFormatParts[18] = MessageParts[8];
                    CombinedFormatParts[19] = MessageParts[15];
                    CombinedFormatParts[20] = MessageParts[16];
                    CombinedFormatParts[21] = MessageParts[17];
                    CombinedFormatParts[22] = MessageParts[18];
                    CombinedFormatParts[23] = MessageParts[19];
                    CombinedFormatParts[24] = MessageParts[20];
                    CombinedFormatParts[25] = MessageParts[21];
                    CombinedFormatParts[26] = MessageParts[22];
                    CombinedFormatParts[27] = MessageParts[23];
                    CombinedFormatParts[28] = MessageParts[24];
                    CombinedFormatParts[29] = MessageParts[25];
                    CombinedFormatParts[30] = MessageParts[26];
                    CombinedFormatParts[31] = MessageParts[27];
                    CombinedFormatParts[32] = MessageParts[28];
                    CombinedFormatParts[33] = MessageParts[29];
                    CombinedFormatParts[34] = MessageParts[30];
                    CombinedFormatParts[35] = MessageParts[31];
                    CombinedFormatParts[36] = MessageParts[32];
                    CombinedFormatParts[37] = MessageParts[33];
                    CombinedFormatParts[38] = MessageParts[34];

                    break;


                case "STATUS:":

                    // A length of 23 means 22 fields in the line. Warning and Alert State are
                    // forced to "0", the five status columns and System Health come from 7–12, and
                    // Relay State comes from 22. Indices 13–21 are not copied, and the flash
                    // columns get the same placeholders as NFDATA.
                    if (MessageParts.Length != 23)
                    {
                        return "BAD MESSAGE LINE";
                    }

                    CombinedFormatParts[1] = MessageParts[1];
                    CombinedFormatParts[2] = "1";
                    CombinedFormatParts[3] = MessageParts[3];
                    CombinedFormatParts[4] = MessageParts[4];
                    CombinedFormatParts[5] = MessageParts[5];
                    CombinedFormatParts[6] = MessageParts[6];
                    CombinedFormatParts[7] = "0";
                    CombinedFormatParts[8] = "0";
                    CombinedFormatParts[9] = MessageParts[7];
                    CombinedFormatParts[10] = MessageParts[8];
                    CombinedFormatParts[11] = MessageParts[9];
                    CombinedFormatParts[12] = MessageParts[10];
                    CombinedFormatParts[13] = MessageParts[11];
                    CombinedFormatParts[14] = MessageParts[12];
                    CombinedFormatParts[15] = MessageParts[22];
                    CombinedFormatParts[16] = "0";
                    CombinedFormatParts[17] = "0";
                    CombinedFormatParts[18] = "0";
                    CombinedFormatParts[19] = "2000-01-01";
                    CombinedFormatParts[20] = "00:00:00";
                    CombinedFormatParts[21] = "0";
                    CombinedFormatParts[22] = "0";
                    CombinedFormatParts[23] = "0";
                    CombinedFormatParts[24] = "2000-01-01";
                    CombinedFormatParts[25] = "00:00:00";
                    CombinedFormatParts[26] = "0";
                    CombinedFormatParts[27] = "0";
                    CombinedFormatParts[28] = "0";
                    CombinedFormatParts[29] = "2000-01-01";
                    CombinedFormatParts[30] = "00:00:00";
                    CombinedFormatParts[31] = "0";
                    CombinedFormatParts[32] = "0";
                    CombinedFormatParts[33] = "0";
                    CombinedFormatParts[34] = "2000-01-01";
                    CombinedFormatParts[35] = "00:00:00";
                    CombinedFormatParts[36] = "0";
                    CombinedFormatParts[37] = "0";
                    CombinedFormatParts[38] = "0";

                    break;

                default:
                    return "BAD MESSAGE LINE";
            }

            // Joins slots 1–38 in the same way as CombinedFormatHeader, so columns line up with
            // the header.
            StringBuilder sb = new StringBuilder(CombinedFormatParts[1]);

            for (int index = 2; index < CombinedFormatParts.Length; index++)
            {
                sb.Append("," + CombinedFormatParts[index]);
            }

            return sb.ToString();
        }

        void IncrementProgressBar()
        {
            // Assigning a Value above Maximum throws ArgumentOutOfRangeException, so increments
            // beyond the limit are ignored.
            if (ExportProgressBar.Value != ExportProgressBar.Maximum)
            {
                ExportProgressBar.Value++;
            }
        }

        /// <summary>
        /// Switches to the admin tab only when AdminRequestUser is set, which happens after a
        /// successful login in MainTabControl_Selecting. The status lamps are then re-evaluated
        /// with the new admin state.
        /// </summary>
        void AdminEnable()
        {
            adminEnabled = true;
            AdministratorTabPage.Enabled = true;
            ClearAllButton.Visible = true;
            ViewSystemStatusStatusButton.Visible = true;

            if (AdminRequestUser)
            {
                MainTabControl.SelectedTab = AdministratorTabPage;
            }
            CheckAlertAndWarningStates(statusLampsToggle);
        }

        /// <summary>
        /// Unlike AdminEnable, this always moves the user back to the main tab, because the admin
        /// tab becomes disabled.
        /// </summary>
        void AdminDisable()
        {
            adminEnabled = false;
            AdministratorTabPage.Enabled = false;
            ClearAllButton.Visible = false;
            ViewSystemStatusStatusButton.Visible = false;
            MainTabControl.SelectedTab = MainTabPage;
            CheckAlertAndWarningStates(statusLampsToggle);
        }

        void HandleConfig()
        {
        }

        /// <summary>
        /// Keeps the log at no more than 1000 lines. When the box already holds 999 or more lines,
        /// only the last 999 are kept before the new line is appended. Example: 1200 lines skip
        /// 201, leaving 999, and the append brings the total to 1000. activityMonitor is restarted
        /// on every call.
        /// </summary>
        void ActivityText(string text)
        {
            activityMonitor.Restart();

            const int maxLineCount = 1000;

            string[] lines = ActivityLogTextBox.Lines;
            int lineCount = lines.Length;

            if (lineCount > maxLineCount - 1)
            {
                var newlines = lines.Skip(lineCount - (maxLineCount - 1));
                ActivityLogTextBox.Lines = newlines.ToArray();
            }

            // The text is appended after a newline, so an empty box starts with a blank first
            // line. The caret then moves to the end so the newest entry scrolls into view.
            ActivityLogTextBox.Text += Environment.NewLine + text;
            ActivityLogTextBox.SelectionStart = ActivityLogTextBox.Text.Length;
            ActivityLogTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Intervenes only when the target tab is disabled, which is the admin tab before
        /// AdminEnable. A successful login does not cancel the selection, so the tab opens still
        /// disabled and sends ADMIN-REQUEST. A failed login or a cancel keeps the current tab. Any
        /// other dialog result lets the selection proceed without a request.
        /// </summary>
        private void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage.Enabled == false)
            {
                if (AppState == AppStates.CONNECTED)
                {
                    Login login = new Login(btdConfiguration.adminHash, languageStrings);
                    DialogResult result = login.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        AdminRequestUser = true;
                        lWServer.SendMiscCommand("ADMIN-REQUEST");
                    }
                    else if (result == DialogResult.No)
                    {
                        MessageBox.Show(ReadLangDB("loginFailed"), ReadLangDB("warning"));
                        e.Cancel = true;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    MessageBox.Show(ReadLangDB("adminTabDisabled"), ReadLangDB("warning"));
                    e.Cancel = true;
                }
            }
        }

        private void AdministratorLogOffButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ReadLangDB("sure"), ReadLangDB("adminLogOff"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The server is told first, but the local controls are disabled straight away
                // without waiting for a reply.
                lWServer.SendMiscCommand("ADMIN-DISABLE");
                AdminDisable();
            }
        }

        private void ClearAllButton_Click(object sender, EventArgs e)
        {
            // Only an explicit No aborts. Yes continues to clear both states on the device.
            if (MessageBox.Show(ReadLangDB("sure"), ReadLangDB("clearRelays"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            bTDRawCommands.ClearBTDWarningAndAlert(true, true);
            // Both snoozes are reset, so if either state is still active afterwards the sounder
            // resumes on its next cycle.
            AlertSnooze = false;
            WarningSnooze = false;

            CheckAlertAndWarningStates(statusLampsToggle);
        }

        /// <summary>
        /// Shows the flash map. With init true, it always fetches a fresh map from the MapString
        /// address and caches it as offlineMap.png; on any failure it falls back to the cached
        /// file, then to a blank map. With init false, it prefers the cached file and fetches only
        /// when none exists. When the device is disconnected, it shows the disconnected image
        /// instead.
        /// </summary>
        void LoadMap(bool init)
        {
            string filePath = Path.Combine(extraFilesPath, "offlineMap.png");

            if (BTDConnected)
            {
                if (init)
                {
                    Mapping mapping = new Mapping();
                    string mapString = mapping.MapString(btdConfiguration.latitude, btdConfiguration.longitude, btdConfiguration.dRange / 100, clientConfiguration.language == LanguageChinese, mappingType, zoomIncrement);

                    try
                    {
                        FlashMapPictureBox.Load(mapString);

                        if (!Directory.Exists(extraFilesPath))
                        {
                            Directory.CreateDirectory(extraFilesPath);
                        }
                        // A failure while saving also lands in the catch below. A map that was
                        // fetched successfully is then replaced by the older cached file or the
                        // blank image.
                        FlashMapPictureBox.Image.Save(filePath);
                    }
                    catch
                    {
                        if (File.Exists(filePath))
                        {
                            FlashMapPictureBox.Load(filePath);
                        }
                        else
                        {
                            FlashMapPictureBox.Image = Resources.blank_Map;
                        }
                    }
                }
                else
                {
                    if (File.Exists(filePath))
                    {
                        FlashMapPictureBox.Load(filePath);
                    }
                    else
                    {
                        Mapping mapping = new Mapping();
                        string mapString = mapping.MapString(btdConfiguration.latitude, btdConfiguration.longitude, btdConfiguration.dRange / 100, clientConfiguration.language == LanguageChinese, mappingType, zoomIncrement);

                        try
                        {
                            FlashMapPictureBox.Load(mapString);

                            if (!Directory.Exists(extraFilesPath))
                            {
                                Directory.CreateDirectory(extraFilesPath);
                            }
                            FlashMapPictureBox.Image.Save(filePath);
                        }
                        catch
                        {
                            FlashMapPictureBox.Image = Resources.blank_Map;
                        }
                    }
                }
            }
            else
            {
                FlashMapPictureBox.Image = Resources.diconnected;
            }
        }

        private void ChangePasswordButton_Click(object sender, EventArgs e)
        {
            ChangePasswordDialog cp = new ChangePasswordDialog(btdConfiguration.adminHash, languageStrings);
            // The dialog is shown modelessly, so the password is sent from FormClosed. "Cancel" is
            // a sentinel meaning no change. SendPassword still drops the value if the connection
            // was lost while the dialog was open.
            cp.FormClosed += (sender2, e2) =>
            {
                if (cp.NewPassword != "Cancel")
                {
                    SendPassword(cp.NewPassword);
                }
            };
            cp.Show();
        }

        private void StopBTDSamplingButton_Click(object sender, EventArgs e)
        {
            bTDRawCommands.StopBTDSampling();
        }

        private void StartBTDSamplingButton_Click(object sender, EventArgs e)
        {
            bTDRawCommands.StartBTDSampling();
        }

        /// <summary>
        /// Reads the three ranges in display units and converts them to hundredths of a kilometre.
        /// It checks that overhead &lt; vicinity &lt; distant and that distant ≤ 3500, then sends
        /// the whole configuration. On failure it shows a message and sends nothing.
        /// </summary>
        void UpdateConfig()
        {
            int oRange = (int)OverheadRangeNumericUpDown.Value;
            int vRange = (int)VicinityRangeNumericUpDown.Value;
            int dRange = (int)DistantRangeNumericUpDown.Value;

            // convert to kms or miles if required
            if (clientConfiguration.distanceUnitIndex == 0)
            {
                // Example in kilometres: 5, 15 and 30 become 500, 1500 and 3000, which pass
                // validation. A distant value of 36 becomes 3600 and is rejected.
                oRange *= 100;
                vRange *= 100;
                dRange *= 100;
            }
            else
            {
                // MilesToKM returns a whole number, which is then scaled by 100. Only in this
                // branch is the overhead range raised to at least 1 and the distant range capped
                // at 3500, so large mile values are clipped instead of rejected.
                oRange = MilesToKM(oRange) * 100;
                vRange = MilesToKM(vRange) * 100;
                dRange = MilesToKM(dRange) * 100;

                if (oRange <= 0)
                {
                    oRange = 1;
                }

                if (dRange > 3500)
                {
                    dRange = 3500;
                }
            }

            // Validation
            if ((dRange > 3500) ||
                (vRange >= dRange) ||
                (vRange <= oRange) ||
                (oRange > vRange)
                )
            {
                MessageBox.Show(ReadLangDB("rangeValues"), ReadLangDB("attention"));
                return;
            }
            
            // Both the mode-1 and mode-2 relay values are always sent; the Checked flag tells
            // which mode applies. Vicinity flash count is the index plus 1, while distant flash
            // count is the index as is. Delay, persistence and self-test values are converted from
            // minutes to seconds (15 becomes 900). The silence times are sent as minutes since
            // midnight.
            bTDRawCommands.UpdateConfig(
                oRange,
                vRange,
                dRange,
                VicinityWarningFlashesComboBox.SelectedIndex + 1,
                DistantWarningFlashesComboBox.SelectedIndex,
                (int)FlashWarningDelayPeriodComboBox.Value * 60,
                RelayMode1RadioButton.Checked,
                (int)WarningActiveOnTimeNumericUpDown.Value,
                (int)WarningActiveOffTimeNumericUpDown.Value,
                (int)WarningPersPeriodNumericUpDown.Value * 60,
                (int)AlertActiveOnTimeNumericUpDown.Value,
                (int)AlertActiveOffTimeNumericUpDown.Value,
                (int)AlertPersPeriodNumericUpDown.Value * 60,
                (int)WarningPersPeriodMode2NumericUpDown.Value * 60,
                (int)AlertPersPeriodMode2NumericUpDown.Value * 60,
                (int)CancellationOpLimitNumericUpDown.Value,
                (int)RelaySilenceTimeFromDateTimePicker.Value.TimeOfDay.TotalMinutes,
                (int)RelaySilenceTimeToDateTimePicker.Value.TimeOfDay.TotalMinutes,
                (int)SelfTestOnTimeNumericUpDown.Value * 60,
                (int)SelfTestOffTimeNumericUpDown.Value * 60);
        }

        private void UpdateFlashWarningButton_Click(object sender, EventArgs e)
        {
            UpdateConfig();
        }

        /// <summary>
        /// Copies the sounder controls into clientConfiguration and persists it. CheckLocalSounder
        /// reads clientConfiguration directly, so the new flags and sound indices apply from its
        /// next call. The save button is disabled until other code enables it again.
        /// </summary>
        private void SaveSounderSettingsButton_Click(object sender, EventArgs e)
        {
            SaveSounderSettingsButton.Enabled = false;

            clientConfiguration.localWarningEnabled = LocalWarningEnabledCheckBox.Checked;
            clientConfiguration.warningSoundIndex = LocalWarningSoundComboBox.SelectedIndex;
            clientConfiguration.warningSnoozeTime = (int)WarningSnoozeTimeNumericUpDown.Value;
            clientConfiguration.localAlertEnabled = LocalAlertEnabledCheckBox.Checked;
            clientConfiguration.alertSoundIndex = LocalAlertSoundComboBox.SelectedIndex;
            clientConfiguration.alertSnoozeTime = (int)AlertSnoozeTimeNumericUpDown.Value;
            clientConfiguration.jumpToFrontEnabled = JumpToFrontEnableCheckBox.Checked;

            xMLSettings.Save(ref clientConfiguration);
        }

        /// <summary>
        /// Fills the sound lists in the index order PlaySound expects, then loads the stored
        /// configuration into the controls. Items are appended on each call. A stored index outside
        /// a list, or a NumericUpDown value outside its Minimum/Maximum, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        void SetClientControls()
        {
            LocalWarningSoundComboBox.Items.Add("Thunder");
            LocalWarningSoundComboBox.Items.Add("Alarm Beep");
            LocalWarningSoundComboBox.Items.Add("Alarm Short");
            LocalWarningSoundComboBox.Items.Add("Alarm Siren");
            LocalAlertSoundComboBox.Items.Add("Thunder");
            LocalAlertSoundComboBox.Items.Add("Alarm Beep");
            LocalAlertSoundComboBox.Items.Add("Alarm Short");
            LocalAlertSoundComboBox.Items.Add("Alarm Siren");
            DistanceUnitsSelectorComboBox.Items.Add(ReadLangDB("km"));
            DistanceUnitsSelectorComboBox.Items.Add(ReadLangDB("miles"));

            LocalWarningEnabledCheckBox.Checked = clientConfiguration.localWarningEnabled;
            LocalWarningSoundComboBox.SelectedItem = LocalWarningSoundComboBox.Items[clientConfiguration.warningSoundIndex];
            WarningSnoozeTimeNumericUpDown.Value = clientConfiguration.warningSnoozeTime;
            LocalAlertEnabledCheckBox.Checked = clientConfiguration.localAlertEnabled;
            LocalAlertSoundComboBox.SelectedItem = LocalAlertSoundComboBox.Items[clientConfiguration.alertSoundIndex];
            AlertSnoozeTimeNumericUpDown.Value = clientConfiguration.alertSnoozeTime;
            JumpToFrontEnableCheckBox.Checked = clientConfiguration.jumpToFrontEnabled;
            MaximumFlashDisplayTimeNumericUpDown.Value = clientConfiguration.flashDisplayTime;
            DistanceUnitsSelectorComboBox.SelectedItem = DistanceUnitsSelectorComboBox.Items[clientConfiguration.distanceUnitIndex];

            // programChange is raised only around the auto-administrator assignment. The other
            // checkboxes below are set while it is false.
            programChange = true;
            AutoAdministratorEnableCheckBox.Checked = clientConfiguration.autoAdministrator;
            programChange = false;
            AutoStartCheckBox.Checked = clientConfiguration.autoStart;
            AutoStartMinimisedCheckBox.Checked = clientConfiguration.autoStartMin;

            // All save buttons start disabled once the controls show the stored configuration.
            SaveFlashDisplaySettingsButton.Enabled = false;
            AutoStartSaveButton.Enabled = false;
            SaveSounderSettingsButton.Enabled = false;
            SaveUnitsButton.Enabled = false;
            SaveLanguageButton.Enabled = false;
        }
    }
}
