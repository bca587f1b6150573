using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAboutLoad(object sender, EventArgs e)
        {
            // set de start position for the form
            CenterToParent();

            // Query l'assemblage pour récupérer les informations liées à ce programme en général et les passer à l'environnement:
            Lang_Form();

            string[] versionParts = Globals.AssemblyData.Version.Split('.');
            // Overwrites the plain title Lang_Form just set, inserting the assembly title into the
            // localized format string.
            Text = string.Format(Globals.LgRM.GetString("FrmAbout_01"), Globals.AssemblyData.Title);
            LabelProductName.Text = Globals.AssemblyData.Title;
            LabelCopyright.Text = Globals.AssemblyData.Copyrights + "-" + DateTime.Now.Year;
            LabelVersion.Text = "version " + versionParts[0] + "." + versionParts[1] + " build " + versionParts[2] + "." + versionParts[3];
            TextBoxDescription.Text = Globals.LgRM.GetString("StDESCRIPTION") + "\r\n\r\n" +
                                      Globals.LgRM.GetString("StWARNING");
        }

        private void LkADNLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LkADN.LinkVisited = true;
            Process.Start("https://project-home.example/");
        }


        private void OKButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void Lang_Form()
        {
            //Always use localization
            Text = Globals.LgRM.GetString("FrmAbout_01");
            LbWeb.Text = Globals.LgRM.GetString("FrmAbout_02");
            LkADN.Text = Globals.LgRM.GetString("FrmAbout_03");
        }
    }
}
