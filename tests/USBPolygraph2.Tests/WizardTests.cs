/*
 * The first test walks the wizard from the Polygraph menu through CaseInfo, Questions, ExamPrep,
 * ConnectHuman and ConnectUSB to PolygraphForm, finding each screen as the single open MDI child
 * of its type. It then checks that the subject's details and the edited question list reach the
 * exam that PolygraphForm holds. The control questions depend on Form1.rand, so a seed is chosen
 * beforehand that makes both subject questions appear. The second test opens ConnectUSB with no
 * device, plugs one in, and pumps events until Next is enabled.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace USBPolygraph2.Tests
{
    public class WizardTests
    {
        [Fact]
        public void WhatTheWizardStoresReachesTheExamScript()
        {
            StandIn.Plug(StandIn.ORIGINAL_IDS, "70 400 500");
            Form1 main = StandIn.MainWindow();
            main.Show();
            ((ToolStripMenuItem)main.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();

            CaseInfo caseInfo = main.MdiChildren.OfType<CaseInfo>().Single();
            StandIn.Find<TextBox>(caseInfo, "tbSubject").Text = "Jane Roe";
            StandIn.Find<RadioButton>(caseInfo, "rbFemale").Checked = true;
            StandIn.Click(caseInfo, "butNext");

            Questions questions = main.MdiChildren.OfType<Questions>().Single();
            TextBox question = StandIn.Find<TextBox>(questions, "tbQuestion");
            question.Text = "Did you take the money?";
            StandIn.Click(questions, "butAdd");
            question.Text = "Were you at the office on Friday?";
            StandIn.Click(questions, "butAdd");
            // The first suggestion is added through the same Add button, and it is the one moved
            // up below.
            StandIn.Find<ListBox>(questions, "lbSuggested").SelectedIndex = 0;
            StandIn.Click(questions, "butAdd");
            StandIn.Click(questions, "butMoveUp");
            // The steps below add a blank entry and then a question that Delete removes. The
            // expected list at the end contains neither.
            question.Text = " ";
            StandIn.Click(questions, "butAdd");
            question.Text = "Is this a mistake?";
            StandIn.Click(questions, "butAdd");
            StandIn.Click(questions, "butDelete");
            StandIn.Click(questions, "butNext");
            StandIn.Click(main.MdiChildren.OfType<ExamPrep>().Single(), "butNext");
            StandIn.Click(main.MdiChildren.OfType<ConnectHuman>().Single(), "butNext");

            // A seed whose first two draws are even asks both questions about the subject.
            int seed = Enumerable.Range(0, 100).First(s => { Random r = new Random(s); return (r.Next() & 1) == 0 && (r.Next() & 1) == 0; });
            Form1.rand = new Random(seed);
            // The seed is set just before this Next because the exam is built on the way to
            // PolygraphForm.
            StandIn.Click(main.MdiChildren.OfType<ConnectUSB>().Single(), "butNext");

            PolygraphForm polygraph = main.MdiChildren.OfType<PolygraphForm>().Single();
            // examData is private, so it is read by reflection.
            swExamData exam = (swExamData)typeof(PolygraphForm).GetField("examData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(polygraph);
            string[] asked = exam.QData.Where(d => d.qType == swExamDatum.QType.Q_CONTROL).Select(d => d.sQuestion).ToArray();
            // Contains is used because the test does not fix where the control questions fall.
            Assert.Contains("Are you a Female?", asked);
            Assert.Contains("Do people sometimes call you Jane?", asked);
            // The exam questions keep the order set on the Questions screen, with the moved-up
            // suggestion in second place.
            Assert.Equal(new[] { "Did you take the money?", "Did you try to lie to me today?", "Were you at the office on Friday?" },
                exam.QData.Where(d => d.qType == swExamDatum.QType.Q_EXAM).Select(d => d.sQuestion));
            main.Close();
        }

        [Fact]
        public void ConnectUsbEnablesNextOnceConnected()
        {
            StandIn.Plug(null);
            Form1 main = StandIn.MainWindow();
            main.Show();
            ConnectUSB connect = new ConnectUSB { MdiParent = main };
            connect.Show();
            Button next = StandIn.Find<Button>(connect, "butNext");
            Assert.False(next.Enabled);
            Assert.EndsWith("USB Polygraph is not connected.", StandIn.Find<Label>(connect, "txt").Text);

            // The device is plugged in only after the screen is shown, so the screen has to notice
            // it without another click.
            StandIn.Plug(StandIn.ORIGINAL_IDS, "70 400 500");
            // Events are pumped so the form can react, polling for up to 40 × 100 ms = 4 seconds.
            for (int i = 0; i < 40 && !next.Enabled; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.True(next.Enabled);
            Assert.EndsWith("USB Polygraph is connected.", StandIn.Find<Label>(connect, "txt").Text);
            main.Close();
        }
    }
}
