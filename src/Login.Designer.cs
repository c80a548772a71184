namespace VelvoBex
{
    partial class Login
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
            this.AdministratorPasswordTextBox = new System.Windows.Forms.TextBox();
            this.LoginButton = new System.Windows.Forms.Button();
            this.AdministratorPasswordLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AdministratorPasswordTextBox
            // 
            this.AdministratorPasswordTextBox.Location = new System.Drawing.Point(86, 56);
            this.AdministratorPasswordTextBox.Name = "AdministratorPasswordTextBox";
            this.AdministratorPasswordTextBox.PasswordChar = '*';
            this.AdministratorPasswordTextBox.Size = new System.Drawing.Size(163, 20);
            this.AdministratorPasswordTextBox.TabIndex = 0;
            this.AdministratorPasswordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AdministratorPasswordTextBox_KeyDown);
            // 
            // LoginButton
            // 
            this.LoginButton.Location = new System.Drawing.Point(130, 93);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(75, 23);
            this.LoginButton.TabIndex = 1;
            this.LoginButton.Text = "Login";
            this.LoginButton.UseVisualStyleBackColor = true;
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // AdministratorPasswordLabel
            // 
            this.AdministratorPasswordLabel.Location = new System.Drawing.Point(12, 40);
            this.AdministratorPasswordLabel.Name = "AdministratorPasswordLabel";
            this.AdministratorPasswordLabel.Size = new System.Drawing.Size(310, 13);
            this.AdministratorPasswordLabel.TabIndex = 2;
            this.AdministratorPasswordLabel.Text = "Enter the administrator password:";
            this.AdministratorPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 151);
            this.Controls.Add(this.AdministratorPasswordLabel);
            this.Controls.Add(this.LoginButton);
            this.Controls.Add(this.AdministratorPasswordTextBox);
            this.Name = "Login";
            this.Text = "Administrator Login";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox AdministratorPasswordTextBox;
        private System.Windows.Forms.Button LoginButton;
        private System.Windows.Forms.Label AdministratorPasswordLabel;
    }
}
