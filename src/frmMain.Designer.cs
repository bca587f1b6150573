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

        private System.ComponentModel.IContainer components;

        internal TabControl TabControl1;
        internal TabPage TabECG;
        private TabPage TabGRAPH;
        private TabPage TabBROWSER;
        private SaveFileDialog SaveFileDialog1;
        internal Chart GRAPH_Chart;
        internal Chart BROWSER_Chart;
        internal Chart ECG_Chart;
        internal ToolStripButton BtAbout;
        internal ToolStripTextBox ToolStripTextBox2;
        private TabPage TabHISTORY;
        internal Chart HISTORY_Chart;
        internal HScrollBar HScrollBar1;
    }
}
