namespace Pelrerio.Libs
{
  /// <summary>
  /// Debugging helpers for the USB link. swUSB creates one; it has no members yet.
  /// </summary>
  public class Debugging
  {
  }
}
