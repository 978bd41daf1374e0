/*
 * Shows one step of a wizard inside the MDI parent: localized prep text with Back, Next and Help
 * buttons. Next opens ConnectHuman and Back opens Questions, each under the same MdiParent, and
 * then this form closes. Form1.bPolygraphFormClosed is cleared when the form is built and set
 * again when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    public partial class ExamPrep : Form
    {
        public const string CR = "\r\n";

        public ExamPrep()
        {
            InitializeComponent();
            Form1.bPolygraphFormClosed = false;

            setUILanguage();
        }

        public void setUILanguage()
        {
            // The language enum's integer value indexes every localized array, so each array needs
            // an entry for each language value.
            int i = (int)Form1.localized.mLanguage;

            butBack.Text = Form1.localized.Back_Array[i];
            butNext.Text = Form1.localized.Next_Array[i];
            butHelp.Text = Form1.localized.Help_Array[i];
            Text = Form1.localized.Exam_PrepTxt_Array[i];
            txt.TextAlign = ContentAlignment.MiddleCenter;
            txt.Text = Form1.localized.Exam_Prep_Array[i];
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            new ConnectHuman
            {
                MdiParent = MdiParent
            }.Show();
            Close();
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            new Questions
            {
                MdiParent = MdiParent
            }.Show();
            Close();
        }

        private void butHelp_Click(object sender, EventArgs e)
        {
            Form1.LaunchWebSitePage("examprep.aspx");
        }

        private void ExamPrep_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1.bPolygraphFormClosed = true;
        }
    }
}
