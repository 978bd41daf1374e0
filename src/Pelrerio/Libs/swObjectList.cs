using System.Collections.Generic;

namespace Pelrerio.Libs
{
  /// <summary>
  /// The library's list of objects: Add, Clear, Count, the indexer and foreach.
  /// </summary>
  public class swObjectList<T> : List<T>
  {
  }
}
