/*
 * Finds attached HID devices whose vendor and product IDs match a configured list, keeps one Toy
 * per matched device path in toyList, and sends a one-byte command to them as an output report,
 * optionally reading an input report back. Init parses the hex IDs, marks the object open and runs
 * the first search with FindTheHid. sendToyCommandToDevice checks bCanSendCommand, searches again
 * while disconnected, then writes to the selected detected toys. A WM_DEVICECHANGE passed to
 * MessageProc, or any call to OnDeviceChange, closes the handles, empties toyList and searches
 * again. Errors are shown in a message box by HandleException and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Pelrerio.Libs.FileIOApiDeclarations;
using static Pelrerio.Libs.HidApiDeclarations;
using static Pelrerio.Libs.Constants;

namespace Pelrerio.Libs
{ 
public class swUSB
{
private delegate void ReadInputReportDelegate(int readHandle, int hidHandle, ref bool myDeviceDetected, ref byte[] readBuffer, ref bool success);

  public bool legalDirectionPressed;
  public int counter;

  /// <summary>
  /// Bit flags that combine with OR. AllowMultipleDevices lets FindTheHid keep searching after its
  /// first match. ReadAfterWrite makes each successful write be followed by an input-report read,
  /// and keeps bCanSendCommand false until a reply comes.
  /// </summary>
  public enum USBFLAGS0
  {
    None = 0,
    AllowMultipleDevices = 1,
    ReadAfterWrite = 2,
  };

  Hid _MyHID = new Hid();
  Debugging _MyDebugging = new Debugging();
  DeviceManagement _MyDeviceManagement = new DeviceManagement();
  nint _DeviceNotificationHandle;
  /// <summary>
  /// Holds each path's handle during the search, then the handle of the toy being set up; the
  /// feature and single-device exchange methods also work on it.
  /// </summary>
  int _HIDHandle;
  string _MyDevicePathName;
  int _ReadHandle;
  List<swUSBDevice> deviceList;
  /// <summary>
  /// Index into deviceList of the most recent match; it is left unchanged when nothing matches.
  /// </summary>
  public int nDeviceConnectedIndex; 
  nint mainFormHandle;
  public bool bUsbOpen;
  bool bUsbConnected;
  public bool bCanSendCommand;
  public bool bStarted;
  public bool bOperatingSystemXP;
  public USBFLAGS0 flags0;
  public swObjectList<Toy> toyList;
  /// <summary>
  /// Positions are counted over every toy in toyList, detected or not.
  /// </summary>
  public int nMakeActiveToyListToy;
  int ReadBufferSize;


    /// <summary>
    /// toyList stays null until Init, so Init must run before sends or device-change handling,
    /// since these walk the list.
    /// </summary>
    public swUSB()
    {
	    bUsbConnected = false;
	    bCanSendCommand = true;
	    bStarted = false;
	    nMakeActiveToyListToy = -1; // all if < 0
	    ReadBufferSize = 0;
    }

    public void SetReadBufferSize(int size)
    {
	    ReadBufferSize = size;
    }

    // Indicates if the HID device is connected.
    public bool isUSBConnected()
    {
      return bUsbConnected;
    }

  /// <summary>
  /// Flags and the form handle are stored before FindTheHid, which reads both. bStarted is set even
  /// when no device is found.
  /// </summary>
  public void Init(nint formHandle, List<swUSBDevice> devList, USBFLAGS0 f0)
  {
      flags0 = f0;
      bOperatingSystemXP = Hid.IsWindowsXpOrLater();
      toyList = new swObjectList<Toy>();
      if (formHandle != IntPtr.Zero)
      {
        SetWindowFormHandle(formHandle);
      }
    // Parsing fills myVendorID and myProductID. For example "1A2B" gives 6699, and "FFFE" gives -2
    // because hex parsing wraps into a short. A bad string stops parsing at that entry, so later
    // entries keep ID 0.
    GetVendorAndProductIDsFromString(devList);
    deviceList = devList;
    Open();
    FindTheHid();
    bStarted = true;
  }

  public void SetWindowFormHandle(nint formHandle)
  {
    mainFormHandle = formHandle;
  }

  void Open()
    {
    try
    {
      Startup();
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

  /// <summary>
  /// Does nothing unless Startup has run. Clearing bUsbOpen makes a repeated Close a no-op. toyList
  /// itself is left in place.
  /// </summary>
  public void Close()
  {
    if (!bUsbOpen)
    {
      return;
    }
    try
    {
      Shutdown();
      bUsbOpen = false;
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

  /// <summary>
  /// Works on _HIDHandle, which FindTheHid points at the toy being set up just before the call.
  /// </summary>
  void GetInputReportBufferSize()
  {
    int numberOfInputBuffers = 0;

    try
    {
      _MyHID.GetNumberOfInputBuffers(_HIDHandle, ref numberOfInputBuffers);
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

  void GetVendorAndProductIDsFromString(List<swUSBDevice> devList)
  {
    try
    {
      for (int i = 0; i < devList.Count; i++)
      {
          devList[i].myVendorID = Int16.Parse(devList[i].sVendorID, System.Globalization.NumberStyles.HexNumber);
          devList[i].myProductID = Int16.Parse(devList[i].sProductID, System.Globalization.NumberStyles.HexNumber);
      }
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

  /// <summary>
  /// Closes only the nonzero handles of detected toys. It leaves bDetected, the stored handle
  /// values and the list as they are; callers clear or refresh the entries. Because one try wraps
  /// the whole loop, an exception on one toy skips the toys after it.
  /// </summary>
  void Shutdown()
    {
    // Cleared first, so the object reports disconnected even if closing a handle fails.
    bUsbConnected = false;

    try
    {
        // Dispose of any open handles.
        foreach(Toy toy in toyList)
        { 
	        if (toy.bDetected)
	        {
                if (toy.nHIDHandle != 0)
		        {
			        CloseHandle(toy.nHIDHandle);
		        }
              if (toy.nReadHandle != 0)
		        {
			        CloseHandle(toy.nReadHandle);
		        }
		        _MyDeviceManagement.StopReceivingDeviceNotifications(toy.ptrDeviceNotificationHandle);
	        }
        }
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }
 
  void Startup()
    {
    try
    {

      bUsbOpen = true;
      // Replaces the Hid object, dropping any attributes and capabilities stored earlier.
      _MyHID = new Hid();
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }

  }
  
  /// <summary>
  /// Static so it can be called without an instance. If building or showing the message throws, for
  /// example when e.TargetSite is null, the empty catch swallows it and no box appears.
  /// </summary>
  public static void HandleException(string moduleName, Exception e)
  {
    try
    {
      string message;

      message = "Exception: " + e.Message + Environment.NewLine + "Module: " + moduleName + Environment.NewLine + "Method: " + e.TargetSite.Name;

      const string caption = "Unexpected Error";
      MessageBox.Show(message, caption, MessageBoxButtons.OK);
    }
    catch
    {

    }
  }

  /// <summary>
  /// Builds one output report, sized to Capabilities.OutputReportByteLength, and writes it to each
  /// selected detected toy. Command 0x05 gives {0, 5, 5, 0, ...}: report ID 0, then the command
  /// twice. A report shorter than three bytes throws, and the exception is shown.
  /// </summary>
  void ExchangeInputAndOutputReportsToy(byte toyCommand)
  {
    // Performs a transfer of input and output reports with the device.
    try
    {
      byte[] inputReportBuffer;
      byte[] outputReportBuffer = new byte[_MyHID.Capabilities.OutputReportByteLength];

      outputReportBuffer[0] = 0;
      outputReportBuffer[1] = toyCommand;
      outputReportBuffer[2] = toyCommand;
      bool detected;
      Hid.OutputReportViaControlTransfer myOutputReportViaControlTransfer = null;
      Hid.OutputReport myOutputReport = null;
      bOperatingSystemXP = true;
      if (bOperatingSystemXP)
      {
        myOutputReportViaControlTransfer = new Hid.OutputReportViaControlTransfer();
      }
      else
      {
        myOutputReport = new Hid.OutputReport();
      }

      // Counts every position in toyList so that it can be matched against nMakeActiveToyListToy.
      int toyListToy = 0;

      foreach (Toy toy in toyList)
      {
          // We need to check all toys in the list to see if we are only supposed to write to the active list toy
        bool proceed = false;
        // A value of -1 sends to every detected toy. Any other value sends only to the toy at that
        // position in toyList.
        if (nMakeActiveToyListToy == -1 || nMakeActiveToyListToy == toyListToy)
        {
            proceed = true;
        }

          // A toy that is selected but not detected gets no write.
          if (proceed && toy.bDetected)
              {
              // Write an Output report.
              if (bOperatingSystemXP)
              {
                detected = myOutputReportViaControlTransfer.Write(outputReportBuffer, toy.nHIDHandle);
              }
              else
              {
                detected = myOutputReport.Write(outputReportBuffer, toy.nHIDHandle);
              }

              // Display the Bytes that were sent.
              if (detected)
              {
                for (int index = 1; index <= 2; index++)
                {
                      if (outputReportBuffer[index].ToString("x").Length < 2)
                      {
                          string.Concat("0", outputReportBuffer[index].ToString("x"));
                      }
                      else
                      {
                          outputReportBuffer[index].ToString("x");
                      }
                  }

                  if ((flags0 & USBFLAGS0.ReadAfterWrite) != 0)
		    {
                    {
                      inputReportBuffer = new byte[_MyHID.Capabilities.InputReportByteLength];

                      // Get an Input report.
                      Hid.InputReportViaControlTransfer myInputReport = new Hid.InputReportViaControlTransfer();
                      // toy.bDetected and detected are passed by ref, so the read can update the
                      // toy's detection state and the success flag.
                      myInputReport.Read(toy.nReadHandle, toy.nHIDHandle, ref toy.bDetected, ref inputReportBuffer, ref detected);

                      if (detected)
                      {
                        // Display the Bytes that were received.
                        ReceivedReadData(toyListToy, inputReportBuffer);
                        bCanSendCommand = true;
                      }
		    }
		      // This check sits inside the ReadAfterWrite block. A successful write ends the loop
		      // only when reads are on and multiple devices are not allowed. Without
		      // ReadAfterWrite, every selected detected toy is written.
		      if ((flags0 & USBFLAGS0.AllowMultipleDevices) == 0)
		    {
		        break;
		    }
		    
                  }
              }
          }
        toyListToy++;
      }
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

    /// <summary>
    /// Virtual hook for received input reports. The base version only re-enables sending.
    /// </summary>
    public virtual void ReceivedReadData(int nToyListIndex, byte[] data)
    {
        bCanSendCommand = true;
    }

    /// <summary>
    /// Searches only while disconnected, and writes only if that search connected.
    /// </summary>
    void ReadAndWriteToyCommandToDevice(byte toyCommand)
  {
    try
    {
        if (!bUsbConnected)
        {
            FindTheHid();
        }

      if (bUsbConnected)
        {
            ExchangeInputAndOutputReportsToy(toyCommand);
        }
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

    public void sendToyCommandToDevice(byte toyCommand)
    {
	    // This flag is cleared before each send. While a device is connected and ReadAfterWrite is
	    // set, it is set again only by a successful read reply, by ReceivedReadData, or by a search
	    // that finds a device; otherwise no reply is awaited and it is set again after the send.
	    if (!bCanSendCommand)
	    {
	        // A command that arrives while a reply is pending is dropped, not queued.
	        return;
	    }
	    try
	    {
		    bCanSendCommand = false;
		    ReadAndWriteToyCommandToDevice(toyCommand);
		    // Example: with flags0 = ReadAfterWrite and no device attached, the search fails and
		    // bUsbConnected is false, so the flag is reset and the next call searches again.
		    if (!bUsbConnected || (flags0 & USBFLAGS0.ReadAfterWrite) == 0)
		    {
		        bCanSendCommand = true;
		    }
	    }
	    catch (Exception e)
	    {
	    HandleException(MethodBase.GetCurrentMethod().ToString(), e);
	    }

    }

    /// <summary>
    /// Takes the raw window-procedure arguments, but only msg is examined.
    /// </summary>
    public void MessageProc(nint hWnd, uint msg, nint wParam, nint lParam)
    {
      try
      {
        switch (msg)
        {
          // Any device arrival or removal closes the toys' handles, clears the list and repeats the
          // full search. Other messages are ignored.
          case WM_DEVICECHANGE:
          Shutdown();
          toyList.Clear();
          FindTheHid();
        break;
        }
      }
      catch (Exception e)
      {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
      }
  }

    /// <summary>
    /// Repeats MessageProc's rescan for any message passed in, without a try/catch. An exception
    /// from toyList.Clear reaches the caller; Shutdown and FindTheHid catch their own.
    /// </summary>
    protected internal void OnDeviceChange(Message m)
    {
      Shutdown();
      toyList.Clear();
        FindTheHid();
    }

    public void debugString(string str)
    {
      
    }

  /// <summary>
  /// Linear scan in which the first match wins, so duplicate entries resolve to the lowest index.
  /// It also writes the matched product name to the console.
  /// </summary>
  public bool foundMatchingDevice(short vendorID, short productID)
  {
    for (int i = 0; i < deviceList.Count; i++)
    {
        if (deviceList[i].myVendorID == vendorID && deviceList[i].myProductID == productID)
        {
            nDeviceConnectedIndex = i;
            Console.WriteLine("Found Device #" + i + " " + deviceList[i].sProductName);
            return true;
        }
    }
    return false;
  }

  /// <summary>
  /// Closes the current handles and asks DeviceManagement for the HID device paths. It opens each
  /// path, keeps the handles whose attributes match deviceList, and records those toys. Then it
  /// registers each detected toy for notifications, stores its capabilities and opens an overlapped
  /// read handle. It returns whether any device matched.
  /// </summary>
  public bool FindTheHid()
  {
    // The path loop visits all 128 slots unless it stops early, including any the lookup left
    // unfilled.
    string[] deviceStrArr = new string[128];
    Guid hdGuid;
    int myDeviceDetectedIndex = 0;
    SECURITY_ATTRIBUTES Security;
    Security = new SECURITY_ATTRIBUTES();

    try
    {
      hdGuid = Guid.Empty;

      bUsbConnected = false;

      // toyList is not cleared here, so addToyConnected refreshes existing entries by their path
      // index.
      Shutdown();

      // Create a Security.Attributes structure for CreateFile.
      Security.lpSecurityDescriptor = 0;
      // With bInheritHandle set to 1, the opened handles can be inherited by child processes.
      Security.bInheritHandle = 1;
      Security.nLength = Marshal.SizeOf(Security);

      // ***
      // API function: 'HidD_GetHidGuid'
      // Purpose: Gets the interface class GUID for the HID class.
      // Accepts: A System.Guid object for storing the GUID.
      // ***
      HidD_GetHidGuid(ref hdGuid);

      if (_MyDeviceManagement.FindDeviceFromGuid(hdGuid, ref deviceStrArr))
      {
          myDeviceDetectedIndex = 0;
          do
          {
              _HIDHandle = CreateFile(deviceStrArr[myDeviceDetectedIndex], GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ | FILE_SHARE_WRITE, ref Security, OPEN_EXISTING, 0, 0);
              // -1 is the invalid-handle result, so a path that fails to open is skipped.
              if (_HIDHandle != -1)
              {
                  _MyHID.DeviceAttributes.Size = Marshal.SizeOf(_MyHID.DeviceAttributes);
                  if (HidD_GetAttributes(_HIDHandle, ref _MyHID.DeviceAttributes) != 0)
                  {
                    // A matching handle stays open and becomes the toy's nHIDHandle. Every other
                    // handle is closed at once.
                    if (foundMatchingDevice(_MyHID.DeviceAttributes.VendorID, _MyHID.DeviceAttributes.ProductID))
                      {
                          if (myDeviceDetectedIndex != -1)
                          {
                              bUsbConnected = true;
                              bCanSendCommand = true;
                              _MyDevicePathName = deviceStrArr[myDeviceDetectedIndex];
                              // The read handle and notification handle start as zero and are
                              // filled in by the registration loop below.
                              addToyConnected(_MyDevicePathName, _HIDHandle, 0, IntPtr.Zero, myDeviceDetectedIndex);
                          }
                      }
                      else
                      {
                          CloseHandle(_HIDHandle);
                      }
                  }
                  else
                  {
                      CloseHandle(_HIDHandle);
                  }
              }

              myDeviceDetectedIndex += 1; // looking for multiple hids...
              // Example: without AllowMultipleDevices, a first match at slot 3 raises the index to
              // 4 and then breaks. With the flag set, the search runs on through slot 127.
              if (bUsbConnected && (flags0 & USBFLAGS0.AllowMultipleDevices) == 0)
              {
                  break;
              }
          } while (myDeviceDetectedIndex != deviceStrArr.Length);
          if (bUsbConnected)
          {
            
              foreach (Toy myToy in toyList)
              {
                  if (myToy.bDetected)
                  {
                      bool success = _MyDeviceManagement.RegisterForDeviceNotifications(myToy.sPathName, mainFormHandle, hdGuid, ref myToy.ptrDeviceNotificationHandle);
                      // The shared Capabilities value is replaced for each toy, so the last toy
                      // processed sets the report lengths used to size later buffers for all toys.
                      _MyHID.Capabilities = _MyHID.GetDeviceCapabilities(myToy.nHIDHandle);


                      // The read handle is opened and its queue flushed only when registration
                      // succeeds. Otherwise nReadHandle keeps its earlier value, which is 0 for a
                      // new toy.
                      if (success)
                      {
                          _HIDHandle = myToy.nHIDHandle;
                          GetInputReportBufferSize();
                          myToy.nReadHandle = CreateFile(myToy.sPathName, GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ | FILE_SHARE_WRITE, ref Security, OPEN_EXISTING, FILE_FLAG_OVERLAPPED, 0);
                          _MyHID.FlushQueue(myToy.nReadHandle);
                      }
                  }
              }

          }
      }
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }

    return bUsbConnected; 
  }

    /// <summary>
    /// Returns true on both paths; FindTheHid does not use the result.
    /// </summary>
    bool addToyConnected(string path, int nHIDHandle, int nReadHandle, nint pDeviceNotificationHandle, int index)
    {
        // make sure we only add a single toy once

        foreach (Toy toy in toyList)
        {
            // Toys are matched by their position in the device path list, not by path. A repeat
            // marks the existing toy detected again and gives it the newly opened handle.
            if (toy.nDevicePathMemberIndex == index)
            {
                toy.bDetected = true;
                toy.nHIDHandle = nHIDHandle;
                
                return true; // already there
            }
            
        }
        toyList.Add( new Toy(true,  path,  nHIDHandle,  nReadHandle, pDeviceNotificationHandle, index));
        return true;

    }

    /// <summary>
    /// Writes one feature report to _HIDHandle, then reads one back through _ReadHandle and
    /// _HIDHandle. It is not per toy. bUsbConnected is passed by ref, so the read can change the
    /// connection state.
    /// </summary>
    void ExchangeFeatureReports()
    {
    // Performs a transfer of feature reports with the device.
    try
    {
      byte[] readBuffer, writeBuffer;
      bool detected;

      // Write a Feature report.
      Hid.InFeatureReport myInFeatureReport = new Hid.InFeatureReport();
      Hid.OutFeatureReport myOutFeatureReport = new Hid.OutFeatureReport();

      // Indexes 1 and 2 are written, so a feature report shorter than three bytes throws into the
      // catch.
      writeBuffer = new byte[_MyHID.Capabilities.FeatureReportByteLength];
      writeBuffer[0] = 0;
      writeBuffer[1] = 0;
      writeBuffer[2] = 0x80; // Raise bit 7 to enable the LED

      detected = myOutFeatureReport.Write(writeBuffer, _HIDHandle);

      // Display the Bytes that were sent.
      if (detected)
      {
        for (int index = 1; index <= 2; index++)
        {
          if (Convert.ToString(writeBuffer[index], 16).Length < 2)
          {
                string.Concat("0", Convert.ToString(writeBuffer[index], 16));
          }
          else
          {
                Convert.ToString(writeBuffer[index], 16);
          }
            }
      }

      readBuffer = new byte[_MyHID.Capabilities.FeatureReportByteLength];

      // Read a Feature report.
      myInFeatureReport.Read(_ReadHandle, _HIDHandle, ref bUsbConnected, ref readBuffer, ref detected);

      // Display the Bytes that were read.
      if (detected)
      {
          for (int index = 0; index < readBuffer.Length; index++)
          {
              if (Convert.ToString(readBuffer[index], 16).Length < 2)
              {
                  string.Concat("0", Convert.ToString(readBuffer[index], 16));
              }
              else
              {
                  Convert.ToString(readBuffer[index], 16);
              }
          }
      }
      // Re-enabled whether or not the write or read succeeded, unless an exception was thrown.
      bCanSendCommand = true;
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

 
  /// <summary>
  /// Same pattern as ExchangeFeatureReports, but it sends the payload as an output report by
  /// control transfer and reads an input report. It works on the single _HIDHandle.
  /// </summary>
  void ExchangeInputAndOutputReports()
  {
    // Performs a transfer of input and output reports with the device.
    try
    {
      byte[] inputReportBuffer;
      byte[] outputReportBuffer = new byte[_MyHID.Capabilities.OutputReportByteLength];

      outputReportBuffer[0] = 0;
      outputReportBuffer[1] = 0;
      outputReportBuffer[2] = 0x80; // Raise bit 7 to enable the LED

      // Write an Output report.
      Hid.OutputReportViaControlTransfer myOutputReportViaControlTransfer = new Hid.OutputReportViaControlTransfer();
      bool detected = myOutputReportViaControlTransfer.Write(outputReportBuffer, _HIDHandle);

      // Display the Bytes that were sent.
      if (detected)
      {
        for (int index = 1; index <= 2; index++)
        {
          if (Convert.ToString(outputReportBuffer[index], 16).Length < 2)
          {
                string.Concat("0", Convert.ToString(outputReportBuffer[index], 16));
          }
          else
          {
                Convert.ToString(outputReportBuffer[index], 16);
          }
        }
      }

      inputReportBuffer = new byte[_MyHID.Capabilities.InputReportByteLength];

      // Get an Input report.
      Hid.InputReportViaControlTransfer myInputReport = new Hid.InputReportViaControlTransfer();
      myInputReport.Read(_ReadHandle, _HIDHandle, ref bUsbConnected, ref inputReportBuffer, ref detected);

      // Display the Bytes that were received.
      if (detected)
      {
          for (int index = 0; index < inputReportBuffer.Length; index++)
          {
              if (Convert.ToString(inputReportBuffer[index], 16).Length < 2)
              {
                  string.Concat("0", Convert.ToString(inputReportBuffer[index], 16));
              }
              else
              {
                  Convert.ToString(inputReportBuffer[index], 16);
              }
          }
      }
      bCanSendCommand = true;
    }
    catch (Exception e)
    {
      HandleException(MethodBase.GetCurrentMethod().ToString(), e);
    }
  }

    public static void testUsbState()
    {
        bool success =true;

        while (!success)
    {
        const string message = "Stiker is unplugged!!\n\nPlease check that the STRIKER usb toy is plugged in.";
        const string caption = "Striker is unplugged";

      // Retry shows the prompt again; Cancel leaves the loop.
      var result = MessageBox.Show(message, caption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
        if (result == DialogResult.Cancel)
        {
            break;
        }
    }
  }
}
}
