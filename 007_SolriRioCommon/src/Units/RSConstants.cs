/*
 * Shared constants: a resource key, a float tolerance with its print format, and layout strings.
 */
namespace SolriRio.Common.Units;
using Borland.Delphi;

/// <remarks>
/// Description:  Common constants
/// </remarks>
public sealed class RSConstants { // interface
  [TResourceKeyStringAttribute]
  public const string SDemoOutOfMemory = "SolriRio.Common.RSConstants:SDemoOutOfMemory";
  public const double FloatError = 0.0001D;
  public const string FloatFormatStr = "%.4f";
  public static readonly string IndentString = "    ";
  /// <summary>
  /// A carriage return then a line feed: two characters, matching the +2 per line in GetSelStart.
  /// </summary>
  public static readonly string NewLineString = "\r\n";
  // end implementation
}
