// Stand-in: not Windows' hid.dll. The HID calls of the Win32 declarations, answered by the
// stand-in polygraph (StandInPolygraph.cs) on systems other than Windows.
using System;

namespace Pelrerio.Libs
{
  public static partial class HidApiDeclarations
  {
    const int HIDP_STATUS_INVALID_PREPARSED_DATA = unchecked((int)0xC0110001);

    public static void HidD_GetHidGuid(ref Guid HidGuid)
    {
      HidGuid = StandInPolygraph.HidGuid;
    }

    /// <summary>
    /// Nonzero, with the IDs filled in, for an open handle of the device; 0 otherwise.
    /// </summary>
    public static int HidD_GetAttributes(int HidDeviceObject, ref HIDD_ATTRIBUTES Attributes)
    {
      if (!StandInPolygraph.IsOpen(HidDeviceObject))
        return 0;
      Attributes.VendorID = StandInPolygraph.VendorID;
      Attributes.ProductID = StandInPolygraph.ProductID;
      Attributes.VersionNumber = 0x100;
      return 1;
    }

    /// <summary>
    /// The preparsed data of the stand-in is the handle it was read from.
    /// </summary>
    public static bool HidD_GetPreparsedData(int HidDeviceObject, ref IntPtr PreparsedData)
    {
      if (!StandInPolygraph.IsOpen(HidDeviceObject))
        return false;
      PreparsedData = new IntPtr(HidDeviceObject);
      return true;
    }

    public static bool HidD_FreePreparsedData(IntPtr PreparsedData)
    {
      return true;
    }

    /// <summary>
    /// The polygraph has input and output reports and no feature reports.
    /// </summary>
    public static int HidP_GetCaps(IntPtr PreparsedData, ref HIDP_CAPS Capabilities)
    {
      if (!StandInPolygraph.IsOpen(PreparsedData.ToInt32()))
        return HIDP_STATUS_INVALID_PREPARSED_DATA;
      Capabilities.InputReportByteLength = StandInPolygraph.INPUT_REPORT_LENGTH;
      Capabilities.OutputReportByteLength = StandInPolygraph.OUTPUT_REPORT_LENGTH;
      Capabilities.FeatureReportByteLength = 0;
      return Constants.HIDP_STATUS_SUCCESS;
    }

    public static bool HidD_GetNumInputBuffers(int HidDeviceObject, ref int NumberBuffers)
    {
      if (!StandInPolygraph.IsOpen(HidDeviceObject))
        return false;
      NumberBuffers = 32;
      return true;
    }

    public static bool HidD_FlushQueue(int HidDeviceObject)
    {
      return StandInPolygraph.IsOpen(HidDeviceObject);
    }

    public static bool HidD_SetOutputReport(int HidDeviceObject, byte[] lpReportBuffer, int ReportBufferLength)
    {
      return StandInPolygraph.Write(HidDeviceObject, lpReportBuffer, ReportBufferLength);
    }

    public static bool HidD_GetInputReport(int HidDeviceObject, byte[] lpReportBuffer, int ReportBufferLength)
    {
      return StandInPolygraph.Read(HidDeviceObject, lpReportBuffer, ReportBufferLength);
    }

    public static bool HidD_SetFeature(int HidDeviceObject, byte[] lpReportBuffer, int ReportBufferLength)
    {
      return false;
    }

    public static bool HidD_GetFeature(int HidDeviceObject, byte[] lpReportBuffer, int ReportBufferLength)
    {
      return false;
    }
  }
}
