/*
 * Lets the user replace a password: the typed current password must hash to the stored hash, and
 * the two new-password boxes must match and not be empty. Both checks go through Generate_Hash,
 * which puts a fixed salt before the UTF-8 password bytes, takes SHA-256 and returns Base64. After
 * the dialog closes, the caller reads NewPassword: it holds the new hash on success, or "Cancel"
 * otherwise.
 */
using System;
using System.Text;
using System.Security.Cryptography;

using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace VelvoBex
{
    public partial class ChangePasswordDialog : Form
    {
        private readonly string passwordHash;
        /// <summary>
        /// Stays empty while the dialog is open, then becomes either the new hash or "Cancel".
        /// </summary>
        private string localNewPass;
        private readonly LanguageStrings languageStrings;

        // This piece of code is used in the designer.
        public ChangePasswordDialog()
        {
            InitializeComponent ();
        }

        // This is the real constructor
        public ChangePasswordDialog(string passHash, LanguageStrings LanguageStrings)
        {
            InitializeComponent ();

            this.languageStrings = LanguageStrings;
            this.passwordHash = passHash;
            this.localNewPass = "";

            // Set Language string elements 

            this.Text = languageStrings.Translate("changePass");
            this.ChangePWCurrentPasswordLabel.Text = languageStrings.Translate("enterCurrentPass");
            this.ChangePWNewPasswordLabel.Text = languageStrings.Translate("enterNewPass");
            this.ChangePWVerifyNewPasswordLabel.Text = languageStrings.Translate("reEnterNewPass");
            this.UpdateButton.Text = languageStrings.Translate("update");
            this.EscCancelButton.Text = languageStrings.Translate("cancel");

        }//end constructor ChangePasswordDialog

        public string NewPassword
        {
            get { return localNewPass; }
        }

        private void UpdateButton_Click ( object sender, EventArgs e )
        {
            // A wrong current password shows a warning and leaves the dialog open, so the
            // new-password boxes are never checked.
            if ( Generate_Hash(ChangePWCurrentPasswordTextBox.Text) == passwordHash )
            {
                // The length test rejects two empty boxes, even though they match.
                if ( (ChangePWNewPasswordTextBox.Text.Length > 0) && ( ChangePWNewPasswordTextBox.Text == ChangePWVerifyNewPasswordTextBox.Text ) )
                {
                    localNewPass = Generate_Hash(ChangePWNewPasswordTextBox.Text);
                    Close();
                }
                else
                {
                    MessageBox.Show(languageStrings.Translate("noMatch"), languageStrings.Translate("warning"));
                }
            }
            else
            {
                MessageBox.Show( languageStrings.Translate("incorrectPass"), languageStrings.Translate("warning"));
            }
        }//end UpdateButton_Click event
        
        private string Generate_Hash ( string typedPass )
        {
            byte[] typed = Encoding.UTF8.GetBytes(typedPass);
            byte[] salt = Encoding.ASCII.GetBytes("btd200");

            // Salt bytes come first, then the password bytes, so a 3-byte password gives a buffer
            // 3 bytes longer than the salt.
            byte[] temp = new byte[typed.Length + salt.Length];
            byte[] newHash = null;

            salt.CopyTo(temp, 0);
            typed.CopyTo(temp, salt.Length);

            using (SHA256Managed hash = new SHA256Managed())
            {
                newHash = hash.ComputeHash(temp);
            }

            // 32 hash bytes become 44 Base64 characters, so a hash can never equal "" or "Cancel".
            return Convert.ToBase64String(newHash);
        }//end method Generate_Hash

        private void EscCancelButton_Click(object sender, EventArgs e)
        {
            localNewPass = "Cancel";
            Close();
        }

        private void ChangePasswordDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Update's Close() also passes through here, but by then the hash is already stored,
            // so only a close from the title bar or elsewhere falls back to "Cancel".
            if (localNewPass == "")
                localNewPass = "Cancel";
        }

        private void ChangePWVerifyNewPasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the verify box runs the same checks as the Update button.
            if (e.KeyCode == Keys.Enter)
                UpdateButton.PerformClick();
        }
    }
}//end ChangePasswordDialog.cs
