/*
 * Lists the files on a device reached through Serial, lets the user check one, and downloads it
 * over the serial port into a file chosen in a save dialog. Load_File_List fills the list from the
 * device's "LS" reply, and the delete menu items send "R" commands and then reload it.
 * BtImportClick calls FileDump, whose read loop runs Application.DoEvents so that Timer1Tick can
 * redraw progress from the shared fields count and totalReadBytes. Globals.bEsc carries a cancel
 * request from the Escape key or the close button into that loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace ECG_Logger_Viewer
{


    public partial class frmImport
    {

		/// <summary>
		/// Byte count the device announces for the current download; it is the progress bar maximum
		/// and the base of the remaining-time estimate.
		/// </summary>
		private long count;
		private long totalReadBytes;
		/// <summary>
		/// Built by Load_File_List from the reply line containing "data__" and used as the file
		/// name in InfoDump.
		/// </summary>
		private string sInfoFilename;


        public frmImport()
        {
            this.InitializeComponent();
        }



        private void FrmImportLoad(System.Object sender, System.EventArgs e)
        {
            this.CenterToParent();
            this.KeyPreview = true;
            this.BtInfo.Enabled = true;
            this.BtImport.Enabled = true;
            this.BtClose.Enabled = true;
            this.CheckedListBox1.Enabled = true;
            this.LblFileDLL.Text = "";
            this.ProgressBar.Visible = false;
            this.Lang_Form();
            this.Load_File_List();
        }

        private void FrmImportKeyPress(System.Object sender, KeyPressEventArgs e)
        {
            // Escape always raises bEsc, but closes the form only while no download is shown;
            // during a download FileDump picks up the flag and asks for confirmation.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
				Globals.bEsc = true;
				if (!this.ProgressBar.Visible)
				{
					this.Close();
				}
            }
        }




        private void Load_File_List()
        {
			string[] values = Serial.SerialCMD("LS",600).Split('\n');
			string[] lstDir = null;

            this.CheckedListBox1.Items.Clear();

            foreach (string value in values)
			{
                // Reading stops at the first empty line, so a trailing newline in the reply ends
                // the list.
                if (string.IsNullOrEmpty(value)) {
		            break;
		        }
				
				// Runs of spaces become one and "\r" is removed, so fields split cleanly by single
				// spaces.
				lstDir = System.Text.RegularExpressions.Regex.Replace(value,"( ){2,}" , " ").Replace("\r","").Split(' ');

				if (value.IndexOf("data__", StringComparison.Ordinal) > -1)
				{
					this.sInfoFilename = lstDir[0] + "_" + lstDir[1].Replace(":", "") + "_" + lstDir[3];
				}
				else
				{
					// Fields 3 and 2 are swapped for display, so the last column is field 2, which
					// BtImportClick reads as a byte count, and the third column is field 3, which
					// holds the file number.
					this.CheckedListBox1.Items.Add(lstDir[0] + " " + lstDir[1] + "   " + lstDir[3] + "   " + lstDir[2]);
					// Each add selects the first row again. Delete uses the selected row, import
					// the checked one.
					this.CheckedListBox1.SelectedIndex = 0;
				}
			}
        }



        private void DeleteToolStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
			string sMsg = null;
			string[] lstDir = null;

			if (this.CheckedListBox1.SelectedItem == null)
			{
                return;
			}

			// The same collapse as in Load_File_List, so index 2 is the third displayed column.
			sMsg = System.Text.RegularExpressions.Regex.Replace((string)(this.CheckedListBox1.SelectedItem),"( ){2,}" , " ");
			lstDir = sMsg.Split(' ');

            if (MessageBox.Show(Globals.LgRM.GetString("Delete_02") + lstDir[2], Globals.LgRM.GetString("Msg_Delete"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
				lstDir[1] = lstDir[1].Replace(":", "");
				// Characters 4 and 5 of the third column form the file number sent with "R"; the
				// list is then reloaded from the device.
				Serial.SerialCMD("R" + lstDir[2].Substring(4, 2),100);

                this.Load_File_List();
            }
        }



        private void DeleteInfoFileToolStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            if (MessageBox.Show(Globals.LgRM.GetString("Delete_01"), Globals.LgRM.GetString("Msg_Delete"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                Serial.SerialCMD("R__",100);
            }
        }



        private void CheckedListBox1ItemCheck(System.Object sender, ItemCheckEventArgs e)
        {
			System.Windows.Forms.CheckedListBox.CheckedIndexCollection checkedIndices = null;

			// Only a change to Checked is handled. ItemCheck fires before the new state applies,
			// so CheckedIndices still holds the previous item, which is unchecked to keep at most
			// one checked.
			if (e.NewValue != CheckState.Checked)
			{
                return;
			}
            checkedIndices = this.CheckedListBox1.CheckedIndices;

			if (checkedIndices.Count > 0)
			{
                this.CheckedListBox1.SetItemChecked(checkedIndices[0], false);
			}

			this.ProgressBar.Visible = false;
			this.LblFileDLL.Text = "";

        }




        private void BtImportClick(System.Object sender, System.EventArgs e)
        {
			string sMsg = null;
			string[] lstDir = null;

			if (this.CheckedListBox1.CheckedItems.Count == 0)
			{
                return;
			}
			
			this.ProgressBar.Visible = true;
			this.ProgressBar.Value = 0;

			sMsg = (string)this.CheckedListBox1.CheckedItems[0];
			sMsg = sMsg.Split(' ').Last();

			// The estimate in seconds is bytes * 11 / baud; for example, 115200 bytes at 115200
			// baud give 11 s, shown as "00:11".
			this.LblFileDLL.Text = Globals.LgRM.GetString("FrmImport_06") + TimeSpan.FromSeconds((int)(Convert.ToDecimal(sMsg) * 11 / Convert.ToDecimal(Settings.Default.Baud_rate))).ToString(@"mm\:ss");

			sMsg = System.Text.RegularExpressions.Regex.Replace((string)(this.CheckedListBox1.CheckedItems[0]), "( ){2,}", " ");
			lstDir = sMsg.Split(' ');

			lstDir[1] = lstDir[1].Replace(":", "");
			// The default name is the date, the time without colons, a space, and the third
			// column.
			this.SaveFileDialog1.FileName = lstDir[0] + "_" + lstDir[1] + " " + lstDir[2];
			this.SaveFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_01");
			this.SaveFileDialog1.FilterIndex = 1;
			this.SaveFileDialog1.InitialDirectory = Globals.sPatientPath;
			this.SaveFileDialog1.RestoreDirectory = true;

            if (this.SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
				this.BtInfo.Enabled = false;
				this.BtImport.Enabled = false;
				this.CheckedListBox1.Enabled = false;

				// A file that already exists is removed first, so a cancelled or failed download
				// leaves no old content under that name.
				if (File.Exists(this.SaveFileDialog1.FileName))
				{
					File.Delete(this.SaveFileDialog1.FileName);
				}

                // BtClose stays enabled during the dump, so it can request a cancel through bEsc.
                if (FileDump(lstDir[2].Substring(4, 2), this.SaveFileDialog1.FileName))
				{
					MessageBox.Show(Globals.LgRM.GetString("FrmImport_07"), Globals.LgRM.GetString("Msg_Device"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
                    
				this.ProgressBar.Visible = false;
				this.LblFileDLL.Text = "";

				this.BtInfo.Enabled = true;
				this.BtImport.Enabled = true;
				this.CheckedListBox1.Enabled = true;
			}
        }



        private void Timer1Tick(System.Object sender, System.EventArgs e)
        {
			// totalReadBytes never exceeds count, the progress bar maximum, because each Read asks
			// for at most the remaining bytes.
			this.ProgressBar.Value = (int)this.totalReadBytes;
			this.LblFileDLL.Text = Globals.LgRM.GetString("FrmImport_06") + TimeSpan.FromSeconds((int)((decimal)(this.count - this.totalReadBytes) * 11 / Convert.ToDecimal(Settings.Default.Baud_rate))).ToString(@"mm\:ss");
			Application.DoEvents();
        }


        private void BtInfoClick(System.Object sender, System.EventArgs e)
        {
            Globals.FrmLog = new frmLog();
            Globals.FrmLog.ShowDialog();
        }

        private void BtCloseClick(System.Object sender, System.EventArgs e)
        {
			if (this.ProgressBar.Visible)
			{
				Globals.bEsc = true;
				return;
			}

			this.DialogResult = DialogResult.Cancel;
			this.Close();
        }





		public void InfoDump()
		{
			// User_path and sInfoFilename are joined with no separator added.
			System.IO.File.WriteAllText(Settings.Default.User_path + this.sInfoFilename, Serial.SerialCMD("D__",100));
		}




        
		public bool FileDump(string sFileNumber, string sFilename)
		{
			byte[] imported;

			int bytesRead = 0;
			int currentFill = 0;
			int remaining = 0;

			// The first line the port returns after the "D" command is taken as the size of the
			// file.
			Serial.SerialCMD("D" + sFileNumber, -1);
			Thread.Sleep(200);

			try
			{
				this.count = Convert.ToInt64(Serial.ComSerialPort.ReadLine());
				// Sizes below zero or from int.MaxValue up are rejected because the buffer, the
				// remaining count and ProgressBar.Maximum are all int.
				if (this.count < 0 || this.count >= int.MaxValue)
				{
					throw new OverflowException();
				}
			}
            catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR IMPORT (read size)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
			}

			imported = new byte[this.count];
			bytesRead = 0;
			currentFill = 0;
			remaining = (int)this.count;

			Globals.bEsc = false;

			Cursor.Current = Cursors.WaitCursor;
			this.ProgressBar.Maximum = (int)this.count;
			this.Timer1.Enabled = true;

			this.totalReadBytes = 0;

			// With a one-second timeout, a stalled device ends the loop with a TimeoutException,
			// and the bytes received so far are kept.
			Serial.ComSerialPort.ReadTimeout = 1000;

			try
			{
				do {
					// Read returns whatever has arrived, so the buffer fills in pieces; for count
					// 1000, reads of 400 and then 600 leave remaining at 0 and end the loop.
					bytesRead = Serial.ComSerialPort.Read(imported, currentFill, remaining);
					currentFill += bytesRead;
					remaining -= bytesRead;
					this.totalReadBytes += bytesRead;

					if (Globals.bEsc)
					{
						// OK disconnects and leaves bEsc set, so nothing is saved and the method
						// returns false; Cancel clears the flag and the download continues.
						if ((Globals.bEsc) & (MessageBox.Show(Globals.LgRM.GetString("FrmImport_08"), Globals.LgRM.GetString("Msg_Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) == DialogResult.OK)
						{
							Serial.SerialDisconnect();
							break;
						}
						else
						{
							Globals.bEsc = false;
						}
					}
					Application.DoEvents();
				} while (remaining > 0 && bytesRead > 0);

			}
            catch (TimeoutException ex)
			{
				// The buffer is cut to the bytes actually received, and that partial data is then
				// saved unless a cancel is pending.
				Array.Resize(ref imported, (int)this.totalReadBytes);
				MessageBox.Show(ex.Message);
			}
            catch (Exception ex)
			{
				Serial.SerialDisconnect();
				this.Timer1.Enabled = false;
				Serial.ComSerialPort.ReadTimeout = 5;
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message);
				return false;
			}

			try
			{
				if (!Globals.bEsc)
				{
					File.WriteAllBytes(sFilename, imported);
				}
			}
            catch (Exception ex)
			{
				// Nothing is saved, so the download fails as a cancelled one does.
				MessageBox.Show(ex.Message);
				Globals.bEsc = true;
			}

			this.ProgressBar.Value = (int)this.totalReadBytes;
			this.Timer1.Enabled = false;

			// The one-second download timeout is replaced by 5 ms once the dump is finished.
			Serial.ComSerialPort.ReadTimeout = 5;
			Cursor.Current = Cursors.Default;

			// True only when the user did not cancel and writing the file succeeded.
			return !Globals.bEsc;
		}






        private void Lang_Form()
        {
			this.Text = Globals.LgRM.GetString("FrmImport_01");

			this.LbDesc.Text = Globals.LgRM.GetString("FrmImport_02");
			this.LbHeader.Text = Globals.LgRM.GetString("FrmImport_03");

			ToolTip ToolTip1 = new ToolTip();
			ToolTip1.SetToolTip(this.BtInfo, Globals.LgRM.GetString("FrmImport_09"));
			ToolTip1.SetToolTip(this.BtImport, Globals.LgRM.GetString("FrmImport_10"));
        }

    }





}
