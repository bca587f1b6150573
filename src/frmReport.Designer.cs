using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    partial class frmReport
    {
        private System.ComponentModel.IContainer components;
        internal TabControl TabControl1;
        internal TabPage TabPage1;
        internal RichTextBox RichTextBox1;
        internal TabPage TabPage2;
        internal RichTextBox RichTextBox2;
        internal TabPage TabPage3;
        internal RichTextBox RichTextBox3;
        internal Button OKButton;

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
            this.TabControl1 = new TabControl();
            this.TabPage1 = new TabPage();
            this.RichTextBox1 = new RichTextBox();
            this.TabPage2 = new TabPage();
            this.RichTextBox2 = new RichTextBox();
            this.TabPage3 = new TabPage();
            this.RichTextBox3 = new RichTextBox();
            this.OKButton = new Button();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.SuspendLayout();

            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage3);
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new Size(435, 317);
            this.TabControl1.SizeMode = TabSizeMode.Fixed;
            this.TabControl1.TabIndex = 12;

            this.TabPage1.Controls.Add(this.RichTextBox1);
            this.TabPage1.Location = new Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new Padding(3);
            this.TabPage1.Size = new Size(427, 291);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Report";
            this.TabPage1.UseVisualStyleBackColor = true;

            this.RichTextBox1.BackColor = Color.White;
            this.RichTextBox1.BorderStyle = BorderStyle.None;
            this.RichTextBox1.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBox1.Location = new System.Drawing.Point(1, 0);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ReadOnly = true;
            this.RichTextBox1.Size = new Size(424, 290);
            this.RichTextBox1.TabIndex = 2;
            this.RichTextBox1.Text = "";

            this.TabPage2.Controls.Add(this.RichTextBox2);
            this.TabPage2.Location = new Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new Padding(3);
            this.TabPage2.Size = new Size(426, 291);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Parameters";
            this.TabPage2.UseVisualStyleBackColor = true;

            this.RichTextBox2.BackColor = Color.White;
            this.RichTextBox2.BorderStyle = BorderStyle.None;
            this.RichTextBox2.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBox2.Location = new System.Drawing.Point(1, 1);
            this.RichTextBox2.Name = "RichTextBox2";
            this.RichTextBox2.ReadOnly = true;
            this.RichTextBox2.Size = new Size(424, 285);
            this.RichTextBox2.TabIndex = 3;
            this.RichTextBox2.Text = "";

            this.TabPage3.Controls.Add(this.RichTextBox3);
            this.TabPage3.Location = new Point(4, 22);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Padding = new Padding(3);
            this.TabPage3.Size = new Size(426, 291);
            this.TabPage3.TabIndex = 2;
            this.TabPage3.Text = "Information";
            this.TabPage3.UseVisualStyleBackColor = true;

            this.RichTextBox3.BackColor = Color.White;
            this.RichTextBox3.BorderStyle = BorderStyle.None;
            this.RichTextBox3.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBox3.Location = new System.Drawing.Point(1, 1);
            this.RichTextBox3.Name = "RichTextBox3";
            this.RichTextBox3.ReadOnly = true;
            this.RichTextBox3.Size = new Size(424, 285);
            this.RichTextBox3.TabIndex = 3;
            this.RichTextBox3.Text = "";

            this.OKButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.OKButton.Cursor = Cursors.Hand;
            this.OKButton.DialogResult = DialogResult.Cancel;
            this.OKButton.FlatAppearance.BorderSize = 0;
            this.OKButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.OKButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.OKButton.FlatStyle = FlatStyle.Flat;
            this.OKButton.ForeColor = Color.Transparent;
            this.OKButton.Image = Resources.cancel_32;
            this.OKButton.Location = new Point(356, 322);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(67, 39);
            this.OKButton.TabIndex = 18;
            this.OKButton.Click += new System.EventHandler(this.OKButtonClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.OKButton;
            this.ClientSize = new Size(435, 361);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ECG Report";
            this.Load += new System.EventHandler(this.FrmReportLoad);
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
