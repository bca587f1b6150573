using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    partial class frmPreferences
    {
        private System.ComponentModel.IContainer components;
        internal TableLayoutPanel TableLayoutPanel1;
        internal Button BtOK;
        internal Button BtCancel;
        internal GroupBox GroupBox1;
        internal Label LbTitle;
        internal PictureBox PictureBox1;
        internal PropertyGrid PropertyGrid1;
        internal Label LbWarning;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        void InitializeComponent()
        {
            this.TableLayoutPanel1 = new TableLayoutPanel();
            this.BtOK = new Button();
            this.BtCancel = new Button();
            this.GroupBox1 = new GroupBox();
            this.LbTitle = new Label();
            this.PictureBox1 = new PictureBox();
            this.PropertyGrid1 = new PropertyGrid();
            this.LbWarning = new Label();
            this.TableLayoutPanel1.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();

            this.TableLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.Controls.Add(this.BtOK, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.BtCancel, 1, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(279, 359);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(146, 45);
            this.TableLayoutPanel1.TabIndex = 20;

            this.BtOK.Anchor = AnchorStyles.None;
            this.BtOK.BackColor = Color.Transparent;
            this.BtOK.Cursor = Cursors.Hand;
            this.BtOK.DialogResult = DialogResult.OK;
            this.BtOK.FlatAppearance.BorderColor = Color.White;
            this.BtOK.FlatAppearance.BorderSize = 0;
            this.BtOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.BtOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.BtOK.FlatStyle = FlatStyle.Flat;
            this.BtOK.Image = Resources.ok_32;
            this.BtOK.Location = new Point(3, 3);
            this.BtOK.Name = "BtOK";
            this.BtOK.Size = new Size(67, 39);
            this.BtOK.TabIndex = 21;
            this.BtOK.UseVisualStyleBackColor = false;
            this.BtOK.Click += new System.EventHandler(this.BtOKClick);

            this.BtCancel.Anchor = AnchorStyles.None;
            this.BtCancel.BackColor = Color.Transparent;
            this.BtCancel.Cursor = Cursors.Hand;
            this.BtCancel.DialogResult = DialogResult.Cancel;
            this.BtCancel.FlatAppearance.BorderColor = Color.White;
            this.BtCancel.FlatAppearance.BorderSize = 0;
            this.BtCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.BtCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.BtCancel.FlatStyle = FlatStyle.Flat;
            this.BtCancel.Image = Resources.cancel_32;
            this.BtCancel.Location = new Point(76, 3);
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new Size(67, 39);
            this.BtCancel.TabIndex = 22;
            this.BtCancel.UseVisualStyleBackColor = false;
            this.BtCancel.Click += new System.EventHandler(this.BtCancelClick);

            this.GroupBox1.BackColor = Color.White;
            this.GroupBox1.Controls.Add(this.LbTitle);
            this.GroupBox1.Controls.Add(this.PictureBox1);
            this.GroupBox1.FlatStyle = FlatStyle.Popup;
            this.GroupBox1.Location = new System.Drawing.Point(3, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(428, 351);
            this.GroupBox1.TabIndex = 23;
            this.GroupBox1.TabStop = false;

            this.LbTitle.AutoSize = true;
            this.LbTitle.Font = new Font("Microsoft Sans Serif", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LbTitle.ForeColor = Color.Gray;
            this.LbTitle.Location = new System.Drawing.Point(64, 22);
            this.LbTitle.Name = "LbTitle";
            this.LbTitle.Size = new Size(106, 20);
            this.LbTitle.TabIndex = 7;
            this.LbTitle.Text = "Preferences";

            this.PictureBox1.Image = Resources.preferences_48;
            this.PictureBox1.Location = new System.Drawing.Point(8, 13);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(48, 48);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 24;
            this.PictureBox1.TabStop = false;

            this.PropertyGrid1.BackColor = Color.White;
            this.PropertyGrid1.CategoryForeColor = Color.Black;
            this.PropertyGrid1.CommandsDisabledLinkColor = Color.FromArgb(224, 224, 224);
            this.PropertyGrid1.CommandsLinkColor = Color.Gray;
            this.PropertyGrid1.Cursor = Cursors.No;
            this.PropertyGrid1.Location = new System.Drawing.Point(69, 72);
            this.PropertyGrid1.Name = "PropertyGrid1";
            this.PropertyGrid1.PropertySort = PropertySort.Categorized;
            this.PropertyGrid1.Size = new Size(337, 275);
            this.PropertyGrid1.TabIndex = 26;
            this.PropertyGrid1.ToolbarVisible = false;

            this.LbWarning.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LbWarning.ForeColor = Color.Red;
            this.LbWarning.ImageAlign = ContentAlignment.TopLeft;
            this.LbWarning.Location = new System.Drawing.Point(3, 359);
            this.LbWarning.Name = "LbWarning";
            this.LbWarning.Size = new Size(263, 39);
            this.LbWarning.TabIndex = 25;
            this.LbWarning.Text = "Wrong value may crash the application";

            this.AcceptButton = this.BtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.BtCancel;
            this.ClientSize = new Size(435, 405);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.PropertyGrid1);
            this.Controls.Add(this.LbWarning);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreferences";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.FrmPreferencesLoad);
            this.FormClosing += new FormClosingEventHandler(this.FrmPreferencesFormClosing);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
