/*
 * Holds the hash table's resource message keys and sizing constants, and declares the interface an
 * owner implements to receive table callbacks. Each string constant is a key rather than message
 * text, resolved through LoadResString, as HelperFunctions does with its own key.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace SolriRio.Common.Units {

public sealed class GHashTable { // interface
  /// <summary>
  /// Every key is the namespace and unit name, a colon, then the constant's own name. A renamed
  /// constant keeps its old key unless the string is changed too.
  /// </summary>
  [TResourceKeyStringAttribute]
  public const string SInvalidLoadFactor = "SolriRio.Common.GHashTable:SInvalidLoadFactor";
  [TResourceKeyStringAttribute]
  public const string SInvalidOperation = "SolriRio.Common.GHashTable:SInvalidOperation";
  [TResourceKeyStringAttribute]
  public const string SNoElement = "SolriRio.Common.GHashTable:SNoElement";
  [TResourceKeyStringAttribute]
  public const string SNoStringElement = "SolriRio.Common.GHashTable:SNoStringElement";
  [TResourceKeyStringAttribute]
  public const string SNullArgument = "SolriRio.Common.GHashTable:SNullArgument";
  [TResourceKeyStringAttribute]
  public const string SOutOfRange = "SolriRio.Common.GHashTable:SOutOfRange";
  [TResourceKeyStringAttribute]
  public const string STableEmpty = "SolriRio.Common.GHashTable:STableEmpty";
  [TResourceKeyStringAttribute]
  public const string SNotEnumeratingKeys = "SolriRio.Common.GHashTable:SNotEnumeratingKeys";
  public const byte INITIAL_CAPACITY = 101;
  public const double LOAD_FACTOR = 0.75D;
  public const ushort MAX_CAPACITY = 2000;
  public const byte DEMO_CAPACITY = 47;
  public const ushort MAX_STRING = 512;
  // end implementation
}

}

namespace SolriRio.Common {

/// <summary>
/// Each callback takes the sending object first. PutValue passes both key and value, RemoveValue
/// only the key.
/// </summary>
[GuidAttribute("89ABE037-360D-11D3-A5FD-00C04F8EDA5F")]
public interface IHashTableOwner {
  void HashTableChange(object Sender);
  void PutValue(object Sender, [In] object Key, [In] object Value);
  void RemoveValue(object Sender, [In] object Key);
  void ClearHashTable(object Sender);
}

}
