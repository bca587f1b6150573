// PLACEHOLDER: to be written
namespace ECG_Logger_Viewer
{
    public partial class frmLog : System.Windows.Forms.Form
    {
    }
}
