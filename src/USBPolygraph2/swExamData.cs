/*
 * Runs an exam as a small state machine over a list of entries (prompts, a baseline step, control
 * questions and exam questions) and scores the sensor samples recorded while each question is on
 * screen. The Add methods append entries in the order the caller uses. Then Update is called
 * repeatedly: it shows each entry's prompt and buttons and runs the timed analysis. ButtonClicked
 * advances the exam or records an answer. For each control and exam question, the span of sample
 * indices from showing the question until a 30-second delay after the answer is kept on the entry.
 * CalculateBaseLines turns the control spans into baseline values on Form1.myPolygraph, and
 * CalculateDeception scores each exam span against those baselines.
 */
using System;
using System.Windows.Forms;
using Pelrerio.Libs;

namespace USBPolygraph2
{
    public class swExamData
    {
        /// <summary>
        /// Passed to the ControlQuestions constructor in AddControlQuestions.
        /// </summary>
        public const int nNumControlQuestions = 5;
        /// <summary>
        /// Subtracted from bl_bias when a bias control question gets the opposite of its expected
        /// answer; a matching answer only adds 1, so one wrong answer outweighs ten right ones.
        /// </summary>
        public const int BAD_BIAS = 10;
        public const int GOOD_BIAS = 1;
    
        /// <summary>
        /// INIT shows the current entry and moves on at once; WAIT_FOR_USER_INPUT waits for
        /// ButtonClicked; WAIT_FOR_TIME_DELAY counts down in Update until flowWaitTime.
        /// </summary>
        public enum SUBSTATE {INIT, WAIT_FOR_USER_INPUT, WAIT_FOR_TIME_DELAY}       
        private Label promptText;
        private Button lButton;
        private Button rButton;
        private int buttonYPos;
        private int buttonWidth;
        /// <summary>
        /// Seconds that samples keep being gathered after a question is answered, before its span
        /// is closed.
        /// </summary>
        public const int ANALYZE_TIME_SEC=30;
        /// <summary>
        /// Deadline for the current WAIT_FOR_TIME_DELAY; set on each answer and pushed forward on
        /// every paused Update.
        /// </summary>
        DateTime flowWaitTime;
        PolygraphForm gameScreen;
        /// <summary>
        /// Index into QData of the entry being run; once it reaches QData.Count, Update marks the
        /// test complete.
        /// </summary>
        public int nCurExamDatum;
        public SUBSTATE nLastSubState;
        public SUBSTATE nCurSubState;
        public bool bTestComplete;
        public swObjectList<swExamDatum> QData;

        public swExamData(PolygraphForm gameScreen, Label promptText, int buttonYPos, int buttonWidth, Button lButton, Button rButton)
        {
            this.gameScreen=gameScreen;
            this.buttonYPos=buttonYPos;
            this.buttonWidth=buttonWidth;
            this.promptText=promptText;
            this.lButton=lButton;
            this.rButton=rButton;
            this.QData = new swObjectList<swExamDatum>();
            this.nCurExamDatum=0;
            this.nCurSubState=SUBSTATE.INIT;
            this.nLastSubState=SUBSTATE.INIT;
            this.bTestComplete=false;
            // The registers are reset again at the start of CalculateBaseLines, so values left
            // from an earlier run do not reach the baselines.
            Form1.myPolygraph.initBaselineRegisters();
        }
        
        public void Dispose()
        {
        }
        
        /// <summary>
        /// Returns the first entry whose inclusive sample span contains fdi, or null if none does;
        /// where spans overlap, the earlier entry wins.
        /// </summary>
        public swExamDatum FindDatumIndex(int fdi)
        {
            for (int a=0; a<QData.Count; a++)
            {
                if (fdi>=QData[a].nDataStartIndex && fdi<=QData[a].nDataEndIndex)
                {
                    return QData[a]; 
                }
            }
            return null;
        }
        
        /// <summary>
        /// Works in two passes over the spans of control questions already asked. The first pass
        /// tracks the bias score and the highest and lowest value of each signal. The second pass
        /// averages only samples that equal neither extreme. Example: pulses 70, 72, 75, 80 give
        /// high 80 and low 70, so the average is (72+75)/2 = 73 after integer division.
        /// </summary>
        public void CalculateBaseLines()
        {
            uint npsum=0;
            int np=0;
            
            uint nbsum=0;
            int nb=0;
                        
            uint nssum=0;
            int ns=0;
            
            System.Threading.Thread.Sleep(200);
            Form1.myPolygraph.initBaselineRegisters();
            
            for (int i=0; i<QData.Count; i++)
            {
                swExamDatum a=QData[i];
                // Entries are asked in order, so the first unasked entry ends the scan; only
                // control questions placed before the baseline entry contribute.
                if (!a.bQuestionAsked) break;
                
                if (a.qType==swExamDatum.QType.Q_CONTROL)
                {
                    if (a.biasQuestion)
                    {
                        if (a.biasCorrectAnswer==a.bResponse)
                        {
                            Form1.myPolygraph.bl_bias++;
                        }
                        else
                        {
                            Form1.myPolygraph.bl_bias-=BAD_BIAS;
                        }
                    }
                    
                    Form1.myPolygraph.bl_count++;
                    for (int j=a.nDataStartIndex; j<=a.nDataEndIndex; j++)
                    {
                        // Skips indices outside the recorded data, such as -1 when a span was
                        // captured before any sample existed.
                        if (j>=0 && j<Form1.myPolygraph.data.Count)
                        {
                            swPolyGraphData b=Form1.myPolygraph.data[j];
                            if (b.nPulse>Form1.myPolygraph.bl_pulse_high) Form1.myPolygraph.bl_pulse_high=b.nPulse;
                            if (b.nPulse<Form1.myPolygraph.bl_pulse_low)  Form1.myPolygraph.bl_pulse_low=b.nPulse;
                            
                            if (b.nBreath>Form1.myPolygraph.bl_breath_high) Form1.myPolygraph.bl_breath_high=b.nBreath;
                            if (b.nBreath<Form1.myPolygraph.bl_breath_low)  Form1.myPolygraph.bl_breath_low=b.nBreath;
                            
                            if (b.nSkin>Form1.myPolygraph.bl_skin_high) Form1.myPolygraph.bl_skin_high=b.nSkin;
                            if (b.nSkin<Form1.myPolygraph.bl_skin_low)  Form1.myPolygraph.bl_skin_low=b.nSkin;
                        }
                    }
                }
            }                                                               
           
            for (int i=0; i<QData.Count; i++)
            {
                swExamDatum a=QData[i];
                if (!a.bQuestionAsked) break;
                if (a.qType==swExamDatum.QType.Q_CONTROL)
                {
                    for (int j=a.nDataStartIndex; j<=a.nDataEndIndex; j++)
                    {
                        if (j>=0 && j<Form1.myPolygraph.data.Count)
                        {
                            swPolyGraphData b=Form1.myPolygraph.data[j];
                            
                            // Extremes are global across all control spans, so every sample equal
                            // to either extreme is dropped, not just one occurrence.
                            if (b.nPulse!=Form1.myPolygraph.bl_pulse_high && b.nPulse!=Form1.myPolygraph.bl_pulse_low)
                            {
                                np++;
                                npsum+=(uint) b.nPulse;
                            }
                            
                            if (b.nBreath!=Form1.myPolygraph.bl_breath_high && b.nBreath!=Form1.myPolygraph.bl_breath_low)
                            {
                                nb++;
                                nbsum+=(uint) b.nBreath;
                            }
                            
                            if (b.nSkin!=Form1.myPolygraph.bl_skin_high && b.nSkin!=Form1.myPolygraph.bl_skin_low)
                            {
                                ns++;
                                nssum+=(uint) b.nSkin;
                            }
                        }
                    }
                }
            }
            // An average is written only when at least one sample survived the trimming, for
            // example not when every sample held one value; otherwise the value set by
            // initBaselineRegisters stays.
            if (ns>0) Form1.myPolygraph.bl_skin_avg=(int) nssum/ns;
            if (nb>0) Form1.myPolygraph.bl_breath_avg=(int) nbsum/nb;            
            if (np>0) Form1.myPolygraph.bl_pulse_avg=(int) npsum/np;            
            Form1.myPolygraph.BaseLinesSet(true);                       
        }

        /// <summary>
        /// Both buttons start from the same offset left of centre, the left one moved 45 pixels
        /// further left and the right one 45 pixels right. The right one is then pushed to at least
        /// mid-screen. Example: width 800, longest label 6 characters, buttonWidth 100 gives left
        /// 400-3-50-45 = 302 and right 392, clamped to 400.
        /// </summary>
        public void setPromptButtons(string lbName, string rbName)
        {
            int l=lbName.Length;
            if (rbName.Length>l) l=rbName.Length;
            
            int nl=gameScreen.Width/2-l/2-buttonWidth/2-45;
            int nr=gameScreen.Width/2-l/2-buttonWidth/2+45;
            
            if (nl<0) nl=0;
            if (nr<gameScreen.Width/2) nr=gameScreen.Width/2;
            
            lButton.Text=lbName;
            lButton.Left=nl;
            lButton.Top=buttonYPos;
            lButton.Visible=true;
            
            rButton.Text=rbName;
            rButton.Left=nr;
            rButton.Top=buttonYPos;
            rButton.Visible=true; 
        }
        
        /// <summary>
        /// Single-button layout: the left button is roughly centred with the label length taken
        /// off, and the right button is hidden, so any click arrives as leftClicked true.
        /// </summary>
        public void setPromptButtons(string cbName)
        {          
            lButton.Visible=true;
            lButton.Text=cbName;
            lButton.Left=gameScreen.Width/2-cbName.Length/2-buttonWidth/2;
            lButton.Top=buttonYPos;               
            rButton.Visible=false;
        }

        public void hidePromptButtons()
        {
            lButton.Visible=false;
            rButton.Visible=false;
        }
        
         /// <summary>
         /// Resetting to INIT makes the next Update display the newly current entry.
         /// </summary>
         public void NextQuestion()
         {
            ChangeSubState(SUBSTATE.INIT);
            nCurExamDatum++;
         }
        
        public void ChangeSubState(SUBSTATE st)
        {
            nLastSubState=nCurSubState;
            nCurSubState=st;
        }
        
        /// <summary>
        /// Index of the sample stored just before lastIndex; used to open and close question spans.
        /// </summary>
        public int GetCurrentDataIndex()
        {            
            return (Form1.myPolygraph.lastIndex-1);
        }        
        
        /// <summary>
        /// Acts only in WAIT_FOR_USER_INPUT, so clicks during INIT or the countdown are ignored, as
        /// are clicks after the last entry. Prompt entries just advance. The baseline entry
        /// computes baselines first. Questions store the answer and the current sample index, hide
        /// the buttons and start the countdown.
        /// </summary>
        public void ButtonClicked(bool leftClicked)
        {
            if (QData==null) return;
            if (nCurExamDatum<QData.Count)
            {
                // The language value is used as the row index into each localized string array.
                int lng=(int) Form1.localized.mLanguage;
                
                string sAnalyzeCQ=Form1.localized.Analyze_CQ_Array[lng];   
                string sAnalyzeEQ=Form1.localized.Analyze_EQ_Array[lng];   
                    
                swExamDatum a=QData[nCurExamDatum];
                switch (nCurSubState)
                {
                    case SUBSTATE.WAIT_FOR_USER_INPUT:
                        switch (a.qType)
                        {
                            case swExamDatum.QType.CALCULATING_BASELINES:
                                     CalculateBaseLines();
                                     NextQuestion();
                                  break;

                            case swExamDatum.QType.SUBJECT_PROMPT:
                                  NextQuestion();
                                  break;

                            case swExamDatum.QType.EXAMINER_PROMPT:
                                  NextQuestion();
                                  break;

                            case swExamDatum.QType.Q_CONTROL:
                                  // The left button is labelled Yes by setPromptButtons(sYes,
                                  // sNo), so bResponse true means a yes answer.
                                  a.bResponse=leftClicked;
                                  a.nDataAnsweredIndex=GetCurrentDataIndex();

                                  hidePromptButtons();
                                  SetPromptText(sAnalyzeCQ+"...");
                                  ChangeSubState(SUBSTATE.WAIT_FOR_TIME_DELAY);
                                  // The span is not closed here; Update closes it when this
                                  // deadline passes, so it covers the reaction after the answer
                                  // too.
                                  flowWaitTime=DateTime.Now.AddSeconds(ANALYZE_TIME_SEC);                                
                                  break;

                           case swExamDatum.QType.Q_EXAM:
                                  a.bResponse=leftClicked;
                                  a.nDataAnsweredIndex=GetCurrentDataIndex();
                                  hidePromptButtons();
                                  SetPromptText(sAnalyzeEQ+"...");
                                  ChangeSubState(SUBSTATE.WAIT_FOR_TIME_DELAY);
                                  flowWaitTime=DateTime.Now.AddSeconds(ANALYZE_TIME_SEC);
                                break;                            
                        }
                        break;
                }
                            
            }
        }

        /// <summary>
        /// Centres the label using its Width after the new text is set, clamping to the left edge
        /// when it is wider than the screen.
        /// </summary>
        public void SetPromptText(string str)
        {
            promptText.Text=str;
            int l=gameScreen.Width/2-promptText.Width/2;
            if (l<0) l=0;
            promptText.Left=l;
        }
        
        /// <summary>
        /// Scores the current exam question's span against the baselines and stores LIE, TRUTH or
        /// UNKNOWN. Higher points push toward LIE. It reads QData[nCurExamDatum] directly, so it
        /// must run while that index is valid and before NextQuestion moves it.
        /// </summary>
        public void CalculateDeception()
        {            
            swExamDatum a=QData[nCurExamDatum];
            
            int nBegin=a.nDataStartIndex;
            int nEnd=a.nDataEndIndex;
            
            System.Threading.Thread.Sleep(300);
            
            int nbias=Form1.myPolygraph.bl_bias;
            
            bool bBadBodyLanguageQuestion=a.bBadBodyLanguage;
            
            int ns=0;
            uint nssum=0;
            int navgs=0;
            
            // If no index in the span is valid, the minimums stay at int.MaxValue and the maximums
            // at 0, and all averages stay 0.
            int nMinp=int.MaxValue;
            int nMaxp=0;
            
            int nMinb=int.MaxValue;
            int nMaxb=0;
            
            int nMins=int.MaxValue;
            int nMaxs=0;
            
            int nSkinDiff=0;
            int nPulseDiff=0;
            
            int np=0;
            uint npsum=0;
            int navgp=0;
            
            int nb=0;
            uint nbsum=0;
            int navgb=0;
            
            // Summing consecutive differences collapses to last sample minus first. Example:
            // pulses 70, 74, 72, 78 give 4-2+6 = 8 = 78-70, when nBegin itself is a valid index.
            int lastP=0;
            int lastS=0;
            
            
            for (int i=nBegin; i<=nEnd; i++)
            {
                if (i>=0 && i<Form1.myPolygraph.data.Count)
                {
                    swPolyGraphData x=Form1.myPolygraph.data[i];
                    if (x.nPulse<nMinp) nMinp=x.nPulse;
                    if (x.nPulse>nMaxp) nMaxp=x.nPulse;
                    
                    if (x.nBreath<nMinb) nMinb=x.nBreath;
                    if (x.nBreath>nMaxb) nMaxb=x.nBreath;

                    if (x.nSkin<nMins) nMins=x.nSkin;
                    if (x.nSkin>nMaxs) nMaxs=x.nSkin;
                    
                    if (i!=nBegin)
                    {
                        nPulseDiff+=x.nPulse-lastP;
                        nSkinDiff+=x.nSkin-lastS;
                    }
                         
                    lastS=x.nSkin;
                    lastP=x.nPulse;
                }
            }
            
            for (int i=nBegin; i<=nEnd; i++)
            {
                if (i>=0 && i<Form1.myPolygraph.data.Count)
                {
                    swPolyGraphData x=Form1.myPolygraph.data[i];
                    // Same trimmed average as the baseline, but trimmed against this span's own
                    // minimum and maximum.
                    if (x.nPulse!=nMinp && x.nPulse!=nMaxp)
                    {
                        npsum+=(uint) x.nPulse;
                        np++;
                    }
                    
                    if (x.nBreath!=nMinb && x.nBreath!=nMaxb)
                    {
                        nbsum+=(uint) x.nBreath;
                        nb++;
                    }
                        
                    if (x.nSkin!=nMins && x.nSkin!=nMaxs)
                    {
                        nssum+=(uint) x.nSkin;
                        ns++;
                    }
                }
            }
            
            if (ns>0)  navgs=(int) nssum/ns;
            if (np>0)  navgp=(int) npsum/np;
            if (nb>0)  navgb=(int) nbsum/nb;
            
           
            float fTruthPoints=0;

            // A flagged body-language question starts at 23 points; otherwise Next(0, 28) yields 0
            // to 27, so the start is 0 to 6.21 points.
            if (bBadBodyLanguageQuestion)
            {
                fTruthPoints=23;
            }
            else
            {
                float f=Form1.rand.Next(0, 28)/100.0f;
                fTruthPoints=23*f;
            }

            // A negative bias adds 11 points per 50 points of deficit. Example: bias -10 adds
            // 0.2*11 = 2.2. A zero or positive bias adds nothing.
            if (nbias<0)
            {
                float f=-nbias*1.0f/50;
                fTruthPoints+=f*11;
            }
            
            // Rising pulse adds 3.5 to 14 points by size of rise; falling pulse adds at most 1.4.
            // A net change of exactly 0 reaches the last branch and adds 0.7.
            if (nPulseDiff>=20)
            {
                fTruthPoints+=14;
            }
            else if (nPulseDiff>=10)
            {
                fTruthPoints+=10.5f;
            }
            else if (nPulseDiff>=5)
            {
                fTruthPoints+=7;
            }
            else if (nPulseDiff>=1)
            {
                fTruthPoints+=3.5f;
            }
            else if (nPulseDiff<=-20)
            {
                fTruthPoints+=0;
            }
            else if (nPulseDiff<=-10)
            {
                fTruthPoints+=0.7f;
            }
            else if (nPulseDiff<=-5)
            {
                fTruthPoints+=1.4f;
            }
            else if (nPulseDiff<=0)
            {
                fTruthPoints+=0.7f;
            }

            // Average pulse above baseline adds 10, or 5 if the span also dipped to the baseline
            // low; equal adds 1.5; below adds nothing.
            if (navgp==Form1.myPolygraph.bl_pulse_avg)
            {
                fTruthPoints+=1.5f;
            }
            else if (navgp<Form1.myPolygraph.bl_pulse_avg)
            {
                fTruthPoints+=0.0f;
            }
            else if (navgp>Form1.myPolygraph.bl_pulse_avg)
            {
                if (nMinp<=Form1.myPolygraph.bl_pulse_low)
                 {
                     fTruthPoints+=5;
                }
                else 
                {
                    fTruthPoints+=10;
                }
            }
            
            // Same banding as pulse, scaled to 11 points at most.
            if (nSkinDiff>=20)
            {
                fTruthPoints+=11;
            }
            else if (nSkinDiff>=10)
            {
                fTruthPoints+=8.25f;
            }
            else if (nSkinDiff>=5)
            {
                fTruthPoints+=5.5f;
            }
            else if (nSkinDiff>=1)
            {
                fTruthPoints+=2.75f;
            }
            else if (nSkinDiff<=-20)
            {
                fTruthPoints+=0;
            }
            else if (nSkinDiff<=-10)
            {
                fTruthPoints+=0.55f;
            }
            else if (nSkinDiff<=-5)
            {
                fTruthPoints+=1.1f;
            }
            else if (nSkinDiff<=0)
            {
                fTruthPoints+=0.55f;
            }

            // Same rule as the pulse average, with 8, 4 and 1.2 points.
            if (navgs==Form1.myPolygraph.bl_skin_avg)
            {
                fTruthPoints+=1.2f;
            }
            else if (navgs<Form1.myPolygraph.bl_skin_avg)
            {
                fTruthPoints+=0.0f;
            }
            else if (navgs>Form1.myPolygraph.bl_skin_avg)
            {
                if (nMins<=Form1.myPolygraph.bl_skin_low)
                {
                    fTruthPoints+=4;
                }
                else 
                {
                    fTruthPoints+=8;
                }
            }

            // Peaks reaching the baseline highs add 11, 8 and 4 points; otherwise 2.75, 2 and 1.
            if (nMaxp>=Form1.myPolygraph.bl_pulse_high) fTruthPoints+=11; 
            else fTruthPoints+=2.75f; 
            
            if (nMaxs>=Form1.myPolygraph.bl_skin_high) fTruthPoints+=8;         
            else fTruthPoints+=2;

            if (nMaxb>=Form1.myPolygraph.bl_breath_high) fTruthPoints+=4; 
            else fTruthPoints+=1;                   

            // Example: no body-language flag and random 0, bias 0, pulse change 8 (7), pulse
            // average above baseline (10), skin change 0 (0.55), skin average equal (1.2), pulse
            // peak reaching high (11), other peaks lower (2 and 1) total 32.75, below 35, so TRUTH
            // is most likely.
            if (fTruthPoints>=45)
            {
                // Next(0, 100) yields 0 to 99, so values 0 to 90 make 91 of 100 outcomes.
                if (Form1.rand.Next(0, 100)<=90)
                {
                    a.QuestionResult=swExamDatum.TRUTHLIE.LIE;
                }
                else
                {
                    a.QuestionResult=swExamDatum.TRUTHLIE.TRUTH;
                }
            }
            else if (fTruthPoints>=35)
            {
                // Using the low bit of two draws, the middle band gives UNKNOWN half the time and
                // TRUTH or LIE a quarter each.
                if ((Form1.rand.Next() & 1)==1)
                {
                    a.QuestionResult=swExamDatum.TRUTHLIE.UNKNOWN;
                }
                else 
                {
                    if ((Form1.rand.Next() & 1)==1)
                    {
                        a.QuestionResult=swExamDatum.TRUTHLIE.TRUTH;
                    }
                    else
                    {
                        a.QuestionResult=swExamDatum.TRUTHLIE.LIE;
                    }
                }
            }
            else
            {
                if (Form1.rand.Next(0, 100)<=90)
                {
                    a.QuestionResult=swExamDatum.TRUTHLIE.TRUTH;
                }
                else
                {
                    a.QuestionResult=swExamDatum.TRUTHLIE.LIE;
                }
            }
        }
        
        /// <summary>
        /// Called repeatedly to drive the exam. While paused, the deadline is reset to a full 30
        /// seconds from now on each call, so after unpausing the countdown restarts instead of
        /// resuming.
        /// </summary>
        public void Update(float elapsedTime, bool bPaused)
        {
            if (QData==null) return;
            if (bPaused)
            {
                flowWaitTime=DateTime.Now.AddSeconds(ANALYZE_TIME_SEC);
                return;
            }
            if (nCurExamDatum<QData.Count)
            {
                swExamDatum a=QData[nCurExamDatum];
                
                int lng=(int) Form1.localized.mLanguage;
                
                string sNext=Form1.localized.Next_Array[lng];   
                string sYes=Form1.localized.Yes_Array[lng];   
                string sNo=Form1.localized.No_Array[lng];  
                string sOk=Form1.localized.Ok_Array[lng].ToUpper();    

                switch (nCurSubState)
                {
                    case SUBSTATE.INIT:
                        switch (a.qType)
                        {
                            case swExamDatum.QType.CALCULATING_BASELINES:
                                  SetPromptText(a.sQuestion);
                                  setPromptButtons(sOk);
                                  ChangeSubState(SUBSTATE.WAIT_FOR_USER_INPUT);
                                  break;

                            case swExamDatum.QType.SUBJECT_PROMPT:
                                  SetPromptText(a.sQuestion);
                                  setPromptButtons(sNext);
                                  ChangeSubState(SUBSTATE.WAIT_FOR_USER_INPUT);
                                  break;

                            case swExamDatum.QType.EXAMINER_PROMPT:
                                  SetPromptText(a.sQuestion);
                                  setPromptButtons(sNext);
                                  ChangeSubState(SUBSTATE.WAIT_FOR_USER_INPUT);
                                  break;

                            case swExamDatum.QType.Q_CONTROL:
                                  // The span opens when the question is first shown, before any
                                  // answer.
                                  a.nDataStartIndex=GetCurrentDataIndex();                                 
                                  SetPromptText(a.sQuestion);
                                  setPromptButtons(sYes, sNo);
                                  ChangeSubState(SUBSTATE.WAIT_FOR_USER_INPUT);
                                  a.nDataStartIndex=GetCurrentDataIndex();
                                  break;

                           case swExamDatum.QType.Q_EXAM:
                                  a.nDataStartIndex=GetCurrentDataIndex();
                                  SetPromptText(a.sQuestion);
                                  setPromptButtons(sYes, sNo);
                                  ChangeSubState(SUBSTATE.WAIT_FOR_USER_INPUT);
                                  a.nDataStartIndex=GetCurrentDataIndex();
                                break;
                            
                        }
                        // Set for every entry type, which lets the scans in CalculateBaseLines
                        // pass over prompt entries.
                        a.bQuestionAsked=true;
                        break;

                   // Only question entries enter this substate from ButtonClicked, so the other
                   // types do nothing here.
                   case SUBSTATE.WAIT_FOR_TIME_DELAY:
                   
                        string sAnalyzeCQ=Form1.localized.Analyze_CQ_Array[lng];   
                        string sAnalyzeEQ=Form1.localized.Analyze_EQ_Array[lng];   
                   
                        switch (a.qType)
                        {
                            case swExamDatum.QType.CALCULATING_BASELINES:
                            case swExamDatum.QType.SUBJECT_PROMPT:
                            case swExamDatum.QType.EXAMINER_PROMPT:
                                break;
                                
                            case swExamDatum.QType.Q_CONTROL:
                            {
                                DateTime dt=DateTime.Now;

                                if (dt>=flowWaitTime)
                                {
                                    // Control questions only close their span here; their data is
                                    // used later when the baseline entry is clicked.
                                    a.nDataEndIndex=GetCurrentDataIndex();                                                                    
                                    NextQuestion();
                                }
                                else
                                {
                                    TimeSpan ts=flowWaitTime-dt;
                                    // Shows whole seconds and tenths, the first digit of the
                                    // milliseconds padded to three digits.
                                    string waittime=ts.Seconds.ToString("00")+"."+ts.Milliseconds.ToString("000").Substring(0, 1);
                                    
                                    SetPromptText(sAnalyzeCQ+".."+waittime);
                                }                            
                            }
                            break;

                           case swExamDatum.QType.Q_EXAM:
                           {
                                DateTime dt=DateTime.Now;

                                if (dt>=flowWaitTime)
                                {
                                    a.nDataEndIndex=GetCurrentDataIndex();                                    
                                    // Must run before NextQuestion, which moves nCurExamDatum off
                                    // this entry.
                                    CalculateDeception();
                                    NextQuestion();
                                }
                                else
                                {
                                    TimeSpan ts=flowWaitTime-dt;
                                    string waittime=ts.Seconds.ToString("00")+"."+ts.Milliseconds.ToString("000").Substring(0, 1);
                                    
                                    SetPromptText(sAnalyzeEQ+".."+waittime);
                                }
                            }
                            break;                            
                        }
                        break;
                }
            }
            else
            {
                // Set on every Update once all entries have run; nothing here clears it.
                bTestComplete=true;
            }
        } 
        
        /// <summary>
        /// Returns false only when QData is null; otherwise the entry is appended at the end.
        /// </summary>
        public bool AddQType(swExamDatum.QType qt, string sText, bool biasQ, bool biasCorrect)
        {
            if (QData==null) return false;
            QData.Add(new swExamDatum(qt, sText, biasQ, biasCorrect));
            return true;
        }

        /// <summary>
        /// Appends one examiner prompt per column of the language's row, in column order.
        /// </summary>
        public bool AddExamComplete()
        {
            if (QData==null) return false;
            int lng=(int) Form1.localized.mLanguage;
            for (int a=0; a<Form1.localized.Exam_Complete_Array.GetLength(1); a++)
            {
                QData.Add(new swExamDatum(swExamDatum.QType.EXAMINER_PROMPT, Form1.localized.Exam_Complete_Array[lng, a], false, false));
            }
            return true;
        }
        
        /// <summary>
        /// Same as AddExamComplete but with subject prompts from the instructions array.
        /// </summary>
        public bool AddInstructions()
        {
            if (QData==null) return false;
            int lng=(int) Form1.localized.mLanguage;
            for (int a=0; a<Form1.localized.Instructions_Array.GetLength(1); a++)
            {
                QData.Add(new swExamDatum(swExamDatum.QType.SUBJECT_PROMPT, Form1.localized.Instructions_Array[lng, a], false, false));
            }
            return true;
        }
        
        /// <summary>
        /// Exam questions are never bias questions, so their entries carry false for both bias
        /// flags.
        /// </summary>
        public bool AddExamQuestions(swObjectList<EQuestions> ql)
        {
            if (ql==null || QData==null) return false;
            for (int a=0; a<ql.Count; a++)
            {
                QData.Add(new swExamDatum(swExamDatum.QType.Q_EXAM, ql[a].sQuestion, false, false));
            }
            return true;
        }

        /// <summary>
        /// The "..." suffix is part of the prompt shown when Update reaches this entry.
        /// </summary>
        public bool AddCalculatingBaselines()
        {
            if (QData==null) return false;
            int lng=(int) Form1.localized.mLanguage;
            string sCalculatingBaselines=Form1.localized.CalcBaselines_Array[lng];
            
            QData.Add(new swExamDatum(swExamDatum.QType.CALCULATING_BASELINES, sCalculatingBaselines+"...", false, false));
            return true;
        }
        
       /// <summary>
       /// Up to two personal control questions are added first, each with a 50% chance from the low
       /// bit of a random draw. Then every selected entry from a new ControlQuestions is added with
       /// its bias flag and expected answer.
       /// </summary>
       public bool AddControlQuestions(int n)
       {

            if (QData==null) return false;
            int lng=(int) Form1.localized.mLanguage;
            
            string sAreYouA=Form1.localized.AreYouA_Array[lng];
            string sDoPeople=Form1.localized.Do_People_Array[lng];
            string sMale=Form1.localized.Male_Array[lng];            
            if (Form1.gameInfo.bIsMale==false) 
            {
                sMale=Form1.localized.Female_Array[lng];
            }
          
            if ((Form1.rand.Next() & 1)==0)
            {
                 QData.Add(new swExamDatum(swExamDatum.QType.Q_CONTROL, sAreYouA+" "+sMale+"?", false, false)); 
            }

            string str=Form1.gameInfo.sSubject;
            if (str!=null && str.Length>0)
            {
                if ((Form1.rand.Next() & 1)==0)
                {
                    // Only the first word of the subject text is used. Example: "red car" becomes
                    // "red".
                    int a=str.IndexOf(" ");
                    if (a!=-1)
                    {
                        str=str.Substring(0, a);
                    }
                    QData.Add(new swExamDatum(swExamDatum.QType.Q_CONTROL, sDoPeople+" "+str+"?", false, false));
                }
            }
            
            ControlQuestions cq=new ControlQuestions(nNumControlQuestions);
            
            for (int a=0; a<cq.cqList.Count; a++)
            {
                if (cq.cqList[a].bIsSelected)
                {
                    QData.Add(new swExamDatum(swExamDatum.QType.Q_CONTROL, cq.cqList[a].sQ, cq.cqList[a].bBiasQ, cq.cqList[a].bIsYesCorrect));
                }
            }            
            // Closed only after its selected questions have been copied into QData.
            cq.Close();
            return true;
        }
        
        public void Close()
        {
        }
    }
}
