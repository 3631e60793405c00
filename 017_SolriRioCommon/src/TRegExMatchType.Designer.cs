namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.GRegularExpression")]
  public enum TRegExMatchType : byte
  {
    reNone = 0,
    reAnyChar = 1,
    reChar = 2,
    reCharSet = 3,
    reNotCharSet = 4,
    reTerminal = 5,
    reUnused = 6,
  }
}
