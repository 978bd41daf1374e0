using System;
using System.Windows.Forms;

namespace USBPolygraph2
{
    /// <summary>
    /// Last wizard screen: starts the polygraph and searches for it until it is connected; Next
    /// then opens the exam.
    /// </summary>
    public class ConnectUSB : WizardPage
    {
        private Timer tmrSearch;

        public ConnectUSB()
        {
            Name = "ConnectUSB";
            tmrSearch = new Timer(components);
            tmrSearch.Interval = 1000;
            tmrSearch.Tick += new EventHandler(tmrSearch_Tick);
            Load += new EventHandler(ConnectUSB_Load);
            butNext.Enabled = false;
            setUILanguage();
        }

        public void setUILanguage()
        {
            int i = (int)Form1.localized.mLanguage;
            butBack.Text = Form1.localized.Back_Array[i];
            butNext.Text = Form1.localized.Next_Array[i];
            butHelp.Text = Form1.localized.Help_Array[i];
            Text = Form1.localized.Connect_USBTxt_Array[i];
            txt.Text = Form1.localized.Connect_USB_Array[i] + (Form1.myPolygraph.isUSBConnected()
                ? Form1.localized.PolyGraph_Connected_Array[i]
                : Form1.localized.PolyGraph_Not_Connected_Array[i]);
        }

        /// <summary>
        /// Device notifications go to the main window, which is known once this is an MDI child.
        /// </summary>
        private void ConnectUSB_Load(object sender, EventArgs e)
        {
            Form1.myPolygraph.Start(MdiParent.Handle);
            showConnection();
            tmrSearch.Start();
        }

        private void showConnection()
        {
            butNext.Enabled = Form1.myPolygraph.isUSBConnected();
            setUILanguage();
        }

        private void tmrSearch_Tick(object sender, EventArgs e)
        {
            if (!Form1.myPolygraph.isUSBConnected())
            {
                Form1.myPolygraph.FindTheHid();
            }
            showConnection();
        }

        protected override void butNext_Click(object sender, EventArgs e)
        {
            GoTo(new PolygraphForm(false));
        }

        protected override void butBack_Click(object sender, EventArgs e)
        {
            GoTo(new ConnectHuman());
        }

        protected override void butHelp_Click(object sender, EventArgs e)
        {
            Form1.LaunchWebSitePage("connectusb.aspx");
        }
    }
}
