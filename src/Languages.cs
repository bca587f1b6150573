// PLACEHOLDER: to be written (issue 4)
namespace ECG_Logger_Viewer
{
    public static class Languages
    {
        public static void InitLanguage(string culture) { throw new System.NotImplementedException(); }
        public static void Lang_Form() { throw new System.NotImplementedException(); }
    }
}
