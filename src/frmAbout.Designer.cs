using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    partial class frmAbout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECG_Logger_Viewer.frmAbout));
            LabelProductName = new System.Windows.Forms.Label();
            LogoPictureBox = new System.Windows.Forms.PictureBox();
            TextBoxDescription = new System.Windows.Forms.TextBox();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Label1 = new System.Windows.Forms.Label();
            OKButton = new System.Windows.Forms.Button();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            LabelVersion = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            LbWeb = new System.Windows.Forms.Label();
            LkADN = new System.Windows.Forms.LinkLabel();
            LabelCopyright = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(LogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PictureBox1)).BeginInit();
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            SuspendLayout();
            // 
            // LabelProductName
            // 
            LabelProductName.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            LabelProductName.Font = new Font("Agency FB", 14.25F, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, ((byte)(0)));
            LabelProductName.ForeColor = Color.White;
            LabelProductName.Location = new Point(69, 19);
            LabelProductName.Margin = new Padding(6, 0, 3, 0);
            LabelProductName.Name = "LabelProductName";
            LabelProductName.Size = new Size(143, 28);
            LabelProductName.TabIndex = 17;
            LabelProductName.Text = "Nom du produit";
            LabelProductName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LogoPictureBox
            // 
            LogoPictureBox.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            LogoPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            LogoPictureBox.Image = ECG_Logger_Viewer.Resources.logo_48x48;
            LogoPictureBox.Location = new Point(12, 9);
            LogoPictureBox.Name = "LogoPictureBox";
            LogoPictureBox.Size = new Size(48, 48);
            LogoPictureBox.TabIndex = 23;
            LogoPictureBox.TabStop = false;
            // 
            // TextBoxDescription
            // 
            TextBoxDescription.BackColor = Color.White;
            TextBoxDescription.BorderStyle = BorderStyle.FixedSingle;
            TextBoxDescription.Location = new Point(15, 80);
            TextBoxDescription.Margin = new Padding(6, 3, 3, 3);
            TextBoxDescription.Multiline = true;
            TextBoxDescription.Name = "TextBoxDescription";
            TextBoxDescription.ReadOnly = true;
            TextBoxDescription.ScrollBars = ScrollBars.Both;
            TextBoxDescription.Size = new Size(408, 176);
            TextBoxDescription.TabIndex = 16;
            TextBoxDescription.TabStop = false;
            TextBoxDescription.Text = resources.GetString("TextBoxDescription.Text");
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            PictureBox1.Image = ECG_Logger_Viewer.Resources.telrenor;
            PictureBox1.Location = new Point(271, 48);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(164, 20);
            PictureBox1.TabIndex = 24;
            PictureBox1.TabStop = false;
            // 
            // Label1
            // 
            Label1.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            Label1.ForeColor = Color.White;
            Label1.Location = new Point(0, 0);
            Label1.Name = "Label1";
            Label1.Size = new Size(435, 74);
            Label1.TabIndex = 26;
            // 
            // OKButton
            // 
            OKButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            OKButton.Cursor = Cursors.Hand;
            OKButton.DialogResult = DialogResult.Cancel;
            OKButton.FlatAppearance.BorderColor = Color.White;
            OKButton.FlatAppearance.BorderSize = 0;
            OKButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            OKButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            OKButton.FlatStyle = FlatStyle.Flat;
            OKButton.Image = ECG_Logger_Viewer.Resources.cancel_32;
            OKButton.Location = new Point(3, 3);
            OKButton.Name = "OKButton";
            OKButton.Size = new Size(65, 39);
            OKButton.TabIndex = 0;
            OKButton.Click += OKButtonClick;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            TableLayoutPanel1.ColumnCount = 1;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.Controls.Add(OKButton, 0, 0);
            TableLayoutPanel1.Location = new Point(352, 269);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            TableLayoutPanel1.Size = new Size(71, 45);
            TableLayoutPanel1.TabIndex = 25;
            // 
            // LabelVersion
            // 
            LabelVersion.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            LabelVersion.ForeColor = Color.White;
            LabelVersion.Location = new Point(69, 47);
            LabelVersion.Name = "LabelVersion";
            LabelVersion.Size = new Size(161, 21);
            LabelVersion.TabIndex = 27;
            LabelVersion.Text = "label2";
            // 
            // pictureBox2
            // 
            pictureBox2.Image = ECG_Logger_Viewer.Resources.CC_BY_NC_ND;
            pictureBox2.Location = new Point(15, 262);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(88, 31);
            pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox2.TabIndex = 33;
            pictureBox2.TabStop = false;
            // 
            // LbWeb
            // 
            LbWeb.AutoSize = true;
            LbWeb.Location = new Point(179, 280);
            LbWeb.Name = "LbWeb";
            LbWeb.Size = new Size(86, 13);
            LbWeb.TabIndex = 32;
            LbWeb.Text = "click to visite our";
            // 
            // LkADN
            // 
            LkADN.Location = new Point(179, 293);
            LkADN.Name = "LkADN";
            LkADN.Size = new Size(148, 13);
            LkADN.TabIndex = 31;
            LkADN.TabStop = true;
            LkADN.Text = "sourceforge website";
            LkADN.LinkClicked += LkADNLinkClicked;
            // 
            // LabelCopyright
            // 
            LabelCopyright.Location = new Point(15, 296);
            LabelCopyright.Margin = new Padding(6, 0, 3, 0);
            LabelCopyright.MaximumSize = new Size(150, 17);
            LabelCopyright.Name = "LabelCopyright";
            LabelCopyright.Size = new Size(150, 13);
            LabelCopyright.TabIndex = 30;
            LabelCopyright.Text = "Copyright";
            LabelCopyright.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmAbout
            // 
            AcceptButton = OKButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = OKButton;
            ClientSize = new Size(435, 315);
            Controls.Add(pictureBox2);
            Controls.Add(LbWeb);
            Controls.Add(LkADN);
            Controls.Add(LabelCopyright);
            Controls.Add(LabelVersion);
            Controls.Add(LabelProductName);
            Controls.Add(LogoPictureBox);
            Controls.Add(TextBoxDescription);
            Controls.Add(PictureBox1);
            Controls.Add(TableLayoutPanel1);
            Controls.Add(Label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            Padding = new Padding(9);
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            Load += frmAboutLoad;
            ((System.ComponentModel.ISupportInitialize)(LogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PictureBox1)).EndInit();
            TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label LabelVersion;
        internal Label LabelProductName;
        internal PictureBox LogoPictureBox;
        internal TextBox TextBoxDescription;
        internal Button OKButton;
        private IContainer components;
        internal PictureBox PictureBox1;
        internal Label Label1;
        internal TableLayoutPanel TableLayoutPanel1;
        private PictureBox pictureBox2;
        internal Label LbWeb;
        internal LinkLabel LkADN;
        internal Label LabelCopyright;

        #endregion
    }
}
