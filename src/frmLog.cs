using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Shows the device's info/log file, saved under User_path by the open import form.
    /// </summary>
    public partial class frmLog : Form
    {
        public frmLog()
        {
            InitializeComponent();
        }

        private void FrmLogLoad(object sender, EventArgs e)
        {
            CenterToParent();
            Text = Globals.LgRM.GetString("FrmLog_01");
            try
            {
                // InfoDump writes the file under the name taken from the device's file list, so
                // the newest info file under User_path is the one just saved.
                Globals.FrmImport.InfoDump();
                FileInfo info = new DirectoryInfo(Settings.Default.User_path).GetFiles("*data__.txt").OrderBy(f => f.LastWriteTime).Last();
                RtLog.Text = File.ReadAllText(info.FullName);
            }
            catch (Exception ex)
            {
                RtLog.Text = ex.Message;
            }
        }
    }
}
