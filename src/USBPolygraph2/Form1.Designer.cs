using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USBPolygraph2
{
    public partial class Form1
    {
        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem polygraphMenuItem;
        private ToolStripMenuItem examWizardMenuItem;
        private ToolStripMenuItem openInterrogationMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem onlineHelpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStripComboBox languageComboBox;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel allRightsLabel;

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
            menuStrip = new MenuStrip();
            fileMenuItem = new ToolStripMenuItem();
            exitMenuItem = new ToolStripMenuItem();
            polygraphMenuItem = new ToolStripMenuItem();
            examWizardMenuItem = new ToolStripMenuItem();
            openInterrogationMenuItem = new ToolStripMenuItem();
            helpMenuItem = new ToolStripMenuItem();
            onlineHelpMenuItem = new ToolStripMenuItem();
            aboutMenuItem = new ToolStripMenuItem();
            languageComboBox = new ToolStripComboBox();
            statusStrip = new StatusStrip();
            allRightsLabel = new ToolStripStatusLabel();
            menuStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();

            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenuItem, polygraphMenuItem, helpMenuItem, languageComboBox });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new Size(800, 24);
            menuStrip.TabIndex = 0;

            fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { exitMenuItem });
            fileMenuItem.Name = "fileMenuItem";
            fileMenuItem.Text = "&File";
            exitMenuItem.Name = "exitMenuItem";
            exitMenuItem.Text = "E&xit";
            exitMenuItem.Click += new EventHandler(exitMenuItem_Click);

            polygraphMenuItem.DropDownItems.AddRange(new ToolStripItem[] { examWizardMenuItem, openInterrogationMenuItem });
            polygraphMenuItem.Name = "polygraphMenuItem";
            polygraphMenuItem.Text = "Polygraph";
            examWizardMenuItem.Name = "examWizardMenuItem";
            examWizardMenuItem.Text = "Exam Wizard";
            examWizardMenuItem.Click += new EventHandler(examWizardMenuItem_Click);
            openInterrogationMenuItem.Name = "openInterrogationMenuItem";
            openInterrogationMenuItem.Text = "Open Interrogation";
            openInterrogationMenuItem.Click += new EventHandler(openInterrogationMenuItem_Click);

            helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { onlineHelpMenuItem, aboutMenuItem });
            helpMenuItem.Name = "helpMenuItem";
            helpMenuItem.Text = "Help";
            onlineHelpMenuItem.Name = "onlineHelpMenuItem";
            onlineHelpMenuItem.Text = "Online Help";
            onlineHelpMenuItem.Click += new EventHandler(onlineHelpMenuItem_Click);
            aboutMenuItem.Name = "aboutMenuItem";
            aboutMenuItem.Text = "About";
            aboutMenuItem.Click += new EventHandler(aboutMenuItem_Click);

            // The languages in their own names, in the order of swLocalization.Language.
            languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            languageComboBox.Items.AddRange(new object[] { "English", "Français", "Deutsch", "Español", "Italiano" });
            languageComboBox.Name = "languageComboBox";
            languageComboBox.Size = new Size(100, 23);
            languageComboBox.SelectedIndexChanged += new EventHandler(languageComboBox_SelectedIndexChanged);

            statusStrip.Items.AddRange(new ToolStripItem[] { allRightsLabel });
            statusStrip.Location = new Point(0, 578);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(800, 22);
            statusStrip.TabIndex = 1;
            allRightsLabel.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            allRightsLabel.Name = "allRightsLabel";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);
            IsMdiContainer = true;
            MainMenuStrip = menuStrip;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = PRODUCT_NAME;
            FormClosed += new FormClosedEventHandler(Form1_FormClosed);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
