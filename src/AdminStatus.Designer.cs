namespace VelvoBex
{
    partial class AdminStatus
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
            this.StatusListView = new System.Windows.Forms.ListView();
            this.ModuleColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ValueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.StateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ConfigurationLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // StatusListView
            // 
            this.StatusListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModuleColumnHeader,
            this.ValueColumnHeader,
            this.StateColumnHeader});
            this.StatusListView.Location = new System.Drawing.Point(12, 12);
            this.StatusListView.Name = "StatusListView";
            this.StatusListView.Size = new System.Drawing.Size(360, 130);
            this.StatusListView.TabIndex = 0;
            this.StatusListView.View = System.Windows.Forms.View.Details;
            this.ModuleColumnHeader.Width = 180;
            this.ValueColumnHeader.Text = "Status";
            this.ValueColumnHeader.Width = 60;
            this.StateColumnHeader.Text = "State";
            this.StateColumnHeader.Width = 100;
            // 
            // ConfigurationLabel
            // 
            this.ConfigurationLabel.Location = new System.Drawing.Point(12, 150);
            this.ConfigurationLabel.Name = "ConfigurationLabel";
            this.ConfigurationLabel.Size = new System.Drawing.Size(360, 20);
            this.ConfigurationLabel.TabIndex = 1;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(154, 176);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "OK";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // AdminStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 211);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ConfigurationLabel);
            this.Controls.Add(this.StatusListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AdminStatus";
            this.Text = "System Status";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView StatusListView;
        private System.Windows.Forms.ColumnHeader ModuleColumnHeader;
        private System.Windows.Forms.ColumnHeader ValueColumnHeader;
        private System.Windows.Forms.ColumnHeader StateColumnHeader;
        private System.Windows.Forms.Label ConfigurationLabel;
        private System.Windows.Forms.Button CloseButton;
    }
}
