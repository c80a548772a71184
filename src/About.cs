using System;
using System.Linq;
using System.Windows.Forms;
using BRATEVEL.BTD200_Common;

namespace VelvoBex
{
    /// <summary>
    /// Shows the program version and the version details of each module, as MODULE-INFO replies
    /// fill them in.
    /// </summary>
    public partial class About : Form
    {
        /// <summary>
        /// The About window that is open, if any, so that module replies can refresh it.
        /// </summary>
        private static About openAbout;

        public About(LWClient MainForm, LanguageStrings LanguageStrings)
        {
            InitializeComponent();

            Text = LanguageStrings.Translate("about");
            VersionLabel.Text = LanguageStrings.Translate("version") + " " + LWClient.AppVersionString();
            ModuleColumnHeader.Text = LanguageStrings.Translate("module");
            VersionColumnHeader.Text = LanguageStrings.Translate("version");
            SerialNumberColumnHeader.Text = LanguageStrings.Translate("serialNumber");
            BuildDateColumnHeader.Text = LanguageStrings.Translate("buildDate");
            PartNumberColumnHeader.Text = LanguageStrings.Translate("partNumber");
            MainForm.CentreMe(this);
            ShowModuleInfos();

            openAbout = this;
            FormClosed += (sender, e) => openAbout = null;
        }

        /// <summary>
        /// Refreshes the open About window from ModuleInfo.ModuleInfos.
        /// </summary>
        public static void ModuleInfoUpdated()
        {
            openAbout?.ShowModuleInfos();
        }

        /// <summary>
        /// True while any module field still holds "CN/C", the value it has until its reply arrives.
        /// </summary>
        public static bool MissingData()
        {
            return ModuleInfo.ModuleInfos.Any(m => m.Version == "CN/C" || m.SerialNumber == "CN/C" || m.BuildDate == "CN/C" || m.PartNumber == "CN/C");
        }

        private void ShowModuleInfos()
        {
            ModulesListView.Items.Clear();
            foreach (ModuleInfo module in ModuleInfo.ModuleInfos)
                ModulesListView.Items.Add(new ListViewItem(new[] { module.Name, module.Version, module.SerialNumber, module.BuildDate, module.PartNumber }));
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
