using System;
using System.Windows.Forms;

namespace USBPolygraph2
{
    /// <summary>
    /// First wizard screen: the case, the subject and the subject's gender, kept in
    /// Form1.gameInfo.
    /// </summary>
    public partial class CaseInfo : Form
    {
        public CaseInfo()
        {
            InitializeComponent();
            tbCaseName.Text = Form1.gameInfo.sCase;
            tbSubject.Text = Form1.gameInfo.sSubject;
            rbMale.Checked = Form1.gameInfo.bIsMale;
            rbFemale.Checked = !Form1.gameInfo.bIsMale;
            setUILanguage();
        }

        public void setUILanguage()
        {
            int i = (int)Form1.localized.mLanguage;
            Text = Form1.localized.Case_Info_Array[i];
            labelCaseName.Text = Form1.localized.CaseName_Array[i];
            labelSubject.Text = Form1.localized.SubjectName_Array[i];
            rbMale.Text = Form1.localized.Male_Array[i];
            rbFemale.Text = Form1.localized.Female_Array[i];
            butNext.Text = Form1.localized.Next_Array[i];
            butHelp.Text = Form1.localized.Help_Array[i];
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            Form1.gameInfo.sCase = tbCaseName.Text;
            Form1.gameInfo.sSubject = tbSubject.Text;
            Form1.gameInfo.bIsMale = rbMale.Checked;
            new Questions
            {
                MdiParent = MdiParent
            }.Show();
            Close();
        }

        private void butHelp_Click(object sender, EventArgs e)
        {
            Form1.LaunchWebSitePage("caseinfo.aspx");
        }
    }
}
