using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    partial class frmLog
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
            RtLog = new System.Windows.Forms.RichTextBox();
            BtClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // RtLog
            // 
            RtLog.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            RtLog.BackColor = Color.WhiteSmoke;
            RtLog.BorderStyle = BorderStyle.None;
            RtLog.Font = new Font("Courier New", 8.25F);
            RtLog.Location = new Point(1, 0);
            RtLog.Name = "RtLog";
            RtLog.ReadOnly = true;
            RtLog.Size = new Size(545, 337);
            RtLog.TabIndex = 0;
            RtLog.Text = "";
            // 
            // BtClose
            // 
            BtClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            BtClose.Cursor = Cursors.Hand;
            BtClose.DialogResult = DialogResult.Cancel;
            BtClose.FlatAppearance.BorderSize = 0;
            BtClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            BtClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            BtClose.FlatStyle = FlatStyle.Flat;
            BtClose.Image = ECG_Logger_Viewer.Resources.cancel_32;
            BtClose.Location = new Point(468, 343);
            BtClose.Name = "BtClose";
            BtClose.Size = new Size(67, 39);
            BtClose.TabIndex = 1;
            // 
            // frmLog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = BtClose;
            ClientSize = new Size(547, 385);
            Controls.Add(RtLog);
            Controls.Add(BtClose);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Log";
            Load += FrmLogLoad;
            ResumeLayout(false);
        }

        #endregion

        internal RichTextBox RtLog;
        internal Button BtClose;
    }
}
