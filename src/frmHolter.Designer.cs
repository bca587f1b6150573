using System;
using System.Windows.Forms;
using System.Drawing;

namespace ECG_Logger_Viewer
{

    partial class frmHolter : Form
    {
        #region "Windows Form Designer generated code"

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null here.
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        internal System.Windows.Forms.GroupBox GroupBox1;
        /// <summary>
        /// Hidden at start; BattLevel shows it at 0% charge or when probe display is on.
        /// </summary>
        internal System.Windows.Forms.Label LbCheckBatt;
        /// <summary>
        /// Load parses this text back as a number for the low-space colour, so it must stay numeric
        /// with an optional "%".
        /// </summary>
        internal System.Windows.Forms.Label LbSpace;

        internal System.Windows.Forms.CheckBox ChkClear;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Panel PlBatt;
        /// <summary>
        /// The battery radios sit in their own panel so their selection is independent of the
        /// resolution radios in PlRes.
        /// </summary>
        internal System.Windows.Forms.RadioButton RbNIMH;
        internal System.Windows.Forms.RadioButton RbAKLN;
        internal System.Windows.Forms.FlowLayoutPanel PlTime;
        /// <summary>
        /// The duration radios share PlTime, so at most one is checked. None is checked until Load
        /// picks one.
        /// </summary>
        internal System.Windows.Forms.RadioButton Rb2h;
        internal System.Windows.Forms.RadioButton Rb4h;
        internal System.Windows.Forms.RadioButton Rb8h;
        internal System.Windows.Forms.RadioButton Rb12h;
        internal System.Windows.Forms.RadioButton Rb18h;
        internal System.Windows.Forms.RadioButton Rb24h;
        /// <summary>
        /// Its Value is read back as the battery percentage by the OK thresholds; the default 0-100
        /// range matches BattLevel's clamp.
        /// </summary>
        internal System.Windows.Forms.ProgressBar ProgressBar1;
        internal System.Windows.Forms.Label LbDesc;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button OK_Button;
        /// <summary>
        /// This button returns Cancel and is the form's CancelButton, so Esc closes the dialog too.
        /// </summary>
        internal System.Windows.Forms.Button Cancel_Button;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        internal System.Windows.Forms.Panel PlRes;
        internal System.Windows.Forms.RadioButton RbHighRes;
        internal System.Windows.Forms.RadioButton RbLowRes;
        private PictureBox pictureBox6;
        private Label LbBatt;
        private Label LbTime;

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Il peut être modifié en utilisant le Concepteur Windows Form. 
        //Ne le modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Rb12h = new RadioButton();
            Rb18h = new RadioButton();
            Rb24h = new RadioButton();
            LbSpace = new Label();
            ChkClear = new CheckBox();
            PictureBox2 = new PictureBox();
            Label4 = new Label();
            PlBatt = new Panel();
            RbNIMH = new RadioButton();
            RbAKLN = new RadioButton();
            Rb2h = new RadioButton();
            Rb4h = new RadioButton();
            Rb8h = new RadioButton();
            PlTime = new FlowLayoutPanel();
            GroupBox1 = new GroupBox();
            LbCheckBatt = new Label();
            LbBatt = new Label();
            LbTime = new Label();
            pictureBox6 = new PictureBox();
            pictureBox5 = new PictureBox();
            pictureBox4 = new PictureBox();
            pictureBox3 = new PictureBox();
            ProgressBar1 = new ProgressBar();
            LbDesc = new Label();
            PlRes = new Panel();
            RbHighRes = new RadioButton();
            RbLowRes = new RadioButton();
            PictureBox1 = new PictureBox();
            OK_Button = new Button();
            Cancel_Button = new Button();
            TableLayoutPanel1 = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            PlBatt.SuspendLayout();
            PlTime.SuspendLayout();
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            PlRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            TableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Rb12h
            // 
            Rb12h.AutoSize = true;
            Rb12h.Location = new Point(135, 3);
            Rb12h.Name = "Rb12h";
            Rb12h.Size = new Size(43, 17);
            Rb12h.TabIndex = 40;
            Rb12h.TabStop = true;
            Rb12h.Text = "12h";
            Rb12h.UseVisualStyleBackColor = true;
            // 
            // Rb18h
            // 
            Rb18h.AutoSize = true;
            Rb18h.Location = new Point(184, 3);
            Rb18h.Name = "Rb18h";
            Rb18h.Size = new Size(46, 17);
            Rb18h.TabIndex = 41;
            Rb18h.TabStop = true;
            Rb18h.Text = "18 h";
            Rb18h.UseVisualStyleBackColor = true;
            // 
            // Rb24h
            // 
            Rb24h.AutoSize = true;
            Rb24h.Location = new Point(236, 3);
            Rb24h.Name = "Rb24h";
            Rb24h.Size = new Size(43, 17);
            Rb24h.TabIndex = 42;
            Rb24h.TabStop = true;
            Rb24h.Text = "24h";
            Rb24h.UseVisualStyleBackColor = true;
            // 
            // LbSpace
            // 
            LbSpace.BackColor = Color.Transparent;
            LbSpace.Font = new Font("Agency FB", 15.75f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            LbSpace.ForeColor = Color.Green;
            LbSpace.Location = new Point(361, 69);
            LbSpace.Name = "LbSpace";
            LbSpace.Size = new Size(53, 32);
            LbSpace.TabIndex = 42;
            LbSpace.Text = "100 %";
            LbSpace.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ChkClear
            // 
            ChkClear.Location = new Point(123, 69);
            ChkClear.Name = "ChkClear";
            ChkClear.Size = new Size(200, 32);
            ChkClear.TabIndex = 40;
            ChkClear.Text = "Delete all previous recorded files";
            ChkClear.UseVisualStyleBackColor = true;
            // 
            // PictureBox2
            // 
            PictureBox2.Image = Resources.sdc_32;
            PictureBox2.Location = new Point(326, 69);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(32, 32);
            PictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox2.TabIndex = 45;
            PictureBox2.TabStop = false;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.ForeColor = Color.Gray;
            Label4.Location = new Point(99, 217);
            Label4.Name = "Label4";
            Label4.Size = new Size(259, 13);
            Label4.TabIndex = 39;
            Label4.Text = "        |              |             |              |               |                |";
            // 
            // PlBatt
            // 
            PlBatt.Controls.Add(RbNIMH);
            PlBatt.Controls.Add(RbAKLN);
            PlBatt.Location = new Point(120, 145);
            PlBatt.Name = "PlBatt";
            PlBatt.Size = new Size(294, 32);
            PlBatt.TabIndex = 38;
            // 
            // RbNIMH
            // 
            RbNIMH.AutoSize = true;
            RbNIMH.Location = new Point(131, 7);
            RbNIMH.Name = "RbNIMH";
            RbNIMH.Size = new Size(122, 17);
            RbNIMH.TabIndex = 33;
            RbNIMH.TabStop = true;
            RbNIMH.Text = "Rechargeable NiMH";
            RbNIMH.UseVisualStyleBackColor = true;
            RbNIMH.CheckedChanged += RbNIMHCheckedChanged;
            // 
            // RbAKLN
            // 
            RbAKLN.AutoSize = true;
            RbAKLN.Location = new Point(3, 7);
            RbAKLN.Name = "RbAKLN";
            RbAKLN.Size = new Size(62, 17);
            RbAKLN.TabIndex = 34;
            RbAKLN.TabStop = true;
            RbAKLN.Text = "Alkaline";
            RbAKLN.UseVisualStyleBackColor = true;
            RbAKLN.CheckedChanged += RbAKLNCheckedChanged;
            // 
            // Rb2h
            // 
            Rb2h.AutoSize = true;
            Rb2h.Location = new Point(3, 3);
            Rb2h.Name = "Rb2h";
            Rb2h.Size = new Size(40, 17);
            Rb2h.TabIndex = 37;
            Rb2h.TabStop = true;
            Rb2h.Text = "2h ";
            Rb2h.UseVisualStyleBackColor = true;
            // 
            // Rb4h
            // 
            Rb4h.AutoSize = true;
            Rb4h.Location = new Point(49, 3);
            Rb4h.Name = "Rb4h";
            Rb4h.Size = new Size(37, 17);
            Rb4h.TabIndex = 38;
            Rb4h.TabStop = true;
            Rb4h.Text = "4h";
            Rb4h.UseVisualStyleBackColor = true;
            // 
            // Rb8h
            // 
            Rb8h.AutoSize = true;
            Rb8h.Location = new Point(92, 3);
            Rb8h.Name = "Rb8h";
            Rb8h.Size = new Size(37, 17);
            Rb8h.TabIndex = 39;
            Rb8h.TabStop = true;
            Rb8h.Text = "8h";
            Rb8h.UseVisualStyleBackColor = true;
            // 
            // PlTime
            // 
            PlTime.Controls.Add(Rb2h);
            PlTime.Controls.Add(Rb4h);
            PlTime.Controls.Add(Rb8h);
            PlTime.Controls.Add(Rb12h);
            PlTime.Controls.Add(Rb18h);
            PlTime.Controls.Add(Rb24h);
            PlTime.Location = new Point(116, 230);
            PlTime.Name = "PlTime";
            PlTime.Size = new Size(298, 24);
            PlTime.TabIndex = 37;
            // 
            // GroupBox1
            // 
            GroupBox1.BackColor = Color.White;
            GroupBox1.Controls.Add(LbCheckBatt);
            GroupBox1.Controls.Add(LbBatt);
            GroupBox1.Controls.Add(LbTime);
            GroupBox1.Controls.Add(pictureBox6);
            GroupBox1.Controls.Add(pictureBox5);
            GroupBox1.Controls.Add(pictureBox4);
            GroupBox1.Controls.Add(pictureBox3);
            GroupBox1.Controls.Add(LbSpace);
            GroupBox1.Controls.Add(ChkClear);
            GroupBox1.Controls.Add(PictureBox2);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Controls.Add(PlBatt);
            GroupBox1.Controls.Add(PlTime);
            GroupBox1.Controls.Add(ProgressBar1);
            GroupBox1.Controls.Add(LbDesc);
            GroupBox1.Controls.Add(PlRes);
            GroupBox1.FlatStyle = FlatStyle.Popup;
            GroupBox1.Location = new Point(2, 3);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(428, 274);
            GroupBox1.TabIndex = 12;
            GroupBox1.TabStop = false;
            // 
            // LbCheckBatt
            // 
            LbCheckBatt.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LbCheckBatt.AutoSize = true;
            LbCheckBatt.BackColor = SystemColors.ScrollBar;
            LbCheckBatt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            LbCheckBatt.ForeColor = Color.FromArgb(((int)(((Byte)(192)))), ((int)(((Byte)(0)))), ((int)(((Byte)(0)))));
            LbCheckBatt.Location = new Point(140, 200);
            LbCheckBatt.Name = "LbCheckBatt";
            LbCheckBatt.Size = new Size(183, 13);
            LbCheckBatt.TabIndex = 45;
            LbCheckBatt.Text = "Please check Holter batteries !";
            LbCheckBatt.Visible = false;
            // 
            // LbBatt
            // 
            LbBatt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((Byte)(0)));
            LbBatt.Location = new Point(85, 178);
            LbBatt.Name = "LbBatt";
            LbBatt.Size = new Size(290, 15);
            LbBatt.TabIndex = 50;
            LbBatt.Text = "Battery";
            LbBatt.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LbTime
            // 
            LbTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((Byte)(0)));
            LbTime.Location = new Point(116, 253);
            LbTime.Name = "LbTime";
            LbTime.Size = new Size(259, 15);
            LbTime.TabIndex = 51;
            LbTime.Text = "Recording time";
            LbTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = Resources.record_32;
            pictureBox6.Location = new Point(68, 222);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(32, 32);
            pictureBox6.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox6.TabIndex = 49;
            pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = Resources.battery_32;
            pictureBox5.Location = new Point(68, 145);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(32, 32);
            pictureBox5.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox5.TabIndex = 48;
            pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Resources.res_32;
            pictureBox4.Location = new Point(68, 107);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(32, 32);
            pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox4.TabIndex = 47;
            pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Resources.erase_32;
            pictureBox3.Location = new Point(68, 69);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(32, 32);
            pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox3.TabIndex = 46;
            pictureBox3.TabStop = false;
            // 
            // ProgressBar1
            // 
            ProgressBar1.BackColor = Color.White;
            ProgressBar1.ForeColor = Color.LimeGreen;
            ProgressBar1.Location = new Point(87, 189);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new Size(288, 28);
            ProgressBar1.Style = ProgressBarStyle.Continuous;
            ProgressBar1.TabIndex = 31;
            ProgressBar1.Value = 12;
            // 
            // LbDesc
            // 
            LbDesc.AutoSize = true;
            LbDesc.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            LbDesc.ForeColor = Color.Gray;
            LbDesc.Location = new Point(64, 22);
            LbDesc.Name = "LbDesc";
            LbDesc.Size = new Size(166, 20);
            LbDesc.TabIndex = 7;
            LbDesc.Text = "New ECG recording";
            // 
            // PlRes
            // 
            PlRes.Controls.Add(RbHighRes);
            PlRes.Controls.Add(RbLowRes);
            PlRes.Location = new Point(119, 107);
            PlRes.Name = "PlRes";
            PlRes.Size = new Size(295, 32);
            PlRes.TabIndex = 39;
            // 
            // RbHighRes
            // 
            RbHighRes.AutoSize = true;
            RbHighRes.Location = new Point(131, 7);
            RbHighRes.Name = "RbHighRes";
            RbHighRes.Size = new Size(104, 17);
            RbHighRes.TabIndex = 33;
            RbHighRes.TabStop = true;
            RbHighRes.Text = "High Res (10-bit)";
            RbHighRes.UseVisualStyleBackColor = true;
            // 
            // RbLowRes
            // 
            RbLowRes.AutoSize = true;
            RbLowRes.Location = new Point(4, 7);
            RbLowRes.Name = "RbLowRes";
            RbLowRes.Size = new Size(96, 17);
            RbLowRes.TabIndex = 34;
            RbLowRes.TabStop = true;
            RbLowRes.Text = "Low Res (8-bit)";
            RbLowRes.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = Resources.holter_48;
            PictureBox1.Location = new Point(8, 13);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(48, 48);
            PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            // 
            // OK_Button
            // 
            OK_Button.Anchor = AnchorStyles.None;
            OK_Button.Cursor = Cursors.Hand;
            OK_Button.FlatAppearance.BorderColor = Color.White;
            OK_Button.FlatAppearance.BorderSize = 0;
            OK_Button.FlatAppearance.MouseDownBackColor = Color.Transparent;
            OK_Button.FlatAppearance.MouseOverBackColor = Color.Transparent;
            OK_Button.FlatStyle = FlatStyle.Flat;
            OK_Button.Image = Resources.ok_32;
            OK_Button.Location = new Point(3, 3);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new Size(67, 39);
            OK_Button.TabIndex = 0;
            OK_Button.Click += OK_ButtonClick;
            // 
            // Cancel_Button
            // 
            Cancel_Button.Anchor = AnchorStyles.None;
            Cancel_Button.Cursor = Cursors.Hand;
            Cancel_Button.DialogResult = DialogResult.Cancel;
            Cancel_Button.FlatAppearance.BorderColor = Color.White;
            Cancel_Button.FlatAppearance.BorderSize = 0;
            Cancel_Button.FlatAppearance.MouseDownBackColor = Color.Transparent;
            Cancel_Button.FlatAppearance.MouseOverBackColor = Color.Transparent;
            Cancel_Button.FlatStyle = FlatStyle.Flat;
            Cancel_Button.Image = Resources.cancel_32;
            Cancel_Button.Location = new Point(76, 3);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new Size(67, 39);
            Cancel_Button.TabIndex = 1;
            Cancel_Button.Click += Cancel_ButtonClick;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.Controls.Add(OK_Button, 0, 0);
            TableLayoutPanel1.Controls.Add(Cancel_Button, 1, 0);
            TableLayoutPanel1.Location = new Point(279, 280);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.Size = new Size(146, 45);
            TableLayoutPanel1.TabIndex = 11;
            // 
            // frmHolter
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = Cancel_Button;
            ClientSize = new Size(435, 326);
            Controls.Add(PictureBox1);
            Controls.Add(GroupBox1);
            Controls.Add(TableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmHolter";
            StartPosition = FormStartPosition.CenterParent;
            Text = "HOLTER Configuration";
            Load += FrmHolterLoad;
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            PlBatt.ResumeLayout(false);
            PlBatt.PerformLayout();
            PlTime.ResumeLayout(false);
            PlTime.PerformLayout();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            PlRes.ResumeLayout(false);
            PlRes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            TableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
