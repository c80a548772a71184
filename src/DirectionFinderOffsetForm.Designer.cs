namespace VelvoBex
{
    partial class DirectionFinderOffsetForm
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
            this.DirectionFinderOffsetValue = new System.Windows.Forms.NumericUpDown();
            this.DirectionFinderOffsetSetButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DirectionFinderOffsetValue)).BeginInit();
            this.SuspendLayout();
            // 
            // DirectionFinderOffsetValue
            // 
            this.DirectionFinderOffsetValue.Location = new System.Drawing.Point(84, 45);
            this.DirectionFinderOffsetValue.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.DirectionFinderOffsetValue.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.DirectionFinderOffsetValue.Name = "DirectionFinderOffsetValue";
            this.DirectionFinderOffsetValue.Size = new System.Drawing.Size(120, 20);
            this.DirectionFinderOffsetValue.TabIndex = 0;
            // 
            // DirectionFinderOffsetSetButton
            // 
            this.DirectionFinderOffsetSetButton.Location = new System.Drawing.Point(107, 86);
            this.DirectionFinderOffsetSetButton.Name = "DirectionFinderOffsetSetButton";
            this.DirectionFinderOffsetSetButton.Size = new System.Drawing.Size(75, 23);
            this.DirectionFinderOffsetSetButton.TabIndex = 1;
            this.DirectionFinderOffsetSetButton.Text = "Set";
            this.DirectionFinderOffsetSetButton.UseVisualStyleBackColor = true;
            this.DirectionFinderOffsetSetButton.Click += new System.EventHandler(this.DirectionFinderOffsetSetButton_Click);
            // 
            // DirectionFinderOffsetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 159);
            this.Controls.Add(this.DirectionFinderOffsetSetButton);
            this.Controls.Add(this.DirectionFinderOffsetValue);
            this.Name = "DirectionFinderOffsetForm";
            this.Text = "dfOffsetForm";
            ((System.ComponentModel.ISupportInitialize)(this.DirectionFinderOffsetValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown DirectionFinderOffsetValue;
        private System.Windows.Forms.Button DirectionFinderOffsetSetButton;
    }
}
