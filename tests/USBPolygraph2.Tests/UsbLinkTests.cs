using System;
using System.Linq;
using Xunit;

namespace USBPolygraph2.Tests
{
    public class UsbLinkTests
    {
        [Fact]
        public void ReadingsArriveInOrderAndWrap()
        {
            StandIn.Plug(swPolygraph.NEW_HID_VENDOR_ID + " " + swPolygraph.NEW_HID_PRODUCT_ID, "70 400 500", "75 410 520", "80 420 540");
            swPolygraph polygraph = new swPolygraph();
            polygraph.Start(IntPtr.Zero);
            Assert.True(polygraph.isUSBConnected());
            Assert.Equal(swPolygraph.DEVICE_NEW_HID, polygraph.nDeviceConnectedIndex);

            for (int i = 0; i < 4; i++)
                polygraph.RequestDataFromPolygraph();

            Assert.Equal(new[] { 70, 75, 80, 70 }, polygraph.data.Select(d => d.nPulse));
            Assert.Equal(new[] { 400, 410, 420, 400 }, polygraph.data.Select(d => d.nSkin));
            Assert.Equal(new[] { 500, 520, 540, 500 }, polygraph.data.Select(d => d.nBreath));
            Assert.Equal(4, polygraph.lastIndex);
            Assert.Equal("70 400 500", polygraph.lastPData);
            Assert.Equal(new[] { 70, 400, 500 }, new[] { polygraph.lastPulse, polygraph.lastSkin, polygraph.lastBreath });
        }

        [Fact]
        public void NothingIsFoundOrRecordedWithoutAnAcceptedDevice()
        {
            foreach (string ids in new[] { null, "1234 5678" })
            {
                StandIn.Plug(ids, "70 400 500");
                swPolygraph polygraph = new swPolygraph();
                polygraph.Start(IntPtr.Zero);
                polygraph.RequestDataFromPolygraph();
                Assert.False(polygraph.isUSBConnected());
                Assert.Empty(polygraph.data);
            }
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
            Assert.Equal(70, polygraph.lastPulse);

            polygraph.bPause = false;
            polygraph.RequestDataFromPolygraph();
            polygraph.TestComplete();
            polygraph.RequestDataFromPolygraph();
            Assert.Equal(75, polygraph.data.Single().nPulse);
            Assert.Equal(0, polygraph.nCountToView);
        }
    }
}
