using System;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    /// <summary>
    /// Wizard screen after ExamPrep: how to attach the sensors to the subject.
    /// </summary>
    public partial class ConnectHuman : Form
    {
        public ConnectHuman()
        {
            InitializeComponent();
            setUILanguage();
        }

        public void setUILanguage()
        {
            int i = (int)Form1.localized.mLanguage;
            butBack.Text = Form1.localized.Back_Array[i];
            butNext.Text = Form1.localized.Next_Array[i];
            butHelp.Text = Form1.localized.Help_Array[i];
            base.Text = Form1.localized.ConnectHumanTxt_Array[i];
            txt.TextAlign = ContentAlignment.MiddleCenter;
            txt.Text = Form1.localized.Connect_Human_Array[i];
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            new ConnectUSB
            {
                MdiParent = MdiParent
            }.Show();
            Close();
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            new ExamPrep
            {
                MdiParent = MdiParent
            }.Show();
            Close();
        }

        private void butHelp_Click(object sender, EventArgs e)
        {
            Form1.LaunchWebSitePage("connecthuman.aspx");
        }
    }
}
