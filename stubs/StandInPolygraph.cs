// Stand-in: not Windows' HID stack and not the real USB polygraph. On systems other than Windows
// it plays one polygraph attached over HID, for the stand-in halves of the Win32 declarations in
// this folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Pelrerio.Libs
{
  /// <summary>
  /// The polygraph is present while POLYGRAPH_SAMPLES names a readable file. Its first line holds
  /// the vendor and product IDs in hex; each later line is one reading, "pulse skin breath",
  /// answered in order to each read command and starting over after the last.
  /// </summary>
  static class StandInPolygraph
  {
    public const string SAMPLES_VARIABLE = "POLYGRAPH_SAMPLES";
    public static readonly Guid HidGuid = new Guid("4d1e55b2-f16f-11cf-88cb-001111000030");
    public const short INPUT_REPORT_LENGTH = 65;
    public const short OUTPUT_REPORT_LENGTH = 65;

    public static short VendorID;
    public static short ProductID;
    public static string DevicePath;
    static string[] readings = new string[0];
    static int nextReading;
    static string reply;
    static int lastHandle = 0x100;
    static readonly HashSet<int> openHandles = new HashSet<int>();

    /// <summary>
    /// Reads the sample file again, as a device that was just plugged in; false when there is
    /// none.
    /// </summary>
    public static bool Plug()
    {
      DevicePath = null;
      string path = Environment.GetEnvironmentVariable(SAMPLES_VARIABLE);
      if (string.IsNullOrEmpty(path))
        return false;
      string[] lines;
      try
      {
        lines = File.ReadAllLines(path);
      }
      catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
      {
        return false;
      }
      string[] ids = lines.Length > 0 ? lines[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : new string[0];
      if (ids.Length < 2)
        return false;
      VendorID = short.Parse(ids[0], NumberStyles.HexNumber);
      ProductID = short.Parse(ids[1], NumberStyles.HexNumber);
      List<string> found = new List<string>();
      for (int i = 1; i < lines.Length; i++)
      {
        if (lines[i].Trim().Length > 0)
          found.Add(lines[i].Trim());
      }
      readings = found.ToArray();
      nextReading = 0;
      reply = null;
      DevicePath = string.Format(@"\\?\hid#vid_{0:x4}&pid_{1:x4}#stand-in#{{{2}}}", VendorID, ProductID, HidGuid);
      return true;
    }

    public static int Open(string path)
    {
      if (DevicePath == null || path != DevicePath)
        return Constants.INVALID_HANDLE_VALUE;
      openHandles.Add(++lastHandle);
      return lastHandle;
    }

    public static bool Close(int handle)
    {
      return openHandles.Remove(handle);
    }

    public static bool IsOpen(int handle)
    {
      return openHandles.Contains(handle);
    }

    /// <summary>
    /// Takes an output report [0, command, command]; the polygraph's read command, kept with its
    /// protocol in swPolygraph, makes the next reading the input report's reply.
    /// </summary>
    public static bool Write(int handle, byte[] report, int length)
    {
      if (!IsOpen(handle) || length != OUTPUT_REPORT_LENGTH || report.Length < length)
        return false;
      if (report[1] == USBPolygraph2.swPolygraph.READ_SENSORS_COMMAND && readings.Length > 0)
      {
        reply = readings[nextReading];
        nextReading = (nextReading + 1) % readings.Length;
      }
      return true;
    }

    /// <summary>
    /// Gives the reply as report ID 0 then ASCII text, NUL-padded; false when no command asked
    /// for one.
    /// </summary>
    public static bool Read(int handle, byte[] report, int length)
    {
      if (!IsOpen(handle) || length != INPUT_REPORT_LENGTH || report.Length < length || reply == null)
        return false;
      Array.Clear(report, 0, length);
      byte[] text = Encoding.ASCII.GetBytes(reply);
      Array.Copy(text, 0, report, 1, Math.Min(text.Length, length - 1));
      reply = null;
      return true;
    }
  }
}
