/*
 * Settings and admin side of the main client form. It copies the device configuration into the
 * admin controls, converting stored ranges to kilometres or miles, and turns button clicks into
 * commands sent through the raw-command object or the server link. Several change handlers only
 * re-enable a section's Save button; the matching Save click disables it again, writes the values
 * into the client configuration and saves it through the XML settings object. A status check,
 * called with an alternating lamp flag, picks the lamp image and label from the connection state
 * and the device fault statuses. The snooze counters are loaded by the clear buttons and counted
 * down by CheckSnoozeTime.
 */
using IXRALIOUtil;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;



namespace VelvoBex
{
    public partial class LWClient : Form
    {
        /// <summary>
        /// Any exception from a control assignment, such as a NumericUpDown value outside its
        /// Minimum/Maximum or a combo index outside its items, jumps to the catch. Every assignment
        /// after it is then skipped, so the controls can be left partly updated.
        /// </summary>
        private void SetAdminControls()
        {
            // called every time admin is connected
            //
            try
            {
                // Shared scratch value for the three range controls; each range is converted,
                // clamped into the control's limits and only then assigned, because assigning an
                // out-of-range Value throws.
                int value;
                //
                // distance controls
                if (clientConfiguration.distanceUnitIndex == 0)     // km
                {
                    // Kilometres come from integer division by 100 of the stored range, so a
                    // stored 1250 shows as 12 and the remainder is dropped.
                    value = btdConfiguration.ohRange / 100;
                    if (value > (int)OverheadRangeNumericUpDown.Maximum)
                        value = (int)OverheadRangeNumericUpDown.Maximum;
                    if (value < (int)OverheadRangeNumericUpDown.Minimum)
                        value = (int)OverheadRangeNumericUpDown.Minimum;
                    // Each Value assignment fires that control's ValueChanged handler, which
                    // checks it against the other two controls' current values, so the order these
                    // three are set in can nudge the results by one.
                    OverheadRangeNumericUpDown.Value = value;
                    //
                    value = btdConfiguration.vRange / 100;
                    if (value > (int)VicinityRangeNumericUpDown.Maximum)
                        value = (int)VicinityRangeNumericUpDown.Maximum;
                    if (value < (int)VicinityRangeNumericUpDown.Minimum)
                        value = (int)VicinityRangeNumericUpDown.Minimum;
                    VicinityRangeNumericUpDown.Value = value;
                    //
                    value = btdConfiguration.dRange / 100;
                    if (value > (int)DistantRangeNumericUpDown.Maximum)
                        value = (int)DistantRangeNumericUpDown.Maximum;
                    if (value < (int)DistantRangeNumericUpDown.Minimum)
                        value = (int)DistantRangeNumericUpDown.Minimum;
                    DistantRangeNumericUpDown.Value = value;
                }
                else        // miles
                {
                    // DMToMiles divides by 160.934 and rounds, e.g. a stored 1609 gives 9.998 and
                    // then 10.
                    value = (int)Math.Round( DMToMiles(btdConfiguration.ohRange));
                    if (value > (int)OverheadRangeNumericUpDown.Maximum)
                        value = (int)OverheadRangeNumericUpDown.Maximum;
                    if (value < (int)OverheadRangeNumericUpDown.Minimum)
                        value = (int)OverheadRangeNumericUpDown.Minimum;
                    OverheadRangeNumericUpDown.Value = value;
                    //
                    value = (int)Math.Round(DMToMiles(btdConfiguration.vRange));
                    if (value > (int)VicinityRangeNumericUpDown.Maximum)
                        value = (int)VicinityRangeNumericUpDown.Maximum;
                    if (value < (int)VicinityRangeNumericUpDown.Minimum)
                        value = (int)VicinityRangeNumericUpDown.Minimum;
                    VicinityRangeNumericUpDown.Value = value;
                    //
                    value = (int)Math.Round(DMToMiles(btdConfiguration.dRange));
                    if (value > (int)DistantRangeNumericUpDown.Maximum)
                        value = (int)DistantRangeNumericUpDown.Maximum;
                    if (value < (int)DistantRangeNumericUpDown.Minimum)
                        value = (int)DistantRangeNumericUpDown.Minimum;
                    DistantRangeNumericUpDown.Value = value;
                }
                //
                // relay
                LatitudeTextBox.Text = btdConfiguration.latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                LongitudeTextBox.Text = btdConfiguration.longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
                //
                // radio buttons
                if (btdConfiguration.relayMode == 1)        // mode 1
                {
                    // Both radio buttons are set explicitly, and only the period controls of the
                    // chosen mode are enabled.
                    RelayMode1RadioButton.Checked = true;
                    RelayMode2RadioButton.Checked = false;
                    //
                    // Mode 2 period numeric ups
                    WarningPersPeriodMode2NumericUpDown.Enabled = false;
                    AlertPersPeriodMode2NumericUpDown.Enabled = false;
                    //
                    // Mode 1 period numeric ups
                    WarningActiveOnTimeNumericUpDown.Enabled = true;
                    WarningActiveOffTimeNumericUpDown.Enabled = true;
                    WarningPersPeriodNumericUpDown.Enabled = true;
                    AlertActiveOnTimeNumericUpDown.Enabled = true;
                    AlertActiveOffTimeNumericUpDown.Enabled = true;
                    AlertPersPeriodNumericUpDown.Enabled = true;
                    CancellationOpLimitNumericUpDown.Enabled = true;
                    //
                    WarningActiveOnTimeNumericUpDown.Value = btdConfiguration.mode1WarningActiveOn;
                    WarningActiveOffTimeNumericUpDown.Value = btdConfiguration.mode1WarningActiveOff;
                    // Persistence periods are stored in seconds and shown in minutes by integer
                    // division, e.g. 300 shows as 5 and 90 as 1.
                    WarningPersPeriodNumericUpDown.Value = btdConfiguration.mode1WarningPersPeriod / 60;
                    AlertActiveOnTimeNumericUpDown.Value = btdConfiguration.mode1AlertActiveOn;
                    AlertActiveOffTimeNumericUpDown.Value = btdConfiguration.mode1AlertActiveOff;
                    AlertPersPeriodNumericUpDown.Value = btdConfiguration.mode1AlertPersPeriod / 60;
                    //
                    WarningPersPeriodMode2NumericUpDown.Value = btdConfiguration.mode2WarningPersPeriod / 60;
                    AlertPersPeriodMode2NumericUpDown.Value = btdConfiguration.mode2AlertPersPeriod / 60;
                }
                else        // mode 2
                {
                    RelayMode2RadioButton.Checked = true;
                    RelayMode1RadioButton.Checked = false;
                    //
                    // Mode 1 period numeric ups
                    WarningActiveOnTimeNumericUpDown.Enabled = false;
                    WarningActiveOffTimeNumericUpDown.Enabled = false;
                    WarningPersPeriodNumericUpDown.Enabled = false;
                    AlertActiveOnTimeNumericUpDown.Enabled = false;
                    AlertActiveOffTimeNumericUpDown.Enabled = false;
                    AlertPersPeriodNumericUpDown.Enabled = false;
                    CancellationOpLimitNumericUpDown.Enabled = false;
                    //
                    // Mode 2 period numeric ups
                    WarningPersPeriodMode2NumericUpDown.Enabled = true;
                    AlertPersPeriodMode2NumericUpDown.Enabled = true;
                    //
                    WarningActiveOnTimeNumericUpDown.Value = btdConfiguration.mode1WarningActiveOn;
                    WarningActiveOffTimeNumericUpDown.Value = btdConfiguration.mode1WarningActiveOff;
                    WarningPersPeriodNumericUpDown.Value = btdConfiguration.mode1WarningPersPeriod / 60;
                    AlertActiveOnTimeNumericUpDown.Value = btdConfiguration.mode1AlertActiveOn;
                    AlertActiveOffTimeNumericUpDown.Value = btdConfiguration.mode1AlertActiveOff;
                    AlertPersPeriodNumericUpDown.Value = btdConfiguration.mode1AlertPersPeriod / 60;
                    //
                    WarningPersPeriodMode2NumericUpDown.Value = btdConfiguration.mode2WarningPersPeriod / 60;
                    AlertPersPeriodMode2NumericUpDown.Value = btdConfiguration.mode2AlertPersPeriod / 60;
                }
                //
                CancellationOpLimitNumericUpDown.Value = btdConfiguration.cancellationOpLimit;
                //
                RelaySilenceTimeFromDateTimePicker.Value = btdConfiguration.relayInactiveStartTime;
                RelaySilenceTimeToDateTimePicker.Value = btdConfiguration.relayInactiveStopTime;
                //
                SelfTestOnTimeNumericUpDown.Value = btdConfiguration.selfTestRelayOnTime / 60;
                SelfTestOffTimeNumericUpDown.Value = btdConfiguration.selfTestRelayOffTime / 60;
                //
                // flash & warning delay
                VicinityWarningFlashesComboBox.SelectedIndex = btdConfiguration.vicinFlashPerWarning - 1;
                DistantWarningFlashesComboBox.SelectedIndex = btdConfiguration.distFlashPerWarning;
                FlashWarningDelayPeriodComboBox.Value = btdConfiguration.warningDelayPeriod / 60;
                //
                // scf
                SCFCurrentSCFValueLabel.Text = btdConfiguration.siteCorrection.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch(Exception ex)
            {
                // The full exception text, stack trace included, is shown to the user.
                MessageBox.Show(ex.ToString(), ReadLangDB("attention"));
            }
        }


        /// <summary>
        /// The checks go from outermost to innermost: server connection, then device connection,
        /// then device faults. LampToggle is flipped by the caller on each call, so a fault
        /// alternates between the red and grey images and appears to pulse; the other states show a
        /// steady lamp.
        /// </summary>
        private void CheckSystemStatus(bool LampToggle)
        {
            // check system status
            //
            if (AppState == AppStates.CONNECTED)        // connected to PRIDELIO Btd Server
            {
                if (BTDConnected)
                {
                    // BTDHasFault can also rewrite systemStatus.dfStatus when the mask button is
                    // checked, so this call has a side effect.
                    if (BTDHasFault())      // some BTD fault - red pulsating light
                    {
                        if (LampToggle)
                            SystemStatusLightPictureBox.Image = VelvoBex.Properties.Resources.red_on;
                        else
                            SystemStatusLightPictureBox.Image = VelvoBex.Properties.Resources.grey_on;
                        //
                        // status label
                        if (systemStatus.timeStatus == 1)
                        {
                            SystemStatusLightDetailLabel.Text = ReadLangDB("timeSync");
                            SystemStatusLightDetailLabel.Visible = true;
                        }
                        else
                        {
                            SystemStatusLightDetailLabel.Text = ReadLangDB("btdFault");
                            SystemStatusLightDetailLabel.Visible = true;
                        }
                    }
                    else        // no BTD faults - green light
                    {
                        // A healthy device clears and hides the detail label, so an old fault text
                        // does not stay on screen.
                        SystemStatusLightPictureBox.Image = VelvoBex.Properties.Resources.green_on;
                        SystemStatusLightDetailLabel.Text = "";
                        SystemStatusLightDetailLabel.Visible = false;
                    }
                }
                else      // not connected to BTD - red lamp
                {
                    SystemStatusLightPictureBox.Image = VelvoBex.Properties.Resources.red_on;
                    SystemStatusLightDetailLabel.Text = ReadLangDB("disCon");
                    SystemStatusLightDetailLabel.Visible = true;
                }
            }
            else     // not connected to PRIDELIO Btd Server - red lamp
            {
                // tooManyClients picks between the two disconnected texts; the lamp is red either
                // way.
                SystemStatusLightPictureBox.Image = VelvoBex.Properties.Resources.red_on;
                //
                // status label
                if (tooManyClients)
                {
                    SystemStatusLightDetailLabel.Text = ReadLangDB("clientLimitReached");
                    SystemStatusLightDetailLabel.Visible = true;

                }
                else
                {
                    SystemStatusLightDetailLabel.Text = ReadLangDB("disCon");
                    SystemStatusLightDetailLabel.Visible = true;
                }
            }
        }


        /// <summary>
        /// Flash counts are cleared only in the one state where the server link is up but the
        /// device is not. With the server down this method leaves the counts alone.
        /// </summary>
        private void CheckClearFlashCounts()
        {
            if (AppState == AppStates.CONNECTED) // still connected to Btd Server but not Btd
            {
                if (!BTDConnected)
                    ClearFlashCounts();
            }
        }


        /// <summary>
        /// Clears both the text and the background colour, so the three count labels go back to a
        /// neutral look.
        /// </summary>
        private void ClearFlashCounts()
        {
            // display
            DistantCountLabel.Text = "";
            VicinityCountLabel.Text = "";
            OverheadCountLabel.Text = "";
            //
            DistantCountLabel.BackColor = SystemColors.Control;
            VicinityCountLabel.BackColor = SystemColors.Control;
            OverheadCountLabel.BackColor = SystemColors.Control;
            //
        }


        /// <summary>
        /// Returns true when any module status is above 1 or timeStatus is 1. Statuses 0 and 1 both
        /// count as healthy.
        /// </summary>
        private bool BTDHasFault()
        {
            // mask config fault 
            if (MaskDFConfigFaultButton.Checked && (systemStatus.dfStatus & 8) != 0)
            {
                systemStatus.dfStatus &= ~8;
                systemStatus.dfStatus |= 1;
            }
            //
            // BTD module fault statuses 
            if (systemStatus.bsStatus > 1 ||
                systemStatus.bcbStatus > 1 ||        // masks the WAS fault below
                systemStatus.wasStatus > 1 ||        // at present will always be this unless there is problem with WAS hardware
                systemStatus.dfStatus > 1 ||
                systemStatus.timeStatus == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The button stays disabled until MaximumFlashDisplayTime_ValueChanged enables it again.
        /// The new display time is stored before SetLabels so the redraw already uses it.
        /// </summary>
        private void SaveFlashDisplaySettingsButton_Click(object sender, EventArgs e)
        {
            SaveFlashDisplaySettingsButton.Enabled = false;
            clientConfiguration.flashDisplayTime = (int)MaximumFlashDisplayTimeNumericUpDown.Value;
            // redraw
            SetLabels();    // causes flashMap to re-draw itself
            xMLSettings.Save(ref clientConfiguration);
 
        }

        //

        private void ViewSystemStatusStatusButton_Click(object sender, EventArgs e)
        {
            // The five statuses are passed as one comma-separated string in the order bs, pridelio,
            // bcb, df, was, for example "0,0,1,0,2".
            AdminStatus adminStatus = new AdminStatus(
                systemStatus.bsStatus.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                systemStatus.pridelioStatus.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                systemStatus.bcbStatus.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                systemStatus.dfStatus.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                systemStatus.wasStatus.ToString(System.Globalization.CultureInfo.InvariantCulture), BTDConnected, btdConfiguration.configFlags, languageStrings);
            adminStatus.Show();
        }


        /// <summary>
        /// programChange is set while the app itself updates the checkbox, so only user clicks are
        /// written to the settings file.
        /// </summary>
        private void AutoAdministratorEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (programChange) return; // it's the app that has changed it
            //
            clientConfiguration.autoAdministrator = AutoAdministratorEnableCheckBox.Checked;
            xMLSettings.Save(ref clientConfiguration);
        }

 

        // distances
        private int KMToMiles(int km)
        {
            return km * 10 / 16;
        }


        /// <summary>
        /// Integer arithmetic truncates. For example, 6 miles gives 96 / 10 = 9 km, so a round trip
        /// from 10 km returns 9.
        /// </summary>
        private int MilesToKM(int miles)
        {
            return miles * 16 / 10;
        }


        /// <summary>
        /// The result is rounded to a whole number before being returned as a double. For example,
        /// 3219 gives 20.002, returned as 20.
        /// </summary>
        private double DMToMiles(int dm)
        {
            return (int)Math.Round(dm / 160.934);
        }


        /// <summary>
        /// The result is rounded to a whole number. For example, 10 gives 1609.34, returned as
        /// 1609.
        /// </summary>
        private double MilesToDM(int miles)
        {
            return (int)Math.Round(miles * 160.934);
        }

        /// <summary>
        /// The disconnect is sent first and the UI thread then sleeps for the delay read from the
        /// INI file, so the message has time to go out before the form and its connection close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {           
            if (lWServer != null)
            {
                lWServer.AllowConnect = false;      // else the disconnect may spawn another reconnect
                lWServer.SendDisconnectCommand(true); // only proper way of doing it
                Thread.Sleep(formClosingdelayAfterSendDisconnectToServerms);
            }
        }


        private void FileConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void FileExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Both distances are whole numbers in the currently selected distance unit, parsed with
        /// invariant culture; non-numeric input shows a message and changes nothing.
        /// </summary>
        private void CalculateSiteCorrectionButton_Click(object sender, EventArgs e)
        {
            int sca, scr;
            //
            try
            {
                sca = int.Parse(SCFActualDistanceTextBox.Text, System.Globalization.CultureInfo.InvariantCulture);
                scr = int.Parse(SCRReportedDistanceTextBox.Text, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                MessageBox.Show(ReadLangDB("scfNumbers"), ReadLangDB("attention"));
                return;
            }

            // validation
            if (clientConfiguration.distanceUnitIndex == 0)
            {
                // The upper limits, 35 km and 22 miles, match the maxima that
                // SaveUnitsButton_Click sets on the distant range control.
                if (scr > 35)
                {
                    MessageBox.Show(ReadLangDB("reportedLargeKM"), ReadLangDB("attention"));
                    return;
                }
            }
            else if (scr > 22)
            {
                MessageBox.Show(ReadLangDB("reportedLargeMiles"), ReadLangDB("attention"));
                return;
            }

            // sc is the relative error of the reported distance, so it must lie between -0.5 and
            // 1. That means a reported distance from half to twice the actual one. With a positive
            // actual distance, a reported 0 gives sc = -1 and is rejected here before the ratio
            // below divides by it.
            double sc = (double)(scr - sca) / sca;
            if (sc < -0.5 || sc > 1)
            {
                MessageBox.Show(ReadLangDB("scfError"), ReadLangDB("attention"));
                return;
            }

            //
            siteCorrectionA = int.Parse(SCFActualDistanceTextBox.Text, System.Globalization.CultureInfo.InvariantCulture);
            siteCorrectionR = int.Parse(SCRReportedDistanceTextBox.Text, System.Globalization.CultureInfo.InvariantCulture);
            //
            float scn = (float)siteCorrectionA / siteCorrectionR;
            scn = (float)Math.Pow(scn, 3);           // cubing the correction
            scn = btdConfiguration.siteCorrection* scn;       // final scf calculation
            //
            // validation
            if (scn > 0.01 && scn < 100.0)
                bTDRawCommands.SetSCF(scn);
            else
                MessageBox.Show(ReadLangDB("badSCF"), ReadLangDB("attention"));
            
        }


        private void WarningLightClearButton_Click(object sender, EventArgs e)
        {
            // Setting the property loads the snooze counter from the configured snooze time; the
            // state check runs right away, so the lamp changes without waiting for the next timer
            // tick.
            WarningSnooze = true;
            CheckWarningState(statusLampsToggle); // force this update
        }


        private void AlertLightClearButton_Click(object sender, EventArgs e)
        {
            // Same as the warning clear button, but for the alert counter and lamp.
            AlertSnooze = true;
            CheckAlertState(statusLampsToggle); // force this update
        }


        private void SaveUnitsButton_Click(object sender, EventArgs e)
        {
            // The three maxima are chained: distant 35 km or 22 miles, vicinity one less and
            // overhead two less. The strict overhead < vicinity < distant order kept by the range
            // handlers can then still fit.
            SaveUnitsButton.Enabled = false;
            //
            clientConfiguration.distanceUnitIndex = DistanceUnitsSelectorComboBox.SelectedIndex;
            if (clientConfiguration.distanceUnitIndex == 0) // km
            {
                DistantRangeNumericUpDown.Maximum = 35;
                VicinityRangeNumericUpDown.Maximum = DistantRangeNumericUpDown.Maximum - 1;
                OverheadRangeNumericUpDown.Maximum = VicinityRangeNumericUpDown.Maximum - 1;
            }
            else    // miles
            {
                DistantRangeNumericUpDown.Maximum = 22;
                VicinityRangeNumericUpDown.Maximum = DistantRangeNumericUpDown.Maximum - 1;
                OverheadRangeNumericUpDown.Maximum = VicinityRangeNumericUpDown.Maximum - 1;
            }
            //
            SetLabels();
            xMLSettings.Save(ref clientConfiguration);
            SetAdminControls();
            SetLabels();
        }


        private void LogoPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // The hidden tab is only added while fewer than four pages are shown, so a repeated
            // Alt+right-click does not add it twice. The gesture is right button with Alt held.
            if (MainTabControl.TabPages.Count < 4)
            { 
                if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.Alt)
                    MainTabControl.TabPages.Add(BratevelTabPage);
            }
        }


        private void HideBratevelTabButton_Click(object sender, EventArgs e)
        {
            // Removing a page that is not in the collection raises no error, so this can be
            // clicked in any state.
            MainTabControl.TabPages.Remove(BratevelTabPage);
        }


        private void LocalWarningSoundComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change to the sound selection enables the local warnings Save button before the
            // preview plays.
            SetLocalWarningsSaveButton();
            //
            if (BTDConnected)       // play unsaved sound even if BTD Server is not active
                PlaySound(LocalWarningSoundComboBox.SelectedIndex);
        }

        /// <summary>
        /// Keeps overhead at least one below vicinity. Setting Value here fires this handler again,
        /// and the second pass finds the condition met. For example, with vicinity 10 an overhead
        /// of 12 is pulled back to 9.
        /// </summary>
        private void OverheadRangeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (OverheadRangeNumericUpDown.Value >= VicinityRangeNumericUpDown.Value)
                OverheadRangeNumericUpDown.Value = VicinityRangeNumericUpDown.Value - 1;
        }

        private void VicinityRangeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Vicinity is pushed up above overhead first, and only otherwise pulled down below
            // distant. For example, with overhead 5 and distant 20, a vicinity of 4 becomes 6 and
            // a vicinity of 25 becomes 19.
            if (VicinityRangeNumericUpDown.Value <= OverheadRangeNumericUpDown.Value)
                VicinityRangeNumericUpDown.Value = OverheadRangeNumericUpDown.Value + 1;
            else
                if (VicinityRangeNumericUpDown.Value >= DistantRangeNumericUpDown.Value)
                VicinityRangeNumericUpDown.Value = DistantRangeNumericUpDown.Value - 1;
        }

        private void DistantRangeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Keeps distant at least one above vicinity. For example, with vicinity 10 a distant
            // of 8 becomes 11.
            if (DistantRangeNumericUpDown.Value <= VicinityRangeNumericUpDown.Value)
                DistantRangeNumericUpDown.Value = VicinityRangeNumericUpDown.Value + 1;
        }


        private void KickAdminButton_Click(object sender, EventArgs e)
        {
            // Sent without checking AppState, unlike the server version request.
            lWServer.SendMiscCommand("KICK-ADMIN");
        }


        private void LocalAlertSoundComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetLocalWarningsSaveButton();
            //
            if (BTDConnected)       // play unsaved sound even if BTD Server is not active
                PlaySound(LocalAlertSoundComboBox.SelectedIndex);
        }


        private void ResetBTDButton_Click(object sender, EventArgs e)
        {
            bTDRawCommands.ResetBTD(); 
        }


        private void LightningWorksTitlePictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Alt+right-click on the title writes a test line to the activity log.
            if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.Alt)
                ActivityText("New line");
        }


        private void ActivityLogClearButton_Click(object sender, EventArgs e)
        {
            ActivityLogTextBox.Clear();
        }


        private void ActivityLogSaveButton_Click(object sender, EventArgs e)
        {
            // The filter limits the dialog to .txt files; the chosen path is also kept in the
            // saveFilePath field.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "txt Files (*.txt)|*.txt";
            //
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                saveFilePath = saveFileDialog.FileName;
                //
                StreamWriter sw = new StreamWriter(saveFilePath, true);
                sw.WriteLine(ActivityLogTextBox.Text);
                sw.Close();
            }
        }


        private void AutoStartSaveButton_Click(object sender, EventArgs e)
        {
            AutoStartSaveButton.Enabled = false;
            //
            clientConfiguration.autoStart = AutoStartCheckBox.Checked;
            clientConfiguration.autoStartMin = AutoStartMinimisedCheckBox.Checked;

            // The path uses the executable's folder with a fixed file name, not the running
            // executable's own file name.
            string executablePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Lightning Works.exe";
            if (clientConfiguration.autoStart)
            {
                // Writes or removes a value under the current user's Run key, which Windows reads
                // at logon to start programs. Passing false to DeleteValue means a missing value
                // raises no error.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                rk.SetValue("Lightning Works", executablePath);
                rk.Close();
            }
            else
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                rk.DeleteValue("Lightning Works", false);
                rk.Close();
            }
            //
            xMLSettings.Save(ref clientConfiguration);
        }


        private void ResetToFactoryDefaultsButton_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user answers Yes. After the reset, DelayedSendConfig
            // sends the configuration again.
            if (MessageBox.Show(ReadLangDB("sure"), ReadLangDB("attention"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bTDRawCommands.ResetToFactoryDefaults();
                bTDRawCommands.DelayedSendConfig();
            }
        }


        private void ServerVersionButton_Click(object sender, EventArgs e)
        {
            if (AppState == AppStates.CONNECTED)
                lWServer.SendMiscCommand("SERVER-VERSION");
        }


        private void FileAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Module info collection is restarted before the modal About dialog opens, so it can
            // show fresh values.
            RestartGetModuleInfos();
            About about = new About(this, languageStrings);
            about.ShowDialog();
        }


        private void ResetFactoryTimeButton_Click(object sender, EventArgs e)
        {
            bTDRawCommands.ResetFactoryTime();
        }


        private void SetLocalWarningsSaveButton()
        {
            SaveSounderSettingsButton.Enabled = true;
        }

        private void LanguageSelectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveLanguageButton.Enabled = true;
        }

        private void SaveLanguageButton_Click(object sender, EventArgs e)
        {
            // The language is stored before SetLanguage. If the language is not found, the message
            // is shown and default strings are used, but the name is still saved.
            SaveLanguageButton.Enabled = false;
            //
            clientConfiguration.language = LanguageSelectorComboBox.SelectedItem.ToString();

            if (languageStrings.SetLanguage(clientConfiguration.language, LanguageSelectorComboBox) == false)
            {
                MessageBox.Show("Language from configuration file not found: " + clientConfiguration.language + Environment.NewLine + // This is for debugging really
                    "Default language strings will be used", "Opening Language Database");
            }

            // The flag makes the next SelectedIndexChanged of the units combo, raised when the
            // combo is refilled below, skip enabling the Save units button.
            bLanguageChanged = true;
            SetLabels();

            // The combo is refilled with translated unit names; the saved unit index (0 km, 1
            // miles) must be a valid item index for the reselect.
            DistanceUnitsSelectorComboBox.Items.Clear();
            DistanceUnitsSelectorComboBox.Items.Add(ReadLangDB("km"));
            DistanceUnitsSelectorComboBox.Items.Add(ReadLangDB("miles"));
            
            DistanceUnitsSelectorComboBox.SelectedItem = DistanceUnitsSelectorComboBox.Items[clientConfiguration.distanceUnitIndex];
            xMLSettings.Save(ref clientConfiguration);
        }


        private void WarningTestButton_Click(object sender, EventArgs e)
        {
            // Each button flips its own flag and then sends both flags together, so starting one
            // test keeps the other test's current state on the device.
            warningTest = !warningTest;
            if (warningTest)
                WarningTestButton.Text = ReadLangDB("stop");
            else
                WarningTestButton.Text = ReadLangDB("start");
            //
            bTDRawCommands.SendAlertWarningTest(alertTest, warningTest);
        }


        private void AlertTestButton_Click(object sender, EventArgs e)
        {
            alertTest = !alertTest;
            if (alertTest)
                AlertTestButton.Text = ReadLangDB("stop");
            else
                AlertTestButton.Text = ReadLangDB("start");
            //
            bTDRawCommands.SendAlertWarningTest(alertTest, warningTest);
        }


        private void DirectionFinderOffsetSetButton_Click(object sender, EventArgs e)
        {
            // This only asks the device for its current offset; ShowDFForm receives that value as
            // currentValue and opens the editor.
            bTDRawCommands.SendDFOffsetGet();
        }


        private void
        ShowDFForm(int currentValue)
        {
            // The form is shown modeless; the closing handler captures dfOff and sends the chosen
            // offset only after the user closes it.
            DirectionFinderOffsetForm dfOff = new DirectionFinderOffsetForm(currentValue, languageStrings);
            //
            dfOff.FormClosed +=
            (object sender2, FormClosedEventArgs e2) =>
            {
                // we have returned
                if(dfOff.NewOffset != 360)      // 360 is aborted
                    bTDRawCommands.SendDFOffsetSet(dfOff.NewOffset);
            };
            //
            dfOff.Show();
        }


        /// <summary>
        /// These helpers are called by change handlers to re-enable a section's Save button; each
        /// Save click disables its button again.
        /// </summary>
        private void SetStartupSaveButton()
        {
            AutoStartSaveButton.Enabled = true;
        }


        private void SetFlashSaveButton()
        {
            SaveFlashDisplaySettingsButton.Enabled = true;
        }


        private void SetSaveUnitsButton()
        {
            SaveUnitsButton.Enabled = true;
        }


        private void LocalWarningEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetLocalWarningsSaveButton();
        }


        private void WarningSnoozeTime_ValueChanged(object sender, EventArgs e)
        {
            SetLocalWarningsSaveButton();
        }


        private void JumpToFrontEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetLocalWarningsSaveButton();
        }


        private void LocalAlertEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetLocalWarningsSaveButton();
        }


        private void AlertSnoozeTime_ValueChanged(object sender, EventArgs e)
        {
            SetLocalWarningsSaveButton();
        }


        private void AutoStart_CheckedChanged(object sender, EventArgs e)
        {
            SetStartupSaveButton();
        }


        private void AutoStartMinimised_CheckedChanged(object sender, EventArgs e)
        {
            SetStartupSaveButton();
        }


        private void MaximumFlashDisplayTime_ValueChanged(object sender, EventArgs e)
        {
            SetFlashSaveButton();
        }


        /// <summary>
        /// A change made by the app after a language switch clears the flag instead of enabling
        /// Save, so only user selections mark the units as unsaved.
        /// </summary>
        private void DistanceUnitsSelectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLanguageChanged)
            {
                SetSaveUnitsButton();
            }
            else
            {
                bLanguageChanged = false;
            }
        }


        private void LotsOfClientsButton_Click(object sender, EventArgs e)
        {
            // Parameters are trimmed and appended after a comma; an empty box sends the bare
            // command.
            string parameters = ClientParametersTextBox.Text.Trim();
            if (parameters == "")
                lWServer.SendMiscCommand("SET-CLIENTS");
            else
                lWServer.SendMiscCommand("SET-CLIENTS" + "," + parameters);
        }


        private void FakeFlashesButton_Click(object sender, EventArgs e)
        {
            flashProc.FakeFlashes();
        }


        private void FlashMapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // The paint handler passes the device configuration by ref, the flash display time and
            // the current alert, warning and connection states to the flash drawing.
            flashProc.DrawLines(FlashMapPictureBox.Width, e, ref btdConfiguration, clientConfiguration.flashDisplayTime, AlertActive, WarningActive, BTDConnected);
        }


        private void SetupSwDebugLogging()
        {
            // File and text box outputs take every category but LoggingError, the console takes
            // them all, and message boxes use 0xe. A new log file is started daily.
            swDebugLogFile = new GenericLogFile
            {
                FileOptions = GenericLogFile.OptionFlags.Enabled | GenericLogFile.OptionFlags.OutputDateTime | GenericLogFile.OptionFlags.DateTimeMessageLocalTime | GenericLogFile.OptionFlags.DateTimeFileLocalTime | GenericLogFile.OptionFlags.VerboseExceptions,
                FileCategories = (int)SwDebug.LogCategories.AllButLogging,
                ConsoleOptions = GenericLogFile.OptionFlags.None,
                ConsoleCategories = (int)SwDebug.LogCategories.All,
                TextBoxOptions = GenericLogFile.OptionFlags.Enabled | GenericLogFile.OptionFlags.ClearEnabled,
                TextBoxCategories = (int)SwDebug.LogCategories.AllButLogging,
                MessageBoxOptions = GenericLogFile.OptionFlags.None,
                MessageBoxCategories = 0xe,
                AutoNewFilePeriodSeconds = 60 * 60 * 24,
                FolderPath = swDebugLogFolderPath
            };
            // The text box keeps at most 100 lines of log output.
            swDebugLogFile.SetOutputTextBox(SoftwareDebugTextBox);            
            swDebugLogFile.TextBoxMaxLines = 100;
            // The export button follows the file output flag, so it is enabled with the options
            // set above.
            ExportSwDebugLogToFileButton.Enabled = swDebugLogFile.FileOptions.HasFlag(GenericLogFile.OptionFlags.Enabled);
            //
        }


        private void SwLogNewFileTime()
        {
            // time without time zone
            DateTime localTime = DateTime.Now;
            // The "u" format appends a 'Z' without converting local time, so it is stripped and
            // the real local offset is appended instead, e.g. "+02:00".
            String iso8601Time = localTime.ToString("u", System.Globalization.CultureInfo.InvariantCulture);
            iso8601Time = iso8601Time.Substring(0, iso8601Time.Length - 1); // strip off the 'Z'

            // time zone
            iso8601Time += localTime.ToString("%K", System.Globalization.CultureInfo.InvariantCulture);
            //
            swDebugLogFile.Write("New file started at local time: " + iso8601Time, (ushort)GenericLogFile.Category.Normal);
            //
        }



        /// <summary>
        /// With the override checkbox ticked, the manually chosen alert and warning states are kept
        /// instead of being reset.
        /// </summary>
        public void ServerDisconnected()
        {
            // called by Lightning Works Server, if it disconnects from this Lightning Works Client object

                if (OverrideServerStatesCheckBox.Checked == false)
                {
                    AlertActive = false;    // defaults
                    WarningActive = false;
                }
                BTDConnected = false;

            // if we get globally disconnected
            if (AppState != AppStates.DISCONNECTED)
                AdminDisable();
        }


        /// <summary>
        /// Each ReadX call passes the current field value as its default, and its last argument
        /// says whether to write the key back to the file when it is missing. Only the closing
        /// delay is written back.
        /// </summary>
        private void IniReadSettings()
        {                 
            // this is NOT a user settings file since its keys are more specialist than the features presented throught the GUI
            iniFile = new IniFile(Path.Combine(IniFileFolderPath(), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini"));
            //
            
            // set tab control items
            if (iniFile.ReadBool("Debug", "ShowBratevelTabPage", false, false) == false) // don't write is false
                MainTabControl.TabPages.Remove(BratevelTabPage);
            //
            // tab page
            startupTabPage = iniFile.ReadString("Debug", "StartupTabPage", startupTabPage, false);    // don't write if = startupTabPage
            //
            BringToFrontState = (BringToFrontStates)iniFile.ReadInt("Debug","BringToFrontState", (int)BringToFrontState,false);   // don't write
            
            formClosingdelayAfterSendDisconnectToServerms =
                iniFile.ReadInt("Delays", "formClosingdelayAfterSendDisconnectToServerms",
                formClosingdelayAfterSendDisconnectToServerms, true);    // write back the default if not present (which it surely will be)
            //
            // choose google maps mapType
            mappingType = iniFile.ReadString("Mapping", "MappingType", mappingType, false);
            // check the entered strings
            switch (mappingType)
            {
                case "terrain":
                    break;
                case "roadmap":
                    break;
                case "satellite":
                    break;
                case "hybrid":
                    break;
                default:
                    mappingType = "terrain";
                    break;
            }
            //
            zoomIncrement = iniFile.ReadInt("Mapping", "ZoomIncrement",
                zoomIncrement, false);    // don't write
            // The zoom increment is clamped to the range -3 to 3, e.g. 5 becomes 3.
            if (zoomIncrement < -3) zoomIncrement = -3;
            if (zoomIncrement > 3) zoomIncrement = 3;
        }


        string IniFileFolderPath()
        {
            return extraFilesPath;
        }

        private void OverrideServerStatesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The two override checkboxes can only be edited while the master override is ticked.
            OverrideAlertCheckBox.Enabled = OverrideServerStatesCheckBox.Checked;
            OverrideWarningCheckBox.Enabled = OverrideServerStatesCheckBox.Checked;
        }

        private void OverrideAlertCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or unticking writes the alert state directly, whether or not the server sent
            // one.
            AlertActive = OverrideAlertCheckBox.Checked;
        }

        private void OverrideWarningCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WarningActive = OverrideWarningCheckBox.Checked;
        }

        /// <summary>
        /// Snooze is a countdown, not a stored flag. Setting true loads 60 ticks per configured
        /// snooze unit, e.g. a snooze time of 5 gives 300 calls of CheckSnoozeTime. It reads true
        /// until the count reaches zero, and setting false ends it at once.
        /// </summary>
        bool WarningSnooze
        {
            get { return _warningSnoozeCount != 0; }
            set
            {
                if (value)
                    _warningSnoozeCount = 60 * clientConfiguration.warningSnoozeTime;
                else
                    _warningSnoozeCount = 0;
            }
        }

        /// <summary>
        /// Same countdown as WarningSnooze, using the alert snooze time and counter.
        /// </summary>
        bool AlertSnooze
        {
            get { return _alertSnoozeCount != 0; }
            set
            {
                if (value)
                    _alertSnoozeCount = 60 * clientConfiguration.alertSnoozeTime;
                else
                    _alertSnoozeCount = 0;
            }
        }

        /// <summary>
        /// Each call removes one tick from each active counter and stops at zero, so the counters
        /// never go negative.
        /// </summary>
        private void CheckSnoozeTime()
        {
            if (_warningSnoozeCount > 0)
                _warningSnoozeCount--;
            if (_alertSnoozeCount > 0)
                _alertSnoozeCount--;
        }

        private void ClearSwDebugLogButton_Click(object sender, EventArgs e)
        {
            // Empties the debug log's contents.
            swDebugLogFile.Clear();
        }


        //--------------------------------------
    }
}
