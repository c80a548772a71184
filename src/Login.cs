/*
 * A password prompt that hashes the typed text and compares it with the stored hash given to the
 * constructor. On a match the dialog result is OK; otherwise it is No. The dialog closes after
 * every attempt. Pressing Enter in the text box runs the same check as clicking the button.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace VelvoBex
{
    public partial class Login : Form
    {
        private readonly string passwordHash;
        private readonly LanguageStrings languageStrings;

        public Login()
        {
            InitializeComponent();

        }

        /// <summary>
        /// passHash must be the Base64 form of SHA-256 over the salt bytes followed by the UTF-8
        /// password bytes, or no typed password will ever match.
        /// </summary>
        public Login(string passHash, LanguageStrings LanguageStrings)
        {
            InitializeComponent();
            languageStrings = LanguageStrings;

            passwordHash = passHash;

            this.Text = languageStrings.Translate("adminLogin");

            AdministratorPasswordLabel.Text = languageStrings.Translate("adminPass");
            LoginButton.Text = languageStrings.Translate("login");
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            /* Login if the password is correct */
            /* hash version of the typed password */
            if (Generate_Hash(AdministratorPasswordTextBox.Text) == passwordHash)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            } else
            {
                // Any mismatch, including an empty box, gives No, so each dialog allows only one
                // attempt.
                this.DialogResult = DialogResult.No;
                this.Close();
            }
        }

        String Generate_Hash(string typedPass)
        {
            byte[] typedPassBytes = Encoding.UTF8.GetBytes(typedPass);
            byte[] saltBytes = Encoding.ASCII.GetBytes("btd200");
            /* This combination is salted */
            byte[] combinedSaltedBytes = new byte[typedPassBytes.Length + saltBytes.Length];
            byte[] hashedBytes = null;

            // The salt goes first and the password follows it. For example, "ab" gives 8 bytes:
            // the 6 salt bytes, then 'a' and 'b'.
            saltBytes.CopyTo(combinedSaltedBytes, 0);
            typedPassBytes.CopyTo(combinedSaltedBytes, saltBytes.Length);

            using (SHA256 shaHash = new SHA256Managed())
            {
                hashedBytes = shaHash.ComputeHash(combinedSaltedBytes);
            }
            /* This hash should not be used for sensible information */
            return Convert.ToBase64String(hashedBytes);
        }

        private void AdministratorPasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // PerformClick goes through LoginButton_Click, so Enter and a mouse click share
                // one check.
                LoginButton.PerformClick();
            }
        }
    }
}
