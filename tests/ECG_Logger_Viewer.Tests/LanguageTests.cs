/*
 * Checks the language switch and the resources behind it. Menu clicks change the thread culture,
 * the saved choice and the texts of menus, tooltips and beat-type names. The chosen language and
 * an untouched setting survive a write and read of the parameters. Each culture's resources must
 * hold every English key, plus usable date, time-span, format and file-filter strings. The About
 * box must show assembly data. The tests that use the main form start with App.Reset and either
 * end in English or switch to it first.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void LanguagesMenuSwitchesTextsAndKeepsTheChoice()
        {
            App.Reset();
            var main = App.Main;
            // Each tuple holds the menu item, the culture name, then the expected Tools text, Open
            // tooltip and bradycardia name; English comes last, so the form is left in English.
            var cases = new[]
            {
                Tuple.Create(main.FrançaisToolStripMenuItem, "fr-FR", "Outils", "Ouvrir un enregistrement", "Bradycardie"),
                Tuple.Create(main.ChineseToolStripMenuItem, "zh-TW", "工具", "開啟記錄", "心搏過緩"),
                Tuple.Create(main.EnglishToolStripMenuItem, "en-US", "Tools", "Open a recording", "Bradycardia"),
            };
            foreach (var c in cases)
            {
                // the culture is read in the same call: Invoke runs it in the caller's context
                Assert.Equal(c.Item2, App.Do(() => { c.Item1.PerformClick(); return Thread.CurrentThread.CurrentCulture.Name; }));
                // The choice is kept in Settings as the culture name, not only as the thread
                // culture.
                Assert.Equal(c.Item2, Settings.Default.Language);
                Assert.Equal(c.Item3, App.Do(() => main.ToolsToolStripMenuItem.Text));
                Assert.Equal(c.Item4, App.Do(() => main.BtOpen.ToolTipText));
                // The type-name list is rebuilt on each switch, and the context menu item shows
                // the same text.
                Assert.Equal(c.Item5, Globals.LstTypeNames[Globals.TYPE_BRADY]);
                Assert.Equal(c.Item5, App.Do(() => main.BradyContextStripMenuItem.Text));
                // the strings are the same whichever thread reads them
                Assert.Equal(App.Do(() => Globals.LgRM.GetString("FrmMain_Mn_20")), Globals.LgRM.GetString("FrmMain_Mn_20"));
            }
        }

        [Fact]
        public void ChosenLanguageAndUntouchedSettingsSurviveSaveAndReload()
        {
            App.Reset();
            App.Do(() => App.Main.FrançaisToolStripMenuItem.PerformClick());
            string grid = Settings.Default.Grid_Color;
            // what closing the window and the next start do
            App.Do(() => Utility.Write_Params());
            // Writing and then reading the parameters runs the save done at close and the load
            // done at start, one after the other.
            App.Do(() => Utility.Read_Params(false));
            Assert.Equal("fr-FR", Settings.Default.Language);
            Assert.Equal(grid, Settings.Default.Grid_Color);
            // Without this check, two empty values would pass the comparison above.
            Assert.NotEqual("", grid);
            App.Do(() => App.Main.EnglishToolStripMenuItem.PerformClick());
        }

        [Fact]
        public void EveryTextReadsInEachLanguageAndFormatsWork()
        {
            var time = new DateTime(2024, 3, 5, 14, 7, 9);
            foreach (string culture in new[] { "en-US", "fr-FR", "zh-TW" })
            {
                // Each culture's resources are read directly under a base name with the hyphen
                // made an underscore, for example ECG_Logger_Viewer.Lang.fr_FR, without the form.
                var rm = new System.Resources.ResourceManager("ECG_Logger_Viewer.Lang." + culture.Replace('-', '_'), typeof(Languages).Assembly);
                var ci = new CultureInfo(culture);
                // DateTime.ToString throws on an invalid format string, so this also checks that
                // every date format is usable in its culture.
                foreach (string key in new[] { "Date_01", "Date_03", "Date_04", "Date_05", "Date_06", "Date_11", "Date_12" })
                    Assert.NotEqual("", time.ToString(rm.GetString(key), ci));
                // Date_07 is a TimeSpan format: more than a day keeps its days
                Assert.StartsWith("1", TimeSpan.FromSeconds(90061).ToString(rm.GetString("Date_07"), ci));
                // 90061 seconds is 1 day, 1 hour, 1 minute and 1 second, so the text ends with the
                // clock part 01:01:01.
                Assert.EndsWith("01:01:01", TimeSpan.FromSeconds(90061).ToString(rm.GetString("Date_07"), ci));
                // The About text needs a {0} placeholder for the inserted value.
                Assert.Contains("X", string.Format(rm.GetString("FrmAbout_01"), "X"));
                // Each filter must be exactly one description and one pattern, split by a single
                // bar.
                foreach (string key in new[] { "File_Filter_01", "File_Filter_02", "File_Filter_03", "File_Filter_04", "File_Filter_06" })
                    Assert.Equal(2, rm.GetString(key).Split('|').Length);
                Assert.EndsWith("|*.hlr", rm.GetString("File_Filter_01"));
                // the same keys in every language
                var en = new System.Resources.ResourceManager("ECG_Logger_Viewer.Lang.en_US", typeof(Languages).Assembly);
                // Every key of the English set must also give non-empty text in the culture under
                // test; the failure message names the culture and the key.
                foreach (System.Collections.DictionaryEntry e in en.GetResourceSet(CultureInfo.InvariantCulture, true, true))
                    Assert.False(string.IsNullOrEmpty(rm.GetString((string)e.Key)), culture + " " + e.Key);
            }
        }

        [Fact]
        public void AboutShowsProductVersionCopyrightAndDescription()
        {
            App.Reset();
            App.Do(() => App.Main.EnglishToolStripMenuItem.PerformClick());
            frmAbout about = null;
            string product = null, version = null, copyright = null, description = null;
            // The hook gets the About form while it is shown, copies its texts and closes it so
            // that the menu click can return.
            App.OnDialog = f =>
            {
                about = f as frmAbout;
                product = about.LabelProductName.Text;
                version = ((Label)about.Controls["LabelVersion"]).Text;
                copyright = about.LabelCopyright.Text;
                description = about.TextBoxDescription.Text;
                f.Close();
            };
            App.Do(() => App.Main.AboutToolStripMenuItem.PerformClick());
            Assert.NotNull(about);
            var asm = typeof(frmMain).Assembly;
            var v = asm.GetName().Version;
            Assert.Equal(asm.GetCustomAttribute<AssemblyTitleAttribute>().Title, product);
            Assert.Equal("version " + v.Major + "." + v.Minor + " build " + v.Build + "." + v.Revision, version);
            Assert.StartsWith(asm.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright + "-", copyright);
            Assert.StartsWith(Globals.LgRM.GetString("StDESCRIPTION"), description);
            // the splash filled what frmMainLoad and frmAbout read
            Assert.Equal(asm.GetCustomAttribute<AssemblyProductAttribute>().Product, Globals.AssemblyData.Product);
            Assert.Equal(asm.GetCustomAttribute<AssemblyDescriptionAttribute>().Description, Globals.AssemblyData.Description);
            Assert.Equal(asm.GetCustomAttribute<AssemblyTrademarkAttribute>().Trademark, Globals.AssemblyData.Trademark);
        }
    }
}
