namespace Pelrerio.Libs
{
  /// <summary>
  /// Win32 constants used by swUSB and the HID classes.
  /// </summary>
  public static class Constants
  {
    // Window message sent when a device arrives or is removed.
    public const int WM_DEVICECHANGE = 0x219;

    // CreateFile.
    public const uint GENERIC_READ = 0x80000000;
    public const uint GENERIC_WRITE = 0x40000000;
    public const int FILE_SHARE_READ = 1;
    public const int FILE_SHARE_WRITE = 2;
    public const int OPEN_EXISTING = 3;
    public const int FILE_FLAG_OVERLAPPED = 0x40000000;
    public const int INVALID_HANDLE_VALUE = -1;

    // SetupDiGetClassDevs.
    public const int DIGCF_PRESENT = 2;
    public const int DIGCF_DEVICEINTERFACE = 0x10;

    // RegisterDeviceNotification.
    public const int DBT_DEVTYP_DEVICEINTERFACE = 5;
    public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

    // HidP_GetCaps.
    public const int HIDP_STATUS_SUCCESS = 0x110000;
  }
}
