/*
 * Declares the resource keys for list error messages. Each constant holds a lookup key, not text,
 * resolved at run time through LoadResString.
 */
namespace SolriRio.Common.Units;
using Borland.Delphi;

public sealed class GLists { // interface
  /// <summary>
  /// The key text is the unit name, a colon and the constant's name, the same pattern GHashTable
  /// uses.
  /// </summary>
  [TResourceKeyStringAttribute]
  public const string SAssignError = "SolriRio.Common.GLists:SAssignError";
  [TResourceKeyStringAttribute]
  public const string SInvalidIndex = "SolriRio.Common.GLists:SInvalidIndex";
  [TResourceKeyStringAttribute]
  public const string SListEmpty = "SolriRio.Common.GLists:SListEmpty";
  [TResourceKeyStringAttribute]
  public const string SNotSortable = "SolriRio.Common.GLists:SNotSortable";
  [TResourceKeyStringAttribute]
  public const string SUnknownNode = "SolriRio.Common.GLists:SUnknownNode";
  [TResourceKeyStringAttribute]
  public const string SEndOfList = "SolriRio.Common.GLists:SEndOfList";
  // end implementation
}
