using System.Runtime.InteropServices;

namespace Pelrerio.Libs
{
  /// <summary>
  /// The kernel32 file calls, with int handles. The calls themselves sit in the Windows half
  /// (FileIOApiDeclarations.Win32.cs), or in the stand-in under stubs/ on other systems.
  /// </summary>
  public static partial class FileIOApiDeclarations
  {
    [StructLayout(LayoutKind.Sequential)]
    public struct SECURITY_ATTRIBUTES
    {
      public int nLength;
      public int lpSecurityDescriptor;
      public int bInheritHandle;
    }
  }
}
