using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Writes one ECG channel as EDF (2 bytes per sample) or BDF (3 bytes per sample), with a
    /// 512-byte header followed by the sample stream.
    /// </summary>
    public static class Export
    {
        // ================================================================
        // subroutine: ecg_export_edf
        // Export ECG ".SDC" Data file to BDF (24bit dataformat) or EDF (16bit dataformat) file format
        // ================================================================
        public static bool ECG_Export_EDF(int iMode, MemoryStream inStream, string EDF_filename)
        {
            // initial conditions
            var iBlockSamples = 0;
            var i = 0;
            string Header = null;

            // Header of 256 characters:
            // 8   (unknown in this case)
            // 80 local patient identification
            // 80 local recording information
            // 216 reserved space

            var sEmpty = new string(' ', 80); // create empty string

            // open output edf file and step through edf buffer
            FileStream outStream = null;

            // ----------------------------------------------------------------
            // initialize export edf
            // ----------------------------------------------------------------
            Globals.bEsc = false;

            // update and display status bar
            Globals._frmMain.ProgressBar1.Maximum = (int)Globals.ECGexam.lFilesize;
            Globals._frmMain.LbProgress.Font = new System.Drawing.Font("MS Sans Serif", 8.25f, FontStyle.Regular);
            Globals._frmMain.LbProgress.Text = Globals.LgRM.GetString("FrmMain_Code_06");
            Globals._frmMain.ProgressBar1.Value = 0;
            Globals._frmMain.ProgressBar1.Visible = true;
            Globals._frmMain.Panel1.Visible = true;
            Globals._frmMain.Select();
            // Lets the status bar repaint before the long block loop starts.
            Application.DoEvents();

            // attempt to remove existing edf file
            // remove extension
            var OutputEDF_filename = EDF_filename.Remove(EDF_filename.Length - 4);
            // The last four characters of the given name are taken to be the extension, e.g.
            // "exam.sdc" becomes "exam.edf". Any mode other than ECG_EXP_EDF gets ".bdf".
            OutputEDF_filename = (iMode == Globals.ECG_EXP_EDF)
                ? OutputEDF_filename + ".edf"
                : OutputEDF_filename + ".bdf";

            if (File.Exists(OutputEDF_filename)) File.Delete(OutputEDF_filename);

            // ----------------------------------------------------------------
            // generate edf file
            // ----------------------------------------------------------------
            // fill edf header
            // filetype, 16 bit, 24 bit + 16 bit trigger
            outStream = new FileStream(OutputEDF_filename, FileMode.Create);

            // 8           Ascii header is 8 characters
            Header = (iMode == Globals.ECG_EXP_EDF) ? "0" : (char)255 + "BIOSEMI";
            // Adding spaces and then cutting keeps every field at its fixed width and truncates
            // longer values. The BDF id is char 255 plus "BIOSEMI", exactly 8 characters.
            Header = (Header + sEmpty).Substring(0, 8);

            // 80           local patient identification
            // The 80 char [ 0... 79] local patient identification consists of
            // four subfields without seperator, but each subfield has a
            // predifined maximum length and the subfield must be filled with
            // spaces if the actual subfield value is shorter than
            // the predifined maximum length

            //   subfield
            //     0.. 9  Patient code (10 char) | [slowOut_x.ecg.patient[0]. 9]Name of Patient (maximal 10 alpha-numeric cha) p 3
            //    10  
            //    11..15   Gender (5 char)      | [slowOut_x.ecg.patient[3]..4]Gender codes for male/female : m,f, "5chars"
            //    16  
            //    17..26  Date of birth (10 char) | [slowOut_x.ecg.patient[5] .. 8] Birth Date in format dd.mm.yyyy - Use "CHAR (10)" for birth dates before 1920.
            //    27  
            //    28..79   Patient name (52 char)
            Header += (Globals.sPatient[Settings.Default.Last_patient] + sEmpty).Substring(0, 80);

            // 80           local recoring identification
            // The 80 char [ 0...79] local recording identificatio consists of
            // five subfields with the same structure for subfield as described
            // for field 3
            //    subfield
            //     0.. 9   record identification code     | recorder ref "ref0 .. ref 19"     Device reference 20 chars 
            //    10   
            //    11..30   begin date of recording (20 char) (not used in Holter device version -system time stamp been used)
            //    31    
            //    32..39   Addressing (MAC address) (8 char)
            //    40   
            //    41..156  Stimulus, subjective physcological responses, etc
            //               (116 char)
            Header += ("ECG Logger Holter device" + sEmpty).Substring(0, 80);

            // 8, 8          startdata and time of recording
            // The 'startdate' is the recoring start date by numbers [81..88]: dd.mm.yy in European notation
            // The 'starttime' is the recording start time by numbers [89..96]: hh.mm.ss in European notation.
            // The internal clock of the recording device might not already be set
            // to the clocktime at the startdate-starttime, possibly due to
            // unavaibility of a realtime clock.
            Header += Globals.ECGexam.dDate.ToString("dd.MM.yy");
            // The date and the time are each exactly 8 characters, as the fixed layout requires.
            Header += Globals.ECGexam.dDate.ToString("HH.mm.ss"); // localtime

            // 8            initial number of bytes in the header of the selected ECG file
            // The number of bytes in the header record is a number [104..111].
            // For example, if there is one signal then the header record is
            // 256 byte long and this field contains the value 256
            Header += ("512" + sEmpty).Substring(0, 8);

            // 44           reserved space
            // If this is the BDF format, then these 26 empty bytes must be used as follows
            // [193..236]: "24BIT" if individual signals can be read as 24bit
            // words (third byte is signed int).
            // A considerable amount of (private or added commercially)
            // software does not allow filetypes other than 'EDF'.
            // This field might then contain the text below (bytes 193 thru 204) EDF_Prefix(0 thru 3), EDF_Type and EDF_Suffix
            Header = (iMode == Globals.ECG_EXP_EDF) ? Header + "EDF  " : Header + "24BIT";
            // "EDF  " or "24BIT" is 5 characters; with 39 spaces it fills the 44-character
            // reserved field.
            Header += sEmpty.Substring(0, 39);

            // 8            number of data records in the recording
            // The number of Data Records in the recording is a number [236..243]
            // If the duration of the data record = 1 sec, then this is the
            // duration of the recording in seconds.
            Header += (Globals.ECGexam.lDuration + sEmpty).Substring(0, 8);

            // 8            duration of a data record, in seconds
            // The duration of a Data Record in seconds is a number [244..251].
            // For rximple, if you have set 0.2 second per datarecord then this
            // field contains the value 0.2, provided that there is one signal
            Header += ("1" + sEmpty).Substring(0, 8);

            // 4, 16         number of EEG signals or channels"=bytes=rectanle"
            // The number of signals (N) ns in data record is a number in
            // [252..255] of ASCII format
            Header += ("1" + sEmpty).Substring(0, 4);

            // The next three fields must each contain N ASCII fields.
            // The i-th ASCII field must contain the information for datachannel #i, the
            // first ASCII field applied to datachannel #0, the second ASCII field to
            // datachannel #1, et cetera.
            // For clarity, then n' ASCII fields of a field, will always be shown in vertical
            // order on following pages of this readme file.

            // 16 x N       EEG label (name) (e.g. "Pz-Oz Grass")
            Header += ("ECG Holter" + sEmpty).Substring(0, 16);

            //80 x N        Prefilter signal used and start time
            // !!! EEG must describe the type of transducer and prefiltering applied, eg. whether any highpass or notch
            //     filtering was used. When this information is not known, as in many existing EDF files, this field
            //     should be left empty. For example "HP:0.1Hz"
            Header += ("Lead I" + sEmpty).Substring(0, 80);

            // 8 x N         physical dimension (e.g. uV or degreeC)
            Header += ("mV" + sEmpty).Substring(0, 8);

            // 8 x N         physical minimum (e.g. -500 or 34)
            Header += ("0" + sEmpty).Substring(0, 8);

            // 8 x N         physical maximum (e.g.  500 or 40)
            Header += (2.9999475.ToString("0.00").Replace(",", ".") + sEmpty).Substring(0, 8);

            // 8 x N         digital minimum (e.g. -2048)
            Header += ("0" + sEmpty).Substring(0, 8);

            // 8 x N         digital maximum (e.g. 2047)
            Header += ("1023" + sEmpty).Substring(0, 8);

            // 80 x N        prefiltering (e.g. HP:0.1Hz LP:75Hz)
            Header += ("HP:7Hz (2-pole) LP:25Hz (2-pole Sallen-Key)" + sEmpty).Substring(0, 80);

            // 8 x N         number of samples in each data record
            // "the number of samples in data record" of the ith signal is determined by the entry on the ascii field
            // at location [216 + 8N + i] with 0 <= i <= N
            // if not subscript N = number of data channels in a block, then a block = 1 epoch else for a
            // block has N epochs (N must be an integer)
            // Note that later blocks may contain more than one epoch or only non-contineous epochs

            Header += ("250" + sEmpty).Substring(0, 8);

            // 32 x N        reserved space per channel
            Header += sEmpty.Substring(0, 32);

            // fill edf header
            foreach (var ch in Header)
            {
                // The header is 256 fixed characters plus 256 for the single signal, 512 in all,
                // which matches the size field. Each character becomes one byte; one with a code
                // above 255, as in a patient name, becomes '?'.
                outStream.WriteByte(ch > 255 ? (byte)'?' : Convert.ToByte(ch));
            }

            // ----------------------------------------------------------------
            // fill edf data
            // ----------------------------------------------------------------
            Globals.lgSampleCnt = 0;
            try
            {
                // Rewinding to the start lets the same stream be exported again after earlier
                // reads.
                Globals.objBR = new BinaryReader(inStream);
                Globals.objBR.BaseStream.Seek(0, SeekOrigin.Begin);
                
                // The loop runs while at least 2 bytes remain. A trailing partial block makes a
                // read throw EndOfStreamException, which is caught below, and the samples already
                // written stay in the file.
                while (Globals.objBR.BaseStream.Position < Globals.objBR.BaseStream.Length - 1)
                {
                    // === block header is 12 bytes - 2 bytes long
                    Globals.ECGblock.count = Globals.objBR.ReadUInt16();
                    Globals.ECGblock.overruns = Globals.objBR.ReadUInt16();
                    Globals.ECGblock.epoch = Globals.objBR.ReadUInt32();
                    Globals.ECGblock.info = Globals.objBR.ReadByte();
                    Globals.ECGblock.type = Globals.objBR.ReadByte();
                    // The block header is 2+2+4+1+1+2 = 12 bytes.
                    Globals.ECGblock.rrdistance = Globals.objBR.ReadUInt16();

                    // set ecg exam resolution - 10 bits(2^^10) or 8 bits (2^^8)
                    Globals.ECGexam.bHiRes = (Globals.ECGblock.info & 4) == 4;
                    // Bit 2 of info (mask 4) selects the block layout. High-resolution blocks hold
                    // 250 samples of 2 bytes, the others 500 samples of 1 byte. Either way that is
                    // 500 data bytes, and with the header one 512-byte SDC block.
                    iBlockSamples = Globals.ECGexam.bHiRes ? Globals.ECG_SAMPLES : 500;

                    // === block data is samplerate blocks x 2 bytes
                    for (i = 0; i <= iBlockSamples - 1; i++)
                    {
                        // actual data is between 16 bits (2^16)
                        Globals.ECGblock.data[i] = (Globals.ECGexam.bHiRes) 
                            ? Globals.objBR.ReadUInt16()
                            : (ushort)(Globals.objBR.ReadByte() * 4);
                        // 8-bit samples were multiplied by 4 to share the scale of the 10-bit
                        // ones, e.g. 255 becomes 1020. BitConverter uses machine byte order, which
                        // is little-endian on Windows x86/x64.
                        outStream.Write(BitConverter.GetBytes(Globals.ECGblock.data[i]), 0, 2);

                        // add trigger for 3 byte dataformat
                        if (iMode == Globals.ECG_EXP_BDF)
                        {
                            // A zero high byte widens each sample to 3 bytes without changing its
                            // value.
                            outStream.WriteByte(0);
                        }
                    }

                    // update and display progress
                    Globals._frmMain.ProgressBar1.Value = (int)Globals.objBR.BaseStream.Position;
                    // Lets the cancel handler set bEsc while the loop runs. The flag is checked
                    // once per block.
                    Application.DoEvents();

                    // check escape button
                    if (Globals.bEsc)
                    {
                        // display warning
                        if (MessageBox.Show(Globals.LgRM.GetString("Msg_Exit"),
                            Globals.LgRM.GetString("Msg_Warning"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button2) == DialogResult.OK) break;
                        // Cancel clears the flag and carries on. OK leaves bEsc set and breaks, so
                        // the function returns false.
                        Globals.bEsc = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are shown but not rethrown. The partial file is kept, and the return
                // value depends only on bEsc.
                MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // close edf file
            outStream.Close();

            // update and display status bar
            Globals._frmMain.Panel1.Visible = false;
            Globals._frmMain.ProgressBar1.Visible = false;

            // True unless the user confirmed cancelling.
            return !Globals.bEsc;
        }
    }
}
