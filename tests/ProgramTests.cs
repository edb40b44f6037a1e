/*
 * Tests the language dialog and two non-public static helpers of ValneRa.Program. CallProgram
 * finds a helper by name through reflection and invokes it with the given arguments.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValneRa.Tests
{
    public class ProgramTests
    {
        static object CallProgram(string method, params object[] args)
        {
            Type program = typeof(FormChooseLanguage).Assembly.GetType("ValneRa.Program");
            return program.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Theory]
        [InlineData("E", "rbEnglish", "E")]
        [InlineData("", "rbFrench", "F")]
        public void ChooseLanguageChecksTheSavedLanguageAndOkGivesIt(string saved, string checkedButton, string chosen)
        {
            using (FormChooseLanguage form = new FormChooseLanguage(saved))
            {
                bool wasChecked = false;
                // The Shown handler records the radio button state and clicks OK, so the modal
                // dialog closes without user input.
                form.Shown += (sender, e) =>
                {
                    wasChecked = ((RadioButton)form.Controls[checkedButton]).Checked;
                    ((Button)form.Controls["btOk"]).PerformClick();
                };
                form.ShowDialog();
                Assert.True(wasChecked);
                Assert.Equal(chosen, form.mcChosenLanguage);
            }
        }

        /// <summary>
        /// The 1.9.0 against 1.10.0 case is newer only under a numeric comparison, not a string
        /// one. An update with just two parts, as in 1.2, counts as not newer.
        /// </summary>
        [Theory]
        [InlineData("1.2.3", "2.0.0", true)]
        [InlineData("1.2.3", "1.3.0", true)]
        [InlineData("1.2.3", "1.2.4", true)]
        [InlineData("1.9.0", "1.10.0", true)]
        [InlineData("1.2.3", "1.2.3", false)]
        [InlineData("2.0.0", "1.9.9", false)]
        [InlineData("1.2.3", "1.2", false)]
        public void IsNewerVersionComparesThreeNumbers(string current, string update, bool newer)
        {
            Assert.Equal(newer, CallProgram("isNewerVersion", current, update));
        }

        [Fact]
        public void GetVersionReadsVersionNumber()
        {
            string file = Path.GetTempFileName();
            // The name element also holds version-like text, so the test checks that only
            // versionNumber is read.
            File.WriteAllText(file, "<update><name>4.5.6</name><versionNumber>1.2.3</versionNumber></update>");
            Assert.Equal("1.2.3", CallProgram("getVersion", file));
            File.Delete(file);
        }
    }
}
