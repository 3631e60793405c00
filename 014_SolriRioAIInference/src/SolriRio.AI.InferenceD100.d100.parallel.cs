namespace SolriRio.AI.Inference
{
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.IO;
  using Borland.Delphi;
  using Borland.Vcl;
  using SolriRio.AI;
  using SolriRio.AI.FuzzyLogic;

  /// <summary>
  /// Each flag is 1 shifted left by the ordinal of the matching TFunctionPackage element, so any
  /// mix of the nine packages fits in a ushort, e.g. pMath | pString = 4 + 16 = 20.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TFunctionPackage))]
  public enum TFunctionPackages : ushort
  {
    pStandard = 1,
    pPredicate = 2,
    pMath = 4,
    pMiscellaneous = 8,
    pString = 16, // $0010
    pObject = 32, // $0020
    pTrigonometry = 64, // $0040
    pBusiness = 128, // $0080
    /// <summary>
    /// pFuzzyLogic is bit 8 (256), so this set cannot be stored in a byte; adding a package past
    /// bit 15 would overflow the ushort base type.
    /// </summary>
    pFuzzyLogic = 256, // $0100
  }

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TFuzzyAssertFunctionType : byte { fafAssert, fafAssertUnconditional }

  /// <summary>
  /// Setting Done to true lets a handler tell the caller it has handled the correlation for this
  /// fact and strength itself.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
  public delegate void TFuzzyCorrelationEvent(object Sender, IFact Fact, float Strength, ref bool Done);

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TFuzzyOperationFunctionType : byte { fofFuzzyUnion, fofFuzzyUnionX, fofFuzzyIntersection, fofFuzzyIntersectionX }

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TGetFuzzyFunctionType : byte { gffGetFs, gffGetFsLength, gffGetFsX, gffGetFsY, gffGetFsVariable, gffGetFsValue }

  [TUnitName("SolriRio.AI.Inference.IEDefinedType")]
  public delegate void TIEDefinedTypeEvent(object Sender, IIEDefinedType DefType);

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TIEDialogOption : byte { doNew, doOpen, doSave, doSaveAs, doPrint, doPrintSetup }

  /// <summary>
  /// Bit n stands for TIEDialogOption ordinal n, so doPrintSetup (ordinal 5) is 32; the two enums
  /// must keep the same member order.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TIEDialogOption))]
  public enum TIEDialogOptions : byte
  {
    doNew = 1,
    doOpen = 2,
    doSave = 4,
    doSaveAs = 8,
    doPrint = 16, // $0010
    doPrintSetup = 32, // $0020
  }

  [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
  public enum TIEObjectType : byte
  {
    otAgenda,
    otEngineVariables,
    otFacts,
    otFactSets,
    otFactTemplates,
    otGlobalVariables,
    otDefinedTypes,
    otIOStreams,
    otRules,
    otUserFunctions,
    otReteNetwork,
  }

  /// <summary>
  /// Eleven object kinds need bits 0 to 10, which is why this set uses ushort, e.g. otRules |
  /// otReteNetwork = 256 + 1024 = 1280.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TIEObjectType))]
  public enum TIEObjectTypes : ushort
  {
    otAgenda = 1,
    otEngineVariables = 2,
    otFacts = 4,
    otFactSets = 8,
    otFactTemplates = 16, // $0010
    otGlobalVariables = 32, // $0020
    otDefinedTypes = 64, // $0040
    otIOStreams = 128, // $0080
    otRules = 256, // $0100
    otUserFunctions = 512, // $0200
    otReteNetwork = 1024, // $0400
  }

  /// <summary>
  /// Ordinals here index the bits of TIETypes, so members must only be appended; inserting one
  /// would shift every later flag value.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TIEType : byte
  {
    dtNone,
    dtAtom,
    dtString,
    dtInteger,
    dtVariable,
    dtFactId,
    dtFloat,
    dtFunCall,
    dtFact,
    dtList,
    dtDescriptor,
    dtObject,
    dtClass,
    dtExternalAddress,
    dtSingletons,
    dtFuzzy,
    dtMultiVariable,
    dtSlot,
    dtMultiSlot,
  }

  /// <summary>
  /// With nineteen kinds the highest flag, dtMultiSlot at bit 18 (262144), needs the uint base
  /// type; dtNone is bit 0, so an empty set (0) differs from a set holding dtNone (1).
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TIEType))]
  public enum TIETypes : uint
  {
    dtNone = 1,
    dtAtom = 2,
    dtString = 4,
    dtInteger = 8,
    dtVariable = 16, // $00000010
    dtFactId = 32, // $00000020
    dtFloat = 64, // $00000040
    dtFunCall = 128, // $00000080
    dtFact = 256, // $00000100
    dtList = 512, // $00000200
    dtDescriptor = 1024, // $00000400
    dtObject = 2048, // $00000800
    dtClass = 4096, // $00001000
    dtExternalAddress = 8192, // $00002000
    dtSingletons = 16384, // $00004000
    dtFuzzy = 32768, // $00008000
    dtMultiVariable = 65536, // $00010000
    dtSlot = 131072, // $00020000
    dtMultiSlot = 262144, // $00040000
  }

  [TUnitName("SolriRio.AI.Inference.IEInterfaces")]
  public delegate void TIEValueChangeEvent(IIEValue Sender);

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public delegate void TInferenceEvent(object Sender, int RulesFired);

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public enum TIsIEStructFunctionType : byte
  {
    sfIsBinding,
    sfIsDefType,
    sfIsDefFunction,
    sfIsDefGlobal,
    sfIsDefRule,
    sfIsDefFacts,
    sfIsDefTemplate,
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public enum TListVariablesFunctionType : byte { lvDefGlobals, lvBindings }

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseDefinedTypeEvent(object Sender, IIEDefinedType DefinedType);

  /// <summary>
  /// AInterface is marshalled as IUnknown, so it carries the parsed object's interface beside the
  /// object reference; ParsedType says which kind it is.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseEvent(object Sender, TParsedType ParsedType, object AObject, [In, MarshalAs(UnmanagedType.IUnknown)] object AInterface);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseFactEvent(object Sender, IFact Fact);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseFactSetEvent(object Sender, TFactSet FactSet);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParsePatternEvent(object Sender, TIEPattern Pattern);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseRuleEvent(object Sender, TRule Rule);

  [TUnitName("SolriRio.AI.Inference.ReteNetwork")]
  public delegate void TActivationEvent(object Sender, TActivation Activation);

  [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
  public delegate void TAgendaEvent(object Sender, int Index, TActivation Activation);

  [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
  public delegate void TRuleEvent(object Sender, TRule Rule);

  [TUnitName("SolriRio.AI.Inference.IERule")]
  public delegate void TRuleFireEvent(object Sender, TIEContext Context);

  [TUnitName("SolriRio.AI.Inference.IEPackages")]
  public delegate void TCallEvent(object Sender, IFunCall FunCall, TIEContext Context, ref IIEValue Result);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseFactTemplateEvent(object Sender, IFactTemplate FactTemplate);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseFunCallEvent(object Sender, IFunCall FunCall);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseFunctionEvent(object Sender, IUserFunction AFunction);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseFuzzySetEvent(object Sender, IFuzzySet FuzzySet);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseFuzzyVariableEvent(object Sender, IFuzzyVariable FuzzyVariable);

  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseSingletonsEvent(object Sender, ISingletonsVector Singletons);

  /// <summary>
  /// Value is marshalled as a COM interface pointer, unlike the plain object arguments of the other
  /// parser events.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TParseVariableEvent(object Sender, [In] String VarName, [In, MarshalAs(UnmanagedType.Interface)] IIEValue Value);

  /// <summary>
  /// ptEOF is raised when the parser reaches end of input rather than a parsed construct.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public enum TParsedType : byte
  {
    ptNone,
    ptValue,
    ptFunCall,
    ptRule,
    ptFactSet,
    ptFactTemplate,
    ptFunction,
    ptGlobals,
    ptDefType,
    ptEOF,
  }

  [TUnitName("SolriRio.AI.Inference.ReteNetwork")]
  public enum TPatternMatchTest : byte
  {
    pmtUnknown,
    pmtTestClassType,
    pmtTestEqual,
    pmtTestNotEqual,
    pmtTestSlotValueEqual,
    pmtTestSlotValueNotEqual,
    pmtTestMultiSlotEqual,
    pmtTestMultiSlotNotEqual,
    pmtTestMultiSlotLength,
    pmtTestMultiSlotMultiField,
    pmtFailTest,
  }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public enum TPrettyPrintFunctionType : byte
  {
    ppfFactSet,
    ppfUserFunction,
    ppfFactTemplate,
    ppfRule,
    ppfDefType,
  }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public delegate void TPrintOutEvent(object Sender, String OutID, String Text);

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TRWActivationThresholdFunctionType : byte { atfGetActivationThreshold, atfSetActivationThreshold }

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TRWFuzzyAutoTermsType : byte { fatGetFuzzyAutoTerms, fatSetFuzzyAutoTerms }

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TRWFuzzyCorrelationFunctionType : byte { fcfGetCorrelation, fcfSetCorrelation }

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TRWFuzzyInferenceFunctionType : byte { fifGetInference, fifSetInference }

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TRWFuzzyThresholdFunctionType : byte { ftfGetFuzzyThreshold, ftfSetFuzzyThreshold }

  /// <summary>
  /// Text is passed by ref so the handler can supply the line read for the stream named by InID.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public delegate void TReadLineEvent(object Sender, String InID, ref String Text);

  /// <summary>
  /// The handler fills Token by ref with the next token for the stream named by InID.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEParser")]
  public delegate void TReadTokenEvent(object Sender, [In] String InID, ref IStreamToken Token);

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TRuleConstruct : byte { rcPattern, rcAction }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TSalience : byte { sActivate, sEveryTime }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TSearchStrategy : byte { ssDepthFirst, ssBreadthFirst }

  [TUnitName("SolriRio.AI.Inference.IESlotTest")]
  public enum TSlotTestType : byte { sttEquals, sttNotEquals }

  [TUnitName("SolriRio.AI.Inference.MiscPackage")]
  public enum TSystemDateTimeFunctionType : byte { sdtDateTime, sdtDate, sdtTime }

  [TUnitName("SolriRio.AI.Inference.IEContext")]
  public enum TTableNotification : byte { tnAdded, tnDeleted, tnCleared }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TTemplateSlotType : byte { tstSlot, tstMultiSlot }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TTokenAction : byte { taClear, taAdd, taRemove, taUpdate }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TTypeCheck : byte { tcStatic, tcDynamic }

  /// <summary>
  /// tcStatic and tcDynamic are separate bits, so both checks can be on at once (value 3).
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TTypeCheck))]
  public enum TTypeChecks : byte
  {
    tcStatic = 1,
    tcDynamic = 2,
  }

  [TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
  public enum TUniverseOfDiscourseFunctionType : byte { uodGet, uodGetFrom, uodGetTo, uodGetUnits }

  [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
  public delegate void TUserFunctionEvent(object Sender, IUserFunction UserFunction);

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TValidAction : byte
  {
    vaFileNew,
    vaFileOpen,
    vaFileSave,
    vaFileSaveAs,
    vaEditTypes,
    vaEditFacts,
    vaEditFactTemplates,
    vaEditRules,
    vaIERun,
    vaIERunOneStep,
    vaIEReset,
    vaFileView,
  }

  /// <summary>
  /// Twelve actions need bits 0 to 11, hence ushort; vaFileView, the last ordinal (11), maps to
  /// 2048.
  /// </summary>
  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TValidAction))]
  public enum TValidActions : ushort
  {
    vaFileNew = 1,
    vaFileOpen = 2,
    vaFileSave = 4,
    vaFileSaveAs = 8,
    vaEditTypes = 16, // $0010
    vaEditFacts = 32, // $0020
    vaEditFactTemplates = 64, // $0040
    vaEditRules = 128, // $0080
    vaIERun = 256, // $0100
    vaIERunOneStep = 512, // $0200
    vaIEReset = 1024, // $0400
    vaFileView = 2048, // $0800
  }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TValidView : byte { vvAgenda, vvFacts, vvFactTemplates, vvRules }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TValidView))]
  public enum TValidViews : byte
  {
    vvAgenda = 1,
    vvFacts = 2,
    vvFactTemplates = 4,
    vvRules = 8,
  }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  public enum TValueConstraint : byte
  {
    vcAtom,
    vcString,
    vcInteger,
    vcFloat,
  }

  [TUnitName("SolriRio.AI.Inference.IEConsts")]
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TValueConstraint))]
  public enum TValueConstraints : byte
  {
    vcAtom = 1,
    vcString = 2,
    vcInteger = 4,
    vcFloat = 8,
  }

    #region Class TIETokenPersistent
#if DUPLICATE_COPY // copy of TIETokenPersistent; the one built is in SolriRio.AI.Inference.IEToken.cs

    /// <summary>
    /// Base class for tokens; it gives TPersistent-style behaviour on a MarshalByRefObject by
    /// passing every call to TPersistentHelper or TObjectHelper with this as the instance, so
    /// subclasses override the protected virtuals rather than the helpers.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEToken")]
    public class TIETokenPersistent : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
    {
      /// <summary>
      /// Override this to copy into a destination this class knows; Assign on the other object
      /// relies on it when it cannot copy itself.
      /// </summary>
      protected internal virtual void AssignTo(MarshalByRefObject Dest)
      {
        TPersistentHelper.AssignTo(this, Dest);
      }

      /// <summary>
      /// The explicit interface members only forward to the protected virtuals, so overrides in
      /// subclasses are seen through the interface as well.
      /// </summary>
      void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
      {
        AssignTo(Dest);
      }

      protected internal virtual void DefineProperties(TFiler Filer)
      {
        TPersistentHelper.DefineProperties(this, Filer);
      }

      void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
      {
        DefineProperties(Filer);
      }

      protected internal virtual MarshalByRefObject GetOwner()
      {
        return TPersistentHelper.GetOwner(this);
      }

      MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
      {
        return GetOwner();
      }

      /// <summary>
      /// TPersistentHelper.Create must run in every constructor before the object is used, as the
      /// helpers look up state tied to the instance.
      /// </summary>
      public TIETokenPersistent() :
          base()
      {
        TPersistentHelper.Create(this);
      }

      public virtual void Assign(MarshalByRefObject Source)
      {
        TPersistentHelper.Assign(this, Source);
      }

      public virtual String GetNamePath()
      {
        return TPersistentHelper.GetNamePath(this);
      }

      public virtual IDesignerNotify GetRootDesigner()
      {
        return TPersistentHelper.GetRootDesigner(this);
      }

      /// <summary>
      /// Free goes through TObjectHelper rather than being left to the garbage collector, so code
      /// written to call Free still works.
      /// </summary>
      public void Free()
      {
        TObjectHelper.Free(this);
      }

      [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
      public __na21253d601aa31a4612b438b ClassType()
      {
        return TObjectHelper.ClassType(this);
      }

      /// <summary>
      /// These static members take the metaclass as Self in place of a class reference, so they
      /// answer for the class rather than an instance.
      /// </summary>
      [TMethod(4)]
      public static String ClassName(MetaClass Self)
      {
        return TObjectHelper.ClassName(Self);
      }

      [TMethod(4)]
      public static Boolean ClassNameIs(MetaClass Self, [In] String Name)
      {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4)]
      [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
      public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
      {
        return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4)]
      public static Type ClassInfo(MetaClass Self)
      {
        return TObjectHelper.ClassInfo(Self);
      }

      [TMethod(4)]
      public static Boolean InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
      {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }

      [TMethod(4)]
      public static MemberInfo MethodAddress(MetaClass Self, [In] String AName)
      {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [TMethod(4)]
      public static String MethodName(MetaClass Self, MemberInfo ACode)
      {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public Object FieldAddress([In] String AName)
      {
        return TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref Object Message)
      {
        TObjectHelper.Dispatch(this, ref Message);
      }

      [CLSCompliant(false)]
      [ComVisible(false)]
      public class MetaClass : __na21253d601aa31a4612b438b
      {
        public MetaClass()
        {
          FInstanceTypeHandle = typeof(TIETokenPersistent).TypeHandle;
        }

        /// <summary>
        /// The static constructor stores the single metaclass instance in Instance, then forces the
        /// TIETokenPersistent static constructor so the unit is set up before the metaclass is
        /// used.
        /// </summary>
        static MetaClass()
        {
          Instance = new TIETokenPersistent.MetaClass();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIETokenPersistent).TypeHandle);
        }

        /// <summary>
        /// Subclass metaclasses override this so that creating through a class reference yields an
        /// instance of the derived type.
        /// </summary>
        public virtual Object __n44d8890f883820620ec58307()
        {
          return new TIETokenPersistent();
        }
      }

      /// <summary>
      /// Running the IEToken unit's class constructor first makes its unit-level initialisation
      /// happen before any member of this class is used.
      /// </summary>
      static TIETokenPersistent()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IEToken).TypeHandle);
      }
    }
#endif
    #endregion Class TIETokenPersistent

}
