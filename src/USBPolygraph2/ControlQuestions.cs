/*
 * Builds a pool of control questions in the current language and marks a random subset of them as
 * selected. The constructor first loads every bias question and then every irrelevant question
 * from the localized tables. It then picks n entries at random. The choice is stored in each
 * entry's bIsSelected flag, and callers read it from cqList.
 */
using System;
using System.Linq;
using Pelrerio.Libs;

namespace USBPolygraph2
{
    public class ControlQuestionDatum
    {
        public string sQ;  // Question
        public bool bIsYesCorrect;  // is Yes response correct for test.
        public bool bIsSelected;  // is this question selected
        /// <summary>
        /// True for entries loaded from the bias question table and false for entries loaded from
        /// the irrelevant question table.
        /// </summary>
        public bool bBiasQ;

        public ControlQuestionDatum(string q, bool bBiasQ, bool isYesResponse, bool isSelected)
        {
            this.sQ = q;
            this.bIsYesCorrect = isYesResponse;
            this.bIsSelected = isSelected;
            this.bBiasQ = bBiasQ;
        }
    }

    public class ControlQuestions
    {
        public swObjectList<ControlQuestionDatum> cqList;
        private int nNumQuestionsWanted; // Num questions requested

        public ControlQuestions(int n)
        {
            this.nNumQuestionsWanted = n;
            cqList = new swObjectList<ControlQuestionDatum>();
            LoadList();
            SelectQuestions(n);
        }

        public void Close()
        {
            cqList.Clear(); // Contents set to blank.
        }

        public void LoadList()
        {
            // The language enum value is the row index into the two-dimensional localized tables,
            // and GetLength(1) is the number of questions per language. Every entry starts with
            // Yes as the correct answer and is not selected.
            int n = (int)Form1.localized.mLanguage;
            for (int i = 0; i < Form1.localized.BiasQuestions_Array.GetLength(1); ++i)
            {
                cqList.Add(new ControlQuestionDatum(Form1.localized.BiasQuestions_Array[n, i], true, true, false)); 
            }
            for (int i = 0; i < Form1.localized.Irrelevant_Questions_Array.GetLength(1); ++i)
            {
                cqList.Add(new ControlQuestionDatum(Form1.localized.Irrelevant_Questions_Array[n, i], false, true, false));
            }
        }


        public void SelectQuestions(int n)
        {
            int count = 0, tryCount = 0;
            // Clearing first means earlier selections don't count toward n.
            ClearSelect();
            do
            {
                // A random index that lands on an already-selected entry counts as a miss. The
                // loop ends when n entries are selected or when misses exceed n*20 (for n = 3,
                // after 61 misses), so asking for more entries than the list holds ends with fewer
                // than n selected.
                int i = Form1.rand.Next(0, cqList.Count);
                if (cqList[i].bIsSelected == false)
                {
                    cqList[i].bIsSelected = true;
                    ++count;
                }
                else
                {
                    ++tryCount;
                }
            }
            while (count != n && tryCount <= n*20);
        }


        public void ClearSelect()
        {
            for (int i = 0; i < cqList.Count; ++i)
            {
                cqList[i].bIsSelected = false;
            }
        }
    }
}
