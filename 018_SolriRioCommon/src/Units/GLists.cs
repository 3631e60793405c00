namespace SolriRio.Common.Units
{
  public sealed class GLists
  {
    /// <summary>
    /// Each constant is a resource key of the form "SolriRio.Common.GLists:Name", not the message
    /// itself; changing a value breaks the lookup.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SAssignError = "SolriRio.Common.GLists:SAssignError";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SInvalidIndex = "SolriRio.Common.GLists:SInvalidIndex";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SListEmpty = "SolriRio.Common.GLists:SListEmpty";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SNotSortable = "SolriRio.Common.GLists:SNotSortable";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SUnknownNode = "SolriRio.Common.GLists:SUnknownNode";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SEndOfList = "SolriRio.Common.GLists:SEndOfList";
  };
}
