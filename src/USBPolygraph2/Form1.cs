using System;
using System.Diagnostics;
using System.Windows.Forms;
using Pelrerio.Libs;

namespace USBPolygraph2
{
    /// <summary>
    /// The main MDI window. Its statics are shared by every screen: the polygraph, the localized
    /// text, the random source and the case being examined.
    /// </summary>
    public partial class Form1 : Form
    {
        public const string PRODUCT_NAME = "USB Polygraph";
        // Base address of the online help; each screen names its page.
        public const string HELP_SITE = "https://www.example.com/help/";

        public static swPolygraph myPolygraph = new swPolygraph();
        public static swLocalization localized;
        public static Random rand = new Random();
        public static GameInfo gameInfo = new GameInfo();
        // False while ExamPrep or PolygraphForm is open.
        public static bool bPolygraphFormClosed = true;

        string sAllRights;

        public Form1()
        {
            InitializeComponent();
            localized = new swLocalization(this);
            // Selecting the language calls localized.setLanguage.
            languageComboBox.SelectedIndex = (int)swLocalization.Language.ENGLISH;
        }

        public static void HandleException(string moduleName, Exception e)
        {
            swUSB.HandleException(moduleName, e);
        }

        public static void LaunchWebSitePage(string page)
        {
            try
            {
                // Windows opens the address in the default browser; other systems hand it to xdg-open.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    Process.Start(HELP_SITE + page);
                else
                    Process.Start("xdg-open", HELP_SITE + page);
            }
            catch (Exception e)
            {
                HandleException("Form1.LaunchWebSitePage", e);
            }
        }

        public void setLanguage_AllRights(string s)
        {
            sAllRights = s;
            allRightsLabel.Text = s;
        }

        public void setLanguage_FileMenu()
        {
            int i = (int)localized.mLanguage;
            fileMenuItem.Text = localized.File_Array[i];
            exitMenuItem.Text = localized.Exit_Array[i];
            polygraphMenuItem.Text = localized.Polygraph_Array[i];
            examWizardMenuItem.Text = localized.Exam_Wizard_Array[i];
            openInterrogationMenuItem.Text = localized.Open_Interrogation_Array[i];
            helpMenuItem.Text = localized.Help_Array[i];
            onlineHelpMenuItem.Text = localized.Online_Help_Array[i];
            aboutMenuItem.Text = localized.About_Array[i];
        }

        /// <summary>
        /// The polygraph tells of device arrival and removal through this window's messages.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (myPolygraph.bStarted)
            {
                myPolygraph.MessageProc(m.HWnd, (uint)m.Msg, m.WParam, m.LParam);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// While an exam is open, asks before starting a new one; Yes closes the open screens.
        /// </summary>
        private bool startNewExam()
        {
            if (bPolygraphFormClosed)
                return true;
            if (MessageBox.Show(localized.New_Exam_Array[(int)localized.mLanguage], PRODUCT_NAME, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;
            foreach (Form child in MdiChildren)
            {
                child.Close();
            }
            return true;
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void examWizardMenuItem_Click(object sender, EventArgs e)
        {
            if (!startNewExam())
                return;
            new CaseInfo
            {
                MdiParent = this
            }.Show();
        }

        private void openInterrogationMenuItem_Click(object sender, EventArgs e)
        {
            if (!startNewExam())
                return;
            myPolygraph.Start(Handle);
            new PolygraphForm(true)
            {
                MdiParent = this
            }.Show();
        }

        private void onlineHelpMenuItem_Click(object sender, EventArgs e)
        {
            LaunchWebSitePage("help.aspx");
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(PRODUCT_NAME + Environment.NewLine + sAllRights, localized.About_Array[(int)localized.mLanguage]);
        }

        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            localized.setLanguage((swLocalization.Language)languageComboBox.SelectedIndex);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            myPolygraph.Close();
        }
    }
}
