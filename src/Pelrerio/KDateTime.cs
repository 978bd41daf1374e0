namespace Pelrerio
{
  /// <summary>
  /// Time constants. MS_PER_SECOND is a float so that a timer interval in milliseconds divides
  /// into fractional seconds.
  /// </summary>
  public static class KDateTime
  {
    public const float MS_PER_SECOND = 1000.0f;
  }
}
