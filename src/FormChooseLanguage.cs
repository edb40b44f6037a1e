/*
 * Modal language picker: it preselects a radio button from the code passed to the constructor and,
 * on OK, stores "E" or "F" in mcChosenLanguage for the caller to read after the form closes.
 */
using System;
using System.Windows.Forms;

namespace ValneRa
{
    public partial class FormChooseLanguage : Form
    {
        string mcInitLang = "";
        public string mcChosenLanguage = "";
        public FormChooseLanguage(string pInitLang)
        {
            mcInitLang = pInitLang;
            InitializeComponent();
        }

        private void FormChooseLanguage_Load(object sender, EventArgs e)
        {
            // Any code other than "F" or "E", including empty, preselects French.
            if (mcInitLang == "F") {
                rbFrench.Checked = true;
            } else if (mcInitLang == "E") {
                rbEnglish.Checked = true;
            } else {
                rbFrench.Checked = true;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            if (rbEnglish.Checked) { 
                mcChosenLanguage = "E";
            } else {
                mcChosenLanguage = "F";
            }
            this.Close();
        }
    }
}
