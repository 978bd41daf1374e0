/*
 * These tests drive the exam screen and its data through the shared static Form1.myPolygraph, so
 * each one resets it through NewExam before use. NewExam starts the polygraph on whatever sample
 * file the test has just plugged, Read takes readings one request at a time, and EndAnalysis
 * forces the wait after an answer to run out. The scoring test seeds Form1.rand right before an
 * analysis ends, and VerdictDrawAtMost90 replays that seeded sequence to predict the verdict. The
 * other tests cover question lookup by sample index, pausing, disposal of old backgrounds on
 * resize, and the chart's channel bands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelrerio.Utils;
using Xunit;

namespace USBPolygraph2.Tests
{
    public class PolygraphScreenTests
    {
        /// <summary>
        /// The window that StandIn.MainWindow returns is thrown away; the call is made only so that
        /// Form1.myPolygraph and Form1.gameInfo are replaced before Start searches for a device.
        /// </summary>
        static swExamData NewExam(out PolygraphForm screen)
        {
            StandIn.MainWindow();
            Form1.myPolygraph.Start(IntPtr.Zero);
            screen = new PolygraphForm(true);
            return new swExamData(screen, new Label(), 63, 90, new Button(), new Button());
        }

        /// <summary>
        /// Each call is one request, so with three readings in the file a Read(4) records the first
        /// reading twice.
        /// </summary>
        static void Read(int count)
        {
            for (int i = 0; i < count; i++)
                Form1.myPolygraph.RequestDataFromPolygraph();
        }

        // Ends the 30-second analysis that follows an answer.
        static void EndAnalysis(swExamData exam)
        {
            // The field is private, so it is set by reflection; if it is renamed, GetField returns
            // null and SetValue throws. The Update call after it sees the wait as finished.
            typeof(swExamData).GetField("flowWaitTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(exam, DateTime.Now);
            exam.Update(0.5f, false);
        }

        // With Form1.rand seeded 5, the first draw is the base score and the second the verdict.
        static bool VerdictDrawAtMost90()
        {
            // This seed matches the Form1.rand seed the test uses. The prediction holds only while
            // scoring draws exactly these two values, in this order and with these ranges.
            Random draws = new Random(5);
            // The base-score draw is thrown away here; it only moves the sequence on to the
            // verdict draw.
            draws.Next(0, 28);
            return draws.Next(0, 100) <= 90;
        }

        [Fact]
        public void ExamRunScoresTheAnswersFromTheDeviceReadings()
        {
            // There are twelve readings, four for each Read(4). The first four feed the baselines,
            // the next four rise far above them and the last four fall below them.
            StandIn.Plug(StandIn.ORIGINAL_IDS,
                "70 400 500", "72 410 520", "90 430 600", "65 380 480",
                "80 450 700", "95 470 720", "110 490 740", "120 500 760",
                "60 370 470", "55 360 460", "50 350 450", "45 340 440");
            swExamData exam = NewExam(out PolygraphForm screen);
            // A control question, a baseline step and two exam questions give QData indices 0 to
            // 3, so the exam questions are at 2 and 3.
            exam.AddQType(swExamDatum.QType.Q_CONTROL, "Have you ever told a lie?", true, true);
            exam.AddCalculatingBaselines();
            exam.AddQType(swExamDatum.QType.Q_EXAM, "Did you take the money?", false, false);
            exam.AddQType(swExamDatum.QType.Q_EXAM, "Were you at home?", false, false);

            exam.Update(0.5f, false);
            Read(4);
            exam.ButtonClicked(false);
            EndAnalysis(exam);
            exam.Update(0.5f, false);
            exam.ButtonClicked(true);

            // The averages leave out each channel's highest and lowest samples.
            swPolygraph polygraph = Form1.myPolygraph;
            // The pulses 70, 72, 90 and 65 lose 90 and 65, leaving (70+72)/2 = 71. Skin drops 430
            // and 380 to give 405, and breath drops 600 and 480 to give 510.
            Assert.Equal(new[] { 71, 405, 510 }, new[] { polygraph.bl_pulse_avg, polygraph.bl_skin_avg, polygraph.bl_breath_avg });
            Assert.Equal(-swExamData.BAD_BIAS, polygraph.bl_bias);
            Assert.True(polygraph.bBaseLinesSet);

            exam.Update(0.5f, false);
            Read(4);
            exam.ButtonClicked(true);
            // The generator is reseeded just before the analysis ends, so the scoring draws are
            // the ones VerdictDrawAtMost90 replays.
            Form1.rand = new Random(5);
            EndAnalysis(exam);

            // A steep rise scores 45 points or more: LIE unless the verdict's draw is above 90.
            bool likely = VerdictDrawAtMost90();
            Assert.Equal(likely ? swExamDatum.TRUTHLIE.LIE : swExamDatum.TRUTHLIE.TRUTH, exam.QData[2].QuestionResult);
            // The control question gets no verdict.
            Assert.Equal(swExamDatum.TRUTHLIE.NONE, exam.QData[0].QuestionResult);

            // A fall below the baselines scores under 35: TRUTH unless the verdict's draw is above 90.
            exam.Update(0.5f, false);
            Read(4);
            exam.ButtonClicked(false);
            // Reseeding with 5 again makes this verdict use the same draw, so the one likely value
            // decides both questions.
            Form1.rand = new Random(5);
            EndAnalysis(exam);
            Assert.Equal(likely ? swExamDatum.TRUTHLIE.TRUTH : swExamDatum.TRUTHLIE.LIE, exam.QData[3].QuestionResult);
            // One more Update after the last analysis is needed before the exam reports itself
            // complete.
            exam.Update(0.5f, false);
            Assert.True(exam.bTestComplete);
            screen.Close();
        }

        [Fact]
        public void SliderFindsTheQuestionOfASample()
        {
            // Plug(null) clears POLYGRAPH_SAMPLES, so no device is found; the lookup needs no
            // readings.
            StandIn.Plug(null);
            swExamData exam = NewExam(out PolygraphForm screen);
            exam.AddQType(swExamDatum.QType.Q_CONTROL, "first", false, false);
            exam.AddQType(swExamDatum.QType.Q_EXAM, "second", false, false);
            // The two ranges share sample 4.
            exam.QData[0].nDataStartIndex = 0;
            exam.QData[0].nDataEndIndex = 4;
            exam.QData[1].nDataStartIndex = 4;
            exam.QData[1].nDataEndIndex = 8;

            // Sample 4 ends the first range and starts the second, and the first question is
            // returned. So range ends are inclusive and the earlier question wins. Sample 9 is
            // past every range and gives null.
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

            // Click also runs pending window events, so the pause has taken effect before the
            // read.
            StandIn.Click(screen, "butPause");
            Read(1);

            // A reading was available, so an empty list shows that the pause stopped it from being
            // recorded.
            Assert.Empty(Form1.myPolygraph.data);
            Assert.Equal("Continue", StandIn.Find<Button>(screen, "butPause").Text);

            // Each redraw releases the background it replaces.
            screen.Width += 20;
            Image shown = screen.BackgroundImage;
            screen.Width += 20;
            Assert.Equal(screen.Width, screen.BackgroundImage.Width);
            // A disposed Image throws when Width is read, which shows that the replaced background
            // was released.
            Assert.ThrowsAny<Exception>(() => shown.Width);
            screen.Close();
        }
    
        [Fact]
        public void ChartDrawsEachChannelInItsBandWithItsBaseline()
        {
            // Ten reads alternate these two readings, giving five of each.
            StandIn.Plug(StandIn.ORIGINAL_IDS, "70 400 500", "90 600 800");
            NewExam(out PolygraphForm screen);
            Read(10);
            // A pulse baseline of 150 lies away from both recorded pulses, 70 and 90, and is
            // marked as set so that the chart draws it.
            Form1.myPolygraph.bl_pulse_avg = 150;
            Form1.myPolygraph.BaseLinesSet(true);
            DrawGraph1 chart = new DrawGraph1();
            chart.Init(Form1.myPolygraph, screen);
            chart.UpdateGraph();
            // The bitmap matches the screen's client area, the same surface the chart was
            // initialised with.
            Bitmap bitmap = new Bitmap(screen.ClientSize.Width, screen.ClientSize.Height);
            chart.Draw(Graphics.FromImage(bitmap), new Pen(Color.Black));

            // The rows that hold each channel's colour, top to bottom: pulse, skin, breath.
            Func<Color, List<int>> rows = color => Enumerable.Range(0, bitmap.Height)
                .Where(y => Enumerable.Range(0, bitmap.Width).Any(x => bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())).ToList();
            List<int> pulse = rows(Color.Red), skin = rows(Color.LimeGreen), breath = rows(Color.DodgerBlue);
            Assert.True(pulse.Count > 0 && skin.Count > 0 && breath.Count > 0);
            // Each channel's rows must lie wholly above the next channel's rows, so the bands do
            // not overlap.
            Assert.True(pulse.Max() < skin.Min() && skin.Max() < breath.Min());
            // The pulse baseline crosses the whole width as a dashed line.
            Assert.Contains(pulse, y => Enumerable.Range(0, bitmap.Width).Count(x => bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) > bitmap.Width / 2);
            screen.Close();
        }
    }
}
