/*
 * Shows the loaded exam's start, end, duration, resolution and event list from Globals, and lets
 * the user edit event descriptions or change the start time. Event positions and descriptions are
 * paired by index in LstEventsPos and LstEventsDesc, and the ListView rows keep that order, so
 * FocusedItem.Index picks out both. Edits made through the text box set bSave. Closing with the
 * close button then writes a new start time back to Globals.ECGexam and reports OK; otherwise it
 * reports Cancel. The jump button instead scrolls the main form to the chosen event and closes.
 */
using System;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
/// <summary>Description for frmInfo.</summary>
public partial class frmInfo : Form
	{
	
		//bool vars
		bool bSave;

		//constructor
		public frmInfo()
		{
			InitializeComponent();
		}

		private void FrmInfoLoad(object sender, EventArgs e)
		{
            CenterToParent();
            var items = new string[4];
			ListViewItem itm = null;
			TextBox1.Visible = false;
			
			//Display Jump button
			BTJump.Visible = Globals.LstEventsPos.Count > 0;
			
			//select language for FORM
			Lang_Form();

            //selected exam time
            DateTimePicker1.Value = Globals.ECGexam.dDate;
            DateTimePicker1.Format = DateTimePickerFormat.Custom;

            //ListView DEFINITIONS
            ListView1.Clear();
			ListView1.Columns.Add(Globals.LgRM.GetString("FrmInfo_09"), 110);
            ListView1.Columns.Add(Globals.LgRM.GetString("FrmInfo_12"), 155);
            ListView1.View = View.Details;
			
            //present values
            DateTimePicker1.CustomFormat = Globals.LgRM.GetString("Date_03");
            // lDuration is a count of seconds, shown with the language's time pattern.
            LbDuration.Text = " " + TimeSpan.FromSeconds(Globals.ECGexam.lDuration).ToString(Globals.LgRM.GetString("Date_07"));
			// The end time is the start epoch plus the duration in seconds: epoch 1000 with
			// duration 3600 gives 4600, which is then turned back into a date.
			LbEnd.Text = Utility.GetDate(Globals.ECGexam.lEpoch + Globals.ECGexam.lDuration, true).ToString(" " + Globals.LgRM.GetString("Date_03"));
			LbRes.Text = Globals.ECGexam.bHiRes?Globals.LgRM.GetString("FrmInfo_06"):Globals.LgRM.GetString("FrmInfo_07");

			//present Events
			if (Globals.LstEventsPos.Count > 0)
			{
				ListView1.Visible = true;
				LbEvents.Text = Globals.LgRM.GetString("FrmInfo_08");
				LbEvents.ForeColor = System.Drawing.Color.DarkRed;
				// Each position is paired with the description at the same index, so LstEventsDesc
				// must hold at least as many entries as LstEventsPos.
				for (long count = 0; count <= Globals.LstEventsPos.Count - 1; count++)
				{
					items[0] = Globals.LstEventsDesc[(int) count];
					items[1] = Utility.GetDate(Globals.ECGexam.lEpoch + Globals.LstEventsPos[(int) count], true).ToString(Globals.LgRM.GetString("Date_03"));
					itm = new ListViewItem(items);
					ListView1.Items.Add(itm);
				}
			}
			else
			{
				ListView1.Visible = false;
				// With no events, the label's color and text depend on whether Globals.bAnalyzed
				// is set.
				if (!Globals.bAnalyzed)
				{
					LbEvents.ForeColor = System.Drawing.Color.DarkRed;
					LbEvents.Text = Globals.LgRM.GetString("FrmInfo_10");
				}
				else
				{
					LbEvents.ForeColor = System.Drawing.Color.DarkBlue;
					LbEvents.Text = Globals.LgRM.GetString("FrmInfo_11");
				}
			}
		}

		private void ListView1DoubleClick(object sender, EventArgs e)
		{
			TextBox1.Text = Globals.LstEventsDesc[ListView1.FocusedItem.Index];
			TextBox1.Visible = true;
			TextBox1.Select();
		}

		private void TextBox1KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(Keys.Return))
			{
				TextBox1.Visible = false;
				// The description list is written on every Enter, but bSave is set only when the
				// text differs from what the row shows.
				Globals.LstEventsDesc[ListView1.FocusedItem.Index] = TextBox1.Text;
				if (ListView1.Items[ListView1.FocusedItem.Index].SubItems[0].Text != TextBox1.Text)
				{
					ListView1.Items[ListView1.FocusedItem.Index].SubItems[0].Text = TextBox1.Text;
					bSave = true;
				}
			}
		}

		private void BTJumpClick(object sender, EventArgs e)
		{
			long _nPos;

			try
			{
				// With no focused row FocusedItem is null; the resulting exception is shown in the
				// message box and the form stays open.
				_nPos = Globals.LstEventsPos[ListView1.FocusedItem.Index];
				Globals._frmMain.HScrollBar1.Value = (int)_nPos;
				Plot.Draw_File_Points(_nPos, Globals.streamECG);
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void BtCloseClick(object sender, EventArgs e)
		{
            if (Globals.ECGexam.dDate != DateTimePicker1.Value | bSave)
			{
                // The picker value is converted to UTC before becoming a Unix timestamp, and dDate
                // and the filename are then rebuilt from that timestamp so all three agree.
                Globals.ECGexam.lEpoch = Utility.GetUnixTimestamp(DateTimePicker1.Value.ToUniversalTime());
                Globals.ECGexam.dDate = Utility.GetDate(Globals.ECGexam.lEpoch, true);
				Globals.ECGexam.sFilename = Utility.GetDate(Globals.ECGexam.lEpoch, true).ToString("yyyy-MM-dd_HHmmss") + " new";
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
			Close();
		}

        #region " Language "

        //Select language for FORM
		private void Lang_Form()
		{
			this.Text = Globals.LgRM.GetString("FrmInfo_01");
			LbDesc.Text = Globals.LgRM.GetString("FrmInfo_02");
			lbEstart.Text = Globals.LgRM.GetString("FrmInfo_03");
			LbEend.Text = Globals.LgRM.GetString("FrmInfo_04");
			LbEduration.Text = Globals.LgRM.GetString("FrmInfo_05");

			// Tooltip texts come from the language resources, like the label texts above.
			ToolTip _ToolTip1 = new ToolTip();

			_ToolTip1.SetToolTip(BTJump, Globals.LgRM.GetString("FrmInfo_13"));
			_ToolTip1.SetToolTip(BtClose, Globals.LgRM.GetString("FrmInfo_14"));
		}

        #endregion
    }
}
