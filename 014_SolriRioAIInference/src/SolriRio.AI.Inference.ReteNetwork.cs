/*
 * Compiles rules into a RETE-style matching network, built on a directed graph, and pushes fact
 * tokens through it. AddRule runs four passes in a fixed order. The first builds a shared alpha
 * chain of pattern-match nodes for each pattern. The second adds slot-to-slot tests inside each
 * pattern. The third joins the patterns left to right. The fourth attaches a terminal node and
 * replays the engine's facts. A hashtable keyed by rule holds the list of nodes each rule uses,
 * and each node's RuleUseCount counts its entries across those lists, so CreateSuccessor can share
 * nodes and RemoveRule frees a node only when no entry is left. Activation, deactivation and
 * rule-fired notices go to an owning inference engine when there is one, then to the single stored
 * handler.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference {
	/// <summary>
	/// <para>
	/// The RETE network proccesor.
	/// </para>
	/// </summary>
	[TUnitNameAttribute("SolriRio.AI.Inference.ReteNetwork")]
	public class TReteNetwork: TGGraph
	{
		/// <summary>
		/// Set once Dispose has run, so a second call does nothing.
		/// </summary>
		internal bool Disposed_;
		/// <summary>
		/// The stack with the alpha nodes root.
		/// </summary>
		internal TList FRoots;

		/// <summary>
		/// The RuleNodes hashtable that indicate wich nodes belongs to some rule. 
		/// </summary>
		internal TGHashtable FRuleNodes;

		/// <summary>
		/// A reference to uses InferenceEngine component (keep it on nil if you want to use ReteNetwork alone).
		/// </summary>
		internal Component FEngine;

		/// <summary>
		/// Indicate the type of complexity of the HashTable.
		/// </summary>
		internal int FHashKey;

		/// <summary>
		/// The minimum strength of the rule to be activated, from 0 to 1.
		/// </summary>
		internal float FMinActivationStrength;

		/// <summary>
		/// Indicates if the network work (will not be called if Enabled = false) or not..
		/// </summary>
		internal bool FEnabled;

		/// <summary>
		/// The event that is triggered when a rule is activated.
		/// </summary>
		protected internal TActivationEvent FOnActivation;
		/// <summary>
		/// Adding a handler replaces any earlier one rather than chaining it, and removing clears
		/// the handler only when it is the one now stored; OnDeactivation and OnRuleFired follow
		/// the same rule.
		/// </summary>
		public event TActivationEvent OnActivation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {set_OnActivation(value);}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {if (get_OnActivation() == value) set_OnActivation(null);}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TActivationEvent get_OnActivation() => FOnActivation;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnActivation(TActivationEvent Value) => FOnActivation = Value;

		/// <summary>
		/// The event that is triggered when a rule is changed.
		/// </summary>
		public new TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get => base.get_OnChange();

			[MethodImpl(MethodImplOptions.Synchronized)]
			set => base.set_OnChange(value);
		}

		/// <summary>
		/// The event that is triggered when a graph node changed.
		/// </summary>
		public new TNodeNotifyEvent OnNodeChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get => base.get_OnNodeChange();

			[MethodImpl(MethodImplOptions.Synchronized)]
			set => base.set_OnNodeChange(value);
		}

		/// <summary>
		/// The event that is triggered when a rule is deactivated.
		/// </summary>
		protected internal TActivationEvent FOnDeactivation;
		public event TActivationEvent OnDeactivation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {set_OnDeactivation(value);}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {if (get_OnDeactivation() == value) set_OnDeactivation(null);}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TActivationEvent get_OnDeactivation() => FOnDeactivation;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDeactivation(TActivationEvent Value) => FOnDeactivation = Value;

		/// <summary>
		/// The event that is triggered when a rule is fired.
		/// </summary>
		protected internal TActivationEvent FOnRuleFired;
		public event TActivationEvent OnRuleFired
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {set_OnRuleFired(value);}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {if (get_OnRuleFired() == value) set_OnRuleFired(null);}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TActivationEvent get_OnRuleFired() => FOnRuleFired;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRuleFired(TActivationEvent Value) => FOnRuleFired = Value;

		/// <summary>
		/// The stack with the alpha nodes root.
		/// </summary>
		protected internal TList Roots
		{
			//Property Roots

			[SpecialName]
			get => FRoots;
		}

		/// <summary>
		/// The RuleNodes hashtable that indicate wich nodes belongs to some rule. 
		/// </summary>
		protected internal TGHashtable RuleNodes
		{
			//Property RuleNodes

			[SpecialName]
			get => FRuleNodes;
		}

		/// <summary>
		/// Return the hashtable associated to the rule (Index).
		/// </summary>
		[IndexerName("RuleNodesList")]
		protected internal TList this[TRule Index]
		{
			// Yields null when the rule has no entry in RuleNodes; AddRule stores an empty list
			// before any pass runs, so the passes can always add to it.
			[SpecialName]
			get => GetRuleNodesList(Index);
		}

		/// <summary>
		/// Does nothing while the network is disabled, so rules added then are not compiled at all.
		/// </summary>
		public virtual void AddRule(TRule Rule)
		{
			if (Enabled)
			{
				// A rule with no patterns gets a clone of the engine's initial-fact pattern so the
				// passes have one pattern to compile; this needs Engine to be an inference engine,
				// and if the rule is already in RuleNodes it returns without rebuilding.
				if (Rule.Patterns.Count == 0)
				{
					Rule.Patterns.Add(((TInferenceEngine) Engine).InitialFactPattern.Clone(Engine));
					if (RuleNodes.ContainsKey(Rule))
						return;
				}
				// Compilation collects a build trace: the passes append '+1' or '=1' for a new or
				// reused match node, '+2' or '=2' for a new or reused join, and '+t' for the
				// terminal.
				Rule.Compilation = Rule.RuleName + ": ";
				// RuleRoots collects each pattern's root match node for the fact replay in the
				// fourth pass; Terminals holds, per pattern index, the current end of that
				// pattern's chain, which later passes extend or replace.
				var RuleRoots = new TList();
				var Terminals = new TList();
				try
				{
					// Recompiling a rule replaces its old node list with a new empty one before
					// the passes start.
					if ((RuleNodes.ContainsKey(Rule)) && (RuleNodes.get_Item(Rule) != null))
						TObjectHelper.Free(RuleNodes.get_Item(Rule));
					RuleNodes.set_Item(Rule, new TList());
					try
					{
						// Registers for free notification so that removing the rule component
						// reaches Notification, which calls RemoveRule.
						Rule.FreeNotification(this);
						ProcessFirstPass(Rule, RuleRoots, Terminals);
						ProcessSecondPass(Rule, Terminals);
						ProcessThirdPass(Rule, Terminals);
						ProcessFourthPass(Rule, RuleRoots, Terminals);
					}
#pragma warning disable CS0168 // Variable is declared but never used
					catch (Exception E)
					{
						// If any pass throws, RemoveRule releases the nodes the rule has collected
						// so far and the exception is rethrown, so a half-built rule is not left
						// in the table.
						RemoveRule(Rule);
						throw ;
					}
#pragma warning restore CS0168 // Variable is declared but never used
				}
				finally
				{
					Terminals.Free();
					RuleRoots.Free();
				}
			}
		}

		/// <summary>
		/// Walks the rule's list from the end, lowers each node's RuleUseCount by one per entry and
		/// frees a node once its count reaches zero; a node that shows up twice in the list, such
		/// as a root shared by two patterns of this rule, is counted down twice. A rule never added
		/// is ignored.
		/// </summary>
		public virtual void RemoveRule(TRule Rule)
		{
			if (RuleNodes.ContainsKey(Rule))
			{
				TReteNode N;
				TList NodeList;
				NodeList = this[Rule];
				for (int I = NodeList.Count - 1; I >= 0; I--)
				{
					N = NodeList[I] as TReteNode;
					N.RuleUseCount = N.RuleUseCount - 1;
					if (N.RuleUseCount == 0)
					{
						N.Free();
						NodeList.Delete(I);
					}
				}
				NodeList.Free();
				RuleNodes.Remove(Rule);
			}
		}

		/// <summary>
		/// Adiciona o node no Grafo e na lista de roots
		/// </summary>
		/// <param name="ANode"></param>
		public override void AddNode(TGGraphNode ANode)
		{
			// Every node added here is also appended to Roots, which ProcessToken, CreateSuccessor
			// with no parent, and AssignTo walk.
			base.AddNode(ANode);
			Roots.Add(ANode);
		}

		public override bool RemoveNode([In] TGGraphNode Node)
		{
			bool result = false;
			// Dispose nulls both lists before base.Dispose, and Clear empties both before
			// base.Clear, so during teardown removal goes straight to the base graph without the
			// bookkeeping below.
			if (Roots == null || RuleNodes == null || (Roots.Count == 0 && RuleNodes.Count == 0))
				return base.RemoveNode(Node);
			else
			{
				int I;
				// Only a node without incoming edges has its Roots entry taken out here.
				if (Node.InDegree == 0)
				{
					I = Roots.IndexOf(Node);
					if (I != -1)
						Roots.Delete(I);
				}
				// Deletes this node's entries from every rule's list, one RuleUseCount per entry,
				// and stops scanning as soon as the count reaches zero.
				if (((TReteNode) Node).RuleUseCount > 0)
				{
					// Reset must come before the Next/EOT loop, because together they form the
					// hashtable's iteration cursor.
					RuleNodes.Reset();
					while (!RuleNodes.EOT)
					{
						var NodeList = RuleNodes.get_Item(RuleNodes.Next()) as TList;
						if (NodeList != null)
						{
							for (I = NodeList.Count - 1; I >= 0; I--)
								if (object.Equals(NodeList[I], Node))
								{
									NodeList.Delete(I);
									((TReteNode) Node).RuleUseCount = ((TReteNode) Node).RuleUseCount - 1;
									if (((TReteNode) Node).RuleUseCount == 0)
										break;
								}
						}
						if (((TReteNode) Node).RuleUseCount == 0)
							break;
					}
				}
				result = base.RemoveNode(Node);
				return result;
			}
		}

        /// <summary>
        /// Cria um objeto da classe TReteNetwork.
        /// </summary>
        /// <param name="AOwner">O objeto Component dono dessa instância.</param>
        public TReteNetwork(Component AOwner) : base(AOwner)
		{

            // The four node class properties choose what NewNode builds; each pass sets NodeClass
            // from one of them before it creates nodes.
            FEnabled = true;
			base.NodeClass = TReteNode.MetaClass.Instance;
			this.NodeMatchClass = SolriRio.AI.Inference.TPatternMatchNode.MetaClass.Instance;
			this.NodeTestClass = SolriRio.AI.Inference.TTestNode.MetaClass.Instance;
			this.NodeJoinClass = SolriRio.AI.Inference.TJoinNode.MetaClass.Instance;
			this.NodeTerminalClass = SolriRio.AI.Inference.TPatternMatchTerminalNode.MetaClass.Instance;
			Directed = true;

			//Inicializa o Component
			FRoots = new TList();
			FRuleNodes = new TGHashtable(101, 0.75f, 1000);

			//Inicializa o Engine
			if (AOwner is TInferenceEngine)
                FEngine = AOwner;
            FHashKey = 101;
		}

        /// <summary>
        /// Destrói a instância da classe TReteNetwork e libera a memória utilizada.
        /// </summary>
		public override void Dispose()
		{
			// Frees each rule's node list before the table itself, then nulls the table and Roots
			// before base.Dispose, so the RemoveNode and Extract overrides take their base path if
			// base disposal calls them.
			if (!Disposed_)
			{
				//Libera o Hashtable
				FRuleNodes.Reset();
				while (!FRuleNodes.EOT)
				{
					object Key = RuleNodes.Next();
					if (RuleNodes.get_Item(Key) != null)
					{
						TObjectHelper.Free(RuleNodes.get_Item(Key));
						RuleNodes.set_Item(Key, null);
					}
				}
				FRuleNodes.Free();
				FRuleNodes = null;

				FRoots.Free();
				FRoots = null;

				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Disabling the network through SetEnabled also comes here, so both the rule lists and the
		/// graph's nodes are dropped.
		/// </summary>
		public override void Clear()
		{
			if (FRuleNodes != null)
			{
				FRuleNodes.Reset();
				while (!FRuleNodes.EOT)
				{
					object Key = RuleNodes.Next();
					if (RuleNodes.get_Item(Key) != null)
					{
						TObjectHelper.Free(RuleNodes.get_Item(Key));
						RuleNodes.set_Item(Key, null);
					}
				}
				FRuleNodes.Clear();
			}
			if (FRoots != null)
				FRoots.Clear();
			base.Clear();
		}

		/// <summary>
		/// Keeps the same Roots and rule-list bookkeeping as RemoveNode, but ends in the base
		/// Extract instead of the base removal.
		/// </summary>
		public override TGGraphNode Extract([In] TGGraphNode Node)
		{
			TGGraphNode result = null;
			if (Roots == null || RuleNodes == null || (Roots.Count == 0 && RuleNodes.Count == 0))
				return base.Extract(Node);
			else
			{
				int I;
				if (Node.InDegree == 0)
				{
					I = Roots.IndexOf(Node);
					if (I != -1)
						Roots.Delete(I);
				}
				if (((TReteNode) Node).RuleUseCount > 0)
				{
					RuleNodes.Reset();
					while (!RuleNodes.EOT)
					{
						var NodeList = RuleNodes.get_Item(RuleNodes.Next()) as TList;
						if (NodeList != null)
						{
							for (I = NodeList.Count - 1; I >= 0; I--)
								if (object.Equals(NodeList[I], Node))
								{
									NodeList.Delete(I);
									((TReteNode) Node).RuleUseCount = ((TReteNode) Node).RuleUseCount - 1;
									if (((TReteNode) Node).RuleUseCount == 0)
										break;
								}
						}
						if (((TReteNode) Node).RuleUseCount == 0)
							break;
					}
				}
				result = base.Extract(Node);
				return result;
			}
		}

		/// <summary>
		/// While disabled, add and update tokens are dropped, but tokens with other actions still
		/// reach every root. Returns true if any root's call returned true.
		/// </summary>
		public virtual bool ProcessToken([In] IReteToken Token)
		{
			bool result = false;
			if (Enabled || (Token.Tag != TTokenAction.taAdd && Token.Tag != TTokenAction.taUpdate))
			{
				int I;
				for (I = 0; I <= RootCount - 1; I++)
					if (ProcessTokenOneNode(Token, get_Root(I)))
						result = true;
			}
			return result;
		}

        #region Propriedades

        /// <summary>
        /// O tipo de nó que será utilizado para as classes que combinam um fato contra um padrão.
        /// </summary>
        [BrowsableAttribute(false)]
        public TPatternMatchNode.MetaClass NodeMatchClass { get; set; }

		/// <summary>
		/// O tipo de nó que será utilizado para as classes que realizam os testes(slot test).
		/// </summary>
        [BrowsableAttribute(false)]
        public TTestNode.MetaClass NodeTestClass { get; set; }

		/// <summary>
		/// O tipo de nó que será utilizado para as classes que realizam as joins de regras do mesmo template.
		/// </summary>
        [BrowsableAttribute(false)]
        public TJoinNode.MetaClass NodeJoinClass { get; set; }

		/// <summary>
		/// O tipo de nó que será utilizado para as classes que realizam o encerramento de uma regra.
		/// </summary>
        [BrowsableAttribute(false)]
        public TPatternMatchTerminalNode.MetaClass NodeTerminalClass { get; set; }

		//Obtem um node baseado no indice passado
		[SpecialName]
		public TReteNode get_Root(int Index)
		{
			return GetRoot(Index);
		}

		/// <summary>
		/// Retorna o numero de raizes na rede RETE
		/// </summary>
        [BrowsableAttribute(false)]
		public int RootCount
		{
			get => GetRootCount();
		}

		/// <summary>
		/// Indica se a rede está habilitada.
		/// </summary>
        [DefaultValue((short)(-1))]
        [BrowsableAttribute(true)]
		public bool Enabled
		{
			get => FEnabled;

			[param: In]
			set => SetEnabled(value);
        }

        [BrowsableAttribute(true)]
		public Component Engine
		{
			get => FEngine;
			set => FEngine = value;
		}

        /// <summary>
        /// Indica o tipo de complexidade usada na HashTable para melhor performance do Reteado. 
        /// </summary>
        [DefaultValue(101)]
        [BrowsableAttribute(true)]
        public int HashKey
        {
            // Copied into each join node when ProcessThirdPass creates it, so changing it affects
            // only rules compiled afterwards.
            get { return FHashKey; }
            set { FHashKey = value; }
        }

        /// <summary>
        /// <para>
        /// O nivel de força mínimo para uma regra poder ser ativada.
        /// </para>
        /// <para>
        /// Varia de 0 a 1.
        /// </para>
        /// </summary>
        [BrowsableAttribute(true)]
		public float MinActivationStrength
		{
			get => FMinActivationStrength;

			// SetMinActivationStrength clamps the value into the range 0 to 1.
			[param: In]
			set => SetMinActivationStrength(value);
        }
		#endregion

		//Zera o índice de fato das ligações usadas como argumentos da chamada
		internal void CleanUpBinding([In] IFunCall FunCall)
		{
			// Recurses into nested calls, so every TBindingInfo argument at any depth gets
			// FactIndex 0; CreateSuccessor does this before it compares a value against existing
			// match nodes or stores it.
			for (int I = 0; I <= FunCall.ArgumentCount - 1; I++)
			{
				IIEValue AArgument = FunCall[I];
				switch (AArgument.DType)
				{
					case TIEType.dtObject:
						if (AArgument.AsObject is TBindingInfo)
							(AArgument.AsObject as TBindingInfo).FactIndex = 0;
						break;
					case TIEType.dtFunCall:
						CleanUpBinding(AArgument.AsFunCall);
						break;
				}
			}
		}

		//Retorna o nó raiz de algum índice
		internal TReteNode GetRoot(int Index)
		{
			// The as-cast yields null for a root that is not a TReteNode.
			return Roots[Index] as TReteNode;
		}

		internal int GetRootCount()
		{
			return Roots.Count;
		}

		internal TList GetRuleNodesList(TRule Index)
		{
			TList result;
            if (((object)RuleNodes.get_Item(Index)) == null)
                result = null;
            else
                result = RuleNodes.get_Item(Index) as TList;
			return result;
		}

		internal void SetMinActivationStrength([In] float Value)
		{
			// Example: 1.5 is stored as 1, -0.2 as 0, and 0.4 as it is.
			if (Value != MinActivationStrength)
			{
				if (Value < 0)
					FMinActivationStrength = 0;
				else
				{
					if (Value > 1)
						FMinActivationStrength = 1;
					else
						FMinActivationStrength = Value;
				}
			}
		}

		/// <summary>
		/// Turning the network off runs Clear, which drops every rule's nodes and all roots, so
		/// rules must be added again after re-enabling; turning it on builds nothing by itself.
		/// </summary>
		internal void SetEnabled([In] bool Value)
		{
			if (Value != Enabled)
			{
				FEnabled = Value;
				if (!Enabled)
					Clear();
			}
		}

		/// <summary>
		/// Carries the target tree nodes through the recursive AddTreeNode calls.
		/// </summary>
		private struct TAssignToRecord
		{
			public TTreeNodes TreeNodes;
		}

		//Preenche o TreeNodes com o nó e seus sucessores
		private static void AddTreeNode([In] ref TAssignToRecord Record, [In] TTreeNode Parent, TReteNode ANode, TReteEdge Edge = null)
		{
			TTreeNode TreeNode;
			// A child's caption is prefixed with the call type name of the edge that reaches it,
			// so the tree shows how each parent calls the node.
			if (Edge != null)
				TreeNode = Record.TreeNodes.AddChildObject(Parent, Borland.Vcl.Units.TypInfo.GetEnumName(typeof(TCallType), ((byte) Edge.CallType)) + " " + ANode.ToString(), ANode);
			else
				TreeNode = Record.TreeNodes.AddChildObject(Parent, ANode.ToString(), ANode);
			// Recurses along every outgoing edge, so a node reached from two parents, such as a
			// join, appears under each of them.
			for (int I=0; I <= ANode.EdgeCount - 1; I++)
				AddTreeNode(ref Record, TreeNode, ANode[I].ToNode as TReteNode, ANode[I]);
		}

		/// <summary>
		/// Rebuilds the tree from scratch inside BeginUpdate/EndUpdate, with one top-level item per
		/// root; any other target goes to the base class.
		/// </summary>
		protected override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TTreeNodes)
			{
				TAssignToRecord Record;
				Record.TreeNodes = Dest as TTreeNodes;
				Record.TreeNodes.BeginUpdate();
				try
				{
					Record.TreeNodes.Clear();
					for (int I=0; I <= RootCount - 1; I++)
						AddTreeNode(ref Record, null, get_Root(I));
				}
				finally
				{
					Record.TreeNodes.EndUpdate();
				}
			}
			else
				base.AssignTo(Dest);
		}

		//Notificação de ativação de uma regra
		protected internal virtual void Activate([In] TActivation Activation)
		{
			// The engine is told before the event handler runs; Deactivate and RuleFired use the
			// same order.
			if (Engine is TInferenceEngine)
				(Engine as TInferenceEngine).AddActivation(Activation);
			if (FOnActivation != null)
				FOnActivation(this, Activation);
		}

		//Notificação de desativação de uma regra
		protected internal virtual void Deactivate([In] TActivation Activation)
		{
			if (Engine is TInferenceEngine)
				(Engine as TInferenceEngine).RemoveActivation(Activation);
			if (FOnDeactivation != null)
				FOnDeactivation(this, Activation);
		}

		//Cria (ou reaproveita) um nó de casamento de padrão com valor sucessor do nó informado
		protected internal virtual TReteNode CreateSuccessor(TReteNode ANode, TPatternMatchTest PatternMatchType, TRule Rule, object[] Args, [In] IIEValue AValue)
		{
			TPatternMatchNode MatchNode;
			TReteNode Successor;
			// Sets binding fact indexes in the value to 0 before the value is compared with
			// existing nodes or stored on a new one.
			if (AValue != null)
			{
				if (AValue.DType == TIEType.dtFunCall)
					CleanUpBinding(AValue.AsFunCall);
				else if (AValue.DType == TIEType.dtObject && AValue.AsObject is TBindingInfo)
					(AValue.AsObject as TBindingInfo).FactIndex = 0;
			}
			// Reuse: among ANode's successors, or among all roots when ANode is null, the first
			// match node whose Equals accepts this test type, value and arguments gets its
			// RuleUseCount raised, is listed for the rule and is returned.
			if (ANode != null)
			{
				for (int I = 0; I <= ANode.EdgeCount - 1; I++)
				{
					Successor = ANode[I].ToNode as TReteNode;
					if (Successor is TPatternMatchNode)
					{
						MatchNode = Successor as TPatternMatchNode;
						if (MatchNode.Equals(PatternMatchType, AValue, Args))
						{
							Rule.Compilation = Rule.Compilation + "=1";
							MatchNode.RuleUseCount = MatchNode.RuleUseCount + 1;
							this[Rule].Add(MatchNode);
							return MatchNode;
						}
					}
				}
			}
			else
			{
				for (int I = 0; I <= RootCount - 1; I++)
				{
					Successor = get_Root(I);
					if (Successor is TPatternMatchNode)
					{
						MatchNode = Successor as TPatternMatchNode;
						if (MatchNode.Equals(PatternMatchType, AValue, Args))
						{
							MatchNode.RuleUseCount = MatchNode.RuleUseCount + 1;
							this[Rule].Add(MatchNode);
							return MatchNode;
						}
					}
				}
			}
			// NewNode builds whatever NodeClass is currently set, so the caller must have set it
			// to the match class or this cast yields null; a new node is linked to ANode by a
			// single-call edge, and with no ANode it is left unlinked.
			MatchNode = NewNode() as TPatternMatchNode;
			MatchNode.PatternMatchTest = PatternMatchType;
			MatchNode.Arguments = Args;
			MatchNode.Value = AValue;
			if (ANode != null)
				((TReteEdge) ANode.AddEdge(MatchNode)).CallType = TCallType.ctSingle;
			this[Rule].Add(MatchNode);
			Rule.Compilation = Rule.Compilation + "+1";
			return MatchNode;
		}

		//Cria (ou reaproveita) um nó de casamento de padrão sucessor do nó informado
		protected internal virtual TReteNode CreateSuccessor(TReteNode ANode, TPatternMatchTest PatternMatchType, TRule Rule, object[] Args)
		{
			TPatternMatchNode MatchNode;
			TReteNode Successor;
			if (ANode != null)
			{
				for (int I = 0; I <= ANode.EdgeCount - 1; I++)
				{
					Successor = ANode[I].ToNode as TReteNode;
					if (Successor is TPatternMatchNode)
					{
						MatchNode = Successor as TPatternMatchNode;
						if (MatchNode.Equals(PatternMatchType, Args))
						{
							Rule.Compilation = Rule.Compilation + "=1";
							MatchNode.RuleUseCount = MatchNode.RuleUseCount + 1;
							this[Rule].Add(MatchNode);
							return MatchNode;
						}
					}
				}
			}
			else
			{
				for (int I = 0; I <= RootCount - 1; I++)
				{
					Successor = get_Root(I);
					if (Successor is TPatternMatchNode)
					{
						MatchNode = Successor as TPatternMatchNode;
						if (MatchNode.Equals(PatternMatchType, Args))
						{
							Rule.Compilation = Rule.Compilation + "=1";
							MatchNode.RuleUseCount = MatchNode.RuleUseCount + 1;
							this[Rule].Add(MatchNode);
							return MatchNode;
						}
					}
				}
			}
			MatchNode = NewNode() as TPatternMatchNode;
			MatchNode.PatternMatchTest = PatternMatchType;
			MatchNode.Arguments = Args;
			if (ANode != null)
				((TReteEdge) ANode.AddEdge(MatchNode)).CallType = TCallType.ctSingle;
			this[Rule].Add(MatchNode);
			Rule.Compilation = Rule.Compilation + "+1";
			return MatchNode;
		}

		//Copia a chamada trocando as variáveis pelas ligações da regra
		protected internal virtual IFunCall Evaluate([In] IFunCall FunCall, TRule Rule)
		{
			// Works on a clone so the rule's own pattern call stays unchanged. Each variable
			// argument the rule binds becomes a TBindingInfo holding the fact, slot and sub index
			// of that binding. A name the rule doesn't bind must exist among the engine's global
			// variables, or an unknown-variable error is thrown. Nested calls are rewritten
			// recursively.
			IFunCall result = (IFunCall) FunCall.Clone();
			for (int I = 0; I <= result.ArgumentCount - 1; I++)
			{
				IIEValue AArgument = result[I];
				switch (AArgument.DType)
				{
					case TIEType.dtVariable:
					case TIEType.dtMultiVariable:
						TBinding Binding = Rule.get_BindingByName(AArgument.AsString);
						if (Binding != null)
							result[I].AsOwnedObject = new TBindingInfo(Binding.FactIndex, Binding.SlotIndex, Binding.SubIndex);
						else
						{
							string VariableName = AArgument.AsString;
							if (!(Engine as TInferenceEngine).GlobalVariables.ContainsKey(VariableName, ref AArgument))
								throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SUnknownVariable), new object[] { VariableName });
						}
						break;
					case TIEType.dtFunCall:
						result[I].AsFunCall = Evaluate(AArgument.AsFunCall, Rule);
						break;
				}
			}
			return result;
		}

		//Indica se a chamada depende de fatos de outros padrões
		protected internal bool HasMorePatterns([In] IFunCall FunCall, int Index)
		{
			// True when any binding at any depth points at a fact other than pattern Index.
			// Example: for pattern 2, a call using a variable bound in pattern 0 returns true, so
			// it goes into a join test rather than the alpha chain.
			for (int I = 0; I <= FunCall.ArgumentCount - 1; I++)
			{
				IIEValue AArgument = FunCall[I];
				if (AArgument.DType == TIEType.dtObject && AArgument.AsObject is TBindingInfo && (AArgument.AsObject as TBindingInfo).FactIndex != Index)
					return true;
				if (AArgument.DType == TIEType.dtFunCall && HasMorePatterns(AArgument.AsFunCall, Index))
					return true;
			}
			return false;
		}

		//Notificação de remoção para os RuleSet
		protected override void Notification(Component AComponent, TOperation Operation)
		{
			// Pairs with the FreeNotification registered in AddRule, so a rule component being
			// removed takes its network nodes with it.
			base.Notification(AComponent, Operation);
            switch (Operation)
            {
                case TOperation.opRemove:
                    if (AComponent is TRule)
                        RemoveRule(AComponent as TRule);
                    break;
            }
        }

		protected internal virtual void ProcessFirstPass(TRule Rule, TList RuleRoots, TList Terminals)
		{
			// For each pattern, builds a root that tests the fact's type name, or a fail test when
			// the name equals IEConsts.STestCE. For other patterns it then chains nodes for
			// multifield variable sub-indexes, slot lengths, and constant or single-fact call
			// tests. Each root goes into RuleRoots and each chain end into Terminals at the
			// pattern's index.
			NodeClass = (TGGraphNode.TGGraphNodeClass) NodeMatchClass;
			TIEPatternMatchTest APattern;
			TIEPattern APatternMatch;
			IIEValue AValue;
			int I;
			bool DefTemplate;
			TPatternMatchNode TerminalNode;
			object[] Args;

			IFunCall FunCall;
			TPatternMatchTest PatternMatchType;
			IIEValue Value;

			for (I = 0; I <= Rule.Patterns.Count - 1; I++)
			{
				APatternMatch = Rule.Patterns[I];
				DefTemplate = string.CompareOrdinal(APatternMatch.Name, IEConsts.STestCE) == 0;
				//Cria nós para testar o IsFact
				AValue = new TIEValue(APatternMatch.Name, TIEType.dtString);
				// Every root gets the same two-false arguments, so roots with the same name and
				// test type can match in Equals and be shared between rules.
				Args = new object[2];
				Args[0]= false;
                Args[1]= false;
				if (DefTemplate)
					TerminalNode = CreateSuccessor(null, TPatternMatchTest.pmtFailTest, Rule, Args, AValue) as TPatternMatchNode;
				else
					TerminalNode = CreateSuccessor(null, TPatternMatchTest.pmtTestClassType, Rule, Args, AValue) as TPatternMatchNode;
				RuleRoots.Add(TerminalNode);
				if (!DefTemplate)
				{
					//Cria nós para serem passados como argumentos nas funções que usam variáveis múltiplas
					for (int ISlot = 0; ISlot <= APatternMatch.SlotCount - 1; ISlot++)
					{
						for (int ITest = 0; ITest <= APatternMatch.get_SlotTestCount(ISlot) - 1; ITest++)
						{
							APattern = APatternMatch.get_SlotTest(ISlot, ITest);
							if (APattern.SlotValue.DType == TIEType.dtMultiVariable)
							{
								Args = new object[3];
								Args[0]= APatternMatch[ISlot];
                                Args[1]= APattern.MultiSlotSubIndex;
                                Args[2]= false;
								TerminalNode = CreateSuccessor(TerminalNode, TPatternMatchTest.pmtTestMultiSlotMultiField, Rule, Args) as TPatternMatchNode;
							}
						}
					}
					//Cria um nó para tratar padrões únicos
					for (int ISlot = 0; ISlot <= APatternMatch.SlotCount - 1; ISlot++)
					{
						// Only slots whose length is above -1 get a length test node.
						if (APatternMatch.get_SlotLength(ISlot) > -1)
						{
							Args = new object[3];
							Args[0]= APatternMatch[ISlot];
                            Args[1]= APatternMatch.get_SlotLength(ISlot);
                            Args[2]= false;
							TerminalNode = CreateSuccessor(TerminalNode, TPatternMatchTest.pmtTestMultiSlotLength, Rule, Args) as TPatternMatchNode;
						}
					}
					//Cria o fan-out/testes do AlphaBranch
					for (int ISlot = 0; ISlot <= APatternMatch.SlotCount - 1; ISlot++)
					{
						for (int ITest = 0; ITest <= APatternMatch.get_SlotTestCount(ISlot) - 1; ITest++)
						{
							APattern = APatternMatch.get_SlotTest(ISlot, ITest);
							// Any slot test type other than equals is treated as not-equal; a
							// sub-index of -1 picks the plain slot test, any other value picks the
							// multislot element test.
							if (APattern.SlotTestType == TSlotTestType.sttEquals)
							{
								if (APattern.MultiSlotSubIndex == -1)
									PatternMatchType = TPatternMatchTest.pmtTestEqual;
								else
									PatternMatchType = TPatternMatchTest.pmtTestMultiSlotEqual;
							}
							else
							{
								if (APattern.MultiSlotSubIndex == -1)
									PatternMatchType = TPatternMatchTest.pmtTestNotEqual;
								else
									PatternMatchType = TPatternMatchTest.pmtTestMultiSlotNotEqual;
							}
							Args = new object[2];
                            Args[0] = APatternMatch[ISlot];
                            Args[1] = APattern.MultiSlotSubIndex;
                            switch (APattern.SlotValue.DType)
							{
								case TIEType.dtFunCall:
									FunCall = Evaluate(APattern.SlotValue.AsFunCall, Rule);
									// A call that reads facts from other patterns can't be checked
									// on one fact, so it is left out here and ProcessThirdPass
									// adds it to the join instead.
									if (!HasMorePatterns(FunCall, I))
									{
										Value = new TIEValue(FunCall);
										TerminalNode = CreateSuccessor(TerminalNode, PatternMatchType, Rule, Args, Value) as TPatternMatchNode;
									}
									break;
								// Variables add no alpha node here; ProcessSecondPass links
								// repeated variables within a pattern and ProcessThirdPass links
								// them across patterns.
								case TIEType.dtVariable:
									break;
								case TIEType.dtMultiVariable:
									break;
								default:
									TerminalNode = CreateSuccessor(TerminalNode, PatternMatchType, Rule, Args, APattern.SlotValue) as TPatternMatchNode;
									break;
							}
						}
					}
				}
				// For a pattern named by IEConsts.STestCE, the chain end is the root itself.
				Terminals.Add(TerminalNode);
			}
		}

		//Aqui procura testes variáveis
		protected internal virtual void ProcessSecondPass(TRule Rule, TList Terminals)
		{
			// Adds a test between two slots of the same pattern that use the same variable.
			// Example: slots a and b both testing equal to one variable give a slot-value-equal
			// node; one equal and one not-equal give a not-equal node; two not-equal uses give
			// none. ProcessedVariables is cleared for each pattern and keeps a variable from being
			// paired again from a later slot.
			TIEPatternMatchTest APattern, APattern2;
			int I;
			TIEPattern APatternMatch;
			object[] Args;
			//Usado para saber se a variavel já foi processada pra poder assim testar outros slots sobre ela
			TStrings ProcessedVariables = new TGStringList();
			(ProcessedVariables as TGStringList).Sorted = true;
			try
			{
				// NodeClass is not set in this pass, so new nodes rely on the match class
				// ProcessFirstPass left set; the passes must run in AddRule's order.
				for (I = 0; I <= Rule.Patterns.Count - 1; I++)
				{
					ProcessedVariables.Clear();
					APatternMatch = Rule.Patterns[I];
					if (string.CompareOrdinal(APatternMatch.Name, IEConsts.STestCE) != 0)
						for (int ISlot = 0; ISlot <= APatternMatch.SlotCount - 1; ISlot++)
						{
							for (int ITest = 0; ITest <= APatternMatch.get_SlotTestCount(ISlot) - 1; ITest++)
							{
								APattern = APatternMatch.get_SlotTest(ISlot, ITest);
								switch (APattern.SlotValue.DType)
								{
									case TIEType.dtVariable:
									case TIEType.dtMultiVariable:
										if (ProcessedVariables.IndexOf(APattern.SlotValue.AsString) == -1)
										{
											for (int ISlot2 = ISlot + 1; ISlot2 <= APatternMatch.SlotCount - 1; ISlot2++)
											{
												for (int ITest2 = 0; ITest2 <= APatternMatch.get_SlotTestCount(ISlot2) - 1; ITest2++)
												{
													APattern2 = APatternMatch.get_SlotTest(ISlot2, ITest2);
													if (APattern2.SlotValue.Equals(APattern.SlotValue))
													{
														Args = new object[4];
														Args[0]= APatternMatch[ISlot];
                                                        Args[1]= APatternMatch[ISlot2];
                                                        Args[2]= APattern.MultiSlotSubIndex;
                                                        Args[3]= APattern2.MultiSlotSubIndex;
														if (APattern.SlotTestType == TSlotTestType.sttEquals)
														{
															if (APattern2.SlotTestType == TSlotTestType.sttEquals)
																Terminals[I] = CreateSuccessor(Terminals[I] as TReteNode, TPatternMatchTest.pmtTestSlotValueEqual, Rule, Args) as TPatternMatchNode;
															else
																Terminals[I] = CreateSuccessor(Terminals[I] as TReteNode, TPatternMatchTest.pmtTestSlotValueNotEqual, Rule, Args) as TPatternMatchNode;
														}
														else
														{
															if (APattern2.SlotTestType == TSlotTestType.sttEquals)
																Terminals[I] = CreateSuccessor(Terminals[I] as TReteNode, TPatternMatchTest.pmtTestSlotValueNotEqual, Rule, Args) as TPatternMatchNode;
														}
													}
												}
											}
											ProcessedVariables.Add(APattern.SlotValue.AsString);
										}
										break;
								}
							}
						}
				}
			}
			finally
			{
				ProcessedVariables.Free();
			}
		}

		/// <summary>
		/// Joins the patterns left to right from pattern 1 on. Each join, or test node for STestCE
		/// patterns, takes the combined chain so far on a left edge and this pattern's alpha chain
		/// on a right edge. Both Terminals slots then point at it. Example with three patterns: J1
		/// joins ends 0 and 1, J2 joins J1 and end 2, and Terminals[2] ends as J2. With one pattern
		/// the loop is skipped.
		/// </summary>
		protected internal virtual void ProcessThirdPass(TRule Rule, TList Terminals)
		{
			TIEPatternMatchTest APattern;
			int I;
			TIEPattern APatternMatch;
			TBinding BindingInfo;
			int ISlot;
			TTestNode JoinNode;
			TStrings ProcessedVariables = new TGStringList();
			(ProcessedVariables as TGStringList).Sorted=true;
			try
			{
				for (I = 1; I <= Rule.Patterns.Count - 1; I++)
				{
					ProcessedVariables.Clear();
					APatternMatch = Rule.Patterns[I];
					bool DefTemplate = string.CompareOrdinal(APatternMatch.Name, IEConsts.STestCE) == 0;
					if (DefTemplate)
                        NodeClass = (TGGraphNode.TGGraphNodeClass)NodeTestClass;
					else
						NodeClass = (TGGraphNode.TGGraphNodeClass)NodeJoinClass;
					JoinNode = NewNode() as TTestNode;
					try
					{
                        // Negation, uniqueness and HashKey are set only on join nodes; a test node
                        // just receives tests.
                        if (JoinNode is TJoinNode)
                        {
                            ((TJoinNode)JoinNode).NegatedPattern = APatternMatch.NegatedCount > 0;
                            ((TJoinNode)JoinNode).Unique = APatternMatch.Unique;
                            ((TJoinNode)JoinNode).HashKey = HashKey;
                        }
						for (ISlot = 0; ISlot <= APatternMatch.SlotCount - 1; ISlot++)
						{
							for (int ITest = 0; ITest <= APatternMatch.get_SlotTestCount(ISlot) - 1; ITest++)
							{
								APattern = APatternMatch.get_SlotTest(ISlot, ITest);
								switch (APattern.SlotValue.DType)
								{
                                    case TIEType.dtVariable:
                                    case TIEType.dtMultiVariable:
                                        // Each variable adds at most one join test per pattern,
                                        // and only when the rule binds it in another pattern; a
                                        // variable whose binding is in this pattern adds none and
                                        // is not marked processed.
                                        if (ProcessedVariables.IndexOf(APattern.SlotValue.AsString) == -1)
                                        {
                                            BindingInfo = Rule.get_BindingByName(APattern.SlotValue.AsString);
                                            // A variable the rule cannot resolve throws a
                                            // corrupted-variable error, and the catch below frees
                                            // the node being built.
                                            if (BindingInfo == null)
                                                throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SCorruptedVariable), new object[] { APattern.SlotValue.AsString });
                                            if (BindingInfo.FactIndex != I)
                                            {
                                                ((TJoinNode)JoinNode).AddTest(APattern.SlotTestType, BindingInfo.FactIndex, BindingInfo.SlotIndex, BindingInfo.SubIndex, APatternMatch[ISlot], APattern.MultiSlotSubIndex);
                                                ProcessedVariables.Add(APattern.SlotValue.AsString);
                                            }
                                        }

                                            break;
                                    default:
                                        if (APattern.SlotValue.DType == TIEType.dtFunCall)
                                        {
                                            // Patterns of backward-chaining templates may not use
                                            // call values in slot tests.
                                            if (APatternMatch.FactTemplate.BackwardChaining)
                                                throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SBackChainFuncallPatterns), new object[] { APatternMatch.Name });
                                            var Value = new TIEValue(Evaluate(APattern.SlotValue.AsFunCall, Rule));
                                            // Call tests go into the join for STestCE patterns,
                                            // which ProcessFirstPass skipped, and for calls that
                                            // read other patterns' facts; the rest are already in
                                            // the alpha chain.
                                            if ((DefTemplate) || HasMorePatterns(Value.AsFunCall, I))
                                                JoinNode.AddTest(APattern.SlotTestType, APatternMatch[ISlot], APattern.MultiSlotSubIndex, Value);
                                        }
                                        break;
                                }
							}
						}

						//Atualiza o encadeamento
						bool Flag = true;
						// For a non-negated pattern, it looks for an existing non-negated join
						// that the left end reaches by a single-call edge, that the right end
						// reaches by a right-call edge, and whose tests equal the new node's. If
						// found, the new node is freed and the shared join is counted and listed
						// for this rule.
						if (!APatternMatch.Negated)
						{
							var TerminalNode = Terminals[I - 1] as TReteNode;
							for (ISlot = 0; ISlot <= TerminalNode.EdgeCount - 1; ISlot++)
							{
                                var ehLeft = TerminalNode[ISlot].ToNode as TReteNode;
								if (ehLeft is TJoinNode)
	                                if (!((TJoinNode)ehLeft).NegatedPattern)
	                                {
	                                    var ehRight = Terminals[I] as TReteNode;
	                                    for (int J = 0; J <= ehRight.EdgeCount - 1; J++)
	                                        if (object.Equals(ehLeft, ehRight[J].ToNode))
	                                        {
		                                        var EdgeLeft = TerminalNode[ISlot];
		                                        var EdgeRight = ehRight[J];
		                                        if ((EdgeLeft.CallType == TCallType.ctSingle) && 
	 	                                           (EdgeRight.CallType == TCallType.ctRight) &&
		                                           ((ehLeft as TTestNode).Equals(JoinNode))) {
												//Se chegar aqui é para ser equal
	                                                Flag = false;
	                                                ehLeft.RuleUseCount = ehLeft.RuleUseCount + 1;
	                                                this[Rule].Add(EdgeLeft.ToNode);
	                                                JoinNode.Free();
	                                                JoinNode = ehLeft as TJoinNode;
	                                                break;
	                                            }
	                                        }
	                                }
								if (!Flag)
									break;
							}
						}
						// A new join is wired with a left edge from the earlier chain and a right
						// edge from this pattern's chain before it is counted for the rule.
						if (Flag)
						{
							((TReteEdge) (Terminals[I - 1] as TReteNode).AddEdge(JoinNode)).CallType = TCallType.ctLeft;
							((TReteEdge) (Terminals[I] as TReteNode).AddEdge(JoinNode)).CallType = TCallType.ctRight;;
							// Only a backward-chaining template not marked explicit has its
							// pattern and rule stored on the join.
							if (APatternMatch.FactTemplate.BackwardChaining && !APatternMatch.Explicit)
							{
								(JoinNode as TJoinNode).Pattern = APatternMatch;
								(JoinNode as TJoinNode).Rule = Rule;
							}
							if (JoinNode is TJoinNode)
								((TJoinNode) JoinNode).PrepareShortCut();
							this[Rule].Add(JoinNode);
							Rule.Compilation = Rule.Compilation + "+2";
						}
						else
							Rule.Compilation = Rule.Compilation + "=2";
		
						//Atualiza os encadeamentos para o número de padrões negados
						for (ISlot = 1; ISlot <= APatternMatch.NegatedCount - 1; ISlot++)
						{
                            NodeClass = (TGGraphNode.TGGraphNodeClass)NodeJoinClass;
							var NegatedJoin = NewNode() as TJoinNode;
							NegatedJoin.NegatedPattern = APatternMatch.NegatedCount - ISlot > 0;
							NegatedJoin.HashKey = HashKey;
							((TReteEdge) JoinNode.AddEdge(NegatedJoin)).CallType = TCallType.ctRight;
							((TReteEdge) (Terminals[I - 1] as TReteNode).AddEdge(NegatedJoin)).CallType = TCallType.ctLeft;
							this[Rule].Add(NegatedJoin);
							JoinNode = NegatedJoin;
						}
		
						// Both slots now point at the last join, which is the left input for the
						// next pattern and, after the final pattern, the node the terminal is
						// attached to.
						Terminals[I - 1] = JoinNode;
						Terminals[I] = JoinNode;
					}
#pragma warning disable CS0168 // Variable is declared but never used
					catch (Exception E)
					{
						// Frees the current join node and rethrows, so the catch in AddRule can
						// release what the rule already holds.
						JoinNode?.Free();
						throw;
					}
#pragma warning restore CS0168 // Variable is declared but never used
				}
			}
			finally
			{
				ProcessedVariables.Free();
			}
		}

		protected internal virtual void ProcessFourthPass(TRule Rule, TList RuleRoots, TList Terminals)
		{
			// Attaches one terminal node for the rule to the last chain end by an activate edge,
			// then replays the engine's facts into the rule's root match nodes so that facts
			// asserted earlier reach the new rule. Initialized is set only after that replay.
			TPatternMatchTerminalNode TerminalNode;
			NodeClass = (TGGraphNode.TGGraphNodeClass) NodeTerminalClass;
			// With three patterns this is the second join built by ProcessThirdPass; with one
			// pattern it is that pattern's alpha chain end.
			TReteNode LastNode = Terminals[Rule.Patterns.Count - 1] as TReteNode;
			TerminalNode = NewNode() as TPatternMatchTerminalNode;
			TerminalNode.Rule = Rule;
			Rule.Compilation = Rule.Compilation + "+t";
			((TReteEdge) LastNode.AddEdge(TerminalNode)).CallType = TCallType.ctActivate;
			this[Rule].Add(TerminalNode);
			UpdateNodes(RuleRoots);
			TerminalNode.Initialized = true;
		}

		//Envia o token para um nó
		protected internal virtual bool ProcessTokenOneNode([In] IReteToken Token, TReteNode Node)
		{
			// Roots are entered with the single call type, the same type CreateSuccessor gives the
			// edges between match nodes.
			bool result = Node.CallNode(Token, TCallType.ctSingle);
			return result;
		}

		//Notificação que uma regra foi disparada para os RuleSet
		protected internal virtual void RuleFired(TActivation Activation)
		{
			if (Engine is TInferenceEngine)
				(Engine as TInferenceEngine).RuleFired(Activation);
			if (FOnRuleFired != null)
				FOnRuleFired(this, Activation);
		}

		//Atualiza os nós com os fatos
		protected internal virtual void UpdateNodes(TList SomeNodes)
		{
			int I;
			IReteToken Token;
			// A network used alone (no engine) has no facts to replay.
			var Engine = this.Engine as TInferenceEngine;
			// Each fact gets its own update token, which goes to every node given, in list order,
			// before the next fact is sent.
			for (int IterFacts = 0; Engine != null && IterFacts <= Engine.Facts.Count - 1; IterFacts++)
			{
				Token = new TIEToken(TTokenAction.taUpdate, Engine.Facts[IterFacts]);
				for (I = 0; I <= SomeNodes.Count - 1; I++)
					ProcessTokenOneNode(Token, SomeNodes[I] as TReteNode);
			}
		}
	}
}
