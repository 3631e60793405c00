/*
 * Manages a package of user functions for a reasoner-owner component and keeps each function's
 * reasoner links in step with the package's reasoner list. Adding a reasoner links it into every
 * function, and adding a function links every reasoner into it; removals undo the same links. An
 * optional engine is also kept in the reasoner list outside design time and watched for being
 * freed. Functions come from the OnCreateFunctions handler at construction and on Reset, and are
 * streamed as a "PackageFunctions" list of class name followed by that function's own data.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.AI.FuzzyLogic;

namespace SolriRio.AI.Inference {

            //UserPackage
            
            [TUnitName("SolriRio.AI.Inference.IEPackages")]
            public class TUserPackage : TCustomReasonerOwner {
            
                /// <summary>
                /// Owned function list, created in the constructor with this package as owner and
                /// freed in Dispose.
                /// </summary>
                protected TUserFunctionList FFunctions;

                /// <summary>
                /// The engine is also an entry of Reasoners at run time and is cleared when it
                /// leaves that list or is freed.
                /// </summary>
                protected TInferenceEngine FEngine;

                /// <summary>
                /// Holds a single handler, because the event's add accessor replaces it rather than
                /// combining.
                /// </summary>
                protected TNotifyEvent FOnCreateFunctions;

                /// <summary>
                /// Lets Dispose run its cleanup only once.
                /// </summary>
                protected bool Disposed_;

                /// <summary>
                /// Class descriptor for the component framework: links TUserPackage to its parent
                /// descriptor, and its __n44d8890f883820620ec58307 override builds a TUserPackage
                /// for the given owner.
                /// </summary>
                [ComVisible(false), CLSCompliant(false)]
                public class MetaClass : TCustomReasonerOwner.TCustomReasonerOwnerClass {
                    public MetaClass() {
                        FInstanceTypeHandle = typeof(TUserPackage).TypeHandle;
                        FClassParent = TCustomReasonerOwner.TCustomReasonerOwnerClass.Instance;
                    }
                    override public object __n44d8890f883820620ec58307(Component AOwner) {
                        return new TUserPackage(AOwner);
                    }
                    public static MetaClass Instance = new TUserPackage.MetaClass();
                    /// <summary>
                    /// Forces TUserPackage's static constructor, which in turn runs the IEPackages
                    /// unit initializer.
                    /// </summary>
                    static MetaClass() {
                        RuntimeHelpers.RunClassConstructor(typeof(TUserPackage).TypeHandle);
                    }
                }

                static TUserPackage() {
                    RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
                }
                

                /// <summary>
                /// Hidden from the property browser; it only forwards to the base list.
                /// </summary>
                [BrowsableAttribute(false)]
                public new TReasonerList Reasoners {
                    get { return base.Reasoners; }
                    set { base.Reasoners = value; }
                }
                

                public TUserFunctionList Functions {
                    get { return FFunctions; }
                    set { SetFunctions(value); }
                }
                /// <summary>
                /// Returning false keeps default streaming from writing Functions, since
                /// DefineProperties writes them as PackageFunctions.
                /// </summary>
                public bool stored_Functions() { return false; }
                

                [BrowsableAttribute(true)]
                public TInferenceEngine Engine {
                    get { return FEngine; }
                    set { SetEngine(value); }
                }
                

                [MethodImplAttribute(MethodImplOptions.Synchronized)]
                public TNotifyEvent get_OnCreateFunctions() { return FOnCreateFunctions;  }
                [MethodImplAttribute(MethodImplOptions.Synchronized)]
                public void set_OnCreateFunctions(TNotifyEvent Value) { FOnCreateFunctions = Value; }
                /// <summary>
                /// Adding replaces any current handler; removing clears it only if the given
                /// handler is the current one.
                /// </summary>
                public event TNotifyEvent OnCreateFunctions { 
                    [MethodImplAttribute(MethodImplOptions.Synchronized)]
                    add { set_OnCreateFunctions(value); }
                    [MethodImplAttribute(MethodImplOptions.Synchronized)]
                    remove { if (get_OnCreateFunctions() == value) set_OnCreateFunctions(null); }
                }

                
                /// <summary>
                /// Reset works as a trigger: it always reads false and is never stored, and writing
                /// true rebuilds the functions.
                /// </summary>
                public bool get_Reset() { return GetReset(); }
                public void set_Reset(bool Value) { SetReset(Value); }
                public bool stored_Reset() { return false; }
                
                internal void SetEngine(TInferenceEngine Value) {
                 const int csDesigning = 16;
                    // Setting the same engine again is a no-op, so the free notification and
                    // reasoner entry are not duplicated.
                    if (Equals(Value, Engine)) return;
                    if (Engine != null) Engine.RemoveFreeNotification(this);
                    // At design time only the field changes, leaving Reasoners untouched; at run
                    // time the old engine is swapped out of Reasoners for the new one.
                    if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) != 0) FEngine = Value;
                    else {
                        if ((Engine != null) && (Reasoners != null)) Reasoners.Remove(Engine);
                            FEngine = Value;
                        if ((Engine != null) && (Reasoners != null)) Reasoners.Add(Engine);
                    }
                    // Registers for free notification so Notification can clear Engine when that
                    // component is freed.
                    if (Engine != null) Engine.FreeNotification(this);
                }
                

                internal bool GetReset() { return false; }

                internal void SetReset(bool Value) {
                    if (Value) {
                        // Clears first so the handler starts from an empty list.
                        FFunctions.Clear();
                        CreateFunctions();
                    }
                }
                

                internal void SetFunctions(TUserFunctionList Value) {
                    // Copies the contents into the owned list; the passed list itself is not kept.
                    FFunctions.Assign(Value);
                }
                

                /// <summary>
                /// An added reasoner is linked into every function; an extracted or deleted one is
                /// unlinked, and if it was the engine only the field is cleared, without touching
                /// Reasoners again.
                /// </summary>
                protected internal override void ReasonerNotification(IReasoner Item, TListNotification Action) {
                    base.ReasonerNotification(Item, Action);
                    if (Functions != null) {
                        switch (Action) {
                            case TListNotification.lnAdded:
                                AddFunctions(Item);
                                break;
                            case TListNotification.lnExtracted:
                            case TListNotification.lnDeleted:
                                RemoveFunctions(Item);
                                if ((object)Item == (object)Engine) FEngine = null;
                                break;
                        }
                    }
                }
                

                /// <summary>
                /// Mirror of ReasonerNotification for functions; does nothing while there are no
                /// reasoners to link or unlink.
                /// </summary>
                protected internal virtual void FunctionNotification(IUserFunction AFunction, TListNotification Action) {
                    if ((Reasoners != null) && (Reasoners.Count > 0)) {
                        switch (Action) {
                            case TListNotification.lnAdded:
                                AddReasoners(AFunction);
                                break;
                            case TListNotification.lnExtracted:
                            case TListNotification.lnDeleted:
                                RemoveReasoners(AFunction);
                                break;
                        }
                    }
                }
                

                protected internal virtual void AddFunctions(IReasoner Reasoner) {
                 int i;
                    if (Reasoner != null) {
                        // Links this one reasoner into each function in list order.
                        for (i = 0; (i <= Functions.Count - 1); i++) {
                            Functions[i].AddReasoner(Reasoner);
                        }
                    }
                }
                

                protected internal virtual void AddReasoners(IUserFunction AFunction) {
                 int i;
                    for (i = 0; (i <= Reasoners.Count - 1); i++) {
                        AFunction.AddReasoner(Reasoners[i]);
                    }
                }
                

                protected internal virtual void RemoveReasoners(IUserFunction AFunction) {
                 int i, j;
                    // For each package reasoner, looks up its index in the function and deletes it
                    // there; an index of -1 means it was never linked and is skipped.
                    for (i = 0; (i <= Reasoners.Count - 1); i++) {
                        j = AFunction.IndexOfReasoner(Reasoners[i]);
                        if (j > -1) AFunction.DeleteReasoner(j);
                    }
                }
                

                protected internal virtual void RemoveFunctions(IReasoner Reasoner) {
                 int i, j;
                    if (Reasoner != null) {
                        // Same lookup from the other side: each function drops this reasoner if it
                        // holds it.
                        for (i = 0; (i <= Functions.Count - 1); i++) {
                            j = Functions[i].IndexOfReasoner(Reasoner);
                            if (j > -1) Functions[i].DeleteReasoner(j);
                        }
                    }
                }
                

                protected internal virtual void CreateFunctions() {
                    // The handler is expected to fill Functions; with no handler, the list stays
                    // as it is.
                    if (FOnCreateFunctions != null) FOnCreateFunctions(this);
                }
                

                protected internal override void Notification(Component AComponent, TOperation Operation) {
                    base.Notification(AComponent, Operation);
                    if (Operation == TOperation.opRemove) {
                        // Clearing through the Engine setter also takes the engine out of
                        // Reasoners at run time; any other freed reasoner is removed from the list
                        // directly.
                        if (Object.Equals(AComponent, Engine)) Engine = null;
                        else if ((Reasoners != null) && (AComponent is IReasoner)) Reasoners.Remove(AComponent as IReasoner);
                    }
                }
                

                protected internal override void DefineProperties(TFiler Filer) {
                    base.DefineProperties(Filer);
                    // The final true makes the filer always write this property.
                    Filer.DefineProperty("PackageFunctions", LoadFunctionsProperty, StoreFunctionsProperty, true);
                }
                

                protected internal void LoadFunctionsProperty(TReader Reader) {
                    // Clears first so loading replaces the list rather than appending to it.
                    Functions.Clear();
                    Reader.ReadListBegin();
                    while (!Reader.EndOfList()) {
                        // Each entry is a class name followed by data: the class is found by name
                        // and created, and only a result that is both TIEUserFunction and
                        // IDTStreamable reads its data and is added.
                        if (Borland.Vcl.Units.Classes.FindClass(Reader.ReadString()).__n44d8890f883820620ec58307() as TIEUserFunction is IDTStreamable aStreamable) {
                            aStreamable.ReadData(Reader);
                            Functions.Add(aStreamable as IUserFunction);
                        }
                    }
                    Reader.ReadListEnd();
                }
                

                /// <summary>
                /// Writes the class name before the data, matching what LoadFunctionsProperty
                /// reads; functions that are not IDTStreamable are left out.
                /// </summary>
                protected internal void StoreFunctionsProperty(TWriter Writer) {
                 int i;
                    Writer.WriteListBegin();
                    try {
                        for (i = 0; (i <= Functions.Count - 1); i++) {
                            if (Functions[i] is IDTStreamable aStreamable) {
                                Writer.WriteString(aStreamable.GetClassName());
                                aStreamable.WriteData(Writer);
                            }
                        }
                    } finally {
                        // In finally, so the list end is still written if a function's write
                        // throws.
                        Writer.WriteListEnd();
                    }
                }
                

                public override void Assign(MarshalByRefObject Source) {
                    // Functions are copied only from another TUserPackage, before the base class
                    // assigns its own state.
                    if (Source is TUserPackage) FFunctions.Assign((Source as TUserPackage).Functions);
                    base.Assign(Source);
                }
                

                public int IndexOf(string AFunction) {
                 int i;
                    for (i = 0; (i <= Functions.Count - 1); i++) {
                        // Exact ordinal match: looking up "min" does not find a function named
                        // "Min"; the first match wins.
                        if (String.CompareOrdinal(Functions[i].FunctionName, AFunction) == 0) return i;
                    }
                    return -1;
                }
                

                public TUserPackage(Component AOwner) : base(AOwner) {
                    // Created before the owner is added to Reasoners, because ReasonerNotification
                    // reads Functions.
                    FFunctions = new TUserFunctionList(this);
                    // An owner that is itself a reasoner becomes the first entry of Reasoners.
                    if (AOwner is IReasoner) Reasoners.Add(AOwner as IReasoner);
                    CreateFunctions();
                }
                

                public override void Dispose() {
                    if (!Disposed_) {
                        // Reasoners are cleared before Functions so their links are dropped while
                        // the list still exists; the flag is set only after base.Dispose returns.
                        Reasoners.Clear();
                        Functions.Clear();
                        FEngine = null;
                        FFunctions.Free();
                        FFunctions = null;
                        base.Dispose();
                        Disposed_ = true;
                    }
                }
                
            }
}
