/*
 * A dialog that lets the user pick a whole-number offset from -180 to 180, the spin box's range,
 * and hands it back through NewOffset. The caller builds it with the current value, shows it, and
 * reads NewOffset after it closes.
 */
using System;
using System.Windows.Forms;

namespace VelvoBex
{
    public partial class DirectionFinderOffsetForm : Form
    {
        private readonly LanguageStrings languageStrings;
        /// <summary>
        /// Starts at 360, outside the spin box range, and stays 360 if the dialog closes without
        /// Set being pressed.
        /// </summary>
        private int offsetValue = 360;

        public DirectionFinderOffsetForm()
        {
            InitializeComponent();
        }
        public DirectionFinderOffsetForm(int currentValue, LanguageStrings LanguageStrings)
        {
            InitializeComponent();
            languageStrings = LanguageStrings;

            this.Text = languageStrings.Translate("dfOffsetForm");
            DirectionFinderOffsetSetButton.Text = languageStrings.Translate("set");

            // NumericUpDown throws ArgumentOutOfRangeException if currentValue lies outside -180
            // to 180.
            DirectionFinderOffsetValue.Value = currentValue;
        }

        public int NewOffset
        {
            get { return offsetValue; }
        }

        private void DirectionFinderOffsetSetButton_Click(object sender, EventArgs e)
        {
            offsetValue = (int)DirectionFinderOffsetValue.Value;
            this.Close();
        }
    }
}
