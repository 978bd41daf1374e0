using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace USBPolygraph2.Tests
{
    /// <summary>
    /// Plugs the stand-in polygraph in with a sample file the test writes, and finds the screens'
    /// controls by name.
    /// </summary>
    static class StandIn
    {
        public const string ORIGINAL_IDS = swPolygraph.ORIGINAL_USB_VENDOR_ID + " " + swPolygraph.ORIGINAL_USB_PRODUCT_ID;

        public static void Plug(string ids, params string[] readings)
        {
            string path = null;
            if (ids != null)
            {
                path = Path.GetTempFileName();
                File.WriteAllLines(path, new[] { ids }.Concat(readings));
            }
            Environment.SetEnvironmentVariable("POLYGRAPH_SAMPLES", path);
        }

        /// <summary>
        /// A new main window over a fresh polygraph and case, with no exam open.
        /// </summary>
        public static Form1 MainWindow()
        {
            Form1.myPolygraph = new swPolygraph();
            Form1.gameInfo = new GameInfo();
            Form1.bPolygraphFormClosed = true;
            return new Form1();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
            Application.DoEvents();
        }
    }
}
