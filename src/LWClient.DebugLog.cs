/*
 * Drives the software debug log part of the LWClient form: it exports the log through a save
 * dialog, moves the log text box into a floating LoggingForm and puts it back when that form
 * closes, places child forms relative to this form, and switches whether the server accepts
 * connections. It also alternates two log-file maintenance tasks and resets module information.
 * softwareDebugLoggingForm holds the floating window while one exists and is set back to null when
 * it closes. exportSWDebugLogPath remembers the last export path between clicks.
 */
using System;
using System.Windows.Forms;
using System.IO;
using IXRALIOUtil;

namespace VelvoBex
{
    /// <summary>
    /// Summary description for LWClient.
    /// </summary>
    public partial class LWClient : System.Windows.Forms.Form
    {
        // Export debug log to file
        private void ExportSwDebugLogToFileButton_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            // An empty or whitespace-only path means nothing has been exported yet, so the dialog
            // opens in the user's Personal folder. Otherwise it opens in the folder of the last
            // export.
            if (exportSWDebugLogPath.Trim() == "")
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            else
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(exportSWDebugLogPath);

            saveFileDialog.FileName = System.IO.Path.GetFileName(exportSWDebugLogPath);
            saveFileDialog.Filter = "(*.log)|*.log|(*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.OverwritePrompt = true;

            // The path is stored and the export runs only when the user confirms. AlignMe is
            // passed as a delegate to ExportActivityLogFile.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                exportSWDebugLogPath = saveFileDialog.FileName;
                swDebugLogFile.ExportActivityLogFile(exportSWDebugLogPath, AlignMe);
            }
        }

        // Floating Software Debug Log
        private void FloatingSwDebugToFrontButton_Click(object sender, System.EventArgs e)
        {
            // If the log is already floating, the window is only brought to the front, so at most
            // one floating log window exists.
            if (softwareDebugLoggingForm != null)
                softwareDebugLoggingForm.BringToFront();
            else
            {
                softwareDebugLoggingForm = new LoggingForm();
                softwareDebugLoggingForm.Text = "Software Debug Log";

                // The shared text box is handed to the floating form. The FormClosed handler below
                // adds it back to the tab page.
                softwareDebugLoggingForm.SetTextBox(SoftwareDebugTextBox, SoftwareDebugTextBox.Left);
                CloseFloatingSwDebugLogButton.Enabled = true;

                softwareDebugLoggingForm.MoveToBottomRight();
                softwareDebugLoggingForm.FormClosed += (s, ev) =>
                {
                    // The text box is re-added to the tab page and its layout rebuilt. The width
                    // leaves equal margins on each side, so a 800 px client width with left 8
                    // gives 784. The height stops the margin above the Clear button, so top 10,
                    // button top 400 and margin 6 give 384.
                    BratevelTabPage.Controls.Add(SoftwareDebugTextBox);

                    SoftwareDebugTextBox.Left = softwareDebugTextBoxLeft;
                    SoftwareDebugTextBox.Top = softwareDebugTextBoxTop;
                    SoftwareDebugTextBox.Width = BratevelTabPage.ClientSize.Width - 2 * softwareDebugTextBoxLeft;
                    SoftwareDebugTextBox.Height = ClearSwDebugLogButton.Top - SoftwareDebugTextBox.Top - softwareDebugTextBoxHeightMargin;

                    CloseFloatingSwDebugLogButton.Enabled = false;
                    // Clearing the field lets the next click create a fresh floating form.
                    softwareDebugLoggingForm = null;
                };
                softwareDebugLoggingForm.Show();
            }
        }

        // Close floating Software Debug Log
        private void CloseFloatingSwDebugLogButton_Click(object sender, System.EventArgs e)
        {
            // Closing the form raises FormClosed, which restores the text box and disables this
            // button.
            if (softwareDebugLoggingForm != null) softwareDebugLoggingForm.Close();
        }

        // Alignment
        #region Align Windows

        // Center slave form to this form... for point to start
        public void CentreMe(Form Child)
        {
            // While this form is hidden, the child is centred in the working area of this form's
            // screen. For example, area top 0 and height 1000 with a child 200 high gives top 400.
            // While visible, the child is centred on this form instead.
            Screen thisScreen = Screen.FromControl(this);

            if (!this.Visible)
            {
                Child.Top = thisScreen.WorkingArea.Top + thisScreen.WorkingArea.Height / 2 - (Child.Height / 2);
                Child.Left = thisScreen.WorkingArea.Left + thisScreen.WorkingArea.Width / 2 - (Child.Width / 2);
            }
            else
            {
                Child.Top = this.Top + this.Height / 2 - (Child.Height / 2);
                Child.Left = this.Left + this.Width / 2 - (Child.Width / 2);
            }
        }

        // New position slave form to top right of this form
        public void AlignMe(Form Child)
        {
            // The sides are tried in order (right, left, above, below), and the first that fits
            // inside the working area wins. If none fits, the child is centred on this form. For
            // example, Right 1500 plus width 500 exceeds a right edge of 1920, so the left side is
            // tried next.
            Screen thisScreen = Screen.FromControl(this);

            if (!this.Visible)
            {
                Child.Top = thisScreen.WorkingArea.Top + thisScreen.WorkingArea.Height / 2 - Child.Height / 2;
                Child.Left = thisScreen.WorkingArea.Left + thisScreen.WorkingArea.Width / 2 - Child.Width / 2;
            }
            else
            {
                if (this.Right + Child.Width <= thisScreen.WorkingArea.Right)
                {
                    Child.Top = this.Top;
                    Child.Left = this.Right;
                }
                else if (this.Left - Child.Width >= thisScreen.WorkingArea.Left)
                {
                    Child.Top = this.Top;
                    Child.Left = this.Left - Child.Width;
                }
                else if (this.Top - Child.Height >= thisScreen.WorkingArea.Top)
                {
                    Child.Top = this.Top - Child.Height;
                    Child.Left = this.Left;
                }
                else if (this.Bottom + Child.Height <= thisScreen.WorkingArea.Bottom)
                {
                    Child.Top = this.Bottom;
                    Child.Left = this.Left;
                }
                else
                {
                    Child.Top = this.Top + this.Height / 2 - Child.Height / 2;
                    Child.Left = this.Left + this.Width / 2 - Child.Width / 2;
                }
            }
        }
        #endregion

        // Accept Connection
        private void AllowConnectCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking also sends a disconnect command with false, in addition to refusing new
            // connections.
            if (AllowConnectCheckBox.Checked)
                lWServer.AllowConnect = true;
            else
            {
                lWServer.AllowConnect = false;
                lWServer.SendDisconnectCommand(false);
            }
        }

        // Application states
        public AppStates AppState
        {
            get 
            {
                // Connected is checked first and takes precedence. When neither flag is set, the
                // state is reported as CONNECTING.
                if (lWServer.Connected) return AppStates.CONNECTED;
                if (lWServer.Disconnected) return AppStates.DISCONNECTED;
                return AppStates.CONNECTING;
            }
        }

        // File time checking
        private void LogFileChecks()
        {
            // Each call does only one task, alternating between a new-file check (0) and deleting
            // old files (1).
            switch (logFileRoundRobin)
            {
                case 0:
                    swDebugLogFile.NewFileCheck(out bool newLog);
                    if (newLog) SwLogNewFileTime();
                    break;

                case 1:
                    try
                    {
                        // The cutoff is 30 auto-new-file periods back. A period of 3600 seconds
                        // gives 108000 seconds, which is 30 hours.
                        swDebugLogFile.DeleteOldFiles(DateTime.UtcNow - new TimeSpan(0, 0, 0, 30 * swDebugLogFile.AutoNewFilePeriodSeconds));
                    }
                    catch (Exception e)
                    {
                        // Deletion errors are written to the log itself rather than thrown to the
                        // caller.
                        swDebugLogFile.Write("Error deleting old sw debug log files", e, (ushort)SwDebug.LogCategories.LoggingMaintenance);
                    }
                    break;
            }

            logFileRoundRobin = (logFileRoundRobin + 1) % 2;
        }

        // Setup
        private void InitVersionInformation()
        {
            // Every field that is not "N/A" is set to "CN/C", while "N/A" entries are left
            // unchanged.
            for (int i = 0; i < BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos.Length; i++)
            {
                if (BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].Version != "N/A") BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].Version = "CN/C";
                if (BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].SerialNumber != "N/A") BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].SerialNumber = "CN/C";
                if (BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].BuildDate != "N/A") BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].BuildDate = "CN/C";
                if (BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].PartNumber != "N/A") BRATEVEL.BTD200_Common.ModuleInfo.ModuleInfos[i].PartNumber = "CN/C";
            }
        }

        public void RestartGetModuleInfos()
        {
            // The pending-reply flag is cleared and the index rewound to 0, so module information
            // requests start over from the first module.
            nextModuleInfoReplyPending = false;
            nextModuleInfoToGet = 0;
        }

        #region Button Handlers

        private void GetModuleInfoButton_Click(object sender, System.EventArgs e)
        {
            RestartGetModuleInfos();
        }

        private void FreezeTextBoxUpdateSwDebugLogCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Setting the flag stops text box updates. Clearing it is followed by TextBoxRefresh
            // so the box is redrawn.
            if (FreezeTextBoxUpdateSwDebugLogCheckBox.Checked)
                swDebugLogFile.TextBoxOptions |= IXRALIOUtil.GenericLogFile.OptionFlags.FreezeTextBoxUpdate;
            else
            {
                swDebugLogFile.TextBoxOptions &= ~IXRALIOUtil.GenericLogFile.OptionFlags.FreezeTextBoxUpdate;
                swDebugLogFile.TextBoxRefresh();
            }
        }
        #endregion

        #region Report Functions

        // Report Too many clients trying to connect
        private void ReportTooManyClients()
        {
            // Only a flag is set here, and no further action is taken in this method.
            tooManyClients = true;
        }
        #endregion

        // Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            // The designer components are disposed only on an explicit dispose, while base.Dispose
            // runs in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
