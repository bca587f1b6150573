using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace ECG_Logger_Viewer
{
    public partial class frmInfo : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.BtClose = new System.Windows.Forms.Button();
			this.BTJump = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.ListView1 = new System.Windows.Forms.ListView();
			this.LbEduration = new System.Windows.Forms.Label();
			this.LbEend = new System.Windows.Forms.Label();
			this.LbEnd = new System.Windows.Forms.Label();
			this.LbDuration = new System.Windows.Forms.Label();
			this.LbRes = new System.Windows.Forms.Label();
			this.LbEvents = new System.Windows.Forms.Label();
			this.lbEstart = new System.Windows.Forms.Label();
			this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.LbDesc = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.TableLayoutPanel1.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// TableLayoutPanel1
			// 
			this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 3;
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TableLayoutPanel1.Controls.Add(this.BtClose, 2, 0);
			this.TableLayoutPanel1.Controls.Add(this.BTJump, 1, 0);
			this.TableLayoutPanel1.Location = new System.Drawing.Point(206, 269);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 1;
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(219, 45);
			this.TableLayoutPanel1.TabIndex = 9;
			// 
			// BtClose
			// 
			this.BtClose.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.BtClose.BackColor = System.Drawing.Color.Transparent;
			this.BtClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.BtClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.BtClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.BtClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.BtClose.Image = Resources.ok_32;
			this.BtClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtClose.ForeColor = System.Drawing.Color.Transparent;
			this.BtClose.Location = new System.Drawing.Point(149, 3);
			this.BtClose.Name = "BtClose";
			this.BtClose.Size = new System.Drawing.Size(67, 39);
			this.BtClose.TabIndex = 10;
			this.BtClose.UseVisualStyleBackColor = false;
			this.BtClose.Click += new System.EventHandler(this.BtCloseClick);
			// 
			// BTJump
			// 
			this.BTJump.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.BTJump.BackColor = System.Drawing.Color.Transparent;
			this.BTJump.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.BTJump.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BTJump.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.BTJump.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.BTJump.Image = Resources.next_32;
			this.BTJump.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTJump.ForeColor = System.Drawing.Color.Transparent;
			this.BTJump.Location = new System.Drawing.Point(76, 3);
			this.BTJump.Name = "BTJump";
			this.BTJump.Size = new System.Drawing.Size(67, 39);
			this.BTJump.TabIndex = 11;
			this.BTJump.UseVisualStyleBackColor = false;
			this.BTJump.Click += new System.EventHandler(this.BTJumpClick);
			// 
			// GroupBox1
			// 
			this.GroupBox1.BackColor = System.Drawing.Color.White;
			this.GroupBox1.Controls.Add(this.TextBox1);
			this.GroupBox1.Controls.Add(this.ListView1);
			this.GroupBox1.Controls.Add(this.LbEduration);
			this.GroupBox1.Controls.Add(this.LbEend);
			this.GroupBox1.Controls.Add(this.LbEnd);
			this.GroupBox1.Controls.Add(this.LbDuration);
			this.GroupBox1.Controls.Add(this.LbRes);
			this.GroupBox1.Controls.Add(this.LbEvents);
			this.GroupBox1.Controls.Add(this.lbEstart);
			this.GroupBox1.Controls.Add(this.DateTimePicker1);
			this.GroupBox1.Controls.Add(this.LbDesc);
			this.GroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.GroupBox1.Location = new System.Drawing.Point(3, 2);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(428, 265);
			this.GroupBox1.TabIndex = 12;
			this.GroupBox1.TabStop = false;
			// 
			// TextBox1
			// 
			this.TextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBox1.Location = new System.Drawing.Point(74, 239);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(288, 20);
			this.TextBox1.TabIndex = 54;
			this.TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox1KeyPress);
			// 
			// ListView1
			// 
			this.ListView1.Location = new System.Drawing.Point(74, 147);
			this.ListView1.Name = "ListView1";
			this.ListView1.Size = new System.Drawing.Size(288, 86);
			this.ListView1.TabIndex = 53;
			this.ListView1.UseCompatibleStateImageBehavior = false;
			this.ListView1.DoubleClick += new System.EventHandler(this.ListView1DoubleClick);
			// 
			// LbEduration
			// 
			this.LbEduration.AutoSize = true;
			this.LbEduration.Location = new System.Drawing.Point(71, 111);
			this.LbEduration.Name = "LbEduration";
			this.LbEduration.Size = new System.Drawing.Size(47, 13);
			this.LbEduration.TabIndex = 52;
			this.LbEduration.Text = "Duration";
			// 
			// LbEend
			// 
			this.LbEend.AutoSize = true;
			this.LbEend.Location = new System.Drawing.Point(71, 93);
			this.LbEend.Name = "LbEend";
			this.LbEend.Size = new System.Drawing.Size(54, 13);
			this.LbEend.TabIndex = 51;
			this.LbEend.Text = "Exam end";
			// 
			// LbEnd
			// 
			this.LbEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LbEnd.Location = new System.Drawing.Point(137, 93);
			this.LbEnd.Name = "LbEnd";
			this.LbEnd.Size = new System.Drawing.Size(219, 13);
			this.LbEnd.TabIndex = 50;
			this.LbEnd.Text = "duration";
			this.LbEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbDuration
			// 
			this.LbDuration.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LbDuration.Location = new System.Drawing.Point(137, 111);
			this.LbDuration.Name = "LbDuration";
			this.LbDuration.Size = new System.Drawing.Size(113, 13);
			this.LbDuration.TabIndex = 49;
			this.LbDuration.Text = "duration";
			this.LbDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbRes
			// 
			this.LbRes.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LbRes.Location = new System.Drawing.Point(256, 110);
			this.LbRes.Name = "LbRes";
			this.LbRes.Size = new System.Drawing.Size(100, 14);
			this.LbRes.TabIndex = 8;
			this.LbRes.Text = "resolution";
			this.LbRes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LbEvents
			// 
			this.LbEvents.AutoSize = true;
			this.LbEvents.Location = new System.Drawing.Point(71, 131);
			this.LbEvents.Name = "LbEvents";
			this.LbEvents.Size = new System.Drawing.Size(71, 13);
			this.LbEvents.TabIndex = 48;
			this.LbEvents.Text = "List of Events";
			// 
			// lbEstart
			// 
			this.lbEstart.AutoSize = true;
			this.lbEstart.Location = new System.Drawing.Point(71, 73);
			this.lbEstart.Name = "lbEstart";
			this.lbEstart.Size = new System.Drawing.Size(56, 13);
			this.lbEstart.TabIndex = 47;
			this.lbEstart.Text = "Exam start";
			// 
			// DateTimePicker1
			// 
			this.DateTimePicker1.Location = new System.Drawing.Point(137, 69);
			this.DateTimePicker1.Name = "DateTimePicker1";
			this.DateTimePicker1.Size = new System.Drawing.Size(219, 20);
			this.DateTimePicker1.TabIndex = 45;
			// 
			// LbDesc
			// 
			this.LbDesc.AutoSize = true;
			this.LbDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.LbDesc.ForeColor = System.Drawing.Color.Gray;
			this.LbDesc.Location = new System.Drawing.Point(64, 22);
			this.LbDesc.Name = "LbDesc";
			this.LbDesc.Size = new System.Drawing.Size(150, 20);
			this.LbDesc.TabIndex = 7;
			this.LbDesc.Text = "Exam Information";
			// 
			// PictureBox1
			// 
			this.PictureBox1.Image = Resources.info_48;
			this.PictureBox1.Location = new System.Drawing.Point(8, 13);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(48, 48);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PictureBox1.TabIndex = 13;
			this.PictureBox1.TabStop = false;
			// 
			// frmInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.BtClose;
			this.ClientSize = new System.Drawing.Size(435, 315);
			this.Controls.Add(this.TableLayoutPanel1);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Holter Events";
			this.Load += new System.EventHandler(FrmInfoLoad);
			this.TableLayoutPanel1.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal TableLayoutPanel TableLayoutPanel1;
		internal Button BtClose;
		internal Button BTJump;
		internal GroupBox GroupBox1;
		internal TextBox TextBox1;
		internal ListView ListView1;
		internal Label LbEduration;
		internal Label LbEend;
		internal Label LbEnd;
		internal Label LbDuration;
		internal Label LbRes;
		internal Label LbEvents;
		internal Label lbEstart;
		internal DateTimePicker DateTimePicker1;
		internal Label LbDesc;
		internal PictureBox PictureBox1;
	}
}
