namespace VelvoBex
{
    partial class ChangePasswordDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ChangePWCurrentPasswordTextBox = new System.Windows.Forms.TextBox();
            this.ChangePWNewPasswordTextBox = new System.Windows.Forms.TextBox();
            this.ChangePWVerifyNewPasswordTextBox = new System.Windows.Forms.TextBox();
            this.ChangePWCurrentPasswordLabel = new System.Windows.Forms.Label();
            this.ChangePWNewPasswordLabel = new System.Windows.Forms.Label();
            this.ChangePWVerifyNewPasswordLabel = new System.Windows.Forms.Label();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.EscCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ChangePWCurrentPasswordTextBox
            // 
            this.ChangePWCurrentPasswordTextBox.Location = new System.Drawing.Point(38, 43);
            this.ChangePWCurrentPasswordTextBox.Name = "ChangePWCurrentPasswordTextBox";
            this.ChangePWCurrentPasswordTextBox.PasswordChar = '*';
            this.ChangePWCurrentPasswordTextBox.Size = new System.Drawing.Size(199, 20);
            this.ChangePWCurrentPasswordTextBox.TabIndex = 0;
            // 
            // ChangePWNewPasswordTextBox
            // 
            this.ChangePWNewPasswordTextBox.Location = new System.Drawing.Point(38, 96);
            this.ChangePWNewPasswordTextBox.Name = "ChangePWNewPasswordTextBox";
            this.ChangePWNewPasswordTextBox.PasswordChar = '*';
            this.ChangePWNewPasswordTextBox.Size = new System.Drawing.Size(199, 20);
            this.ChangePWNewPasswordTextBox.TabIndex = 1;
            // 
            // ChangePWVerifyNewPasswordTextBox
            // 
            this.ChangePWVerifyNewPasswordTextBox.Location = new System.Drawing.Point(38, 140);
            this.ChangePWVerifyNewPasswordTextBox.Name = "ChangePWVerifyNewPasswordTextBox";
            this.ChangePWVerifyNewPasswordTextBox.PasswordChar = '*';
            this.ChangePWVerifyNewPasswordTextBox.Size = new System.Drawing.Size(199, 20);
            this.ChangePWVerifyNewPasswordTextBox.TabIndex = 2;
            this.ChangePWVerifyNewPasswordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChangePWVerifyNewPasswordTextBox_KeyDown);
            // 
            // ChangePWCurrentPasswordLabel
            // 
            this.ChangePWCurrentPasswordLabel.AutoSize = true;
            this.ChangePWCurrentPasswordLabel.Location = new System.Drawing.Point(38, 24);
            this.ChangePWCurrentPasswordLabel.Name = "ChangePWCurrentPasswordLabel";
            this.ChangePWCurrentPasswordLabel.Size = new System.Drawing.Size(90, 13);
            this.ChangePWCurrentPasswordLabel.TabIndex = 4;
            this.ChangePWCurrentPasswordLabel.Text = "Current Password";
            // 
            // ChangePWNewPasswordLabel
            // 
            this.ChangePWNewPasswordLabel.AutoSize = true;
            this.ChangePWNewPasswordLabel.Location = new System.Drawing.Point(38, 77);
            this.ChangePWNewPasswordLabel.Name = "ChangePWNewPasswordLabel";
            this.ChangePWNewPasswordLabel.Size = new System.Drawing.Size(78, 13);
            this.ChangePWNewPasswordLabel.TabIndex = 5;
            this.ChangePWNewPasswordLabel.Text = "New Password";
            // 
            // ChangePWVerifyNewPasswordLabel
            // 
            this.ChangePWVerifyNewPasswordLabel.AutoSize = true;
            this.ChangePWVerifyNewPasswordLabel.Location = new System.Drawing.Point(38, 123);
            this.ChangePWVerifyNewPasswordLabel.Name = "ChangePWVerifyNewPasswordLabel";
            this.ChangePWVerifyNewPasswordLabel.Size = new System.Drawing.Size(107, 13);
            this.ChangePWVerifyNewPasswordLabel.TabIndex = 6;
            this.ChangePWVerifyNewPasswordLabel.Text = "Verify New Password";
            // 
            // UpdateButton
            // 
            this.UpdateButton.Location = new System.Drawing.Point(41, 180);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateButton.TabIndex = 7;
            this.UpdateButton.Text = "Update";
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // EscCancelButton
            // 
            this.EscCancelButton.Location = new System.Drawing.Point(162, 180);
            this.EscCancelButton.Name = "EscCancelButton";
            this.EscCancelButton.Size = new System.Drawing.Size(75, 23);
            this.EscCancelButton.TabIndex = 7;
            this.EscCancelButton.Text = "Cancel";
            this.EscCancelButton.UseVisualStyleBackColor = true;
            this.EscCancelButton.Click += new System.EventHandler(this.EscCancelButton_Click);
            // 
            // ChangePasswordDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(291, 225);
            this.Controls.Add(this.EscCancelButton);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.ChangePWVerifyNewPasswordLabel);
            this.Controls.Add(this.ChangePWNewPasswordLabel);
            this.Controls.Add(this.ChangePWCurrentPasswordLabel);
            this.Controls.Add(this.ChangePWVerifyNewPasswordTextBox);
            this.Controls.Add(this.ChangePWNewPasswordTextBox);
            this.Controls.Add(this.ChangePWCurrentPasswordTextBox);
            this.Name = "ChangePasswordDialog";
            this.Text = "Change Password Dialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangePasswordDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox ChangePWCurrentPasswordTextBox;
        private System.Windows.Forms.TextBox ChangePWNewPasswordTextBox;
        private System.Windows.Forms.TextBox ChangePWVerifyNewPasswordTextBox;
        private System.Windows.Forms.Label ChangePWCurrentPasswordLabel;
        private System.Windows.Forms.Label ChangePWNewPasswordLabel;
        private System.Windows.Forms.Label ChangePWVerifyNewPasswordLabel;
        private System.Windows.Forms.Button UpdateButton;
        private System.Windows.Forms.Button EscCancelButton;
    }
}
