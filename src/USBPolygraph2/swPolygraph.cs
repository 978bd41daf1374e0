using System;
using System.Collections.Generic;
using System.Text;
using Pelrerio.Libs;

namespace USBPolygraph2
{
    /// <summary>
    /// The USB polygraph: asks the device for readings, records them in data, and holds the
    /// baselines that swExamData works out from the control questions.
    /// </summary>
    public class swPolygraph : swUSB
    {
        // Positions in the accepted devices list, as nDeviceConnectedIndex reports them.
        public const int DEVICE_ORIGINAL_USB = 0;
        public const int DEVICE_NEW_HID = 1;
        public const string ORIGINAL_USB_VENDOR_ID = "04D8";
        public const string ORIGINAL_USB_PRODUCT_ID = "003F";
        public const string NEW_HID_VENDOR_ID = "04D8";
        public const string NEW_HID_PRODUCT_ID = "0055";

        // Output report [0, command, command] that asks for one reading. The device answers with
        // report ID 0 then "pulse skin breath" as ASCII text, NUL-padded.
        public const byte READ_SENSORS_COMMAND = 0x52;

        public swObjectList<swPolyGraphData> data = new swObjectList<swPolyGraphData>();
        // One past the newest sample, so swExamData.GetCurrentDataIndex gives the newest one.
        public int lastIndex;
        public int lastPulse;
        public int lastSkin;
        public int lastBreath;
        public string lastPData = "";
        public bool bPause;
        public bool bTestComplete;
        // The newest sample shown when reviewing a completed test.
        public int nCountToView;
        int nSign = 1;

        public int bl_bias;
        public int bl_count;
        public int bl_pulse_high, bl_pulse_low, bl_pulse_avg;
        public int bl_breath_high, bl_breath_low, bl_breath_avg;
        public int bl_skin_high, bl_skin_low, bl_skin_avg;
        public bool bBaseLinesSet;

        public void Start(nint formHandle)
        {
            List<swUSBDevice> devices = new List<swUSBDevice>();
            devices.Add(new swUSBDevice("USB Polygraph", ORIGINAL_USB_VENDOR_ID, ORIGINAL_USB_PRODUCT_ID));
            devices.Add(new swUSBDevice("USB Polygraph HID", NEW_HID_VENDOR_ID, NEW_HID_PRODUCT_ID));
            Init(formHandle, devices, USBFLAGS0.ReadAfterWrite);
        }

        public void RequestDataFromPolygraph()
        {
            sendToyCommandToDevice(READ_SENSORS_COMMAND);
        }

        /// <summary>
        /// The original USB polygraph gives the pulse in beats per minute; the newer HID one gives
        /// a signal level on a wider scale.
        /// </summary>
        public swPolyGraphSensorRange getMinMaxSensorValues()
        {
            if (nDeviceConnectedIndex == DEVICE_ORIGINAL_USB)
            {
                return new swPolyGraphSensorRange(0, 200, 0, 1023, 0, 1023);
            }
            return new swPolyGraphSensorRange(0, 255, 0, 1023, 0, 1023);
        }

        public override void ReceivedReadData(int nToyListIndex, byte[] report)
        {
            base.ReceivedReadData(nToyListIndex, report);
            // Byte 0 is the report ID.
            lastPData = Encoding.ASCII.GetString(report, 1, report.Length - 1).TrimEnd('\0');
            string[] values = lastPData.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            lastPulse = int.Parse(values[0]);
            lastSkin = int.Parse(values[1]);
            lastBreath = int.Parse(values[2]);
            if (bPause || bTestComplete)
                return;
            data.Add(new swPolyGraphData(lastPulse, lastSkin, lastBreath, nSign, ""));
            nSign = -nSign;
            lastIndex = data.Count;
        }

        public void initBaselineRegisters()
        {
            bl_bias = 0;
            bl_count = 0;
            bl_pulse_high = 0;
            bl_pulse_low = int.MaxValue;
            bl_pulse_avg = 0;
            bl_breath_high = 0;
            bl_breath_low = int.MaxValue;
            bl_breath_avg = 0;
            bl_skin_high = 0;
            bl_skin_low = int.MaxValue;
            bl_skin_avg = 0;
        }

        public void BaseLinesSet(bool set)
        {
            bBaseLinesSet = set;
        }

        public void StartNewPolygraphExam()
        {
            data.Clear();
            lastIndex = 0;
            nCountToView = 0;
            bTestComplete = false;
            BaseLinesSet(false);
        }

        /// <summary>
        /// Stops recording and shows the samples up to the newest for review.
        /// </summary>
        public void TestComplete()
        {
            bTestComplete = true;
            nCountToView = data.Count - 1;
        }
    }
}
