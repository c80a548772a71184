using System;
using System.Globalization;
using System.Windows.Forms;

namespace VelvoBex
{
    /// <summary>
    /// Shows the status of each module of the detector system; a status above 1 is a fault, the
    /// rule that LWClient.BTDHasFault uses.
    /// </summary>
    public partial class AdminStatus : Form
    {
        /// <summary>
        /// The module names, in the order of the statuses handed in (bs, pridelio, bcb, df, was),
        /// as the export header names them.
        /// </summary>
        private static readonly string[] moduleNames = { "BTD-200 Status", "User Computer Status", "Base Control Box Status", "Direction Finder Status", "Wide Area Sounder Status" };

        public AdminStatus(string Statuses, bool BTDConnected, byte ConfigFlags, LanguageStrings LanguageStrings)
        {
            InitializeComponent();

            Text = LanguageStrings.Translate("systemStatus");
            ModuleColumnHeader.Text = LanguageStrings.Translate("module");
            ConfigurationLabel.Text = "Configuration: 0x" + ConfigFlags.ToString("X2", CultureInfo.InvariantCulture);
            if (!BTDConnected)
            {
                StatusListView.Items.Add(LanguageStrings.Translate("disCon"));
                return;
            }

            string[] statuses = Statuses.Split(',');
            for (int i = 0; i < moduleNames.Length; i++)
            {
                int status = int.Parse(statuses[i], CultureInfo.InvariantCulture);
                StatusListView.Items.Add(new ListViewItem(new[] { moduleNames[i], status.ToString(CultureInfo.InvariantCulture), LanguageStrings.Translate(status > 1 ? "fault" : "ok") }));
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
