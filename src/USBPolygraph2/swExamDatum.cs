namespace USBPolygraph2
{
    /// <summary>
    /// One step of the exam script: a prompt or a question, the answer given, and the range of
    /// samples in Form1.myPolygraph.data recorded while it was asked.
    /// </summary>
    public class swExamDatum
    {
        public enum QType {CALCULATING_BASELINES, SUBJECT_PROMPT, EXAMINER_PROMPT, Q_CONTROL, Q_EXAM}
        public enum TRUTHLIE {NONE, TRUTH, LIE, UNKNOWN}

        public QType qType;
        public string sQuestion;
        public bool biasQuestion;
        public bool biasCorrectAnswer;
        public bool bResponse;
        public bool bQuestionAsked;
        public bool bBadBodyLanguage;
        public int nDataStartIndex;
        public int nDataEndIndex;
        public int nDataAnsweredIndex;
        public TRUTHLIE QuestionResult;

        /// <summary>
        /// The sample indexes start at -1, before any data, and the result stays NONE until
        /// CalculateDeception scores the question.
        /// </summary>
        public swExamDatum(QType qt, string question, bool biasQuestion, bool biasCorrectAnswer)
        {
            qType = qt;
            sQuestion = question;
            this.biasQuestion = biasQuestion;
            this.biasCorrectAnswer = biasCorrectAnswer;
            nDataStartIndex = -1;
            nDataEndIndex = -1;
            nDataAnsweredIndex = -1;
            QuestionResult = TRUTHLIE.NONE;
        }
    }
}
