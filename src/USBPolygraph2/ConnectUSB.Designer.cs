using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    public partial class ConnectUSB
    {
        private IContainer components;
        private Button butNext;
        private Button butBack;
        private Button butHelp;
        private Label txt;
        private Timer tmrSearch;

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
            components = new Container();
            tmrSearch = new Timer(components);
            butNext = new Button();
            butBack = new Button();
            butHelp = new Button();
            txt = new Label();
            SuspendLayout();

            tmrSearch.Interval = 1000;
            tmrSearch.Tick += new EventHandler(tmrSearch_Tick);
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

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(569, 212);
            Controls.Add(txt);
            Controls.Add(butNext);
            Controls.Add(butBack);
            Controls.Add(butHelp);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "ConnectUSB";
            StartPosition = FormStartPosition.CenterParent;
            Text = "ConnectUSB";
            Load += new EventHandler(ConnectUSB_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
