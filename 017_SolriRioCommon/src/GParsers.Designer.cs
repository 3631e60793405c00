namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.GParser")]
  public delegate bool TSkipTest(char Character);
}
