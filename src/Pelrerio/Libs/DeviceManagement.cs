using System;
using System.Runtime.InteropServices;
using static Pelrerio.Libs.Constants;
using static Pelrerio.Libs.DeviceManagementApiDeclarations;

namespace Pelrerio.Libs
{
  /// <summary>
  /// Finds the paths of the present devices of a device interface class, and asks Windows to
  /// send WM_DEVICECHANGE to a window when such a device arrives or is removed.
  /// </summary>
  public class DeviceManagement
  {
    /// <summary>
    /// Fills devicePathName with the path of each present device of the class, at most its
    /// length, and shortens it to the number found. Returns false when none is present.
    /// </summary>
    public bool FindDeviceFromGuid(Guid myGuid, ref string[] devicePathName)
    {
      bool deviceFound = false;
      int memberIndex = 0;
      IntPtr deviceInfoSet = SetupDiGetClassDevs(ref myGuid, IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);
      try
      {
        SP_DEVICE_INTERFACE_DATA interfaceData = new SP_DEVICE_INTERFACE_DATA();
        interfaceData.cbSize = Marshal.SizeOf(interfaceData);
        while (memberIndex < devicePathName.Length
          && SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, ref myGuid, memberIndex, ref interfaceData))
        {
          // The first call fails by design and gives the size of SP_DEVICE_INTERFACE_DETAIL_DATA.
          int bufferSize = 0;
          SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, IntPtr.Zero, 0, ref bufferSize, IntPtr.Zero);
          IntPtr detailDataBuffer = Marshal.AllocHGlobal(bufferSize);
          try
          {
            // cbSize is the structure's fixed part: 8 bytes on 64-bit Windows, 6 on 32-bit.
            Marshal.WriteInt32(detailDataBuffer, IntPtr.Size == 8 ? 8 : 6);
            if (SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, detailDataBuffer, bufferSize, ref bufferSize, IntPtr.Zero))
            {
              // The path follows the 4-byte cbSize.
              devicePathName[memberIndex] = Marshal.PtrToStringUni(detailDataBuffer + 4);
              deviceFound = true;
            }
          }
          finally
          {
            Marshal.FreeHGlobal(detailDataBuffer);
          }
          memberIndex++;
        }
      }
      finally
      {
        SetupDiDestroyDeviceInfoList(deviceInfoSet);
      }
      if (deviceFound)
      {
        Array.Resize(ref devicePathName, memberIndex);
      }
      return deviceFound;
    }

    /// <summary>
    /// Registers formHandle for the arrival and removal of devices of the class. Returns false,
    /// with a handle of 0, when Windows refuses, for instance for a window handle of 0.
    /// </summary>
    public bool RegisterForDeviceNotifications(string devicePathName, nint formHandle, Guid classGuid, ref IntPtr deviceNotificationHandle)
    {
      DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new DEV_BROADCAST_DEVICEINTERFACE();
      int size = Marshal.SizeOf(devBroadcastDeviceInterface);
      devBroadcastDeviceInterface.dbcc_size = size;
      devBroadcastDeviceInterface.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
      devBroadcastDeviceInterface.dbcc_classguid = classGuid;
      IntPtr buffer = Marshal.AllocHGlobal(size);
      try
      {
        Marshal.StructureToPtr(devBroadcastDeviceInterface, buffer, false);
        deviceNotificationHandle = RegisterDeviceNotification(formHandle, buffer, DEVICE_NOTIFY_WINDOW_HANDLE);
      }
      finally
      {
        Marshal.FreeHGlobal(buffer);
      }
      return deviceNotificationHandle != IntPtr.Zero;
    }

    public void StopReceivingDeviceNotifications(nint deviceNotificationHandle)
    {
      UnregisterDeviceNotification(deviceNotificationHandle);
    }
  }
}
