namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.InterfaceCollections")]
  public delegate int TStringsSortCompare(Borland.Vcl.TStrings List, int Index1, int Index2);
}
