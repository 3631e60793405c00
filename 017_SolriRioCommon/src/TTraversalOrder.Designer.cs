namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.GTree")]
  public enum TTraversalOrder : byte
  {
    toPreOrder = 0,
    toInOrder = 1,
    toPostOrder = 2,
  }
}
