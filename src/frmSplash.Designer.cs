using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    partial class frmSplash
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LogoPictureBox = new PictureBox();
            LbProduct = new Label();
            LbVersion = new Label();
            LbCopyright = new Label();
            ((System.ComponentModel.ISupportInitialize)(LogoPictureBox)).BeginInit();
            SuspendLayout();
            // 
            // LogoPictureBox
            // 
            LogoPictureBox.Image = ECG_Logger_Viewer.Resources.logo_48x48;
            LogoPictureBox.Location = new Point(20, 20);
            LogoPictureBox.Name = "LogoPictureBox";
            LogoPictureBox.Size = new Size(48, 48);
            LogoPictureBox.TabStop = false;
            // 
            // LbProduct
            // 
            LbProduct.Font = new Font(Font.FontFamily, 16F, FontStyle.Bold);
            LbProduct.ForeColor = Color.White;
            LbProduct.Location = new Point(80, 20);
            LbProduct.Name = "LbProduct";
            LbProduct.Size = new Size(320, 48);
            LbProduct.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LbVersion
            // 
            LbVersion.ForeColor = Color.White;
            LbVersion.Location = new Point(80, 100);
            LbVersion.Name = "LbVersion";
            LbVersion.Size = new Size(320, 20);
            // 
            // LbCopyright
            // 
            LbCopyright.ForeColor = Color.Silver;
            LbCopyright.Location = new Point(80, 130);
            LbCopyright.Name = "LbCopyright";
            LbCopyright.Size = new Size(320, 20);
            // 
            // frmSplash
            // 
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(420, 180);
            Controls.Add(LogoPictureBox);
            Controls.Add(LbProduct);
            Controls.Add(LbVersion);
            Controls.Add(LbCopyright);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmSplash";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(LogoPictureBox)).EndInit();
            ResumeLayout(false);
        }

        internal PictureBox LogoPictureBox;
        internal Label LbProduct;
        internal Label LbVersion;
        internal Label LbCopyright;
    }
}
