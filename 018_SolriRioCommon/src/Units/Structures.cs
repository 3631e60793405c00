/*
 * Holds one resource-key constant whose value is a key, not message text.
 */
namespace SolriRio.Common.Units
{
  public sealed class Structures
  {
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SStringListFull = "SolriRio.Common.Structures:SStringListFull";
  };
}
