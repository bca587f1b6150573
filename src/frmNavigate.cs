/*
 * Moves the main window's ECG view to beats of a chosen type, or to two dates taken from the exam.
 * The combo box picks one of six beat types, or a seventh entry that switches the First and Last
 * buttons to two date jumps built from the exam's RR dates and epoch. The buttons and the Home,
 * End, Left and Right keys set a direction code and call GetNext. GetNext walks the shared
 * peak-position and type lists until it meets a beat of the chosen type, then sets the main
 * scrollbar and redraws that block. The last hit is kept so that repeated presses go on from it
 * while the scrollbar stays where it was.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

// |------------------------------------------------------------|
// |                                                            |
// |               NAVIGATION DIALOG FORMULARY                  |
// |                                                            |
// |------------------------------------------------------------|
namespace ECG_Logger_Viewer
{
    public class frmNavigate : Form
    {
        int iBlockType = Globals.TYPE_NORMAL_N;
        /// <summary>
        /// Index into both Globals.LstPeaksPos and Globals.LstTypes, which GetNext reads with the
        /// same index.
        /// </summary>
        private long lItem;
        private long lItemPrev;
        /// <summary>
        /// Direction code: -1 and 1 step one beat at a time; -2 and 2 make GetNext start from
        /// before the first beat or after the last.
        /// </summary>
        private int iDir;
        /// <summary>
        /// lItemPrev and lBlockPrev record the last beat found and its block, so GetNext can go on
        /// from that beat.
        /// </summary>
        private long lBlockPrev;
        private IContainer components;
        //--------------------------------------------------------
        public frmNavigate()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------
        // Load
        //--------------------------------------------------------
        void FrmNavigateLoad(object sender, EventArgs e)
        {
            // Lets the form's KeyDown fire even while CmbType has the focus.
            KeyPreview = true;
            Lang_Form();
            // Lang_Form must run first, because it clears and refills the items. Setting index 0
            // fires CmbTypeSelectedIndexChanged, which sets iBlockType to TYPE_NORMAL.
            CmbType.SelectedIndex = 0;
            lItem = Globals._frmMain.HScrollBar1.Value;
            CmbType.Select();
        }

        //--------------------------------------------------------
        // Key shortcuts
        //--------------------------------------------------------
        void FrmNavigateKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Home:
                    BtFirstClick(sender, e);
                    e.Handled = true;
                    break;
                case Keys.End:
                    BtLastClick(sender, e);
                    e.Handled = true;
                    break;
                case Keys.Right:
                    // Entry 6 hides Next and Prev, so the arrow keys do nothing there. Home and
                    // End still run the two date jumps.
                    if (CmbType.SelectedIndex != 6) BtNextClick(sender, e);
                    e.Handled = true;
                    break;
                case Keys.Left:
                    if (CmbType.SelectedIndex != 6) BtPrevClick(sender, e);
                    e.Handled = true;
                    break;
            }
        }

        //--------------------------------------------------------
        // Close
        //--------------------------------------------------------
        void FrmReportKeyDown(object sender, KeyEventArgs e)
        {
            // Closes the dialog only on Ctrl+N.
            if (e.Control)
                if (e.KeyCode == Keys.N)
                    Close();
        }

        //--------------------------------------------------------
        // Sellect beat type
        //--------------------------------------------------------
        void CmbTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Restores the four buttons first, so leaving entry 6 undoes the changes made below.
            BtNext.Visible = true;
            BtFirst.Text = "|<";
            BtPrev.Visible = true;
            BtLast.Text = ">|";

            switch (CmbType.SelectedIndex)
            {
                case 0: iBlockType = Globals.TYPE_NORMAL; break;
                case 1: iBlockType = Globals.TYPE_BRADY; break;
                case 2: iBlockType = Globals.TYPE_TACHY; break;
                case 3: iBlockType = Globals.TYPE_EXSYS; break;
                case 4: iBlockType = Globals.TYPE_PAUSE; break;
                case 5: iBlockType = Globals.TYPE_ARTEFACT; break;
                // Entry 6 leaves iBlockType unchanged. First and Last now show the localized StMin
                // and StMax labels.
                case 6:
                    BtNext.Visible = false;
                    BtFirst.Text = Globals.LgRM.GetString("StMin");
                    BtPrev.Visible = false;
                    BtLast.Text = Globals.LgRM.GetString("StMax");
                    break;
            }
        }

        //--------------------------------------------------------
        // Button << (First)
        //--------------------------------------------------------
        void BtFirstClick(object sender, EventArgs e)
        {
            if (CmbType.SelectedIndex == 6)               // min
            {
                // Seconds from the exam epoch, minus one, raised to 0 if negative. The same number
                // is passed to Draw_File_Points and to the scrollbar as a block index.
                long lSecs = Globals.ECGexam.lRRmaxDate - Globals.ECGexam.lEpoch - 1;
                if (lSecs < 0)
                    lSecs = 0;
                Plot.Draw_File_Points(lSecs, Globals.streamECG);
                Globals._frmMain.HScrollBar1.Value = (int)lSecs;
                return;
            }
            // GetNext turns -2 into a forward scan that starts before index 0.
            iDir = -2;
            GetNext();
        }

        //--------------------------------------------------------
        // Button >> (Last)
        //--------------------------------------------------------
        void BtLastClick(object sender, EventArgs e)
        {
            if (CmbType.SelectedIndex == 6)               // max
            {
                long lSecs = Globals.ECGexam.lRRMinDate - Globals.ECGexam.lEpoch - 1;
                if (lSecs < 0)
                    lSecs = 0;
                Plot.Draw_File_Points(lSecs, Globals.streamECG);
                Globals._frmMain.HScrollBar1.Value = (int)lSecs;
                return;
            }
            // GetNext turns 2 into a backward scan that starts after the last index.
            iDir = 2;
            GetNext();
        }

        //--------------------------------------------------------
        // Button < (Prev)
        //--------------------------------------------------------
        void BtPrevClick(object sender, EventArgs e)
        {
            iDir = -1;
            GetNext();
        }

        //--------------------------------------------------------
        // Button > (Next)
        //--------------------------------------------------------
        void BtNextClick(object sender, EventArgs e)
        {
            iDir = 1;
            GetNext();
        }

        //--------------------------------------------------------
        // GET POSITION
        //--------------------------------------------------------
        void GetNext()
        {
            long lBlock = 0;

            if (Globals.bOpened == false)
                return;
            // Every exit below resets the cursor, including the return taken when no matching beat
            // is found.
            Cursor = Cursors.WaitCursor;

            // init block
            if (iDir == 2)
            {
                // Count is one past the end, so the first decrement lands on the last beat. With
                // 10 beats, the scan tests 9, 8 and so on down to 0.
                lItem = Globals.LstPeaksPos.Count;     // LAST
                iDir = -1;
            }
            else if (iDir == -2)
            {
                lItem = -1;                            // FIRST
                iDir = 1;
            }
            else if (Globals._frmMain.HScrollBar1.Value == lBlockPrev)
                lItem = lItemPrev;
            else
            {
                lItem = Globals._frmMain.HScrollBar1.Value + 1;
                // Index of the first peak whose sample position lies past the start of the current
                // block. Because the loop steps before it tests, Next first tests the beat after
                // this one, and Prev the beat before it.
                lItem = Globals.LstPeaksPos.FindIndex(x => x > Globals._frmMain.HScrollBar1.Value * Globals.ECG_SAMPLES);
                // With no peak past it, the search starts after the last beat.
                if (lItem < 0) lItem = Globals.LstPeaksPos.Count;
            }

            // Steps, then checks bounds, then tests the type. If no beat of the type lies in that
            // direction, the scan runs off either end and returns without moving the view.
            do
            {
                switch (iDir)
                {
                    case -1:
                        lItem--;
                        break;
                    case 1:
                        lItem++;
                        break;
                }
                if (lItem > Globals.LstPeaksPos.Count -1 | lItem < 0)
                {
                    Cursor = Cursors.Default;
                    return;
                }
            } while (Globals.LstTypes[(int)lItem] != iBlockType);

            // finding Block
            lBlock = Globals.LstPeaksPos[(int)lItem] / Globals.ECG_SAMPLES;
            // Block index of the found beat. A peak at 1260 gives 1260 / 250, that is
            // block 5.
            Globals._frmMain.HScrollBar1.Value = (int)lBlock;
            // Redraws the block and updates the scrollbar. lItemPrev and lBlockPrev are saved only
            // after a beat is found, so a failed search keeps the previous position.
            Plot.Draw_File_Points(lBlock, Globals.streamECG);
            lItemPrev = lItem;
            lBlockPrev = lBlock;
            Cursor = Cursors.Default;
        }

        //--------------------------------------------------------
        // Language
        //--------------------------------------------------------
        void Lang_Form()
        {
            Text = Globals.LgRM.GetString("FrmNav_01");
            CmbType.Items.Clear();
            // The item order must match the cases in CmbTypeSelectedIndexChanged. Indices 0 to 5
            // map to beat types, and the seventh item must stay at index 6, which the handlers
            // test for.
            CmbType.Items.Add(Globals.LstTypeNames[Globals.TYPE_NORMAL]);
            CmbType.Items.Add(Globals.LstTypeNames[Globals.TYPE_BRADY]);
            CmbType.Items.Add(Globals.LstTypeNames[Globals.TYPE_TACHY]);
            CmbType.Items.Add(Globals.LstTypeNames[Globals.TYPE_EXSYS]);
            CmbType.Items.Add(Globals.LstTypeNames[Globals.TYPE_PAUSE]);
            CmbType.Items.Add(Globals.LstTypeNames[Globals.TYPE_ARTEFACT]);
            CmbType.Items.Add(Globals.LgRM.GetString("FrmNav_02"));
        }

        //--------------------------------------------------------
        // Dispose
        //--------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose. The base Form then
            // disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //-------------------------------------------------------------
        // Initialize component
        //-------------------------------------------------------------
        private void InitializeComponent()
        {
            CmbType = new ComboBox();
            BtLast = new Button();
            BtNext = new Button();
            BtPrev = new Button();
            BtFirst = new Button();
            SuspendLayout();
            // 
            // CmbType
            // 
            CmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbType.FormattingEnabled = true;
            CmbType.Location = new System.Drawing.Point(9, 6);
            CmbType.Name = "CmbType";
            CmbType.Size = new System.Drawing.Size(125, 21);
            CmbType.TabIndex = 9;
            CmbType.Tag = "0";
            CmbType.SelectedIndexChanged += CmbTypeSelectedIndexChanged;
            // 
            // BtLast
            // 
            BtLast.BackgroundImageLayout = ImageLayout.None;
            BtLast.Cursor = Cursors.Hand;
            BtLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            BtLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            BtLast.FlatStyle = FlatStyle.System;
            BtLast.Location = new System.Drawing.Point(104, 33);
            BtLast.Name = "BtLast";
            BtLast.Size = new System.Drawing.Size(30, 25);
            BtLast.TabIndex = 5;
            BtLast.Tag = "4";
            BtLast.Text = ">|";
            BtLast.UseVisualStyleBackColor = true;
            BtLast.Click += BtLastClick;
            // 
            // BtNext
            // 
            BtNext.BackgroundImageLayout = ImageLayout.None;
            BtNext.Cursor = Cursors.Hand;
            BtNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            BtNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            BtNext.FlatStyle = FlatStyle.System;
            BtNext.Location = new System.Drawing.Point(72, 33);
            BtNext.Name = "BtNext";
            BtNext.Size = new System.Drawing.Size(30, 25);
            BtNext.TabIndex = 6;
            BtNext.Tag = "3";
            BtNext.Text = ">";
            BtNext.UseVisualStyleBackColor = true;
            BtNext.Click += BtNextClick;
            // 
            // BtPrev
            // 
            BtPrev.BackgroundImageLayout = ImageLayout.None;
            BtPrev.Cursor = Cursors.Hand;
            BtPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            BtPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            BtPrev.FlatStyle = FlatStyle.System;
            BtPrev.Location = new System.Drawing.Point(40, 33);
            BtPrev.Name = "BtPrev";
            BtPrev.Size = new System.Drawing.Size(30, 25);
            BtPrev.TabIndex = 7;
            BtPrev.Tag = "2";
            BtPrev.Text = "<";
            BtPrev.UseVisualStyleBackColor = true;
            BtPrev.Click += BtPrevClick;
            // 
            // BtFirst
            // 
            BtFirst.BackgroundImageLayout = ImageLayout.None;
            BtFirst.Cursor = Cursors.Hand;
            BtFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            BtFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            BtFirst.FlatStyle = FlatStyle.System;
            BtFirst.Location = new System.Drawing.Point(8, 33);
            BtFirst.Name = "BtFirst";
            BtFirst.Size = new System.Drawing.Size(30, 25);
            BtFirst.TabIndex = 8;
            BtFirst.Tag = "1";
            BtFirst.Text = "|<";
            BtFirst.UseVisualStyleBackColor = true;
            BtFirst.Click += BtFirstClick;
            // 
            // frmNavigate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(144, 66);
            Controls.Add(CmbType);
            Controls.Add(BtLast);
            Controls.Add(BtNext);
            Controls.Add(BtPrev);
            Controls.Add(BtFirst);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNavigate";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Navigation";
            Load += new System.EventHandler(this.FrmNavigateLoad);
            KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNavigateKeyDown);
            ResumeLayout(false);
        }

        /// <summary>
        /// The controls are created in InitializeComponent. Being internal, they can be reached
        /// from anywhere in the assembly.
        /// </summary>
        internal ComboBox CmbType;
        internal Button BtLast;
        internal Button BtNext;
        internal Button BtPrev;
        internal Button BtFirst;
    }
}
