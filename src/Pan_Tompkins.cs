// PLACEHOLDER: to be written (issue 6)
namespace ECG_Logger_Viewer
{
    public static class Pan_Tompkins
    {
        public static void Init_QRS() { throw new System.NotImplementedException(); }
    }
}
