using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    public partial class CaseInfo
    {
        private IContainer components;
        private Button butNext;
        private Button butHelp;
        private Label labelCaseName;
        private TextBox tbCaseName;
        private Label labelSubject;
        private TextBox tbSubject;
        private RadioButton rbMale;
        private RadioButton rbFemale;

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
            butNext = new Button();
            butHelp = new Button();
            labelCaseName = new Label();
            tbCaseName = new TextBox();
            labelSubject = new Label();
            tbSubject = new TextBox();
            rbMale = new RadioButton();
            rbFemale = new RadioButton();
            SuspendLayout();

            Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);

            labelCaseName.AutoSize = true;
            labelCaseName.Location = new Point(12, 23);
            labelCaseName.Name = "labelCaseName";
            labelCaseName.Text = "Case Name:";
            tbCaseName.Location = new Point(180, 20);
            tbCaseName.Name = "tbCaseName";
            tbCaseName.Size = new Size(315, 21);
            tbCaseName.TabIndex = 1;

            labelSubject.AutoSize = true;
            labelSubject.Location = new Point(12, 58);
            labelSubject.Name = "labelSubject";
            labelSubject.Text = "Subject:";
            tbSubject.Location = new Point(180, 55);
            tbSubject.Name = "tbSubject";
            tbSubject.Size = new Size(315, 21);
            tbSubject.TabIndex = 2;

            rbMale.AutoSize = true;
            rbMale.Location = new Point(180, 90);
            rbMale.Name = "rbMale";
            rbMale.TabIndex = 3;
            rbMale.Text = "Male";
            rbFemale.AutoSize = true;
            rbFemale.Location = new Point(300, 90);
            rbFemale.Name = "rbFemale";
            rbFemale.TabIndex = 4;
            rbFemale.Text = "Female";

            butNext.Location = new Point(420, 177);
            butNext.Name = "butNext";
            butNext.Size = new Size(75, 23);
            butNext.TabIndex = 15;
            butNext.Text = "Next";
            butNext.UseVisualStyleBackColor = true;
            butNext.Click += new EventHandler(butNext_Click);

            butHelp.Location = new Point(12, 177);
            butHelp.Name = "butHelp";
            butHelp.Size = new Size(75, 23);
            butHelp.TabIndex = 13;
            butHelp.Text = "Help";
            butHelp.UseVisualStyleBackColor = true;
            butHelp.Click += new EventHandler(butHelp_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(569, 212);
            Controls.Add(labelCaseName);
            Controls.Add(tbCaseName);
            Controls.Add(labelSubject);
            Controls.Add(tbSubject);
            Controls.Add(rbMale);
            Controls.Add(rbFemale);
            Controls.Add(butNext);
            Controls.Add(butHelp);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "CaseInfo";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Case Information";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
