namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.CommonInterfaces")]
  public enum TVectorOperation : byte
  {
    voAdd = 0,
    voCrossProduct = 1,
    voDivide = 2,
    voMultiply = 3,
    voSubtract = 4,
    voNormalize = 5,
  }
}
