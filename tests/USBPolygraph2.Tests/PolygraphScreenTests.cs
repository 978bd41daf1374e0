using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace USBPolygraph2.Tests
{
    public class PolygraphScreenTests
    {
        static swExamData NewExam(out PolygraphForm screen)
        {
            StandIn.MainWindow();
            Form1.myPolygraph.Start(IntPtr.Zero);
            screen = new PolygraphForm(true);
            return new swExamData(screen, new Label(), 63, 90, new Button(), new Button());
        }

        static void Read(int count)
        {
            for (int i = 0; i < count; i++)
                Form1.myPolygraph.RequestDataFromPolygraph();
        }

        // Ends the 30-second analysis that follows an answer.
        static void EndAnalysis(swExamData exam)
        {
            typeof(swExamData).GetField("flowWaitTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(exam, DateTime.Now);
            exam.Update(0.5f, false);
        }

        [Fact]
        public void ExamRunScoresTheAnswersFromTheDeviceReadings()
        {
            StandIn.Plug(StandIn.ORIGINAL_IDS,
                "70 400 500", "72 410 520", "90 430 600", "65 380 480",
                "80 450 700", "95 470 720", "110 490 740", "120 500 760");
            swExamData exam = NewExam(out PolygraphForm screen);
            exam.AddQType(swExamDatum.QType.Q_CONTROL, "Have you ever told a lie?", true, true);
            exam.AddCalculatingBaselines();
            exam.AddQType(swExamDatum.QType.Q_EXAM, "Did you take the money?", false, false);

            exam.Update(0.5f, false);
            Read(4);
            exam.ButtonClicked(false);
            EndAnalysis(exam);
            exam.Update(0.5f, false);
            exam.ButtonClicked(true);

            // The averages leave out each channel's highest and lowest samples.
            swPolygraph polygraph = Form1.myPolygraph;
            Assert.Equal(new[] { 71, 405, 510 }, new[] { polygraph.bl_pulse_avg, polygraph.bl_skin_avg, polygraph.bl_breath_avg });
            Assert.Equal(-swExamData.BAD_BIAS, polygraph.bl_bias);
            Assert.True(polygraph.bBaseLinesSet);

            exam.Update(0.5f, false);
            Read(4);
            exam.ButtonClicked(true);
            Form1.rand = new Random(5);
            EndAnalysis(exam);

            // A steep rise scores 45 points or more: LIE unless the second draw is above 90.
            Random expected = new Random(5);
            expected.Next(0, 28);
            Assert.Equal(expected.Next(0, 100) <= 90 ? swExamDatum.TRUTHLIE.LIE : swExamDatum.TRUTHLIE.TRUTH, exam.QData[2].QuestionResult);
            Assert.Equal(swExamDatum.TRUTHLIE.NONE, exam.QData[0].QuestionResult);
            exam.Update(0.5f, false);
            Assert.True(exam.bTestComplete);
            screen.Close();
        }

        [Fact]
        public void SliderFindsTheQuestionOfASample()
        {
            StandIn.Plug(null);
            swExamData exam = NewExam(out PolygraphForm screen);
            exam.AddQType(swExamDatum.QType.Q_CONTROL, "first", false, false);
            exam.AddQType(swExamDatum.QType.Q_EXAM, "second", false, false);
            exam.QData[0].nDataStartIndex = 0;
            exam.QData[0].nDataEndIndex = 4;
            exam.QData[1].nDataStartIndex = 4;
            exam.QData[1].nDataEndIndex = 8;

            Assert.Same(exam.QData[0], exam.FindDatumIndex(4));
            Assert.Same(exam.QData[1], exam.FindDatumIndex(8));
            Assert.Null(exam.FindDatumIndex(9));
            screen.Close();
        }

        [Fact]
        public void PauseStopsTheRecording()
        {
            StandIn.Plug(StandIn.ORIGINAL_IDS, "70 400 500");
            NewExam(out PolygraphForm screen);
            screen.Show();

            StandIn.Click(screen, "butPause");
            Read(1);

            Assert.Empty(Form1.myPolygraph.data);
            Assert.Equal("Continue", StandIn.Find<Button>(screen, "butPause").Text);
            screen.Close();
        }
    }
}
