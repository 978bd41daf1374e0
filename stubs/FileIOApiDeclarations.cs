// Stand-in: not Windows' kernel32. The file calls of the Win32 declarations, answered by the
// stand-in polygraph (StandInPolygraph.cs) on systems other than Windows.
namespace Pelrerio.Libs
{
  public static partial class FileIOApiDeclarations
  {
    /// <summary>
    /// Opens the stand-in polygraph's path; any other path gives INVALID_HANDLE_VALUE (-1).
    /// </summary>
    public static int CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, ref SECURITY_ATTRIBUTES lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile)
    {
      return StandInPolygraph.Open(lpFileName);
    }

    public static bool CloseHandle(int hObject)
    {
      return StandInPolygraph.Close(hObject);
    }

    /// <summary>
    /// Writing to the device sends an output report; returns nonzero on success.
    /// </summary>
    public static int WriteFile(int hFile, byte[] lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten, int lpOverlapped)
    {
      bool success = StandInPolygraph.Write(hFile, lpBuffer, nNumberOfBytesToWrite);
      lpNumberOfBytesWritten = success ? nNumberOfBytesToWrite : 0;
      return success ? 1 : 0;
    }
  }
}
