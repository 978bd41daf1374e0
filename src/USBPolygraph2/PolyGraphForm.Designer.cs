namespace USBPolygraph2
{
    partial class PolygraphForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolygraphForm));
            this.tmrUSBPoll = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripPulse = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSkin = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripBreath = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.butLeft = new System.Windows.Forms.Button();
            this.butRight = new System.Windows.Forms.Button();
            this.trackBarQASlider = new System.Windows.Forms.TrackBar();
            this.labelResult = new System.Windows.Forms.Label();
            this.butBodyLanguage = new System.Windows.Forms.Button();
            this.butPause = new System.Windows.Forms.Button();
            this.tbDebug = new System.Windows.Forms.TextBox();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQASlider)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrUSBPoll
            // 
            this.tmrUSBPoll.Enabled = true;
            this.tmrUSBPoll.Interval = 500;
            this.tmrUSBPoll.Tick += new System.EventHandler(this.tmrUSBPoll_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripPulse,
            this.toolStripSkin,
            this.toolStripBreath});
            this.statusStrip.Location = new System.Drawing.Point(0, 471);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(610, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip_ItemClicked);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripPulse
            // 
            this.toolStripPulse.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripPulse.ForeColor = System.Drawing.Color.Red;
            this.toolStripPulse.Name = "toolStripPulse";
            this.toolStripPulse.Size = new System.Drawing.Size(42, 17);
            this.toolStripPulse.Text = "Pulse";
            // 
            // toolStripSkin
            // 
            this.toolStripSkin.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripSkin.ForeColor = System.Drawing.Color.Green;
            this.toolStripSkin.Name = "toolStripSkin";
            this.toolStripSkin.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripBreath
            // 
            this.toolStripBreath.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripBreath.ForeColor = System.Drawing.Color.Blue;
            this.toolStripBreath.Name = "toolStripBreath";
            this.toolStripBreath.Size = new System.Drawing.Size(154, 17);
            this.toolStripBreath.Text = "toolStripStatusLabel2";
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrompt.ForeColor = System.Drawing.Color.White;
            this.labelPrompt.Location = new System.Drawing.Point(147, 37);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(0, 15);
            this.labelPrompt.TabIndex = 1;
            // 
            // butLeft
            // 
            this.butLeft.BackColor = System.Drawing.SystemColors.Control;
            this.butLeft.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLeft.Location = new System.Drawing.Point(66, 94);
            this.butLeft.Name = "butLeft";
            this.butLeft.Size = new System.Drawing.Size(66, 23);
            this.butLeft.TabIndex = 2;
            this.butLeft.UseVisualStyleBackColor = false;
            this.butLeft.Visible = false;
            this.butLeft.Click += new System.EventHandler(this.butLeft_Click);
            // 
            // butRight
            // 
            this.butRight.BackColor = System.Drawing.SystemColors.Control;
            this.butRight.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butRight.Location = new System.Drawing.Point(228, 94);
            this.butRight.Name = "butRight";
            this.butRight.Size = new System.Drawing.Size(66, 23);
            this.butRight.TabIndex = 3;
            this.butRight.UseVisualStyleBackColor = false;
            this.butRight.Visible = false;
            this.butRight.Click += new System.EventHandler(this.butRight_Click);
            // 
            // trackBarQASlider
            // 
            this.trackBarQASlider.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarQASlider.Location = new System.Drawing.Point(46, 253);
            this.trackBarQASlider.Name = "trackBarQASlider";
            this.trackBarQASlider.Size = new System.Drawing.Size(349, 45);
            this.trackBarQASlider.TabIndex = 4;
            this.trackBarQASlider.Visible = false;
            this.trackBarQASlider.Scroll += new System.EventHandler(this.trackBarQASlider_Scroll);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.ForeColor = System.Drawing.Color.Yellow;
            this.labelResult.Location = new System.Drawing.Point(147, 9);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(86, 19);
            this.labelResult.TabIndex = 5;
            this.labelResult.Text = "labelResult";
            this.labelResult.UseCompatibleTextRendering = true;
            this.labelResult.Visible = false;
            // 
            // butBodyLanguage
            // 
            this.butBodyLanguage.BackColor = System.Drawing.SystemColors.Control;
            this.butBodyLanguage.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.butBodyLanguage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.butBodyLanguage.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butBodyLanguage.Location = new System.Drawing.Point(76, 304);
            this.butBodyLanguage.Name = "butBodyLanguage";
            this.butBodyLanguage.Size = new System.Drawing.Size(283, 23);
            this.butBodyLanguage.TabIndex = 6;
            this.butBodyLanguage.Text = "Bad Body Language Observed";
            this.butBodyLanguage.UseVisualStyleBackColor = false;
            this.butBodyLanguage.Click += new System.EventHandler(this.butBodyLanguage_Click);
            // 
            // butPause
            // 
            this.butPause.BackColor = System.Drawing.SystemColors.Control;
            this.butPause.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butPause.Location = new System.Drawing.Point(12, 9);
            this.butPause.Name = "butPause";
            this.butPause.Size = new System.Drawing.Size(75, 25);
            this.butPause.TabIndex = 7;
            this.butPause.Text = "Pause";
            this.butPause.UseVisualStyleBackColor = false;
            this.butPause.Click += new System.EventHandler(this.butPause_Click);
            // 
            // tbDebug
            // 
            this.tbDebug.Location = new System.Drawing.Point(340, 253);
            this.tbDebug.Multiline = true;
            this.tbDebug.Name = "tbDebug";
            this.tbDebug.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDebug.Size = new System.Drawing.Size(258, 155);
            this.tbDebug.TabIndex = 8;
            this.tbDebug.Visible = false;
            // 
            // PolygraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(610, 493);
            this.Controls.Add(this.tbDebug);
            this.Controls.Add(this.butPause);
            this.Controls.Add(this.butBodyLanguage);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.trackBarQASlider);
            this.Controls.Add(this.butRight);
            this.Controls.Add(this.butLeft);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PolygraphForm";
            this.Text = "Polygraph";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PolygraphForm_FormClosed);
            this.SizeChanged += new System.EventHandler(this.PolygraphForm_SizeChanged);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQASlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer tmrUSBPoll;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripPulse;
        private System.Windows.Forms.ToolStripStatusLabel toolStripBreath;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSkin;
        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.Button butLeft;
        private System.Windows.Forms.Button butRight;
        private System.Windows.Forms.TrackBar trackBarQASlider;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.Button butBodyLanguage;
        private System.Windows.Forms.Button butPause;
        private System.Windows.Forms.TextBox tbDebug;
    }
}
