// PLACEHOLDER: to be written
namespace ECG_Logger_Viewer
{
    public partial class frmPatients : System.Windows.Forms.Form
    {
    }
}
