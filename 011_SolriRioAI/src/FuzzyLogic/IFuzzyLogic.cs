/*
 * Holds a fuzzy-logic component, TIFuzzyLogic, that keeps a table of fuzzy variables and passes
 * their changes on to its own events. It also holds a persistent base class,
 * TIFuzzyVariablePersistent, whose members forward to TPersistentHelper and TObjectHelper. When a
 * variable is added, VariableAdded gives it the component's Threshold and routes its fuzzy-set
 * callbacks back into FuzzySetAdded, FuzzySetDeleted and UpdateFuzzySet; VariableDeleted unhooks
 * them again. Changes to variables or sets raise NeedsUpdate and fire the matching event. Parse
 * and UpdateStrings do nothing while the loading bit of the component state is set. Each class
 * carries a nested MetaClass whose static constructor creates its Instance and whose factory
 * method builds a new object.
 */
using System;
using System.Runtime.CompilerServices;
using SolriRio.AI.FuzzyLogic.Units;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
using System.Reflection;
using SolriRio.Common;

namespace SolriRio.AI.FuzzyLogic
{
  /// <summary>
  /// Each protected virtual member has an explicit __n55dcf512b8b3d981086a5e3e twin that only calls
  /// it, so an override in a subclass also changes what callers going through the interface get.
  /// </summary>
  [TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
  public class TIFuzzyVariablePersistent : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
  {

    #region TIFuzzyVariablePersistent.AssignTo
    /// <summary>
    /// Forwards to TPersistentHelper.AssignTo with this object as the source; an override replaces
    /// this forwarding.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
    {
      AssignTo(Dest);
    }

    #endregion

    #region TIFuzzyVariablePersistent.DefineProperties
    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
    {
      DefineProperties(Filer);
    }

    #endregion

    #region TIFuzzyVariablePersistent.GetOwner
    /// <summary>
    /// Returns whatever TPersistentHelper.GetOwner reports for this object; the interface form
    /// reaches it through this virtual method.
    /// </summary>
    protected internal virtual MarshalByRefObject GetOwner()
    {
      var result = TPersistentHelper.GetOwner(this);
      return result;
    }

    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return GetOwner();
    }

    #endregion

    #region TIFuzzyVariablePersistent.Create
    /// <summary>
    /// Passes the new object to TPersistentHelper.Create before the constructor returns.
    /// </summary>
    public TIFuzzyVariablePersistent()
    {
      TPersistentHelper.Create(this);
    }

    #endregion

    #region TIFuzzyVariablePersistent.Assign
    public virtual void Assign(MarshalByRefObject Source)
    {
      TPersistentHelper.Assign(this, Source);
    }

    #endregion

    #region TIFuzzyVariablePersistent.GetNamePath
    public virtual string GetNamePath()
    {
      var result = TPersistentHelper.GetNamePath(this);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.GetRootDesigner
    public virtual IDesignerNotify GetRootDesigner()
    {
      var result = TPersistentHelper.GetRootDesigner(this);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.Free
    /// <summary>
    /// Forwards to TObjectHelper.Free.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    #endregion

    #region TIFuzzyVariablePersistent.ClassType
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      var result = TObjectHelper.ClassType(this);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.ClassName
    /// <summary>
    /// The static class-level queries take a MetaClass instead of an instance, so they can be asked
    /// of a type without building an object; each forwards to the TObjectHelper method of the same
    /// name.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(MetaClass Self)
    {
      var result = TObjectHelper.ClassName(Self);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.ClassNameIs
    [TMethod(4u)]
    public static bool ClassNameIs(MetaClass Self, [In] string Name)
    {
      var result = TObjectHelper.ClassNameIs(Self, Name);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.ClassParent
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
    {
      var result = TObjectHelper.ClassParent(Self);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.ClassInfo
    [TMethod(4u)]
    public static Type ClassInfo(MetaClass Self)
    {
      var result = TObjectHelper.ClassInfo(Self);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.InheritsFrom
    [TMethod(4u)]
    public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      var result = TObjectHelper.InheritsFrom(Self, AClass);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.MethodAddress
    [TMethod(4u)]
    public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
    {
      var result = TObjectHelper.MethodAddress(Self, AName);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.MethodName
    [TMethod(4u)]
    public static string MethodName(MetaClass Self, MemberInfo ACode)
    {
      var result = TObjectHelper.MethodName(Self, ACode);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.FieldAddress
    public object FieldAddress([In] string AName)
    {
      var result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }

    #endregion

    #region TIFuzzyVariablePersistent.Dispatch
    /// <summary>
    /// Message is passed by reference, so any replacement made by TObjectHelper.Dispatch reaches
    /// the caller.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    #endregion

    #region Nested Types
    /// <summary>
    /// Class value for TIFuzzyVariablePersistent; FInstanceTypeHandle records the type it
    /// describes.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    public class MetaClass : __na21253d601aa31a4612b438b
    {
      public static MetaClass Instance;

      #region MetaClass.__Create_Instance
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TIFuzzyVariablePersistent).TypeHandle;
      }

      #endregion

      #region MetaClass.Create
      /// <summary>
      /// Fills Instance first, then forces the class constructor of TIFuzzyVariablePersistent to
      /// run, so both static setups are done once Instance is first used.
      /// </summary>
      static MetaClass()
      {
        Instance = new MetaClass();
        RuntimeHelpers.RunClassConstructor(typeof(TIFuzzyVariablePersistent).TypeHandle);
      }

      #endregion


      #region MetaClass.__n44d8890f883820620ec58307
      /// <summary>
      /// Factory called through the metaclass; it uses the parameterless constructor, so
      /// TPersistentHelper.Create runs for the new object.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        var result = new TIFuzzyVariablePersistent();
        return result;
      }

      #endregion

    }

    #endregion
  }

  [TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
  public partial class TIFuzzyLogic : TCustomFuzzyLogic
  {
    /// <summary>
    /// Bit tested against the component state by Parse and UpdateStrings; while it is set, both
    /// skip their work.
    /// </summary>
    private const int LoadingStateFlag = 1;
    /// <summary>
    /// Created once in the constructor by CreateVariables and freed in Dispose; the Items setter
    /// copies into this table with Assign and never replaces the reference.
    /// </summary>
    internal TFuzzyVariableTable FItems;
    /// <summary>
    /// Set to TIFuzzyVariable.TIFuzzyVariableClass.Instance in the constructor and changeable
    /// through ItemClass.
    /// </summary>
    internal TIFuzzyVariable.TIFuzzyVariableClass FItemClass;
    /// <summary>
    /// Each of these slots holds at most one delegate, because the event add accessors below
    /// overwrite the slot and do not combine handlers.
    /// </summary>
    internal TIFuzzySetEvent FOnFuzzySetAdded, FOnFuzzySetChange, FOnFuzzySetDeleted;
    internal TIFuzzyVariableEvent FOnVariableAdded, FOnVariableChange, FOnVariableDeleted;

    #region TIFuzzyLogic.SetItems
    /// <summary>
    /// Assign copies Value's contents into the existing table, so a table reference already handed
    /// out by Items stays current.
    /// </summary>
    internal void SetItems([In] TFuzzyVariableTable Value)
    {
      FItems.Assign(Value);
    }

    #endregion

    #region TIFuzzyLogic.CreateVariables
    /// <summary>
    /// The constructor calls this, so an override in a subclass runs before that subclass's own
    /// constructor body has run.
    /// </summary>
    protected internal virtual TFuzzyVariableTable CreateVariables()
    {
      var result = new TFuzzyVariableTable(this);
      return result;
    }

    #endregion

    #region TIFuzzyLogic.FuzzySetAdded
    protected internal virtual void FuzzySetAdded([In] IFuzzyVariable Variable, [In] IFuzzySet FuzzySet)
    {
      if (FOnFuzzySetAdded != null)
        FOnFuzzySetAdded(Variable, FuzzySet);
    }

    #endregion

    #region TIFuzzyLogic.FuzzySetDeleted
    protected internal virtual void FuzzySetDeleted([In] IFuzzyVariable Variable, [In] IFuzzySet FuzzySet)
    {
      if (FOnFuzzySetDeleted != null)
        FOnFuzzySetDeleted(Variable, FuzzySet);
    }

    #endregion

    #region TIFuzzyLogic.ThresholdChanged
    /// <summary>
    /// Runs the base handler first, then copies the new Threshold to every variable. With three
    /// items __stop is 2 and x takes 0, 1 and 2; with none __stop is -1 and the body never runs.
    /// </summary>
    protected internal override void ThresholdChanged()
    {
      base.ThresholdChanged();
      for (int x = 0, __stop = Items.Count - 1; x <= __stop; x++)
      {
        Items[x].Threshold = Threshold;
      }      
    }

    #endregion

    #region TIFuzzyLogic.VariableAdded
    /// <summary>
    /// Gives a new variable the component's Threshold and points its three fuzzy-set callbacks at
    /// this component, so set changes inside it flow to FuzzySetAdded, FuzzySetDeleted and
    /// UpdateFuzzySet. OnVariableAdded fires last, so its handler sees the variable already wired.
    /// </summary>
    protected internal virtual void VariableAdded([In] IFuzzyVariable Variable)
    {
      Variable.Threshold = Threshold;
      Variable.OnFuzzySetAdded = FuzzySetAdded;
      Variable.OnFuzzySetDeleted = FuzzySetDeleted;
      Variable.OnFuzzySetChange = UpdateFuzzySet;
      if (FOnVariableAdded!=null)
        FOnVariableAdded(Variable);
    }

    #endregion

    #region TIFuzzyLogic.VariableDeleted
    /// <summary>
    /// Clears the three callbacks that VariableAdded set before firing OnVariableDeleted, so a
    /// removed variable no longer reports set changes here; its Threshold is left as it is.
    /// </summary>
    protected internal virtual void VariableDeleted([In] IFuzzyVariable Variable)
    {
      Variable.OnFuzzySetAdded = null;
      Variable.OnFuzzySetDeleted = null;
      Variable.OnFuzzySetChange = null;
      if (FOnVariableDeleted != null)
        FOnVariableDeleted(Variable);
    }

    #endregion

    #region TIFuzzyLogic.UpdateVariable
    /// <summary>
    /// Always marks NeedsUpdate. A non-null Variable fires OnVariableChange only. A null Variable
    /// fires OnChange instead, with this component as sender, so UpdateVariable(null) with no
    /// OnChange handler just sets NeedsUpdate.
    /// </summary>
    protected internal virtual void UpdateVariable([In] IFuzzyVariable Variable)
    {
      NeedsUpdate = true;
      if (Variable != null)
      {
        if (FOnVariableChange != null)
          FOnVariableChange(Variable);
      }
      else if (get_OnChange() != null)
        get_OnChange()(this);
    }

    #endregion

    #region TIFuzzyLogic.UpdateFuzzySet
    /// <summary>
    /// VariableAdded installs this as each variable's OnFuzzySetChange; it marks NeedsUpdate before
    /// passing the change on.
    /// </summary>
    protected internal virtual void UpdateFuzzySet([In] IFuzzyVariable Variable, [In] IFuzzySet FuzzySet)
    {
      NeedsUpdate = true;
      if (FOnFuzzySetChange!=null)
        FOnFuzzySetChange(Variable, FuzzySet);
    }

    #endregion

    #region TIFuzzyLogic.UpdateStrings
    /// <summary>
    /// After the base update, rebuilds Strings with one line per variable, in Items order, taken
    /// from each variable's ToString.
    /// </summary>
    protected internal override void UpdateStrings()
    {
      base.UpdateStrings();
      if (((int)TComponentHelper.get_ComponentState(this) & LoadingStateFlag) == 0)
      {
        var LInnerStrings = Strings;
        // The finally makes EndUpdate run even if a ToString throws midway, so Strings never stays
        // inside an update.
        LInnerStrings.BeginUpdate();
        try
        {
          LInnerStrings.Clear();
          for (int x = 0, __stop = Items.Count - 1; x <= __stop; x++)
          {
            LInnerStrings.Append(Items[x].ToString());
          }          
        }
        finally
        {
          LInnerStrings.EndUpdate();
        }
      }
    }

    #endregion

    #region TIFuzzyLogic.Create
    /// <summary>
    /// ItemClass is set before CreateVariables runs, so an override of CreateVariables already sees
    /// it.
    /// </summary>
    public TIFuzzyLogic(Component AOwner) : base(AOwner)
    {
      FItemClass = TIFuzzyVariable.TIFuzzyVariableClass.Instance;
      FItems = CreateVariables();
    }

    #endregion

    #region TIFuzzyLogic.Destroy
    /// <summary>
    /// Disposed_ turns a second call into a no-op and is set only after base.Dispose returns. The
    /// handler fields are cleared first, so no event stored in them fires during the teardown that
    /// follows.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        FOnFuzzySetChange = null;
        FOnFuzzySetAdded = null;
        FOnFuzzySetDeleted = null;
        FOnVariableChange = null;
        FOnVariableAdded = null;
        FOnVariableDeleted = null;
        set_OnChange(null);
        FItems.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }

    #endregion

    #region TIFuzzyLogic.Parse
    /// <summary>
    /// While the loading bit is clear, a null Parser throws EFzyException with a message loaded
    /// from FuzzyConsts. Otherwise Items is emptied and NeedsUpdate cleared, so base.Parse starts
    /// from an empty table.
    /// </summary>
    public override void Parse()
    {
      if (((int)TComponentHelper.get_ComponentState(this) & LoadingStateFlag) == 0)
      {
        if (Parser == null)
          throw new EFzyException(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SParserUnassigned"));      
        Items.Clear();
        NeedsUpdate = false;
        base.Parse();
      }
    }

    #endregion


    #region Properties Methods

    #region TIFuzzyLogic.get_Items
    /// <summary>
    /// The getter hands out the shared table itself, while the setter copies through SetItems.
    /// </summary>
    [Browsable(false)]
    
    public TFuzzyVariableTable Items
    {
      get
      {
        var result = FItems;
        return result;
      }
      [param: In]
      set
      {
        SetItems(value);
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_ItemClass
    [Browsable(false)]
    
    public TIFuzzyVariable.TIFuzzyVariableClass ItemClass
    {
      get
      {
        var result = FItemClass;
        return result;
      }
      set
      {
        FItemClass = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_AutoTerms
    /// <summary>
    /// This and the other new properties below re-expose the base members with their own Browsable
    /// and DefaultValue attributes; get and set go straight to base.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)-1)]
    
    public new bool AutoTerms
    {
      get
      {
        var result = base.AutoTerms;
        return result;
      }
      set
      {
        base.AutoTerms = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_CorrelationMethod
    [Browsable(true)]
    [DefaultValue((short)0)]
    
    public new TFuzzyCorrelationMethod CorrelationMethod
    {
      get
      {
        var result = base.CorrelationMethod;
        return result;
      }
      set
      {
        base.CorrelationMethod = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_Threshold
    [Browsable(true)]
    [TFzyFloat]
    public new double Threshold
    {
      [return: TFzyFloat]
      get
      {
        var result = base.Threshold;
        return result;
      }
      [param: In]
      [param: TFzyFloat]
      set
      {
        base.Threshold = value;
      }
    }

    #endregion

    #region TIFuzzyLogic.OnVariableAdded
    /// <summary>
    /// Synchronized makes each accessor call hold the lock on this instance while it runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIFuzzyVariableEvent get_OnVariableAdded()
    {
      var result = FOnVariableAdded;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnVariableAdded(TIFuzzyVariableEvent Value)
    {
      FOnVariableAdded = Value;
    }

    /// <summary>
    /// add replaces the stored handler, so a second subscriber displaces the first. remove clears
    /// the slot only when the given delegate is the stored one by reference, and otherwise leaves
    /// it unchanged.
    /// </summary>
    public event TIFuzzyVariableEvent OnVariableAdded
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnVariableAdded(value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { if (ReferenceEquals(get_OnVariableAdded(), value)) set_OnVariableAdded(null); }
    }

    #endregion

    #region TIFuzzyLogic.OnVariableDeleted
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIFuzzyVariableEvent get_OnVariableDeleted()
    {
      var result = FOnVariableDeleted;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnVariableDeleted(TIFuzzyVariableEvent Value)
    {
      FOnVariableDeleted = Value;
    }

    public event TIFuzzyVariableEvent OnVariableDeleted
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnVariableDeleted(value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { if (ReferenceEquals(get_OnVariableDeleted(), value)) set_OnVariableDeleted(null); }
    }

    #endregion

    #region TIFuzzyLogic.OnFuzzySetAdded
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIFuzzySetEvent get_OnFuzzySetAdded()
    {
      var result = FOnFuzzySetAdded;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnFuzzySetAdded(TIFuzzySetEvent Value)
    {
      FOnFuzzySetAdded = Value;
    }

    public event TIFuzzySetEvent OnFuzzySetAdded
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnFuzzySetAdded(value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { if (ReferenceEquals(get_OnFuzzySetAdded(), value)) set_OnFuzzySetAdded(null); }
    }

    #endregion

    #region TIFuzzyLogic.OnFuzzySetDeleted
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIFuzzySetEvent get_OnFuzzySetDeleted()
    {
      var result = FOnFuzzySetDeleted;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnFuzzySetDeleted(TIFuzzySetEvent Value)
    {
      FOnFuzzySetDeleted = Value;
    }

    public event TIFuzzySetEvent OnFuzzySetDeleted
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnFuzzySetDeleted(value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { if (ReferenceEquals(get_OnFuzzySetDeleted(), value)) set_OnFuzzySetDeleted(null); }
    }

    #endregion

    #region TIFuzzyLogic.OnVariableChange
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIFuzzyVariableEvent get_OnVariableChange()
    {
      var result = FOnVariableChange;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnVariableChange(TIFuzzyVariableEvent Value)
    {
      FOnVariableChange = Value;
    }

    public event TIFuzzyVariableEvent OnVariableChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnVariableChange(value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { if (ReferenceEquals(get_OnVariableChange(), value)) set_OnVariableChange(null); }
    }

    #endregion

    #region TIFuzzyLogic.OnFuzzySetChange
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIFuzzySetEvent get_OnFuzzySetChange()
    {
      var result = FOnFuzzySetChange;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnFuzzySetChange(TIFuzzySetEvent Value)
    {
      FOnFuzzySetChange = Value;
    }

    public event TIFuzzySetEvent OnFuzzySetChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnFuzzySetChange(value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { if (ReferenceEquals(get_OnFuzzySetChange(), value)) set_OnFuzzySetChange(null); }
    }

    #endregion

    #region TIFuzzyLogic.get_DefuzzificationMethod
    [Browsable(true)]
    
    public new TDefuzzificationMethod DefuzzificationMethod
    {
      get
      {
        var result = base.DefuzzificationMethod;
        return result;
      }
      set
      {
        base.DefuzzificationMethod = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_NumFunctionValues
    [Browsable(true)]
    [DefaultValue(7)]
    
    public new int NumFunctionValues
    {
      get
      {
        var result = base.NumFunctionValues;
        return result;
      }
      [param: In]
      set
      {
        base.NumFunctionValues = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_Parser
    [Browsable(true)]
    
    public new TCustomFuzzyLogicParser Parser
    {
      get
      {
        var result = base.Parser;
        return result;
      }
      [param: In]
      set
      {
        base.Parser = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_OnChange
    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnChange()
    {
      var result = base.get_OnChange();
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnChange(TNotifyEvent Value)
    {
      base.set_OnChange(Value);
    }

    /// <summary>
    /// Unlike the single-slot events above, OnChange adds and removes through the base event with
    /// += and -=.
    /// </summary>
    public new event TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { base.OnChange += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { base.OnChange -= value; }
    }

    #endregion
    
    #region TIFuzzyLogic.get_Variables
    [Browsable(true)]
    
    public new TStrings Variables
    {
      get
      {
        var result = base.Variables;
        return result;
      }
      [param: In]
      set
      {
        base.Variables = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_Strings
    [Browsable(true)]
    
    public new TStrings Strings
    {
      get
      {
        var result = base.Strings;
        return result;
      }
      [param: In]
      set
      {
        base.Strings = value;
      }
    }

    #endregion
    
    #region TIFuzzyLogic.get_InferenceMethod
    [Browsable(true)]
    [DefaultValue((short)0)]
    
    public new TFuzzyInferenceMethod InferenceMethod
    {
      get
      {
        var result = base.InferenceMethod;
        return result;
      }
      set
      {
        base.InferenceMethod = value;
      }
    }

    #endregion


    #endregion

    #region Nested Types
    /// <summary>
    /// Class value for TIFuzzyLogic; FClassParent links it to TCustomFuzzyLogicClass.Instance.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    public new class MetaClass : TCustomFuzzyLogic.TCustomFuzzyLogicClass
    {
      public static MetaClass Instance;

      #region MetaClass.__Create_Instance
      public MetaClass()
      {
        FInstanceTypeHandle = typeof(TIFuzzyLogic).TypeHandle;
        FClassParent = TCustomFuzzyLogic.TCustomFuzzyLogicClass.Instance;
      }

      #endregion

      #region MetaClass.Create
      /// <summary>
      /// Same order as the other MetaClass: Instance is filled before the TIFuzzyLogic class
      /// constructor is forced to run.
      /// </summary>
      static MetaClass()
      {
        Instance = new MetaClass();
        RuntimeHelpers.RunClassConstructor(typeof(TIFuzzyLogic).TypeHandle);
      }

      #endregion


      #region MetaClass.__n44d8890f883820620ec58307
      /// <summary>
      /// Overrides the base factory, so creating an object through this metaclass yields a
      /// TIFuzzyLogic owned by AOwner.
      /// </summary>
      public override object __n44d8890f883820620ec58307(Component AOwner)
      {
        var result = new TIFuzzyLogic(AOwner);
        return result;
      }

      #endregion

    }

    #endregion
  }
}
