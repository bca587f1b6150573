using System;
using System.Reflection;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Splash shown by frmMain's constructor while the main window loads. It fills
    /// Globals.AssemblyData from the assembly's attributes, shows product, version and copyright,
    /// and closes itself once the main window is shown.
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();

            // Query the assembly for the program's information, read later by frmMain and frmAbout
            Assembly asm = Assembly.GetExecutingAssembly();
            Globals.AssemblyData.Title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyTitleAttribute))).Title;
            Globals.AssemblyData.Company = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCompanyAttribute))).Company;
            Globals.AssemblyData.Version = asm.GetName().Version.ToString();
            Globals.AssemblyData.Product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            Globals.AssemblyData.Trademark = ((AssemblyTrademarkAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyTrademarkAttribute))).Trademark;
            Globals.AssemblyData.Copyrights = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute))).Copyright;
            Globals.AssemblyData.Description = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyDescriptionAttribute))).Description;

            LbProduct.Text = Globals.AssemblyData.Product;
            LbVersion.Text = "version " + Globals.AssemblyData.Version;
            LbCopyright.Text = Globals.AssemblyData.Copyrights;

            // the main window is up once it is shown
            Globals._frmMain.Shown += MainShown;
        }

        private void MainShown(object sender, EventArgs e)
        {
            Globals._frmMain.Shown -= MainShown;
            Close();
        }
    }
}
