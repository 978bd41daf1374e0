using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    public partial class ExamPrep
    {
        private IContainer components;
        private Button butNext;
        private Button butBack;
        private Button butHelp;
        private Label txt;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExamPrep));
            butNext = new Button();
            butBack = new Button();
            butHelp = new Button();
            txt = new Label();
            SuspendLayout();

            butNext.Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            butNext.Location = new Point(420, 177);
            butNext.Name = "butNext";
            butNext.Size = new Size(75, 23);
            butNext.TabIndex = 15;
            butNext.Text = "Next";
            butNext.UseVisualStyleBackColor = true;
            butNext.Click += new EventHandler(butNext_Click);

            butBack.Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            butBack.Location = new Point(339, 177);
            butBack.Name = "butBack";
            butBack.Size = new Size(75, 23);
            butBack.TabIndex = 14;
            butBack.Text = "Back";
            butBack.UseVisualStyleBackColor = true;
            butBack.Click += new EventHandler(butBack_Click);

            butHelp.Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            butHelp.Location = new Point(12, 177);
            butHelp.Name = "butHelp";
            butHelp.Size = new Size(75, 23);
            butHelp.TabIndex = 13;
            butHelp.Text = "Help";
            butHelp.UseVisualStyleBackColor = true;
            butHelp.Click += new EventHandler(butHelp_Click);

            txt.AutoSize = true;
            txt.Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt.Location = new Point(12, 20);
            txt.Name = "txt";
            txt.Size = new Size(49, 15);
            txt.TabIndex = 16;
            txt.Text = "label1";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(569, 212);
            Controls.Add(txt);
            Controls.Add(butNext);
            Controls.Add(butBack);
            Controls.Add(butHelp);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ExamPrep";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Exam Prep";
            FormClosed += new FormClosedEventHandler(ExamPrep_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
