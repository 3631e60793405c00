/*
 * Holds a named, commented set of facts. Each fact's text is a line in a string list, and its
 * parsed fact object is cached at the same index. When the set is attached to an inference engine,
 * lines are parsed through that engine, either eagerly on attach or lazily on first read. When
 * detached, the cached objects are dropped and only the text remains. Attaching also puts the set
 * in the engine's fact-set list and subscribes to free notifications, so freeing the engine
 * detaches the set. Reset asserts clones of the facts into the engine, and most component plumbing
 * is forwarded to the shared component helpers.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using SolriRio.Common.Units;
using SolriRio.AI.FuzzyLogic.Units;

namespace SolriRio.AI.Inference
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
	public partial class TFactSet : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Set once Dispose has run, so later Dispose calls do nothing.
		/// </summary>
		internal bool Disposed_;
		internal string FComment;
		/// <summary>
		/// The engine this set is attached to. Only a TInferenceEngine value makes the set parse
		/// facts, and the field is written only through SetEngineNoParse.
		/// </summary>
		internal System.ComponentModel.Component FEngine;
		/// <summary>
		/// Holds each fact's text and, at the same index, its parsed IFact object, which stays null
		/// until parsed.
		/// </summary>
		internal TFactSetFacts FFacts;
		internal string FFactSetName;
		/// <summary>
		/// Parses lazily: when the cached object at Index is null and an engine is attached, the
		/// engine parses the line's text and the result is stored back, so later reads reuse it.
		/// Without an engine, a null entry is returned as null.
		/// </summary>
		internal SolriRio.AI.Inference.IFact GetFact(int Index)
		{
			if ((this.Facts as TFactSetFacts)[Index] == null && this.Engine is TInferenceEngine)
				(this.Facts as TFactSetFacts)[Index] = (this.Engine as TInferenceEngine).ParseFact(this.Facts.get_Strings(Index));
			return (this.Facts as TFactSetFacts)[Index];
		}

		/// <summary>
		/// Copies the lines from Value. With an engine attached, each copied line is reparsed, and
		/// a newline is appended to the text passed to ParseFact. Without an engine, only the text
		/// is copied.
		/// </summary>
		internal void SetFacts([In] Borland.Vcl.TStrings Value)
		{
			if (this.Engine is TInferenceEngine)
			{
				FFacts.Assign(Value);
				// This file's loops use one pattern: the upper bound is Count-1, raised by one
				// after the check, so an empty list skips the body. For example, Count 3 runs by =
				// 0, 1, 2.
				int @do = 0;
				int @as = this.Facts.Count - 1;
				int by = @do;
				if (@as >= by)
				{
					@as++;
					do
					{
                        this[by] = (this.Engine as TInferenceEngine).ParseFact(this.Facts.get_Strings(by) + SolriRio.Common.Units.RSConstants.NewLineString);
						by++;
					}
					while (by != @as);
				}
                
			}
			else
				this.Facts.Assign(Value);
		}

		internal void SetFact(int Index, [In] SolriRio.AI.Inference.IFact Value)
		{
			(this.Facts as TFactSetFacts)[Index] = Value;
		}

		/// <summary>
		/// Once streaming finishes, facts are asserted via Reset, but only when bit 16 of the
		/// component state is clear.
		/// </summary>
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
			if (((int)TComponentHelper.get_ComponentState(this) & 16) == 0)
				Reset();
		}

		/// <summary>
		/// Explicit interface member that forwards to the virtual method, so overrides are also
		/// reached through the interface.
		/// </summary>
		void Borland.Vcl.__n540d45434920155a96117943.Loaded()
		{
		    this.Loaded();
		}

		/// <summary>
		/// When the attached engine is being removed, clearing Engine runs SetEngine(null). That
		/// drops the set from the engine's list and clears the parsed facts, so no reference to the
		/// removed engine is kept.
		/// </summary>
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
			if (Operation == Borland.Vcl.TOperation.opRemove && System.Object.Equals(AComponent, this.Engine))
				this.Engine = null;
		}

		void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
		    this.Notification(AComponent, Operation);
		}

		/// <summary>
		/// Does nothing when the engine is unchanged. This guard also ends the call chain in which
		/// FactSets.Add notifies the list, and the list assigns Engine back to the same value.
		/// </summary>
		protected internal void SetEngine([In] System.ComponentModel.Component Value)
		{
			if (!System.Object.Equals(Value, this.Engine))
			{
				// Detaches from the old engine and stores the new one first, so the Add and the
				// reparse below see the new engine.
				SetEngineNoParse(Value);
				if (this.Engine is TInferenceEngine)
				{
					(this.Engine as TInferenceEngine).FactSets.Add(this);
					// Reparses every line with the new engine, replacing any objects parsed by the
					// previous one.
					int @if = 0;
					int @as = this.Facts.Count - 1;
					int by = @if;
					if (@as >= by)
					{
						@as++;
						do
						{
                            this[by] = (this.Engine as TInferenceEngine).ParseFact(this.Facts.get_Strings(by));
							by++;
						}
						while (by != @as);
					}
                    
				}
				else
				{
					// With no engine, every parsed object is dropped and only the text is kept.
					// GetFact cannot parse again until an engine is attached.
					int @in = 0;
					int @do = this.Facts.Count - 1;
					int by = @in;
					if (@do >= by)
					{
						@do++;
						do
						{
							this[by] = null;
							by++;
						}
						while (by != @do);
					}
				}
			}
		}

		/// <summary>
		/// Copies name, comment and facts from another TFactSet, and passes any other source to the
		/// persistent helper. The Engine is not copied.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TFactSet)
			{
				FComment = (Source as TFactSet).Comment;
				// Clearing first means the source facts replace the current ones instead of being
				// merged with them.
				FFacts.Clear();
				FFactSetName = (Source as TFactSet).FactSetName;
				int @as;
				// The owner decides how facts are copied: an engine owner reparses each source
				// fact's text, otherwise each source fact object is cloned. Reading Source[i]
				// parses that fact lazily if the source has an engine.
				if (TComponentHelper.get_Owner(this) is TInferenceEngine)
				{
					int @if = 0;
					int @do = (Source as TFactSet).Facts.Count - 1;
					@as = @if;
					if (@do >= @as)
					{
						@do++;
						do
						{
							AddFact((TComponentHelper.get_Owner(this) as TInferenceEngine).ParseFact((Source as TFactSet)[@as].ToString()));
							@as++;
						}
						while (@as != @do);
					}
                    
				}
				else
				{
                    int @in = 0;
					int @do = (Source as TFactSet).Facts.Count - 1;
					@as = @in;
					if (@do >= @as)
					{
						@do++;
						do
						{
                            AddFact((SolriRio.AI.Inference.IFact)(Source as TFactSet)[@as].Clone());
							@as++;
						}
						while (@as != @do);
					}
				}
			}
			else
				TPersistentHelper.Assign(this, Source);
		}

		/// <summary>
		/// FFacts must exist before Engine is set, because SetEngine walks Facts.
		/// </summary>
		public TFactSet(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FFactSetName = "FactSet";
			FFacts = new TFactSetFacts(this);
			// An engine owner is attached directly. Otherwise, only when bit 16 of the component
			// state is set, the owner is searched for a TInferenceEngine component to attach to.
			if (AOwner is TInferenceEngine)
				this.Engine = AOwner as TInferenceEngine;
			else if (((int)TComponentHelper.get_ComponentState(this) & 16) != 0)
                this.Engine = SolriRio.AI.Inference.Units.IEHelperFunctions.FindComponentType(AOwner, TInferenceEngine.MetaClass.Instance);
		}

		/// <summary>
		/// Frees the facts list before the base dispose, and the flag turns later calls into
		/// no-ops.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FFacts.Free();
				FFacts = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// The new set's owner decides parsing: an engine passed as owner is attached in the
		/// constructor, and Assign then reparses each fact through it.
		/// </summary>
		public TFactSet Clone(System.ComponentModel.Component AOwner)
		{
            TFactSet tfs = new TFactSet(AOwner);
            tfs.Assign(this);
		    return tfs;
		}
        

		/// <summary>
		/// Adds the fact's text as a new line, then stores the object at the same index so GetFact
		/// returns it without parsing. Returns that index.
		/// </summary>
		public virtual int AddFact([In] SolriRio.AI.Inference.IFact Fact)
		{
			int @as = FFacts.Add(Fact.ToString());
			(FFacts as SolriRio.Common.TIStringList)[@as] = Fact;
			return @as;
		}

		/// <summary>
		/// Looks the fact up by its stored object rather than its text, and returns -1 when it is
		/// absent.
		/// </summary>
		public int IndexOf([In] SolriRio.AI.Inference.IFact Fact)
		{
			return (FFacts as SolriRio.Common.TIStringList).IndexOfData(Fact);
		}

		/// <summary>
		/// Returns the removed index, or returns -1 and leaves the list unchanged when the fact is
		/// not present.
		/// </summary>
		public int Remove([In] SolriRio.AI.Inference.IFact Fact)
		{
			int @as = IndexOf(Fact);
			if (@as > -1)
				this.Facts.Delete(@as);
			return @as;
		}

		/// <summary>
		/// Asserts a copy of each fact into the attached engine, and does nothing without an
		/// engine. Reading this[by] parses any unparsed line first.
		/// </summary>
		public virtual void Reset()
		{
			if (this.Engine is TInferenceEngine)
			{                
				TInferenceEngine iee = this.Engine as TInferenceEngine;
                SolriRio.AI.Inference.IFact clonedFact;
				int @do = 0;
				int @as = this.Facts.Count - 1;
				int by = @do;
				if (@as >= by)
				{
					@as++;
					do
					{
					    bool cloned;
					    // A fact whose clone raises EIEException is skipped, and the loop goes on
					    // with the next one.
					    try
					    {
					        clonedFact =
					            (SolriRio.AI.Inference.IFact) this[by].Clone();
					        cloned = true;
					    }
					    catch (EIEException)
					    {
					        clonedFact = null;
					        cloned = false;
					    }
					    if (cloned)
					    {
					        // The clone, not the stored fact, is resolved against the engine's
					        // global context and then asserted, so the set's own objects are not
					        // handed to the engine.
					        iee.GlobalContext.Resolve(clonedFact);
					        iee.Assert(clonedFact, false);
					    }
                        by++;
					}
					while (by != @as);
				}
			}
		}

		/// <summary>
		/// Swaps the engine reference without touching the fact objects. It leaves the old engine's
		/// fact-set list and moves the free-notification registration from the old engine to the
		/// new one.
		/// </summary>
		public void SetEngineNoParse([In] System.ComponentModel.Component Value)
		{
			if (!System.Object.Equals(Value, this.Engine))
			{
				if (this.Engine is TInferenceEngine)
					(this.Engine as TInferenceEngine).FactSets.Remove(this);
				if (this.Engine != null)
                    TComponentHelper.RemoveFreeNotification(this.Engine, this);
				FEngine = Value;
				if (this.Engine != null)
					TComponentHelper.FreeNotification(this.Engine, this);
			}
		}

		/// <summary>
		/// The text form comes from the engine's PrettyPrint when an engine is attached, and from
		/// IEClipsParser's PrettyPrint otherwise.
		/// </summary>
		public override string ToString()
		{
			if (this.Engine is TInferenceEngine)
				return (this.Engine as TInferenceEngine).PrettyPrint(this);
			else
				return SolriRio.AI.Inference.Units.IEClipsParser.PrettyPrint(this);
		}

		/// <summary>
		/// Indexer named Fact. Reads parse lazily through GetFact.
		/// </summary>
		[IndexerName("Fact")]
		[BrowsableAttribute(false)]
		public SolriRio.AI.Inference.IFact this[int Index]
		{
			get
			{
				return GetFact(Index);
			}
			[param: In]
			set
			{
				SetFact(Index, value);
			}
		}

		/// <summary>
		/// Same text as ToString, exposed as a property.
		/// </summary>
		[BrowsableAttribute(false)]
		public string AsString
		{
			get
			{
				return ToString();
			}
		}

		[BrowsableAttribute(true)]
		public string Comment
		{
			get
			{
				return FComment;
			}
			set
			{
				FComment = value;
			}
		}

		/// <summary>
		/// Assignment goes through SetEngine, so setting this property attaches the set, registers
		/// it and reparses its facts.
		/// </summary>
		[BrowsableAttribute(true)]
		public System.ComponentModel.Component Engine
		{
			get
			{
				return FEngine;
			}
			[param: In]
			set
			{
				SetEngine(value);
			}
		}

		/// <summary>
		/// Assignment copies lines through SetFacts; the list object itself is kept.
		/// </summary>
		[BrowsableAttribute(true)]
		public Borland.Vcl.TStrings Facts
		{
			get
			{
				return FFacts;
			}
			[param: In]
			set
			{
				SetFacts(value);
			}
		}

		[TIEName]
		[BrowsableAttribute(true)]
		public string FactSetName
		{
			[return: TIEName]
			get
			{
				return FFactSetName;
			}
			[param: TIEName]
			set
			{
				FFactSetName = value;
			}
		}

		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Single shared metaclass, created by the static constructor.
            /// </summary>
            public static TFactSet.MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TFactSet).TypeHandle;
            }

            static MetaClass()
			{
				Instance = new TFactSet.MetaClass();
				// Forces TFactSet's static constructor to run, which in turn runs the unit's class
				// constructor.
				RuntimeHelpers.RunClassConstructor(typeof(TFactSet).TypeHandle);
			}

			/// <summary>
			/// Builds a TFactSet for the given owner.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TFactSet(AOwner);
			}

			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}

		/// <summary>
		/// These static methods take the metaclass as Self and forward to the object helper.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(TFactSet.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(TFactSet.MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFactSet.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(TFactSet.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(TFactSet.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(TFactSet.MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(TFactSet.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
        
        // Component handling methods.

        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [SpecialName]
        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([In] [TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [SpecialName]
        public void set_Name([In] [TComponentName] string NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// The tag value is stored by the component helper rather than by a field of this class.
        /// </summary>
        [BrowsableAttribute(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get
            {
                return GetTag();
            }
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In] [TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer)
        {
            this.WriteState(Writer);
        }

        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        public System.ComponentModel.Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public Borland.Vcl.TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }

        public bool IsImplementorOf([In] [IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        /// <summary>
        /// Forwards interface reference bookkeeping for the given operation to the component
        /// helper.
        /// </summary>
        public bool ReferenceInterface([In] [IInterface] object I, Borland.Vcl.TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Free is forwarded to the object helper.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }

        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// Makes sure the IEFacts unit's class constructor has run before TFactSet is first used.
        /// </summary>
        static TFactSet()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
        }
	}
}
