using System;

namespace USBPolygraph2
{
    /// <summary>
    /// Wizard screen after ExamPrep: how to attach the sensors to the subject.
    /// </summary>
    public class ConnectHuman : WizardPage
    {
        public ConnectHuman()
        {
            Name = "ConnectHuman";
            setUILanguage();
        }

        public void setUILanguage()
        {
            int i = (int)Form1.localized.mLanguage;
            butBack.Text = Form1.localized.Back_Array[i];
            butNext.Text = Form1.localized.Next_Array[i];
            butHelp.Text = Form1.localized.Help_Array[i];
            Text = Form1.localized.ConnectHumanTxt_Array[i];
            txt.Text = Form1.localized.Connect_Human_Array[i];
        }

        protected override void butNext_Click(object sender, EventArgs e)
        {
            GoTo(new ConnectUSB());
        }

        protected override void butBack_Click(object sender, EventArgs e)
        {
            GoTo(new ExamPrep());
        }

        protected override void butHelp_Click(object sender, EventArgs e)
        {
            Form1.LaunchWebSitePage("connecthuman.aspx");
        }
    }
}
