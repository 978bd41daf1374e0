using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    public partial class Questions
    {
        private IContainer components;
        private Label labelIntro;
        private TextBox tbQuestion;
        private Button butAdd;
        private Label labelExamQuestions;
        private ListBox lbQuestions;
        private Button butMoveUp;
        private Button butMoveDown;
        private Button butDelete;
        private Label labelSuggested;
        private ListBox lbSuggested;
        private Button butNext;
        private Button butBack;
        private Button butHelp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelIntro = new Label();
            tbQuestion = new TextBox();
            butAdd = new Button();
            labelExamQuestions = new Label();
            lbQuestions = new ListBox();
            butMoveUp = new Button();
            butMoveDown = new Button();
            butDelete = new Button();
            labelSuggested = new Label();
            lbSuggested = new ListBox();
            butNext = new Button();
            butBack = new Button();
            butHelp = new Button();
            SuspendLayout();

            Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);

            labelIntro.AutoSize = true;
            labelIntro.Location = new Point(12, 12);
            labelIntro.Name = "labelIntro";
            tbQuestion.Location = new Point(12, 35);
            tbQuestion.Name = "tbQuestion";
            tbQuestion.Size = new Size(450, 21);
            tbQuestion.TabIndex = 1;
            butAdd.Location = new Point(475, 34);
            butAdd.Name = "butAdd";
            butAdd.Size = new Size(82, 23);
            butAdd.TabIndex = 2;
            butAdd.UseVisualStyleBackColor = true;
            butAdd.Click += new EventHandler(butAdd_Click);

            labelExamQuestions.AutoSize = true;
            labelExamQuestions.Location = new Point(12, 70);
            labelExamQuestions.Name = "labelExamQuestions";
            lbQuestions.Location = new Point(12, 90);
            lbQuestions.Name = "lbQuestions";
            lbQuestions.Size = new Size(450, 150);
            lbQuestions.TabIndex = 3;
            butMoveUp.Location = new Point(475, 90);
            butMoveUp.Name = "butMoveUp";
            butMoveUp.Size = new Size(82, 23);
            butMoveUp.TabIndex = 4;
            butMoveUp.UseVisualStyleBackColor = true;
            butMoveUp.Click += new EventHandler(butMoveUp_Click);
            butMoveDown.Location = new Point(475, 120);
            butMoveDown.Name = "butMoveDown";
            butMoveDown.Size = new Size(82, 23);
            butMoveDown.TabIndex = 5;
            butMoveDown.UseVisualStyleBackColor = true;
            butMoveDown.Click += new EventHandler(butMoveDown_Click);
            butDelete.Location = new Point(475, 150);
            butDelete.Name = "butDelete";
            butDelete.Size = new Size(82, 23);
            butDelete.TabIndex = 6;
            butDelete.UseVisualStyleBackColor = true;
            butDelete.Click += new EventHandler(butDelete_Click);

            labelSuggested.AutoSize = true;
            labelSuggested.Location = new Point(12, 250);
            labelSuggested.Name = "labelSuggested";
            lbSuggested.Location = new Point(12, 270);
            lbSuggested.Name = "lbSuggested";
            lbSuggested.Size = new Size(450, 80);
            lbSuggested.TabIndex = 7;
            lbSuggested.SelectedIndexChanged += new EventHandler(lbSuggested_SelectedIndexChanged);

            butHelp.Location = new Point(12, 365);
            butHelp.Name = "butHelp";
            butHelp.Size = new Size(75, 23);
            butHelp.TabIndex = 13;
            butHelp.UseVisualStyleBackColor = true;
            butHelp.Click += new EventHandler(butHelp_Click);
            butBack.Location = new Point(339, 365);
            butBack.Name = "butBack";
            butBack.Size = new Size(75, 23);
            butBack.TabIndex = 14;
            butBack.UseVisualStyleBackColor = true;
            butBack.Click += new EventHandler(butBack_Click);
            butNext.Location = new Point(420, 365);
            butNext.Name = "butNext";
            butNext.Size = new Size(75, 23);
            butNext.TabIndex = 15;
            butNext.UseVisualStyleBackColor = true;
            butNext.Click += new EventHandler(butNext_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(569, 400);
            Controls.Add(labelIntro);
            Controls.Add(tbQuestion);
            Controls.Add(butAdd);
            Controls.Add(labelExamQuestions);
            Controls.Add(lbQuestions);
            Controls.Add(butMoveUp);
            Controls.Add(butMoveDown);
            Controls.Add(butDelete);
            Controls.Add(labelSuggested);
            Controls.Add(lbSuggested);
            Controls.Add(butHelp);
            Controls.Add(butBack);
            Controls.Add(butNext);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "Questions";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Questions";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
