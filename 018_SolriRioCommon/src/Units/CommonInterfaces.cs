/*
 * Declares an empty sealed class in the Units namespace that has no members.
 */
namespace SolriRio.Common.Units
{
  public sealed class CommonInterfaces
  {
  }
}
