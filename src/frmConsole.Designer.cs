using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    partial class frmConsole
    {
        /// <summary>
        ///     Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        ///     Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        ///     le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Timer1 = new System.Windows.Forms.Timer(components);
            RtConsole = new System.Windows.Forms.RichTextBox();
            InputLine = new System.Windows.Forms.TextBox();
            BtClose = new System.Windows.Forms.Button();
            BtClear = new System.Windows.Forms.Button();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            TableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Timer1
            // 
            Timer1.Tick += Timer1Tick;
            // 
            // RtConsole
            // 
            RtConsole.BackColor = Color.WhiteSmoke;
            RtConsole.BorderStyle = BorderStyle.FixedSingle;
            RtConsole.Font = new Font("Courier New", 8.25F);
            RtConsole.ForeColor = Color.Green;
            RtConsole.Location = new Point(1, 0);
            RtConsole.Name = "RtConsole";
            RtConsole.ReadOnly = true;
            RtConsole.Size = new Size(545, 337);
            RtConsole.TabIndex = 10;
            RtConsole.Text = "";
            RtConsole.TextChanged += RtConsoleTextChanged;
            // 
            // InputLine
            // 
            InputLine.BackColor = Color.WhiteSmoke;
            InputLine.Font = new Font("Courier New", 8.25F);
            InputLine.ForeColor = Color.Green;
            InputLine.Location = new Point(1, 349);
            InputLine.Name = "InputLine";
            InputLine.Size = new Size(382, 20);
            InputLine.TabIndex = 9;
            InputLine.KeyPress += InputLineKeyPress;
            // 
            // BtClose
            // 
            BtClose.Anchor = AnchorStyles.None;
            BtClose.Cursor = Cursors.Hand;
            BtClose.DialogResult = DialogResult.Cancel;
            BtClose.FlatAppearance.BorderSize = 0;
            BtClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            BtClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            BtClose.FlatStyle = FlatStyle.Flat;
            BtClose.Image = ECG_Logger_Viewer.Resources.cancel_32;
            BtClose.Location = new Point(76, 3);
            BtClose.Name = "BtClose";
            BtClose.Size = new Size(67, 39);
            BtClose.TabIndex = 8;
            BtClose.Click += BtCloseClick;
            // 
            // BtClear
            // 
            BtClear.Anchor = AnchorStyles.None;
            BtClear.Cursor = Cursors.Hand;
            BtClear.FlatAppearance.BorderSize = 0;
            BtClear.FlatAppearance.MouseDownBackColor = Color.Transparent;
            BtClear.FlatAppearance.MouseOverBackColor = Color.Transparent;
            BtClear.FlatStyle = FlatStyle.Flat;
            BtClear.ForeColor = Color.White;
            BtClear.Image = ECG_Logger_Viewer.Resources.erase_32;
            BtClear.Location = new Point(3, 3);
            BtClear.Name = "BtClear";
            BtClear.Size = new Size(67, 39);
            BtClear.TabIndex = 7;
            BtClear.Click += BtClearClick;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.Controls.Add(BtClear, 0, 0);
            TableLayoutPanel1.Controls.Add(BtClose, 1, 0);
            TableLayoutPanel1.Location = new Point(389, 340);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.Size = new Size(146, 45);
            TableLayoutPanel1.TabIndex = 6;
            // 
            // frmConsole
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = BtClose;
            ClientSize = new Size(547, 385);
            Controls.Add(TableLayoutPanel1);
            Controls.Add(RtConsole);
            Controls.Add(InputLine);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmConsole";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Console";
            Load += FrmConsoleLoad;
            FormClosing += FrmConsoleFormClosing;
            TableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        internal Timer Timer1;
        internal RichTextBox RtConsole;
        internal TextBox InputLine;
        internal Button BtClose;
        internal Button BtClear;
        private IContainer components;
        internal TableLayoutPanel TableLayoutPanel1;

        #endregion
    }
}
