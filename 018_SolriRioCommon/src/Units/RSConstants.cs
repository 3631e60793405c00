/*
 * Holds one resource key plus shared numeric, formatting and text constants used across the
 * library.
 */
namespace SolriRio.Common.Units
{
  public sealed class RSConstants
  {
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SDemoOutOfMemory = "SolriRio.Common.RSConstants:SDemoOutOfMemory";

    public const double FloatError = 0.0001;

    /// <summary>
    /// A printf-style pattern for four decimal places, so 3.14159 renders as 3.1416.
    /// </summary>
    public const string FloatFormatStr = "%.4f";

    public static readonly string IndentString = "    ";

    /// <summary>
    /// The carriage return and line feed pair.
    /// </summary>
    public static readonly string NewLineString = "\r\n";
    public const Borland.Vcl.TTypeKind tkStringType = Borland.Vcl.TTypeKind.tkString;
  }
}
