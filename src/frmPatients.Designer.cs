using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    partial class frmPatients
    {
        private System.ComponentModel.IContainer components;
        internal GroupBox GroupBox1;
        internal Label LbTitle;
        internal PictureBox PictureBox1;
        internal Label LbList;
        internal ListBox LstPatients;
        internal Label LbName;
        internal TextBox TxtName;
        internal Label LbBirth;
        internal TextBox TxtBirth;
        internal Label LbGender;
        internal TextBox TxtGender;
        internal Label LbNotes;
        internal TextBox TxtNotes;
        internal Button BtNew;
        internal Button BtSave;
        internal Button BtClose;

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
            this.GroupBox1 = new GroupBox();
            this.LbTitle = new Label();
            this.PictureBox1 = new PictureBox();
            this.LbList = new Label();
            this.LstPatients = new ListBox();
            this.LbName = new Label();
            this.TxtName = new TextBox();
            this.LbBirth = new Label();
            this.TxtBirth = new TextBox();
            this.LbGender = new Label();
            this.TxtGender = new TextBox();
            this.LbNotes = new Label();
            this.TxtNotes = new TextBox();
            this.BtNew = new Button();
            this.BtSave = new Button();
            this.BtClose = new Button();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();

            this.GroupBox1.BackColor = Color.White;
            this.GroupBox1.Controls.Add(this.LbTitle);
            this.GroupBox1.Controls.Add(this.PictureBox1);
            this.GroupBox1.FlatStyle = FlatStyle.Popup;
            this.GroupBox1.Location = new Point(3, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(464, 56);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;

            this.LbTitle.AutoSize = true;
            this.LbTitle.Font = new Font("Microsoft Sans Serif", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LbTitle.ForeColor = Color.Gray;
            this.LbTitle.Location = new Point(50, 20);
            this.LbTitle.Name = "LbTitle";
            this.LbTitle.Size = new Size(80, 20);
            this.LbTitle.TabIndex = 1;
            this.LbTitle.Text = "Patients";

            this.PictureBox1.Image = Resources.patient_32;
            this.PictureBox1.Location = new Point(8, 14);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(32, 32);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 2;
            this.PictureBox1.TabStop = false;

            this.LbList.AutoSize = true;
            this.LbList.Location = new Point(12, 66);
            this.LbList.Name = "LbList";
            this.LbList.Text = "Patients";

            this.LstPatients.Location = new Point(12, 84);
            this.LstPatients.Name = "LstPatients";
            this.LstPatients.Size = new Size(160, 186);
            this.LstPatients.TabIndex = 3;
            this.LstPatients.SelectedIndexChanged += new System.EventHandler(this.LstPatientsSelectedIndexChanged);

            this.LbName.AutoSize = true;
            this.LbName.Location = new Point(185, 66);
            this.LbName.Name = "LbName";
            this.LbName.Text = "Patient";

            this.TxtName.Location = new Point(185, 84);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new Size(270, 20);
            this.TxtName.TabIndex = 4;

            this.LbBirth.AutoSize = true;
            this.LbBirth.Location = new Point(185, 112);
            this.LbBirth.Name = "LbBirth";
            this.LbBirth.Text = "Date of birth";

            this.TxtBirth.Location = new Point(185, 130);
            this.TxtBirth.Name = "TxtBirth";
            this.TxtBirth.Size = new Size(270, 20);
            this.TxtBirth.TabIndex = 5;

            this.LbGender.AutoSize = true;
            this.LbGender.Location = new Point(185, 158);
            this.LbGender.Name = "LbGender";
            this.LbGender.Text = "Gender";

            this.TxtGender.Location = new Point(185, 176);
            this.TxtGender.Name = "TxtGender";
            this.TxtGender.Size = new Size(270, 20);
            this.TxtGender.TabIndex = 6;

            this.LbNotes.AutoSize = true;
            this.LbNotes.Location = new Point(185, 204);
            this.LbNotes.Name = "LbNotes";
            this.LbNotes.Text = "Notes";

            this.TxtNotes.Location = new Point(185, 222);
            this.TxtNotes.Name = "TxtNotes";
            this.TxtNotes.Size = new Size(270, 20);
            this.TxtNotes.TabIndex = 7;

            this.BtNew.Location = new Point(12, 284);
            this.BtNew.Name = "BtNew";
            this.BtNew.Size = new Size(110, 28);
            this.BtNew.TabIndex = 8;
            this.BtNew.Text = "New";
            this.BtNew.UseVisualStyleBackColor = true;
            this.BtNew.Click += new System.EventHandler(this.BtNewClick);

            this.BtSave.Location = new Point(185, 284);
            this.BtSave.Name = "BtSave";
            this.BtSave.Size = new Size(110, 28);
            this.BtSave.TabIndex = 9;
            this.BtSave.Text = "Save";
            this.BtSave.UseVisualStyleBackColor = true;
            this.BtSave.Click += new System.EventHandler(this.BtSaveClick);

            this.BtClose.BackColor = Color.Transparent;
            this.BtClose.Cursor = Cursors.Hand;
            this.BtClose.DialogResult = DialogResult.OK;
            this.BtClose.FlatAppearance.BorderColor = Color.White;
            this.BtClose.FlatAppearance.BorderSize = 0;
            this.BtClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.BtClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.BtClose.FlatStyle = FlatStyle.Flat;
            this.BtClose.Image = Resources.ok_32;
            this.BtClose.Location = new Point(392, 278);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new Size(67, 39);
            this.BtClose.TabIndex = 10;
            this.BtClose.UseVisualStyleBackColor = false;
            this.BtClose.Click += new System.EventHandler(this.BtCloseClick);

            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.BtClose;
            this.ClientSize = new Size(470, 324);
            this.Controls.Add(this.LbList);
            this.Controls.Add(this.LstPatients);
            this.Controls.Add(this.LbName);
            this.Controls.Add(this.TxtName);
            this.Controls.Add(this.LbBirth);
            this.Controls.Add(this.TxtBirth);
            this.Controls.Add(this.LbGender);
            this.Controls.Add(this.TxtGender);
            this.Controls.Add(this.LbNotes);
            this.Controls.Add(this.TxtNotes);
            this.Controls.Add(this.BtNew);
            this.Controls.Add(this.BtSave);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPatients";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Patients";
            this.Load += new System.EventHandler(this.FrmPatientsLoad);
            this.FormClosed += new FormClosedEventHandler(this.FrmPatientsFormClosed);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
