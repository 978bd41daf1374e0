/*
 * These tests check swPolygraph's USB link against a device whose IDs and readings come from the
 * sample file that StandIn.Plug writes. Start looks for the device, and each
 * RequestDataFromPolygraph asks for a reading and records the reply. The tests cover reading order
 * and wrap-around, absent or unaccepted IDs, finding a device plugged in later, reading again
 * after Close and after a device-change message, and reading while paused or after the test is
 * complete.
 */
using System;
using System.Linq;
using Pelrerio.Libs;
using Xunit;

namespace USBPolygraph2.Tests
{
    public class UsbLinkTests
    {
        [Fact]
        public void ReadingsArriveInOrderAndWrap()
        {
            // The newer HID IDs must select DEVICE_NEW_HID, as checked below.
            StandIn.Plug(swPolygraph.NEW_HID_VENDOR_ID + " " + swPolygraph.NEW_HID_PRODUCT_ID, "70 400 500", "75 410 520", "80 420 540");
            swPolygraph polygraph = new swPolygraph();
            polygraph.Start(IntPtr.Zero);
            Assert.True(polygraph.isUSBConnected());
            Assert.Equal(swPolygraph.DEVICE_NEW_HID, polygraph.nDeviceConnectedIndex);

            // Four requests against three readings make the fourth request wrap back to the first.
            for (int i = 0; i < 4; i++)
                polygraph.RequestDataFromPolygraph();

            Assert.Equal(new[] { 70, 75, 80, 70 }, polygraph.data.Select(d => d.nPulse));
            Assert.Equal(new[] { 400, 410, 420, 400 }, polygraph.data.Select(d => d.nSkin));
            Assert.Equal(new[] { 500, 520, 540, 500 }, polygraph.data.Select(d => d.nBreath));
            Assert.Equal(4, polygraph.lastIndex);
            // lastPData holds the raw text of the latest reply, here the wrapped first reading.
            Assert.Equal("70 400 500", polygraph.lastPData);
            Assert.Equal(new[] { 70, 400, 500 }, new[] { polygraph.lastPulse, polygraph.lastSkin, polygraph.lastBreath });
        }

        [Fact]
        public void NothingIsFoundOrRecordedWithoutAnAcceptedDevice()
        {
            swPolygraph polygraph = null;
            // A null entry leaves POLYGRAPH_SAMPLES unset, and "1234 5678" names IDs that the
            // polygraph does not accept.
            foreach (string ids in new[] { null, "1234 5678" })
            {
                StandIn.Plug(ids, "70 400 500");
                polygraph = new swPolygraph();
                polygraph.Start(IntPtr.Zero);
                polygraph.RequestDataFromPolygraph();
                Assert.False(polygraph.isUSBConnected());
                Assert.Empty(polygraph.data);
            }

            // A polygraph plugged in later is found by the next read.
            StandIn.Plug(StandIn.ORIGINAL_IDS, "70 400 500");
            // This is the polygraph left from the last loop pass, and Start is not called again;
            // the read itself has to search for the device.
            polygraph.RequestDataFromPolygraph();
            Assert.Equal(70, polygraph.data.Single().nPulse);
        }

        [Fact]
        public void ReadingGoesOnAfterCloseAndDeviceChange()
        {
            StandIn.Plug(StandIn.ORIGINAL_IDS, "70 400 500");
            swPolygraph polygraph = new swPolygraph();
            polygraph.Start(IntPtr.Zero);
            polygraph.RequestDataFromPolygraph();

            // The next read after Close searches again and writes through the newly opened handle.
            polygraph.Close();
            polygraph.RequestDataFromPolygraph();

            // A device change closes the old handle before the search opens a new one.
            int handle = polygraph.toyList.Single().nHIDHandle;
            polygraph.MessageProc(IntPtr.Zero, Constants.WM_DEVICECHANGE, IntPtr.Zero, IntPtr.Zero);
            // CloseHandle returning false shows that the message had already closed this handle.
            Assert.False(FileIOApiDeclarations.CloseHandle(handle));
            polygraph.RequestDataFromPolygraph();

            // Each of the three reads, before Close, after Close and after the device change, was
            // recorded.
            Assert.Equal(3, polygraph.data.Count);
        }

        [Fact]
        public void PausedOrCompletedTestRecordsNothing()
        {
            StandIn.Plug(StandIn.ORIGINAL_IDS, "70 400 500", "75 410 520", "80 420 540");
            swPolygraph polygraph = new swPolygraph();
            polygraph.Start(IntPtr.Zero);

            polygraph.bPause = true;
            polygraph.RequestDataFromPolygraph();
            Assert.Empty(polygraph.data);
            // While paused the reading is still taken, updating lastPulse, but it is not stored.
            Assert.Equal(70, polygraph.lastPulse);

            polygraph.bPause = false;
            polygraph.RequestDataFromPolygraph();
            polygraph.TestComplete();
            polygraph.RequestDataFromPolygraph();
            // Only the unpaused read was stored; the read after TestComplete stored nothing, so 80
            // never arrives.
            Assert.Equal(75, polygraph.data.Single().nPulse);
            Assert.Equal(0, polygraph.nCountToView);
        }
    }
}
