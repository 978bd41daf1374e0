using System;
using System.Windows.Forms;

namespace USBPolygraph2
{
    /// <summary>
    /// Second wizard screen: the exam questions, kept in order in Form1.gameInfo.questionList.
    /// A suggested question fills the text box, to be finished and added.
    /// </summary>
    public partial class Questions : Form
    {
        public Questions()
        {
            InitializeComponent();
            showQuestions(-1);
            setUILanguage();
        }

        public void setUILanguage()
        {
            int i = (int)Form1.localized.mLanguage;
            Text = Form1.localized.Questions_Array[i];
            labelIntro.Text = Form1.localized.Questions_Intro_Array[i];
            butAdd.Text = Form1.localized.Add_Array[i];
            labelExamQuestions.Text = Form1.localized.ExamQuestions_Array[i];
            butMoveUp.Text = Form1.localized.MoveUp_Array[i];
            butMoveDown.Text = Form1.localized.MoveDown_Array[i];
            butDelete.Text = Form1.localized.Delete_Array[i];
            labelSuggested.Text = Form1.localized.Suggested_Array[i];
            butBack.Text = Form1.localized.Back_Array[i];
            butNext.Text = Form1.localized.Next_Array[i];
            butHelp.Text = Form1.localized.Help_Array[i];
            lbSuggested.Items.Clear();
            lbSuggested.Items.AddRange(sampleQuestions());
        }

        private string[] sampleQuestions()
        {
            switch (Form1.localized.mLanguage)
            {
                case swLocalization.Language.FRENCH: return Form1.localized.FRA_SampleQuestions_Array;
                case swLocalization.Language.GERMAN: return Form1.localized.GER_SampleQuestions_Array;
                case swLocalization.Language.SPANISH: return Form1.localized.SPAN_SampleQuestions_Array;
                case swLocalization.Language.ITALIAN: return Form1.localized.ITA_SampleQuestions_Array;
                default: return Form1.localized.USA_SampleQuestions_Array;
            }
        }

        /// <summary>
        /// Lists gameInfo.questionList and selects the entry at index.
        /// </summary>
        private void showQuestions(int index)
        {
            lbQuestions.Items.Clear();
            foreach (EQuestions q in Form1.gameInfo.questionList)
            {
                lbQuestions.Items.Add(q.sQuestion);
            }
            lbQuestions.SelectedIndex = index;
        }

        /// <summary>
        /// Swaps the selected question with the one at offset from it, when both exist.
        /// </summary>
        private void moveQuestion(int offset)
        {
            int i = lbQuestions.SelectedIndex;
            int j = i + offset;
            if (i < 0 || j < 0 || j >= Form1.gameInfo.questionList.Count)
                return;
            EQuestions q = Form1.gameInfo.questionList[i];
            Form1.gameInfo.questionList[i] = Form1.gameInfo.questionList[j];
            Form1.gameInfo.questionList[j] = q;
            showQuestions(j);
        }

        private void butAdd_Click(object sender, EventArgs e)
        {
            string q = tbQuestion.Text.Trim();
            if (q.Length == 0)
                return;
            Form1.gameInfo.questionList.Add(new EQuestions(q));
            tbQuestion.Text = "";
            showQuestions(Form1.gameInfo.questionList.Count - 1);
        }

        private void butMoveUp_Click(object sender, EventArgs e)
        {
            moveQuestion(-1);
        }

        private void butMoveDown_Click(object sender, EventArgs e)
        {
            moveQuestion(1);
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            int i = lbQuestions.SelectedIndex;
            if (i < 0)
                return;
            Form1.gameInfo.questionList.RemoveAt(i);
            showQuestions(Math.Min(i, Form1.gameInfo.questionList.Count - 1));
        }

        private void lbSuggested_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbSuggested.SelectedItem != null)
                tbQuestion.Text = (string)lbSuggested.SelectedItem;
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            new ExamPrep
            {
                MdiParent = MdiParent
            }.Show();
            Close();
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            new CaseInfo
            {
                MdiParent = MdiParent
            }.Show();
            Close();
        }

        private void butHelp_Click(object sender, EventArgs e)
        {
            Form1.LaunchWebSitePage("questions.aspx");
        }
    }
}
