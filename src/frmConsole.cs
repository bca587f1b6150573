/*
 * Serial console dialog. On load it sends a "?" command and shows the reply. A timer then polls
 * the serial port and appends whatever arrived to the read-only box, and pressing Enter in the
 * input line sends that line with a newline. Closing by any route stops the timer, and a read
 * error disconnects the port and closes the form.
 */
using System;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    public partial class frmConsole : Form
    {
        public frmConsole()
        {
            InitializeComponent();
        }

        private void FrmConsoleLoad(object sender, EventArgs e)
        {
            // set de start position for the form
            CenterToParent();

            Lang_Form();

            KeyPreview = true;
            // With no default button, Enter reaches InputLine's KeyPress handler instead of
            // clicking a button.
            AcceptButton = null;
            // We start timer for communication
            Timer1.Enabled = true;
            // set the focus on the input Line
            InputLine.Select();
            RtConsole.Text = Serial.SerialCMD("?", 100);
        }

        private void BtCloseClick(object sender, EventArgs e)
        {
            Timer1.Enabled = false;
            // retoune le résultat d'un simple click avant de fermer la boîte
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmConsoleFormClosing(object sender, FormClosingEventArgs e)
        {
            // However the console is closed, its timer stops reading the port.
            Timer1.Enabled = false;
        }

        private void BtClearClick(object sender, EventArgs e)
        {
            RtConsole.Text = "";
        }

        private void InputLineKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') // '\r (carriage return)
            {
                // Marks Enter as handled so the TextBox does not process the key itself.
                e.Handled = true;
                try
                {
                    Serial.ComSerialPort.DiscardOutBuffer();
                    // Only a TimeoutException is caught here, and the line is cleared afterwards
                    // whether or not the write succeeded.
                    Serial.ComSerialPort.Write(InputLine.Text + "\n");
                }
                catch (TimeoutException ex)
                {
                    MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Warning"));
                }
                InputLine.Text = "";
            }
        }

        private void RtConsoleTextChanged(object sender, EventArgs e)
        {
            // Putting the caret at the end and scrolling keeps the newest output visible after
            // each append or clear.
            RtConsole.Select(RtConsole.TextLength, 0);
            RtConsole.ScrollToCaret();
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            string inputstring = null;
            try
            {
                inputstring = Serial.ComSerialPort.ReadExisting();
                if (!string.IsNullOrEmpty(inputstring))
                {
                    RtConsole.Text += inputstring;
                }
            }
            catch (Exception ex)
            {
                // Polling stops first so no further tick runs while the message box is open, then
                // the connection is dropped before closing.
                Timer1.Enabled = false;
                Serial.SerialDisconnect();
                MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Warning"));
                Close();
            }
        }

        private void Lang_Form()
        {
            //Always use localization
            Text = Globals.LgRM.GetString("FrmConsole_01");
        }
    }
}
