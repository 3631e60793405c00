namespace SolriRio.Common
{
  [Borland.Delphi.TUnitName("SolriRio.Common.GStreams")]
  public enum TStreamTokenType : byte
  {
    sttNone = 0,
    sttAtom = 1,
    sttString = 2,
    sttInteger = 3,
    sttFloat = 4,
    sttVariable = 5,
  }
  [System.Serializable]
  [Borland.Delphi.TUnitName("SolriRio.Common.GStreams")]
  [Borland.Delphi.TSetElementType(typeof(TStreamTokenType))]
  [System.Flags]
  public enum TStreamTokenTypes : byte
  {
    sttNone = 1,
    sttAtom = 2,
    sttString = 4,
    sttInteger = 8,
    sttFloat = 16,
    sttVariable = 32,
  }
}
