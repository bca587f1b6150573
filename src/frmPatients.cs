/*
 * Lists as patients the sub-folders of Settings.Default.User_path that lack the System attribute.
 * Picking one shows the BIRTH, GENDER and NOTES values from that folder's patient file. Save, or
 * making a new folder, writes them back. On load the form picks the patient chosen in the main
 * window's patient box; on close it refreshes that box and picks there the patient last picked
 * here. Fill_List has to run before either pick, since a name can only be selected once the list
 * holds it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Patients are the sub-folders of Settings.Default.User_path; the details of each one are kept
    /// in its patient.ini (Globals.stPatientFilename).
    /// </summary>
    public partial class frmPatients : Form
    {
        public frmPatients()
        {
            InitializeComponent();
        }

        void FrmPatientsLoad(object sender, EventArgs e)
        {
            this.CenterToParent();
            Lang_Form();
            Fill_List();
            // The patient of the patient box is the one selected when the form opens.
            if (Globals._frmMain.CmbPatient.SelectedIndex != -1)
                LstPatients.SelectedItem = Globals._frmMain.CmbPatient.SelectedItem;
        }

        void FrmPatientsFormClosed(object sender, FormClosedEventArgs e)
        {
            // The patient box is filled again; selecting the patient through it runs its own
            // handler, so the patient path, the file dialogs and the history follow.
            Utility.GetPatient();
            if (LstPatients.SelectedIndex != -1)
                Globals._frmMain.CmbPatient.SelectedItem = LstPatients.SelectedItem;
        }

        //--------------------------------------------------------
        // Patient list: the folders as Utility.GetPatient reads them
        //--------------------------------------------------------
        void Fill_List()
        {
            LstPatients.Items.Clear();
            // Paths in this form are built by plain concatenation, so User_path must end in a
            // separator. Hidden folders without the System attribute are still listed, in the
            // order GetDirectories gives them.
            foreach (var Patient in new DirectoryInfo(Settings.Default.User_path).GetDirectories()
                                                                                 .Where(a => (a.Attributes & FileAttributes.System) == 0))
            {
                LstPatients.Items.Add(Patient.Name);
            }
        }

        void LstPatientsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list also raises this, with nothing selected.
            if (LstPatients.SelectedIndex == -1) return;
            TxtName.Text = LstPatients.SelectedItem.ToString();
            // These are cleared first so that a patient with no file, or with a file lacking a
            // key, shows blanks instead of the previous patient's values.
            TxtBirth.Text = "";
            TxtGender.Text = "";
            TxtNotes.Text = "";
            string sPatientFile = Settings.Default.User_path + TxtName.Text + @"\" + Globals.stPatientFilename;
            if (!File.Exists(sPatientFile)) return;
            // patient.ini lines: KEY=value
            foreach (string line in File.ReadAllLines(sPatientFile))
            {
                // Splits at the first '=', so a value may itself hold one: NOTES=a=b gives a=b.
                // The [PATIENT] header has no '=' and is skipped, keys match case-sensitively and
                // untrimmed, and a repeated key keeps its last value.
                int i = line.IndexOf('=');
                if (i < 0) continue;
                switch (line.Substring(0, i))
                {
                    case "BIRTH": TxtBirth.Text = line.Substring(i + 1); break;
                    case "GENDER": TxtGender.Text = line.Substring(i + 1); break;
                    case "NOTES": TxtNotes.Text = line.Substring(i + 1); break;
                }
            }
        }

        //--------------------------------------------------------
        // Write patient.ini of one patient's folder
        //--------------------------------------------------------
        void Write_Patient(string stPatient)
        {
            // StreamWriter creates the file or overwrites all of it, so every save rewrites all
            // three keys; the patient's folder must already exist.
            Globals.fPatient = new StreamWriter(Settings.Default.User_path + stPatient + @"\" + Globals.stPatientFilename);
            Globals.fPatient.WriteLine("[PATIENT]");
            Globals.fPatient.WriteLine("BIRTH=" + TxtBirth.Text);
            Globals.fPatient.WriteLine("GENDER=" + TxtGender.Text);
            Globals.fPatient.WriteLine("NOTES=" + TxtNotes.Text);
            Globals.fPatient.Close();
        }

        void BtNewClick(object sender, EventArgs e)
        {
            string stPatient = TxtName.Text.Trim();
            // A blank name trims to "" and so tests User_path itself, which exists, giving the
            // warning; an existing patient name is refused the same way.
            if (Directory.Exists(Settings.Default.User_path + stPatient))
            {
                MessageBox.Show(Globals.LgRM.GetString("FrmPatient_10"), Globals.LgRM.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Directory.CreateDirectory(Settings.Default.User_path + stPatient);
            Write_Patient(stPatient);
            Fill_List();
            // Selecting the new name raises LstPatientsSelectedIndexChanged, which reads back the
            // file just written.
            LstPatients.SelectedItem = stPatient;
        }

        void BtSaveClick(object sender, EventArgs e)
        {
            if (LstPatients.SelectedIndex == -1) return;
            // Saves under the selected folder's name, not TxtName, so an edited name is not
            // applied by this button.
            Write_Patient(LstPatients.SelectedItem.ToString());
        }

        void BtCloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Cultures

        void Lang_Form()
        {
            this.Text = Globals.LgRM.GetString("FrmPatient_01");
            LbTitle.Text = Globals.LgRM.GetString("FrmPatient_01");
            LbList.Text = Globals.LgRM.GetString("FrmPatient_02");
            LbName.Text = Globals.LgRM.GetString("FrmPatient_03");
            LbBirth.Text = Globals.LgRM.GetString("FrmPatient_04");
            LbGender.Text = Globals.LgRM.GetString("FrmPatient_05");
            LbNotes.Text = Globals.LgRM.GetString("FrmPatient_06");
            BtNew.Text = Globals.LgRM.GetString("FrmPatient_07");
            BtSave.Text = Globals.LgRM.GetString("FrmPatient_08");

            ToolTip toolComment = new ToolTip();
            toolComment.SetToolTip(BtClose, Globals.LgRM.GetString("FrmPatient_09"));
        }

        #endregion
    }
}
