/*
 * Gathers resource keys for hash-table error messages and numeric sizing limits as constants only,
 * with no logic reading them in this file.
 */
namespace SolriRio.Common.Units
{
  public sealed class GHashTable
  {
    /// <summary>
    /// Each string holds a key of the form "SolriRio.Common.GHashTable:Name", not the message text,
    /// so changing a value breaks the resource lookup.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SInvalidLoadFactor = "SolriRio.Common.GHashTable:SInvalidLoadFactor";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SInvalidOperation = "SolriRio.Common.GHashTable:SInvalidOperation";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SNoElement = "SolriRio.Common.GHashTable:SNoElement";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SNoStringElement = "SolriRio.Common.GHashTable:SNoStringElement";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SNullArgument = "SolriRio.Common.GHashTable:SNullArgument";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SOutOfRange = "SolriRio.Common.GHashTable:SOutOfRange";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string STableEmpty = "SolriRio.Common.GHashTable:STableEmpty";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SNotEnumeratingKeys = "SolriRio.Common.GHashTable:SNotEnumeratingKeys";

    /// <summary>
    /// The byte type caps this at 255, and 101 fits.
    /// </summary>
    public const byte INITIAL_CAPACITY = 101;
    /// <summary>
    /// Applied to INITIAL_CAPACITY this gives 101 × 0.75 = 75.75.
    /// </summary>
    public const double LOAD_FACTOR = 0.75;
    /// <summary>
    /// A ushort, so values above 65535 cannot be stored here.
    /// </summary>
    public const ushort MAX_CAPACITY = 2000;
    public const byte DEMO_CAPACITY = 47;
    public const ushort MAX_STRING = 512;
  };
}
