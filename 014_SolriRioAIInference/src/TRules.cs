/*
 * Keeps an inference engine's rules in a string-keyed hashtable, keyed by rule name, and keeps the
 * engine in step with it. Every insert goes through PutValue, which applies the engine's
 * duplicate-name policy, registers the rule with the engine's Rete network and the engine, and can
 * print the rule's compilation. Removing or clearing a rule unregisters it from the engine. The
 * table is streamed as a list of rule texts that the engine parses back on load. The table can
 * also be shown in a tree view or as text.
 */
using System.ComponentModel;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;


namespace SolriRio.AI.Inference
{
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.InferenceEngine")]
	public partial class TRules : TGStringHashtable
	{
		/// <summary>
		/// Set once by the constructor. Clear, Remove and LoadRulesProperty check it for null
		/// before using it.
		/// </summary>
		internal TInferenceEngine FEngine;
		internal bool FSorted;
		internal TRule GetItem(string Key)
		{
			TRule Result = default(TRule);
			Result = base.get_Item(Key) as TRule;
			return Result;
		}
		
		internal void SetItem(string Key, TRule Value)
		{
			// Storing the rule that is already held does nothing. Storing null removes the key,
			// and that removal also unregisters the rule from the engine.
			if ( ! System.Object.Equals(Value, get_Item(Key) )) {
				if (Value == null)
				 Remove(Key);
				else
				 base.set_Item(Key, Value);
			}
		}
		
		internal TRule GetItemByIndex(int Index)
		{
			TRule Result = default(TRule);
			Result = base[Index] as TRule;
			return Result;
		}
		
		/// <summary>
		/// Each rule becomes one top-level node, titled with its name and its comment in quotes
		/// when the comment is not empty. Each line of the rule's text after the first becomes a
		/// trimmed child node, so a four-line rule gives three children. Every node carries the
		/// rule as its data.
		/// </summary>
		protected override void AssignTo(System.MarshalByRefObject Dest)
		{
			if (Dest is TTreeNodes) {
				(Dest as TTreeNodes).BeginUpdate();
				try {
					(Dest as TTreeNodes).Clear();
					TStringList SL = new TStringList();
					try {
						for(int I = 0, _stop = Count - 1; I <= _stop; I++) {
							TRule RL = this[I];
							SL.Text = RL.ToString();
							TTreeNode Node = (Dest as TTreeNodes).AddObject(null, "", RL);
							if (System.String.Compare(RL.Comment, "", System.StringComparison.Ordinal) == 0)
							 Node.Text = RL.RuleName;
							else
							 Node.Text = RL.RuleName + "  \"" + RL.Comment + "\"";
							for(int J = 1, _stop1 = SL.Count - 1; J <= _stop1; J++)
							{
								(Dest as TTreeNodes).AddChildObject(Node, SysUtils.Trim(SL.get_Strings(J)), RL);
							}
						}
					}
					finally {
						SL.Free();
					}
				}
				finally {
					(Dest as TTreeNodes).EndUpdate();
				}
			}
			else
			 base.AssignTo(Dest);
		}
		
		protected override object PutValue(object Key, object Value)
		{
			object Result = default(object);
			TRule LocalRule = default(TRule);
			TRule NewRule = Value as TRule;
			// For a name already present, storing the same object returns null and changes
			// nothing. dcOverwrite first removes the old rule, which unregisters it from the
			// engine. dcIgnore keeps the old rule, and dcError throws.
			if (ContainsKey(Key as string, ref LocalRule)) {
				Result = null;
				if (System.Object.Equals(LocalRule, NewRule))
				 return Result;
				switch ( Engine.DuplicateConstructs ) {
					case TDuplicateConstructs.dcOverwrite:
						Remove(Key as string);
						break;
					case TDuplicateConstructs.dcIgnore:
						return Result;
					case TDuplicateConstructs.dcError:
						throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SDuplicateRuleNames), new object[] { Key as string });
				}
			}
			
			// The rule goes to the Rete network before it is stored and to the engine after it is
			// stored. Compilation text is printed only when the cwCompilation watch is set and a
			// print-out handler is assigned.
			Engine.Rete.AddRule(NewRule);
			Result = base.PutValue(Key, Value);
			if ((Engine.Watch & TConstructWatches.cwCompilation) != 0 && Engine.get_OnPrintOut() != null)
			 Engine.PrintOut("", NewRule.Compilation + GStreams.NewLineString);
			Engine.AddRule(NewRule);
			return Result;
		}
		
		protected override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// The Rules property is written only when the table holds at least one rule.
			Filer.DefineProperty("Rules", LoadRulesProperty, StoreRulesProperty, (base.Count > 0));
		}
		
		protected internal void LoadRulesProperty(TReader Reader)
		{
			// The reader must get past the whole list either way. Without an engine, the strings
			// are read and dropped.
			if (Engine != null) {
				Reader.ReadListBegin();
				try {
					while (!Reader.EndOfList()) {
						Add(Engine.ParseRule(Reader.ReadString()));
					}
				}
				finally {
					Reader.ReadListEnd();
				}
			}
			else {
				Reader.ReadListBegin();
				while (!Reader.EndOfList()) {
					Reader.ReadString();
				}
				Reader.ReadListEnd();
			}
		}
		
		protected internal void StoreRulesProperty(TWriter Writer)
		{
			Writer.WriteListBegin();
			try {
				// Reset, Next and EOT walk the keys in table order. Each rule is written as its
				// ToString text, which LoadRulesProperty passes to ParseRule.
				this.Reset();
				while (!base.EOT) {
					Writer.WriteString(get_Item(base.Next()).ToString());
				}
			}
			finally {
				Writer.WriteListEnd();
			}
		}
		
		protected internal bool Sorted { get{ return FSorted;} set{FSorted = value; } }
		
		/// <summary>
		/// The hashing parameters are copied before any rule is added. A rule owned by anything
		/// other than this engine is re-parsed through this engine. A rule this engine already owns
		/// is shared, not copied.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TRules) {
				this.BeginUpdate();
				try {
					Clear();
					this.LoadFactor = (Source as TGStringHashtable).LoadFactor;
					this.Capacity = (Source as TGStringHashtable).Capacity;
					this.HashType = (Source as TGStringHashtable).HashType;
					TRules Rules = Source as TRules;
					Rules.Reset();
					while (!Rules.EOT) {
						TRule Rule = Rules.get_Item(Rules.Next());
						if ( ! System.Object.Equals(TComponentHelper.get_Owner(Rule), Engine )) {
							TRule NewRule = Engine.ParseRule(Rule.ToString());
							Add(NewRule);
						}
						else
						 Add(Rule);
					}
				}
				finally {
					this.EndUpdate();
				}
			}
			else
			 base.Assign(Source);
		}
		
		/// <summary>
		/// Starts with capacity 101 and load factor 0.75. ToString sorts by default.
		/// </summary>
		public TRules(TInferenceEngine AEngine) : base(101U, 0.75f, 47U)
		{
			FEngine = AEngine;
			FSorted = true;
		}
		
		/// <summary>
		/// The rule's RuleName is its key.
		/// </summary>
		public virtual void Add(TRule Rule)
		{
			Put(Rule.RuleName, Rule);
		}
		
		/// <summary>
		/// Only rules owned by the engine are freed, and the engine's rule id counter goes back to
		/// zero. The table is emptied in the finally block, so it is emptied even if freeing a rule
		/// throws. Then the engine clears its own rules.
		/// </summary>
		public override void Clear()
		{
			try 
			{
				if (Engine != null) {
					SolriRio.Common.IIterator Enum = this.Elements();
					while (Enum.HasMoreElements()) {
						if (System.Object.Equals(Engine, TComponentHelper.get_Owner(Enum.NextElement() as TRule)))
						 (Enum.CurrentElement() as TRule).Free();
					}
					Engine.FRuleIdCounter = 0;
				}
			}
			finally {
				base.Clear();
			}
			if (Engine != null)
			 Engine.ClearRules();
		}
		
		public bool ContainsKey(string Key, ref TRule FoundRule)
		{
			bool Result = default(bool);
			object LocalRule = default(object);
			Result = base.ContainsKey(Key, ref LocalRule);
			FoundRule = LocalRule as TRule;
			return Result;
		}
		
		public TRule Get(string Key)
		{
			TRule Result = default(TRule);
			Result = base.Get(Key) as TRule;
			return Result;
		}
		
		public TRule Put(string Key, TRule Value)
		{
			TRule Result = default(TRule);
			Result = base.Put(Key, (object)Value) as TRule;
			return Result;
		}
		
		/// <summary>
		/// The key is removed only when it holds this exact rule object.
		/// </summary>
		public void Remove(string Key, TRule ARule)
		{
			if (base.ContainsKey(Key) && System.Object.Equals(ARule, get_Item(Key))  )
			 Remove(Key);
		}
		
		/// <summary>
		/// Returns the removed rule, or null when the key is absent.
		/// </summary>
		public TRule Remove(string Key)
		{
			TRule Result = default(TRule);
			Result = null;
			if (base.ContainsKey(Key)) {
				Result = get_Item(Key);
				base.Remove(Key);
				if (Result != null && Engine != null)
				 Engine.RemoveRule(Result);
			}
			return Result;
		}
		
		/// <summary>
		/// When sorted, each rule's text plus a newline goes into a sorted string list, so the
		/// output is ordered by rule text. Otherwise the rules are joined in index order.
		/// </summary>
		public override string ToString()
		{
			string Result = default(string);
			if (Sorted) {
				TStringList SL = new TStringList();
				try {
					for(int I = 0, _stop = Count - 1; I <= _stop; I++) {
						SL.Add(this[I].ToString() + GStreams.NewLineString);
					}
					SL.Sorted = true;
					Result = SL.Text;
				}
				finally {
					((TStrings)SL).Free();
				}
			}
			else {
				Result = "";
				for(int I = 0, _stop = Count - 1; I <= _stop; I++) {
					Result += this[I].ToString() + GStreams.NewLineString;
				}
			}
			return Result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TInferenceEngine Engine
		{
			get
			{
				return FEngine;
			}
		}
		
		[System.Runtime.CompilerServices.IndexerNameAttribute("ItemByIndex")]
		[System.ComponentModel.Browsable(false)]
		public TRule this[int Index]
		{
			get
			{
				return GetItemByIndex(Index);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public TRule get_Item(string Key) { return GetItem(Key);}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Item(string Key, TRule Value) { SetItem(Key, Value);}
		[System.ComponentModel.Browsable(false)]
		public string AsString
		{
			get
			{
				return ToString();
			}
		}
	}}
