using System;
using static Pelrerio.Libs.FileIOApiDeclarations;
using static Pelrerio.Libs.HidApiDeclarations;

namespace Pelrerio.Libs
{
  /// <summary>
  /// Reads a HID device's attributes and capabilities and exchanges its reports. swUSB sizes
  /// every report buffer from Capabilities.
  /// </summary>
  public class Hid
  {
    public HIDD_ATTRIBUTES DeviceAttributes;
    public HIDP_CAPS Capabilities;

    /// <summary>
    /// Control transfers for input and output reports need Windows XP (NT 5.1) or later.
    /// </summary>
    public static bool IsWindowsXpOrLater()
    {
      OperatingSystem os = Environment.OSVersion;
      return os.Platform == PlatformID.Win32NT && os.Version >= new Version(5, 1);
    }

    public bool GetNumberOfInputBuffers(int hidDeviceObject, ref int numberOfInputBuffers)
    {
      return HidD_GetNumInputBuffers(hidDeviceObject, ref numberOfInputBuffers);
    }

    /// <summary>
    /// Returns the report lengths of the device; all of them are 0 when the device gives none.
    /// </summary>
    public HIDP_CAPS GetDeviceCapabilities(int hidHandle)
    {
      HIDP_CAPS capabilities = new HIDP_CAPS();
      IntPtr preparsedData = IntPtr.Zero;
      if (HidD_GetPreparsedData(hidHandle, ref preparsedData))
      {
        HidP_GetCaps(preparsedData, ref capabilities);
        HidD_FreePreparsedData(preparsedData);
      }
      return capabilities;
    }

    /// <summary>
    /// Drops any input reports the driver has buffered for the device.
    /// </summary>
    public bool FlushQueue(int hidHandle)
    {
      return HidD_FlushQueue(hidHandle);
    }

    /// <summary>
    /// Writes an output report (byte 0 is the report ID) through the control pipe.
    /// </summary>
    public class OutputReportViaControlTransfer
    {
      public bool Write(byte[] outputReportBuffer, int hidHandle)
      {
        return HidD_SetOutputReport(hidHandle, outputReportBuffer, outputReportBuffer.Length);
      }
    }

    /// <summary>
    /// Writes an output report through the interrupt pipe.
    /// </summary>
    public class OutputReport
    {
      public bool Write(byte[] outputReportBuffer, int hidHandle)
      {
        int numberOfBytesWritten = 0;
        return WriteFile(hidHandle, outputReportBuffer, outputReportBuffer.Length, ref numberOfBytesWritten, 0) != 0;
      }
    }

    public class OutFeatureReport
    {
      public bool Write(byte[] outFeatureReportBuffer, int hidHandle)
      {
        return HidD_SetFeature(hidHandle, outFeatureReportBuffer, outFeatureReportBuffer.Length);
      }
    }

    /// <summary>
    /// Reads an input report through the control pipe into the buffer, which holds the report ID
    /// in byte 0. The read handle and the detected flag are left as they are.
    /// </summary>
    public class InputReportViaControlTransfer
    {
      public void Read(int readHandle, int hidHandle, ref bool myDeviceDetected, ref byte[] inputReportBuffer, ref bool success)
      {
        success = HidD_GetInputReport(hidHandle, inputReportBuffer, inputReportBuffer.Length);
      }
    }

    public class InFeatureReport
    {
      public void Read(int readHandle, int hidHandle, ref bool myDeviceDetected, ref byte[] inFeatureReportBuffer, ref bool success)
      {
        success = HidD_GetFeature(hidHandle, inFeatureReportBuffer, inFeatureReportBuffer.Length);
      }
    }
  }
}
