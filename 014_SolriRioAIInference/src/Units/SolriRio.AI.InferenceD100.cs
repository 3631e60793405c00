/*
 * Holds resource-key string constants for a package of built-in functions, and passes each
 * function class to Classes.RegisterClass. StandardPackage declares 144 const keys, each marked
 * with TResourceKeyStringAttribute: 58 function-name keys, two keyword keys, 13 MF function-name
 * keys and 71 comment keys. Its static constructor calls RegisterClasses, which makes 71
 * RegisterClass calls one after another. The constants and the registration list share no state.
 * They line up only by name: each of the 71 class stems matches one function-name key and one
 * comment key.
 */
namespace SolriRio.AI.Inference.Units {
  using Borland.Vcl.Units;

  /// <summary>
  /// Has only consts and static members. It is never instantiated for state: the constants and
  /// RegisterClasses are reached through the type name. Reading one of these constants does not run
  /// the static constructor, because C# copies a const value into the calling code instead of
  /// reading a field at run time.
  /// </summary>
  public sealed class StandardPackage {
    /// <summary>
    /// Every key is the text "SolriRio.AI.Inference.StandardPackage", a colon, and then the
    /// constant's own name spelled exactly. The prefix is not the full .NET name of this type,
    /// whose namespace ends in Units, so keys cannot be built from typeof(StandardPackage). Because
    /// the values are consts, changing one has no effect on compiled callers until they are
    /// recompiled. The text must also keep matching the resource entry it looks up.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AndFunctionName = "SolriRio.AI.Inference.StandardPackage:AndFunctionName";
    /// <summary>
    /// Each key below follows the pattern set by AndFunctionName: the attribute line, then the
    /// const whose value ends in its own name. A new key needs both lines. If the value's suffix
    /// differs from the const's name, the lookup key and the identifier drift apart, and that is
    /// not visible at the call site.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssertFunctionName = "SolriRio.AI.Inference.StandardPackage:AssertFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssertStringFunctionName = "SolriRio.AI.Inference.StandardPackage:AssertStringFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string BatchFunctionName = "SolriRio.AI.Inference.StandardPackage:BatchFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string BindFunctionName = "SolriRio.AI.Inference.StandardPackage:BindFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ClearFunctionName = "SolriRio.AI.Inference.StandardPackage:ClearFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ClearStorageFunctionName = "SolriRio.AI.Inference.StandardPackage:ClearStorageFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string CloseFunctionName = "SolriRio.AI.Inference.StandardPackage:CloseFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DribbleOnFunctionName = "SolriRio.AI.Inference.StandardPackage:DribbleOnFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DribbleOffFunctionName = "SolriRio.AI.Inference.StandardPackage:DribbleOffFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DoBackwardChainingFunctionName = "SolriRio.AI.Inference.StandardPackage:DoBackwardChainingFunctionName";
    /// <summary>
    /// Duplicate is one of the few function-name keys whose stem has no Eq, Get, Set or MF part.
    /// Its comment key DuplicateComment and its registration TDuplicateFunction pair with it by
    /// stem alone.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DuplicateFunctionName = "SolriRio.AI.Inference.StandardPackage:DuplicateFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string EqFunctionName = "SolriRio.AI.Inference.StandardPackage:EqFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string EqStarFunctionName = "SolriRio.AI.Inference.StandardPackage:EqStarFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string EqualsFunctionName = "SolriRio.AI.Inference.StandardPackage:EqualsFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ExitFunctionName = "SolriRio.AI.Inference.StandardPackage:ExitFunctionName";
    /// <summary>
    /// ExtractGlobal comes right after Exit here. In RegisterClasses it also follows TExitFunction,
    /// because both sit in the first typeof block.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ExtractGlobalFunctionName = "SolriRio.AI.Inference.StandardPackage:ExtractGlobalFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string FetchFunctionName = "SolriRio.AI.Inference.StandardPackage:FetchFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ForEachFunctionName = "SolriRio.AI.Inference.StandardPackage:ForEachFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string FormatFunctionName = "SolriRio.AI.Inference.StandardPackage:FormatFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GetFactDuplicationFunctionName = "SolriRio.AI.Inference.StandardPackage:GetFactDuplicationFunctionName";
    /// <summary>
    /// SetFactDuplicationFunctionName sits beside GetFactDuplicationFunctionName even though the
    /// list is otherwise roughly alphabetical. In RegisterClasses, TGetFactDuplicationFunction is
    /// registered among the typeof lines and TSetFactDuplicationFunction among the
    /// MetaClass.Instance lines, so the two are found in different places.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SetFactDuplicationFunctionName = "SolriRio.AI.Inference.StandardPackage:SetFactDuplicationFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GenSymStarFunctionName = "SolriRio.AI.Inference.StandardPackage:GenSymStarFunctionName";
    /// <summary>
    /// GetSlotValueFunctionName is an ordinary function-name key. Its comment key,
    /// GetSlotValueFunctionComment, breaks the usual stem-plus-Comment pattern. Its class,
    /// TGetSlotValueFunction, is registered near the end of RegisterClasses rather than beside
    /// TGtFunction.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GetSlotValueFunctionName = "SolriRio.AI.Inference.StandardPackage:GetSlotValueFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GtFunctionName = "SolriRio.AI.Inference.StandardPackage:GtFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GtOrEqFunctionName = "SolriRio.AI.Inference.StandardPackage:GtOrEqFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string HaltFunctionName = "SolriRio.AI.Inference.StandardPackage:HaltFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string IfFunctionName = "SolriRio.AI.Inference.StandardPackage:IfFunctionName";
    /// <summary>
    /// VersionFunctionName is placed between If and Load rather than near the end of the alphabet.
    /// Its comment key VersionComment is in the matching place, between IfComment and LoadComment,
    /// so the two lists keep the same order here.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string VersionFunctionName = "SolriRio.AI.Inference.StandardPackage:VersionFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LoadFunctionName = "SolriRio.AI.Inference.StandardPackage:LoadFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LoadFactsFunctionName = "SolriRio.AI.Inference.StandardPackage:LoadFactsFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LtFunctionName = "SolriRio.AI.Inference.StandardPackage:LtFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LtOrEqFunctionName = "SolriRio.AI.Inference.StandardPackage:LtOrEqFunctionName";
    /// <summary>
    /// MemberFunctionName is separate from MemberMFFunctionName in the MF block. Each has its own
    /// comment key (MemberFunctionComment and MemberMFComment) and its own registered class
    /// (TMemberFunction and TMemberMFFunction), so a change to one does not reach the other.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string MemberFunctionName = "SolriRio.AI.Inference.StandardPackage:MemberFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ModifyFunctionName = "SolriRio.AI.Inference.StandardPackage:ModifyFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NeqFunctionName = "SolriRio.AI.Inference.StandardPackage:NeqFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NotFunctionName = "SolriRio.AI.Inference.StandardPackage:NotFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NotEqualsFunctionName = "SolriRio.AI.Inference.StandardPackage:NotEqualsFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string OpenFunctionName = "SolriRio.AI.Inference.StandardPackage:OpenFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string OrFunctionName = "SolriRio.AI.Inference.StandardPackage:OrFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string PrintOutFunctionName = "SolriRio.AI.Inference.StandardPackage:PrintOutFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReadFunctionName = "SolriRio.AI.Inference.StandardPackage:ReadFunctionName";
    /// <summary>
    /// The key stem is written Readline, while the registered class is TReadLineFunction with a
    /// capital L. Anything that joins a class to its key by comparing names must account for that
    /// case difference.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReadlineFunctionName = "SolriRio.AI.Inference.StandardPackage:ReadlineFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ResetFunctionName = "SolriRio.AI.Inference.StandardPackage:ResetFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RemoveFunctionName = "SolriRio.AI.Inference.StandardPackage:RemoveFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RenameFunctionName = "SolriRio.AI.Inference.StandardPackage:RenameFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReturnFunctionName = "SolriRio.AI.Inference.StandardPackage:ReturnFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RetractFunctionName = "SolriRio.AI.Inference.StandardPackage:RetractFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RetractStringFunctionName = "SolriRio.AI.Inference.StandardPackage:RetractStringFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RunFunctionName = "SolriRio.AI.Inference.StandardPackage:RunFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SaveFunctionName = "SolriRio.AI.Inference.StandardPackage:SaveFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SaveFactsFunctionName = "SolriRio.AI.Inference.StandardPackage:SaveFactsFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string StoreFunctionName = "SolriRio.AI.Inference.StandardPackage:StoreFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ThrowFunctionName = "SolriRio.AI.Inference.StandardPackage:ThrowFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string TryFunctionName = "SolriRio.AI.Inference.StandardPackage:TryFunctionName";
    /// <summary>
    /// The stem here is UnWatch with a capital W. The comment key is UnwatchComment and the class
    /// is TUnwatchFunction, both with a lower-case w. For example, taking "UnWatchFunctionName" and
    /// replacing "FunctionName" with "Comment" gives "UnWatchComment", which is not the value of
    /// any constant in this class.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string UnWatchFunctionName = "SolriRio.AI.Inference.StandardPackage:UnWatchFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string WatchFunctionName = "SolriRio.AI.Inference.StandardPackage:WatchFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string WhileFunctionName = "SolriRio.AI.Inference.StandardPackage:WhileFunctionName";
    /// <summary>
    /// CatchKeyword and ExceptKeyword are the only two keys that name neither a function nor a
    /// comment. Neither has a Comment counterpart, and no class is registered for them. This is why
    /// the name section holds 58 + 2 + 13 = 73 constants, against 71 comment keys.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string CatchKeyword = "SolriRio.AI.Inference.StandardPackage:CatchKeyword";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ExceptKeyword = "SolriRio.AI.Inference.StandardPackage:ExceptKeyword";
    /// <summary>
    /// The 13 MF function-name keys run from CreateMF to SubsetpMF. Each pairs with an MF comment
    /// key from CreateMFComment onward, and with an MF class registered near the end of
    /// RegisterClasses.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string CreateMFFunctionName = "SolriRio.AI.Inference.StandardPackage:CreateMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DeleteMFFunctionName = "SolriRio.AI.Inference.StandardPackage:DeleteMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ExplodeMFFunctionName = "SolriRio.AI.Inference.StandardPackage:ExplodeMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string FirstMFFunctionName = "SolriRio.AI.Inference.StandardPackage:FirstMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ImplodeMFFunctionName = "SolriRio.AI.Inference.StandardPackage:ImplodeMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string InsertMFFunctionName = "SolriRio.AI.Inference.StandardPackage:InsertMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LengthMFFunctionName = "SolriRio.AI.Inference.StandardPackage:LengthMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string MemberMFFunctionName = "SolriRio.AI.Inference.StandardPackage:MemberMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NthMFFunctionName = "SolriRio.AI.Inference.StandardPackage:NthMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReplaceMFFunctionName = "SolriRio.AI.Inference.StandardPackage:ReplaceMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RestMFFunctionName = "SolriRio.AI.Inference.StandardPackage:RestMFFunctionName";
    /// <summary>
    /// The stems Subseq and Subsetp use lower-case s and p here. The registered classes are spelled
    /// TSubSeqMFFunction and TSubSetpMFFunction, so the key text and the class name differ in case.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SubseqMFFunctionName = "SolriRio.AI.Inference.StandardPackage:SubseqMFFunctionName";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SubsetpMFFunctionName = "SolriRio.AI.Inference.StandardPackage:SubsetpMFFunctionName";
    /// <summary>
    /// The 71 comment keys start here and pair one-to-one with the 58 plain and 13 MF function-name
    /// keys above. They follow the function-name order except where noted, so a function added
    /// above needs a matching comment key in this block.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AndComment = "SolriRio.AI.Inference.StandardPackage:AndComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssertComment = "SolriRio.AI.Inference.StandardPackage:AssertComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssertStringComment = "SolriRio.AI.Inference.StandardPackage:AssertStringComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string BatchComment = "SolriRio.AI.Inference.StandardPackage:BatchComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string BindComment = "SolriRio.AI.Inference.StandardPackage:BindComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ClearComment = "SolriRio.AI.Inference.StandardPackage:ClearComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ClearStorageComment = "SolriRio.AI.Inference.StandardPackage:ClearStorageComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string CloseComment = "SolriRio.AI.Inference.StandardPackage:CloseComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DribbleOnComment = "SolriRio.AI.Inference.StandardPackage:DribbleOnComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DribbleOffComment = "SolriRio.AI.Inference.StandardPackage:DribbleOffComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DoBackwardChainingComment = "SolriRio.AI.Inference.StandardPackage:DoBackwardChainingComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DuplicateComment = "SolriRio.AI.Inference.StandardPackage:DuplicateComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string EqComment = "SolriRio.AI.Inference.StandardPackage:EqComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string EqStarComment = "SolriRio.AI.Inference.StandardPackage:EqStarComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string EqualsComment = "SolriRio.AI.Inference.StandardPackage:EqualsComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ExitComment = "SolriRio.AI.Inference.StandardPackage:ExitComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ExtractGlobalComment = "SolriRio.AI.Inference.StandardPackage:ExtractGlobalComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string FetchComment = "SolriRio.AI.Inference.StandardPackage:FetchComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ForEachComment = "SolriRio.AI.Inference.StandardPackage:ForEachComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string FormatComment = "SolriRio.AI.Inference.StandardPackage:FormatComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GetFactDuplicationComment = "SolriRio.AI.Inference.StandardPackage:GetFactDuplicationComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SetFactDuplicationComment = "SolriRio.AI.Inference.StandardPackage:SetFactDuplicationComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GenSymStarComment = "SolriRio.AI.Inference.StandardPackage:GenSymStarComment";
    /// <summary>
    /// This key ends in FunctionComment, not just Comment. A lookup that builds the comment key
    /// from the stem, such as "GetSlotValue" plus "Comment", gives "GetSlotValueComment", which is
    /// not the value of any constant here.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GetSlotValueFunctionComment = "SolriRio.AI.Inference.StandardPackage:GetSlotValueFunctionComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GtComment = "SolriRio.AI.Inference.StandardPackage:GtComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string GtOrEqComment = "SolriRio.AI.Inference.StandardPackage:GtOrEqComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string HaltComment = "SolriRio.AI.Inference.StandardPackage:HaltComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string IfComment = "SolriRio.AI.Inference.StandardPackage:IfComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string VersionComment = "SolriRio.AI.Inference.StandardPackage:VersionComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LoadComment = "SolriRio.AI.Inference.StandardPackage:LoadComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LoadFactsComment = "SolriRio.AI.Inference.StandardPackage:LoadFactsComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LtComment = "SolriRio.AI.Inference.StandardPackage:LtComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LtOrEqComment = "SolriRio.AI.Inference.StandardPackage:LtOrEqComment";
    /// <summary>
    /// Like GetSlotValueFunctionComment, this key keeps Function in its name. That keeps it apart
    /// from MemberMFComment further down, whose stem also begins with Member.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string MemberFunctionComment = "SolriRio.AI.Inference.StandardPackage:MemberFunctionComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ModifyComment = "SolriRio.AI.Inference.StandardPackage:ModifyComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NeqComment = "SolriRio.AI.Inference.StandardPackage:NeqComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NotComment = "SolriRio.AI.Inference.StandardPackage:NotComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NotEqualsComment = "SolriRio.AI.Inference.StandardPackage:NotEqualsComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string OpenComment = "SolriRio.AI.Inference.StandardPackage:OpenComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string OrComment = "SolriRio.AI.Inference.StandardPackage:OrComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string PrintOutComment = "SolriRio.AI.Inference.StandardPackage:PrintOutComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReadComment = "SolriRio.AI.Inference.StandardPackage:ReadComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReadlineComment = "SolriRio.AI.Inference.StandardPackage:ReadlineComment";
    /// <summary>
    /// RemoveComment comes before ResetComment here, while the function-name block lists Reset
    /// before Remove. Anything that pairs the two lists by position rather than by stem would match
    /// the wrong keys at this point.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RemoveComment = "SolriRio.AI.Inference.StandardPackage:RemoveComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RenameComment = "SolriRio.AI.Inference.StandardPackage:RenameComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ResetComment = "SolriRio.AI.Inference.StandardPackage:ResetComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReturnComment = "SolriRio.AI.Inference.StandardPackage:ReturnComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RetractComment = "SolriRio.AI.Inference.StandardPackage:RetractComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RetractStringComment = "SolriRio.AI.Inference.StandardPackage:RetractStringComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RunComment = "SolriRio.AI.Inference.StandardPackage:RunComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SaveComment = "SolriRio.AI.Inference.StandardPackage:SaveComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SaveFactsComment = "SolriRio.AI.Inference.StandardPackage:SaveFactsComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string StoreComment = "SolriRio.AI.Inference.StandardPackage:StoreComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ThrowComment = "SolriRio.AI.Inference.StandardPackage:ThrowComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string TryComment = "SolriRio.AI.Inference.StandardPackage:TryComment";
    /// <summary>
    /// The lower-case w matches the class TUnwatchFunction but not the key UnWatchFunctionName. The
    /// three names for this function are therefore not all spelled alike.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string UnwatchComment = "SolriRio.AI.Inference.StandardPackage:UnwatchComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string WatchComment = "SolriRio.AI.Inference.StandardPackage:WatchComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string WhileComment = "SolriRio.AI.Inference.StandardPackage:WhileComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string CreateMFComment = "SolriRio.AI.Inference.StandardPackage:CreateMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DeleteMFComment = "SolriRio.AI.Inference.StandardPackage:DeleteMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ExplodeMFComment = "SolriRio.AI.Inference.StandardPackage:ExplodeMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string FirstMFComment = "SolriRio.AI.Inference.StandardPackage:FirstMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ImplodeMFComment = "SolriRio.AI.Inference.StandardPackage:ImplodeMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string InsertMFComment = "SolriRio.AI.Inference.StandardPackage:InsertMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string LengthMFComment = "SolriRio.AI.Inference.StandardPackage:LengthMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string MemberMFComment = "SolriRio.AI.Inference.StandardPackage:MemberMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string NthMFComment = "SolriRio.AI.Inference.StandardPackage:NthMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string ReplaceMFComment = "SolriRio.AI.Inference.StandardPackage:ReplaceMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string RestMFComment = "SolriRio.AI.Inference.StandardPackage:RestMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SubseqMFComment = "SolriRio.AI.Inference.StandardPackage:SubseqMFComment";
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string SubsetpMFComment = "SolriRio.AI.Inference.StandardPackage:SubsetpMFComment";

    /// <summary>
    /// Runs once per application domain, before the first access to a static member other than a
    /// const, such as a call to RegisterClasses. If any RegisterClass call throws, the exception
    /// comes out wrapped in TypeInitializationException. Every later use of a static member of this
    /// type then throws again rather than retrying the registration.
    /// </summary>
    static StandardPackage() {
      RegisterClasses();
    }

    /// <summary>
    /// Public, so it can also be called directly. A first direct call runs the static constructor
    /// first, which runs this body once, and then the call runs it a second time. Every direct call
    /// therefore adds a full pass of the 71 registrations on top of the constructor's pass, and the
    /// result depends on how Classes.RegisterClass treats a class it has already seen.
    /// </summary>
    public static void RegisterClasses() {
      // The calls run top to bottom with no guard or try block. If one throws, every class above
      // it stays registered and none below it is reached.
      Classes.RegisterClass(TAndFunction.MetaClass.Instance);
      // These three lines reach a nested type named after the function class
      // (TAssertFunctionClass, TAssertStringFunctionClass, TBatchFunctionClass) instead of
      // MetaClass. Each still passes that type's Instance.
      Classes.RegisterClass(TAssertFunction.TAssertFunctionClass.Instance);
      Classes.RegisterClass(TAssertStringFunction.TAssertStringFunctionClass.Instance);
      Classes.RegisterClass(TBatchFunction.TBatchFunctionClass.Instance);
      Classes.RegisterClass(TBindFunction.MetaClass.Instance);
      Classes.RegisterClass(TClearFunction.MetaClass.Instance);
      Classes.RegisterClass(TClearStorageFunction.MetaClass.Instance);
      Classes.RegisterClass(TCloseFunction.MetaClass.Instance);
      // TDoBackwardChainingFunction is registered before the two Dribble classes, while the key
      // list puts DribbleOn and DribbleOff first. Registration order follows its own sequence, not
      // the key order.
      Classes.RegisterClass(TDoBackwardChainingFunction.MetaClass.Instance);
      Classes.RegisterClass(TDribbleOnFunction.MetaClass.Instance);
      Classes.RegisterClass(TDribbleOffFunction.MetaClass.Instance);
      Classes.RegisterClass(TDuplicateFunction.MetaClass.Instance);
      Classes.RegisterClass(TEqFunction.MetaClass.Instance);
      Classes.RegisterClass(TEqStarFunction.MetaClass.Instance);
      // From here through TNeqFunction, 18 classes are passed as typeof results rather than
      // through a nested Instance member. The same Classes.RegisterClass name is called with a
      // different kind of argument.
      Classes.RegisterClass(typeof(TEqualsFunction));
      Classes.RegisterClass(typeof(TExitFunction));
      Classes.RegisterClass(typeof(TExtractGlobalFunction));
      Classes.RegisterClass(typeof(TFetchFunction));
      Classes.RegisterClass(typeof(TForEachFunction));
      Classes.RegisterClass(typeof(TFormatFunction));
      Classes.RegisterClass(typeof(TGenSymStarFunction));
      Classes.RegisterClass(typeof(TGetFactDuplicationFunction));
      Classes.RegisterClass(typeof(TGtFunction));
      Classes.RegisterClass(typeof(TGtOrEqFunction));
      Classes.RegisterClass(typeof(THaltFunction));
      Classes.RegisterClass(typeof(TIfFunction));
      Classes.RegisterClass(typeof(TLoadFunction));
      Classes.RegisterClass(typeof(TLoadFactsFunction));
      Classes.RegisterClass(typeof(TLtFunction));
      Classes.RegisterClass(typeof(TLtOrEqFunction));
      Classes.RegisterClass(typeof(TModifyFunction));
      Classes.RegisterClass(typeof(TNeqFunction));
      // This block goes back to MetaClass.Instance for 20 classes, through TThrowFunction.
      // TNotEqualsFunction comes before TNotFunction, the reverse of the key order for Not and
      // NotEquals.
      Classes.RegisterClass(TNotEqualsFunction.MetaClass.Instance);
      Classes.RegisterClass(TNotFunction.MetaClass.Instance);
      Classes.RegisterClass(TOpenFunction.MetaClass.Instance);
      Classes.RegisterClass(TOrFunction.MetaClass.Instance);
      Classes.RegisterClass(TPrintOutFunction.MetaClass.Instance);
      Classes.RegisterClass(TReadFunction.MetaClass.Instance);
      Classes.RegisterClass(TReadLineFunction.MetaClass.Instance);
      Classes.RegisterClass(TRemoveFunction.MetaClass.Instance);
      Classes.RegisterClass(TRenameFunction.MetaClass.Instance);
      Classes.RegisterClass(TResetFunction.MetaClass.Instance);
      Classes.RegisterClass(TRetractFunction.MetaClass.Instance);
      Classes.RegisterClass(TRetractStringFunction.MetaClass.Instance);
      Classes.RegisterClass(TReturnFunction.MetaClass.Instance);
      Classes.RegisterClass(TRunFunction.MetaClass.Instance);
      Classes.RegisterClass(TSaveFunction.MetaClass.Instance);
      Classes.RegisterClass(TSaveFactsFunction.MetaClass.Instance);
      Classes.RegisterClass(TSetFactDuplicationFunction.MetaClass.Instance);
      Classes.RegisterClass(TStoreFunction.MetaClass.Instance);
      // TTryFunction is registered before TThrowFunction, while both key blocks list Throw before
      // Try.
      Classes.RegisterClass(TTryFunction.MetaClass.Instance);
      Classes.RegisterClass(TThrowFunction.MetaClass.Instance);
      // Nine more classes use typeof, from TUnwatchFunction through TImplodeMFFunction. The first
      // MF classes are therefore registered in this form, and the rest use m_ClassReference below.
      Classes.RegisterClass(typeof(TUnwatchFunction));
      Classes.RegisterClass(typeof(TVersionFunction));
      Classes.RegisterClass(typeof(TWatchFunction));
      Classes.RegisterClass(typeof(TWhileFunction));
      Classes.RegisterClass(typeof(TCreateMFFunction));
      Classes.RegisterClass(typeof(TDeleteMFFunction));
      Classes.RegisterClass(typeof(TExplodeMFFunction));
      Classes.RegisterClass(typeof(TFirstMFFunction));
      Classes.RegisterClass(typeof(TImplodeMFFunction));
      // These eight MF classes pass the static m_ClassReference field of a nested type named after
      // each class. This is the third argument form in this method, after nested Instance (34
      // lines) and typeof (29 lines).
      Classes.RegisterClass(TInsertMFFunction.TInsertMFFunctionClassType.m_ClassReference);
      Classes.RegisterClass(TLengthMFFunction.TLengthMFFunctionClassType.m_ClassReference);
      Classes.RegisterClass(TMemberMFFunction.TMemberMFFunctionClassType.m_ClassReference);
      Classes.RegisterClass(TNthMFFunction.TNthMFFunctionClassType.m_ClassReference);
      Classes.RegisterClass(TReplaceMFFunction.TReplaceMFFunctionClassType.m_ClassReference);
      Classes.RegisterClass(TRestMFFunction.TRestMFFunctionClassType.m_ClassReference);
      Classes.RegisterClass(TSubSeqMFFunction.TSubSeqMFFunctionClassType.m_ClassReference);
      Classes.RegisterClass(TSubSetpMFFunction.TSubSetpMFFunctionClassType.m_ClassReference);
      // TGetSlotValueFunction and TMemberFunction come last, after the MF block, out of the order
      // their keys follow. They bring the total to 71 registrations: 34 through an Instance
      // member, 29 through typeof and 8 through m_ClassReference.
      Classes.RegisterClass(typeof(TGetSlotValueFunction));
      Classes.RegisterClass(typeof(TMemberFunction));
    }
  }
}
