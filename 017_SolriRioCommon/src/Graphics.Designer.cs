namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.RSGraphics")]
  public enum TShape : byte
  {
    sRect = 0,
    sCircle = 1,
    sIsoscelesTriangle = 2,
    sRightTriangle = 3,
  }
  [Borland.Delphi.TUnitName("SolriRio.Common.RSGraphics")]
  public enum TShapeOrientation : byte
  {
    soUp = 0,
    soDown = 1,
    soLeft = 2,
    soRight = 3,
  }
}
