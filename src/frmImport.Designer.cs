using System;

namespace ECG_Logger_Viewer
{
	public partial class frmImport : System.Windows.Forms.Form
	{
        //Form überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Wird vom Windows Form-Designer benötigt
        private System.ComponentModel.IContainer components;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        //Das Bearbeiten mit dem Code-Editor ist nicht möglich.

        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        internal System.Windows.Forms.Button BtInfo;
        internal System.Windows.Forms.Label LblFileDLL;
        internal System.Windows.Forms.ProgressBar ProgressBar;
        internal System.Windows.Forms.Label LbHeader;
        internal System.Windows.Forms.Label LbDesc;
        internal System.Windows.Forms.Timer Timer1;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.CheckedListBox CheckedListBox1;
        internal System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem DeleteInfoFileToolStripMenuItem;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button BtImport;
        internal System.Windows.Forms.Button BtClose;
        

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.BtInfo = new System.Windows.Forms.Button();
            this.LblFileDLL = new System.Windows.Forms.Label();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.LbHeader = new System.Windows.Forms.Label();
            this.LbDesc = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.CheckedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteInfoFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtImport = new System.Windows.Forms.Button();
            this.BtClose = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtInfo
            // 
            this.BtInfo.BackColor = System.Drawing.Color.White;
            this.BtInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtInfo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtInfo.FlatAppearance.BorderSize = 0;
            this.BtInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtInfo.Image = global::ECG_Logger_Viewer.Resources.info_32;
            this.BtInfo.Location = new System.Drawing.Point(12, 271);
            this.BtInfo.Name = "BtInfo";
            this.BtInfo.Size = new System.Drawing.Size(67, 39);
            this.BtInfo.TabIndex = 8;
            this.BtInfo.UseVisualStyleBackColor = false;
            this.BtInfo.Click += new System.EventHandler(this.BtInfoClick);
            // 
            // LblFileDLL
            // 
            this.LblFileDLL.AutoSize = true;
            this.LblFileDLL.Location = new System.Drawing.Point(68, 205);
            this.LblFileDLL.Name = "LblFileDLL";
            this.LblFileDLL.Size = new System.Drawing.Size(0, 13);
            this.LblFileDLL.TabIndex = 13;
            // 
            // ProgressBar
            // 
            this.ProgressBar.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ProgressBar.Location = new System.Drawing.Point(68, 230);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(287, 19);
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar.TabIndex = 12;
            // 
            // LbHeader
            // 
            this.LbHeader.AutoSize = true;
            this.LbHeader.Location = new System.Drawing.Point(89, 51);
            this.LbHeader.Name = "LbHeader";
            this.LbHeader.Size = new System.Drawing.Size(193, 13);
            this.LbHeader.TabIndex = 10;
            this.LbHeader.Text = "    Date         Time        " + "Filename     Size";
            // 
            // LbDesc
            // 
            this.LbDesc.AutoSize = true;
            this.LbDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LbDesc.ForeColor = System.Drawing.Color.Gray;
            this.LbDesc.Location = new System.Drawing.Point(64, 22);
            this.LbDesc.Name = "LbDesc";
            this.LbDesc.Size = new System.Drawing.Size(146, 20);
            this.LbDesc.TabIndex = 7;
            this.LbDesc.Text = "Download Status";
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // GroupBox1
            // 
            this.GroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox1.Controls.Add(this.PictureBox1);
            this.GroupBox1.Controls.Add(this.LblFileDLL);
            this.GroupBox1.Controls.Add(this.ProgressBar);
            this.GroupBox1.Controls.Add(this.LbHeader);
            this.GroupBox1.Controls.Add(this.CheckedListBox1);
            this.GroupBox1.Controls.Add(this.LbDesc);
            this.GroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupBox1.Location = new System.Drawing.Point(3, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(428, 265);
            this.GroupBox1.TabIndex = 9;
            this.GroupBox1.TabStop = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = global::ECG_Logger_Viewer.Resources.import_48;
            this.PictureBox1.Location = new System.Drawing.Point(8, 13);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(48, 48);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 11;
            this.PictureBox1.TabStop = false;
            // 
            // CheckedListBox1
            // 
            this.CheckedListBox1.ContextMenuStrip = this.ContextMenuStrip1;
            this.CheckedListBox1.FormattingEnabled = true;
            this.CheckedListBox1.Location = new System.Drawing.Point(68, 69);
            this.CheckedListBox1.Name = "CheckedListBox1";
            this.CheckedListBox1.Size = new System.Drawing.Size(287, 124);
            this.CheckedListBox1.TabIndex = 2;
            this.CheckedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox1ItemCheck);
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.DeleteToolStripMenuItem, this.ToolStripMenuItem1, this.DeleteInfoFileToolStripMenuItem });
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(173, 54);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.DeleteToolStripMenuItem.Text = "Delete selected file";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItemClick);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(169, 6);
            // 
            // DeleteInfoFileToolStripMenuItem
            // 
            this.DeleteInfoFileToolStripMenuItem.Name = "DeleteInfoFileToolStripMenuItem";
            this.DeleteInfoFileToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.DeleteInfoFileToolStripMenuItem.Text = "Delete info file";
            this.DeleteInfoFileToolStripMenuItem.Click += new System.EventHandler(this.DeleteInfoFileToolStripMenuItemClick);
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.Controls.Add(this.BtImport, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.BtClose, 1, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(283, 269);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(146, 45);
            this.TableLayoutPanel1.TabIndex = 12;
            // 
            // BtImport
            // 
            this.BtImport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtImport.BackColor = System.Drawing.Color.White;
            this.BtImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtImport.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtImport.FlatAppearance.BorderSize = 0;
            this.BtImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtImport.Image = global::ECG_Logger_Viewer.Resources.ok_32;
            this.BtImport.Location = new System.Drawing.Point(3, 3);
            this.BtImport.Name = "BtImport";
            this.BtImport.Size = new System.Drawing.Size(67, 39);
            this.BtImport.TabIndex = 13;
            this.BtImport.UseVisualStyleBackColor = false;
            this.BtImport.Click += new System.EventHandler(this.BtImportClick);
            // 
            // BtClose
            // 
            this.BtClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtClose.BackColor = System.Drawing.Color.White;
            this.BtClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtClose.FlatAppearance.BorderSize = 0;
            this.BtClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtClose.Image = global::ECG_Logger_Viewer.Resources.cancel_32;
            this.BtClose.Location = new System.Drawing.Point(76, 3);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(67, 39);
            this.BtClose.TabIndex = 14;
            this.BtClose.UseVisualStyleBackColor = false;
            this.BtClose.Click += new System.EventHandler(this.BtCloseClick);
            // 
            // frmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.BtClose;
            this.ClientSize = new System.Drawing.Size(435, 315);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.BtInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Holter ECG Import";
            this.Load += new System.EventHandler(this.FrmImportLoad);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmImportKeyPress);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
