using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    /// <summary>
    /// A wizard screen in ExamPrep's look: a text, Help, Back and Next.
    /// </summary>
    public class WizardPage : Form
    {
        protected IContainer components = new Container();
        protected Button butNext;
        protected Button butBack;
        protected Button butHelp;
        protected Label txt;

        public WizardPage()
        {
            butNext = new Button();
            butBack = new Button();
            butHelp = new Button();
            txt = new Label();
            SuspendLayout();

            Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);

            butNext.Location = new Point(420, 177);
            butNext.Name = "butNext";
            butNext.Size = new Size(75, 23);
            butNext.TabIndex = 15;
            butNext.UseVisualStyleBackColor = true;
            butNext.Click += new EventHandler(butNext_Click);

            butBack.Location = new Point(339, 177);
            butBack.Name = "butBack";
            butBack.Size = new Size(75, 23);
            butBack.TabIndex = 14;
            butBack.UseVisualStyleBackColor = true;
            butBack.Click += new EventHandler(butBack_Click);

            butHelp.Location = new Point(12, 177);
            butHelp.Name = "butHelp";
            butHelp.Size = new Size(75, 23);
            butHelp.TabIndex = 13;
            butHelp.UseVisualStyleBackColor = true;
            butHelp.Click += new EventHandler(butHelp_Click);

            txt.AutoSize = true;
            txt.Location = new Point(12, 20);
            txt.Name = "txt";
            txt.TabIndex = 16;
            txt.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(569, 212);
            Controls.Add(txt);
            Controls.Add(butNext);
            Controls.Add(butBack);
            Controls.Add(butHelp);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the screen in the same MDI parent before this one closes, replacing it in place.
        /// </summary>
        protected void GoTo(Form screen)
        {
            screen.MdiParent = MdiParent;
            screen.Show();
            Close();
        }

        protected virtual void butNext_Click(object sender, EventArgs e)
        {
        }

        protected virtual void butBack_Click(object sender, EventArgs e)
        {
        }

        protected virtual void butHelp_Click(object sender, EventArgs e)
        {
        }
    }
}
