namespace ECG_Logger_Viewer
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class frmMain : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
