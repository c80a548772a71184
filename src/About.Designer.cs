namespace VelvoBex
{
    partial class About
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
            this.VersionLabel = new System.Windows.Forms.Label();
            this.ModulesListView = new System.Windows.Forms.ListView();
            this.ModuleColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.VersionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SerialNumberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.BuildDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PartNumberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // VersionLabel
            // 
            this.VersionLabel.Location = new System.Drawing.Point(12, 12);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(560, 20);
            this.VersionLabel.TabIndex = 0;
            // 
            // ModulesListView
            // 
            this.ModulesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModuleColumnHeader,
            this.VersionColumnHeader,
            this.SerialNumberColumnHeader,
            this.BuildDateColumnHeader,
            this.PartNumberColumnHeader});
            this.ModulesListView.Location = new System.Drawing.Point(12, 40);
            this.ModulesListView.Name = "ModulesListView";
            this.ModulesListView.Size = new System.Drawing.Size(560, 130);
            this.ModulesListView.TabIndex = 1;
            this.ModulesListView.View = System.Windows.Forms.View.Details;
            this.ModuleColumnHeader.Width = 130;
            this.VersionColumnHeader.Width = 100;
            this.SerialNumberColumnHeader.Width = 100;
            this.BuildDateColumnHeader.Width = 100;
            this.PartNumberColumnHeader.Width = 100;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(254, 180);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "OK";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 215);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ModulesListView);
            this.Controls.Add(this.VersionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "About";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.ListView ModulesListView;
        private System.Windows.Forms.ColumnHeader ModuleColumnHeader;
        private System.Windows.Forms.ColumnHeader VersionColumnHeader;
        private System.Windows.Forms.ColumnHeader SerialNumberColumnHeader;
        private System.Windows.Forms.ColumnHeader BuildDateColumnHeader;
        private System.Windows.Forms.ColumnHeader PartNumberColumnHeader;
        private System.Windows.Forms.Button CloseButton;
    }
}
