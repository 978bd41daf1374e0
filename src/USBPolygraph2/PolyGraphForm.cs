/*
 * Runs a live polygraph exam window. A timer polls the device, advances the exam script, updates
 * the status-strip readouts, and redraws the graph into an off-screen bitmap that becomes the
 * form's background. For a new exam, the constructor builds the script: instructions, control
 * questions, a baseline step, the exam questions and a completion step. When the form opens with
 * bOpenExam set, no script is built, and each tick only polls and draws. After the script
 * completes, a slider chooses how much of the recording the graph shows and which answer and
 * verdict are displayed. The pause flag is mirrored to the shared polygraph object.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pelrerio.Utils;
using System.Drawing.Drawing2D;
using Pelrerio;

namespace USBPolygraph2
{
   public partial class PolygraphForm : Form
   {
      /// <summary>
      /// bitmap is the full-screen drawing canvas. curBitmap is the clone currently assigned as the
      /// form background.
      /// </summary>
      Bitmap bitmap, curBitmap;
      bool dragMode = false;
      int curX, curY;   // begin and end points of our drawing
      int x, y, diffX, diffY;  // x, y values from slider
      Graphics curGraphics;
      public Pen curPen;
      SolidBrush curBrush;
      Size fullSize;
      TextReader penReader, brushReader;
      swExamData examData;
      bool bPaused = false;
      private int drawIndex = 1;
      private bool bIsUSBConnectedLast = true;

      /// <summary>
      /// Shown on the body-language button and wraps back to 0 after 99.
      /// </summary>
      public int nBadBodyCount = 0;
      public bool bOpenExam;
      private DrawGraph1 drawGraph;
      public bool bFormInitted;
      /// <summary>
      /// Mirrors the device's lastIndex after each poll and stays -1 until the first poll.
      /// </summary>
      int lastIndex = -1;

      /// <summary>
      /// initGDIPlus must run before DrawGraph1 is created, so that the canvas exists. bFormInitted
      /// stays false until the end, so DrawGraph does nothing while construction is still under
      /// way.
      /// </summary>
      public PolygraphForm(bool bOpenExam)
      {
         InitializeComponent();
         bFormInitted = false;
         Form1.bPolygraphFormClosed = false;
         this.bOpenExam = bOpenExam;
         initGDIPlus();  // Sets-up the GDI + object.
         drawGraph = new DrawGraph1();
         drawGraph.Init(Form1.myPolygraph, this);
         initExam();
         int n = (int)Form1.localized.mLanguage;
         toolStripStatusLabel1.Text = Form1.localized.Search_For_Array[n];
         butRight.Text = Form1.localized.Next_Array[n];
         butLeft.Text = Form1.localized.Back_Array[n];
         setUILanguage();
         Form1.myPolygraph.StartNewPolygraphExam();
         bFormInitted = true;
      }

      public string sPause;
      public string sContinue;
      public string sPolygraph_Connected;
      public string sPolygraph_Not_Connected;
      public string sYes;
      public string sNo;
      public string sBadBody;
      public string sTruthful;
      public string sLie;
      public string sUndetermined;
      public string strPulse;
      public string strSkinGalv;
      public string strBreath;

      /// <summary>
      /// Copies the current language's strings into fields that later ticks and clicks use.
      /// togglePause(false) does not flip the pause state; it only pushes bPaused to the device and
      /// refreshes the pause button text.
      /// </summary>
      public void setUILanguage()
      {
         int n = (int)Form1.localized.mLanguage;
         sPause = Form1.localized.Pause_Array[n];
         sContinue = Form1.localized.Continue_Array[n];
         sPolygraph_Connected = Form1.localized.PolyGraph_Connected_Array[n];
         sPolygraph_Not_Connected = Form1.localized.PolyGraph_Not_Connected_Array[n];
         sYes = Form1.localized.Yes_Array[n];
         sNo = Form1.localized.No_Array[n];
         sTruthful = Form1.localized.Truthful_Array[n];
         sLie = Form1.localized.Lie_Array[n];
         sUndetermined = Form1.localized.Undetermined_Array[n];
         strPulse = Form1.localized.Pulse_Array[n];
         strSkinGalv = Form1.localized.SkinGalv_Array[n];
         strBreath = Form1.localized.Breath_Array[n];
         sBadBody = Form1.localized.BadBody_Array[n];
         togglePause(false);
         butBodyLanguage.Text = sBadBody + " " + nBadBodyCount.ToString() + "x";
      }


      private void initExam()
      {
         // An opened exam has no script, so the body-language button has nothing to mark.
         if (bOpenExam)
         {
            butBodyLanguage.Visible = false;
            return;
         }
         // The null check builds the script only once. The order of the Add calls is the order of
         // the exam steps.
         if(examData == null)
         {
            examData = new swExamData(this, labelPrompt, 63, 90, butLeft, butRight);
            examData.AddInstructions();
            examData.AddControlQuestions(swExamData.nNumControlQuestions);
            examData.AddCalculatingBaselines();
            examData.AddExamQuestions(Form1.gameInfo.questionList);
            examData.AddExamComplete();
            Form1.myPolygraph.StartNewPolygraphExam();
         }
      }


      private void initGDIPlus()
      {
         SetStyle(ControlStyles.UserPaint, true);
         SetStyle(ControlStyles.AllPaintingInWmPaint, true);
         SetStyle(ControlStyles.DoubleBuffer, true);

         // The canvas is sized to the maximized window, so any form size up to that still fits the
         // region RefreshFormBackground clones.
         fullSize = SystemInformation.PrimaryMonitorMaximizedWindowSize;  // full monitor size minus Taskbar.

         bitmap = new Bitmap(fullSize.Width, fullSize.Height);
         curGraphics = Graphics.FromImage(bitmap);
         curGraphics.Clear(BackColor);
         // now set up our pen and brush
         curPen = new Pen(Color.Black);
         curBrush = new SolidBrush(Color.Black);
      }


      private void pollPolygraph()
      {
         if (Form1.myPolygraph == null)
            return;
         // Readouts and the connection status update only after the device reports that it has
         // started.
         if (Form1.myPolygraph.bStarted)
         {
            bool isUSBConnected = Form1.myPolygraph.isUSBConnected();
            Form1.myPolygraph.RequestDataFromPolygraph();
            if (lastIndex != Form1.myPolygraph.lastIndex)
            {
               lastIndex = Form1.myPolygraph.lastIndex;
            }
            if (!isUSBConnected)
            {
               toolStripStatusLabel1.ForeColor = Color.Red;
               toolStripStatusLabel1.Text = sPolygraph_Not_Connected;
            }
            else
            {
               toolStripStatusLabel1.ForeColor = Color.Green;
               toolStripStatusLabel1.Text = sPolygraph_Connected;
            }
         }
      }

      /// <summary>
      /// Fills the three status-strip readouts from the device's latest values and the sensor range
      /// it reports, and blanks them while USB is disconnected. Each call also appends the raw
      /// packet text to the hidden debug box.
      /// </summary>
      private void drawPulseSkinBreathToolStrip()
      {
         if (Form1.myPolygraph.isUSBConnected())
         {
            string pulseText = "-";

            int iPuls = Form1.myPolygraph.lastPulse;
            tbDebug.Text += Form1.myPolygraph.lastPData;
            swPolyGraphSensorRange range = Form1.myPolygraph.getMinMaxSensorValues();
            // The original USB device shows pulse in bpm. The HID device shows a quality code
            // instead: above the range maximum gives "--", 55 to 148 gives "++", and anything else
            // gives "-+".
            if (Form1.myPolygraph.nDeviceConnectedIndex == swPolygraph.DEVICE_ORIGINAL_USB)
            {
               if (iPuls > range.nPulseMax)
               {
                  pulseText = "---"; // Disconnected
               }
               else
               {
                  pulseText = iPuls.ToString() + " bpm";
               }
            }
            else  // New HID
            {
               if (iPuls > range.nPulseMax)
               {
                  pulseText = "--"; // Disconnected
               }
               else if (iPuls >= 55 && iPuls <= 148)
               {
                  pulseText = "++"; // Good signal
               }
               else
               {
                  pulseText = "-+"; // Weak signal
               }

            }

            int iSkin = Form1.myPolygraph.lastSkin;
            // Skin is offset by its minimum, clamped to the span, and inverted. For example, with
            // min 100, max 300 and raw 150, the offset is 50 and the reading is 100 - 5000/200 =
            // 75%.
            iSkin -= range.nSkinMin;
            if (iSkin < 0)
            {
               iSkin = 0;
            }
            else if (iSkin > range.nSkinMax - range.nSkinMin)
            {
               iSkin = range.nSkinMax - range.nSkinMin;
            }
            float skinPercent = 100 - (100 * iSkin) / (float)(range.nSkinMax - range.nSkinMin);


            int iBreath = Form1.myPolygraph.lastBreath;
            // Breath is first capped at its maximum. On the original USB device it is then offset
            // by its minimum and taken as a percent of the span. On the HID device it is a percent
            // of the maximum alone, so max 200 and raw 50 gives 25%.
            if (iBreath > range.nBreathMax)
            {
               iBreath = range.nBreathMax;
            }
            float breathPercent = 0;
            if (Form1.myPolygraph.nDeviceConnectedIndex == swPolygraph.DEVICE_ORIGINAL_USB)
            {
               iBreath -= range.nBreathMin;
               if (iBreath < 0)
               {
                  iBreath = 0;
               }
               else if (iBreath > range.nBreathMax)
               {
                  iBreath = range.nBreathMax;
               }
               breathPercent = 100 * (float)iBreath / (range.nBreathMax - range.nBreathMin);
            }
            else
            {
               breathPercent = 100 * (float)iBreath / range.nBreathMax;
            }
            toolStripPulse.Text = strPulse + ": " + pulseText;
            toolStripSkin.Text = strSkinGalv + ": " + ((int)skinPercent).ToString() + "%";
            toolStripBreath.Text = strBreath + ": " + ((int)breathPercent).ToString() + "%";
         }
         else
         {
            toolStripPulse.Text = "";
            toolStripSkin.Text = "";
            toolStripBreath.Text = "";
         }
      }


      private void tmrUSBPoll_Tick(object sender, EventArgs e)
      {
         // An opened exam has no examData, so this path skips every exam step.
         if (bOpenExam)
         {
            pollPolygraph();
            drawPulseSkinBreathToolStrip();
            drawGraph.UpdateGraph();
            DrawGraph();
            return;
         }

         pollPolygraph();
         // The tick interval, converted with KDateTime.MS_PER_SECOND, and the pause flag drive the
         // script's timing.
         examData.Update(tmrUSBPoll.Interval / KDateTime.MS_PER_SECOND, bPaused);
         if (examData.bTestComplete)
         {
            // Re-centring on every tick keeps the slider placed correctly after a resize.
            trackBarQASlider.Left = Width / 2 - trackBarQASlider.Width / 2;
            trackBarQASlider.Top = (Height) - trackBarQASlider.Height - 60;
            // The hidden slider guards this block, so the completion setup runs only once.
            if (trackBarQASlider.Visible == false)
            {
               butBodyLanguage.Visible = false;
               // The slider spans every recorded sample and starts at the last one, so the whole
               // recording is shown. An empty recording gives a range of 0 to 0.
               int max = Form1.myPolygraph.data.Count - 1;
               if (max < 0)
                  max = 0;
               trackBarQASlider.Maximum = max;
               trackBarQASlider.Minimum = 0;
               trackBarQASlider.Value = max;
               Form1.myPolygraph.TestComplete();
               examData.hidePromptButtons();
               trackBarQASlider.Visible = true;
            }

         }
         else
         {
            // The body-language button is re-centred each tick while the exam is running.
            butBodyLanguage.Left = Width / 2 - butBodyLanguage.Width / 2;
            butBodyLanguage.Top = (Height) - butBodyLanguage.Height - 60;
         }
         drawPulseSkinBreathToolStrip();
         drawGraph.UpdateGraph();
         DrawGraph();
      }


      private void PolygraphForm_FormClosed(object sender, FormClosedEventArgs e)
      {
         // Closes the shared polygraph and sets Form1.bPolygraphFormClosed, which lets the main
         // form know this window has closed.
         Form1.myPolygraph.Close();
         Form1.bPolygraphFormClosed = true;
         if (penReader != null)
            penReader.Close();
         if (brushReader != null)
            penReader.Close();
      }


      private void statusStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
      {

      }


      private void DrawGraph()
      {
         // Returns until the constructor finishes, so a resize during setup draws nothing. Any
         // drawing error goes to Form1.HandleException instead of escaping the timer.
         if (!bFormInitted)
            return;
         try
         {
            curGraphics.Clear(this.BackColor);
            drawGraph.Draw(curGraphics, curPen);
            RefreshFormBackground();
         }
         catch (Exception ex)
         {
            Form1.HandleException("Polygraph.cs:" + System.Reflection.MethodBase.GetCurrentMethod(), ex);
         }
      }


      private void DrawTest(Color penColor, float penWidth)
      {
         curPen.Color = penColor;
         curPen.Width = penWidth;
         curBrush.Color = Color.FromArgb(255, 0, 0);
         curGraphics.DrawLine(curPen, 0, 0, 300, 20);
      }


      private void RefreshFormBackground()
      {
         // Clones the visible Width by Height region into a new background image. The previous
         // image is disposed only after the new one replaces it, so the form never shows a
         // disposed bitmap. The form must not be larger than the canvas.
         Bitmap oldBitmap = curBitmap;
         curBitmap = bitmap.Clone(new Rectangle(0, 0, Width, Height), bitmap.PixelFormat);
         BackgroundImage = curBitmap;  // This is what actually writes graphics into the Form, that the User sees.  
         if (oldBitmap != null)
            oldBitmap.Dispose();
      }


      private void PolygraphForm_SizeChanged(object sender, EventArgs e)
      {
         DrawGraph();
      }


      private void butLeft_Click(object sender, EventArgs e)
      {
         if (bPaused)
            return;
         examData.ButtonClicked(true);  // Yes button
      }


      private void butRight_Click(object sender, EventArgs e)
      {
         if (bPaused)
            return;
         examData.ButtonClicked(false);  // No button
      }


      private void trackBarQASlider_Scroll(object sender, EventArgs e)
      {
         // The slider value sets how many samples the graph shows and selects the matching exam
         // step.
         Form1.myPolygraph.nCountToView = trackBarQASlider.Value;
         swExamDatum datum = examData.FindDatumIndex(trackBarQASlider.Value);
         if (datum != null)
         {
            string yesOrNo = datum.bResponse == true ? sYes : sNo;
            string strQ = datum.sQuestion;
            // The Yes or No answer is appended only to control and exam questions, because other
            // steps have no answer.
            if (datum.qType == swExamDatum.QType.Q_CONTROL
            || datum.qType == swExamDatum.QType.Q_EXAM)
            {
               strQ = strQ + " (" + yesOrNo + ")";
            }
            examData.SetPromptText(strQ);
            labelResult.Visible = true;
            switch (datum.QuestionResult)
            {
               // NONE hides the verdict. Every other result shows its localized word, centred on
               // the form.
               case swExamDatum.TRUTHLIE.NONE: labelResult.Visible = false; break;
               case swExamDatum.TRUTHLIE.TRUTH: labelResult.Text = sTruthful; break;
               case swExamDatum.TRUTHLIE.LIE: labelResult.Text = sLie; break;
               case swExamDatum.TRUTHLIE.UNKNOWN: labelResult.Text = sUndetermined; break;
            }
            labelResult.Left = Width / 2 - labelResult.Width / 2;
         }
      }


      private void butBodyLanguage_Click(object sender, EventArgs e)
      {
         if (bPaused)
            return;
         // Marks the exam step that is current when the button is clicked. For example, the 100th
         // click wraps the label back to 0x.
         if (null != examData &&
         null != examData.QData)
         {
            examData.QData[examData.nCurExamDatum].bBadBodyLanguage = true;
            ++nBadBodyCount;
            if (nBadBodyCount > 99)
            {
               nBadBodyCount = 0;
            }
            butBodyLanguage.Text = sBadBody + " " + nBadBodyCount.ToString() + "x";

         }
      }


      /// <summary>
      /// Passing true flips the pause state. Passing false only syncs the device flag and the
      /// button text.
      /// </summary>
      private void togglePause(bool toggle)
      {
         if (toggle)
            bPaused = !bPaused;
         Form1.myPolygraph.bPause = bPaused;
         butPause.Text = bPaused ? sContinue : sPause;
      }


      private void butPause_Click(object sender, EventArgs e)
      {
         togglePause(true);
      }
   }
}
