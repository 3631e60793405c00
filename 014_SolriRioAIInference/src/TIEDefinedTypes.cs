/*
 * Keeps a string-keyed hash table of defined types in step with an owning inference engine, which
 * may be null. PutValue, the hook that stores a value, links the type to the engine, applies the
 * engine's duplicate policy, fills in standard low, medium and high fuzzy terms when the engine
 * asks for them and then reports the new type to the engine; Remove, Replace and Clear likewise
 * tell the engine and detach the type's Reasoner. ToString and StoreDefTypesProperty both write
 * types so that an ancestor comes before its descendants, the first through a topological sort of
 * a dependency graph and the second through repeated passes, and LoadDefTypesProperty parses the
 * stored text back through the engine. Assign merges another collection by cloning its types and
 * then pointing ancestor links at the entries held here.
 */
using System;
using System.ComponentModel;
namespace SolriRio.AI.Inference
{
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
	public partial class TIEDefinedTypes : global::SolriRio.Common.TIStringHashTable
	{
		/// <summary>
		/// Owning engine, set by the constructor; when null the table stores types with no engine
		/// callbacks, and a missing duplicate policy defaults to overwrite.
		/// </summary>
		internal TInferenceEngine FEngine;
		internal global::SolriRio.AI.Inference.IIEDefinedType GetItem(string Key)
		{
			{
				return (global::SolriRio.AI.Inference.IIEDefinedType)base.get_Item((string)Key);
			}
		}
		internal global::SolriRio.AI.Inference.IIEDefinedType GetItemByIndex(int Index)
		{
			{
				return (global::SolriRio.AI.Inference.IIEDefinedType)base[Index];
			}
		}
		internal void SetItem(string Key, [global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.IIEDefinedType Value)
		{
			{
				base.set_Item((string)Key, (object)Value);
			}
		}
		/// <summary>
		/// For an edit control or a string list, builds a temporary list of type names in index
		/// order; an edit receives the joined text, a string list receives the list through Assign.
		/// Any other target goes to the base class.
		/// </summary>
		protected override void AssignTo(global::System.MarshalByRefObject Dest)
		{
			{
				if (((object)Dest) is global::Borland.Vcl.TCustomEdit || ((object)Dest) is global::Borland.Vcl.TStrings)
				{
					global::Borland.Vcl.TStrings TempSL = default(global::Borland.Vcl.TStrings);
					{
						TempSL = new global::Borland.Vcl.TStringList();
						try
						{
							for (int I = 0; I < this.Count; I++)
							{
								TempSL.Add(this[I].Name);
							}
							if (((object)Dest) is global::Borland.Vcl.TCustomEdit)
							{
								((global::Borland.Vcl.TCustomEdit)((object)Dest)).Text = TempSL.Text;
							}
							else
							{
								global::Borland.Vcl.TPersistentHelper.Assign((global::System.MarshalByRefObject)Dest, (global::System.MarshalByRefObject)TempSL);
							}
						}
						finally
						{
							// Freed in finally, so the temporary list is released even when Add,
							// Text or Assign throws.
							TempSL.Free();
						}
					}
				}
				else
				{
					base.AssignTo((global::System.MarshalByRefObject)Dest);
				}
			}
		}
		/// <summary>
		/// Value must be an IIEDefinedType; its Name, not Key, is used for the duplicate check,
		/// while Key is what the base table stores under.
		/// </summary>
		[return: global::Borland.Delphi.IInterfaceAttribute()]
		protected override object PutValue([global::System.Runtime.InteropServices.InAttribute()] object Key, [global::System.Runtime.InteropServices.InAttribute(), global::Borland.Delphi.IInterfaceAttribute()] object Value)
		{
			{
				object STDResult = null;
				global::SolriRio.AI.Inference.IIEDefinedType OldValue = default(global::SolriRio.AI.Inference.IIEDefinedType);
				global::SolriRio.AI.Inference.IIEDefinedType DefinedType = (global::SolriRio.AI.Inference.IIEDefinedType)Value;
				global::SolriRio.AI.FuzzyLogic.IFuzzyVariable TempVar = default(global::SolriRio.AI.FuzzyLogic.IFuzzyVariable);
				double Ext = default(double);
				global::SolriRio.AI.FuzzyLogic.IFuzzySet TempFS = default(global::SolriRio.AI.FuzzyLogic.IFuzzySet);
				global::SolriRio.AI.FuzzyLogic.IFuzzySet TempFS1 = default(global::SolriRio.AI.FuzzyLogic.IFuzzySet);
				// Reasoner is set before the duplicate check, so a type that is then ignored or
				// rejected is still left pointing at this engine.
				if (this.Engine != null && (object)DefinedType.Reasoner != (object)this.Engine)
				{
					DefinedType.Reasoner = this.Engine;
				}
				// A name already present: if it is the very same object nothing changes and null
				// is returned; otherwise the duplicate policy decides.
				if (this.ContainsKey(DefinedType.Name, ref OldValue))
				{
					STDResult = null;
					if ((object)OldValue == (object)DefinedType)
					{
						return STDResult;
					}
					// Without an engine a duplicate is overwritten, as an engine's default setting does.
					global::SolriRio.AI.Inference.TDuplicateConstructs Duplicates = this.Engine != null ? this.Engine.DuplicateConstructs : global::SolriRio.AI.Inference.TDuplicateConstructs.dcOverwrite;
					// dcIgnore keeps the existing entry and returns null without storing the new
					// type.
					if (Duplicates == global::SolriRio.AI.Inference.TDuplicateConstructs.dcIgnore)
					{
						return STDResult;
					}
					else
					{
						if (Duplicates == global::SolriRio.AI.Inference.TDuplicateConstructs.dcOverwrite)
						{
							// dcOverwrite returns Replace's result, the new type, and this call
							// skips the fuzzy-term setup and AddDefinedType below.
							STDResult = this.Replace(OldValue, DefinedType);
							return STDResult;
						}
						else
						{
							// dcError raises EIEException naming the type; any other policy value
							// falls through and the type is stored as if new.
							if (Duplicates == global::SolriRio.AI.Inference.TDuplicateConstructs.dcError)
							{
								throw global::SolriRio.Common.ERSException.CreateFmt((global::SolriRio.Common.ERSException.MetaClass)global::SolriRio.AI.Inference.EIEException.MetaClass.Instance, global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SDuplicateDefTypeNames"), new object[] { DefinedType.Name });
							}
						}
					}
				}
				if (this.Engine != null)
				{
					if (DefinedType.FuzzyType != null)
					{
						// The fuzzy variable's Threshold always follows the engine's
						// FuzzyEqualsThreshold when an engine is present.
						DefinedType.FuzzyType.Threshold = (double)this.Engine.FuzzyEqualsThreshold;
						if (this.Engine.FuzzyAutoTerms)
						{
							TempVar = DefinedType.FuzzyType;
							// Each of the three standard terms is added only if no set of that
							// name exists, so terms a user already defined are kept.
							if (TempVar.ContainsFuzzySet(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SLowFuzzyTerm")) == null)
							{
								TempFS = TempVar.Add(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SLowFuzzyTerm"));
								// Low is 1 at Minimum falling to 0 at Maximum; for a range of 10
								// to 30, a value of 10 is fully low and 30 not low at all.
								TempFS.Add(TempVar.Minimum, 1d);
								TempFS.Add(TempVar.Maximum, 0d);
							}
							if (TempVar.ContainsFuzzySet(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SMediumFuzzyTerm")) == null)
							{
								TempFS1 = TempVar.Add(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SMediumFuzzyTerm"));
								// Ext is the middle of the range, where medium peaks: for 10 to 30
								// it is 20, so the triangle is built with 10, 20, 30.
								Ext = (TempVar.Maximum + TempVar.Minimum) / 2d;
								// A NaN or infinite middle raises OverflowException before the
								// medium set is built; the medium set has already been added at
								// that point.
								if (double.IsNaN(Ext) || double.IsInfinity(Ext))
								{
									throw new global::System.OverflowException();
								}
								TempFS1.CreateTriangleFunctionValues(TempVar.Minimum, Ext, TempVar.Maximum);
							}
							if (TempVar.ContainsFuzzySet(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SHighFuzzyTerm")) == null)
							{
								TempFS = TempVar.Add(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyConsts), "SolriRio.AI.FuzzyLogic.FuzzyConsts:SHighFuzzyTerm"));
								// High mirrors low: 0 at Minimum rising to 1 at Maximum.
								TempFS.Add(TempVar.Minimum, 0d);
								TempFS.Add(TempVar.Maximum, 1d);
							}
						}
					}
				}
				// The engine hears of the type only after the base table has stored it and all
				// checks above have passed.
				STDResult = base.PutValue(Key, Value);
				if (this.Engine != null)
				{
					this.Engine.AddDefinedType(DefinedType);
				}
				return STDResult;
			}
		}
		protected override void DefineProperties(global::Borland.Vcl.TFiler Filer)
		{
			{
				base.DefineProperties(Filer);
				// The DefTypes property is written only when the table holds at least one type;
				// reading goes to LoadDefTypesProperty, writing to StoreDefTypesProperty.
				Filer.DefineProperty("DefTypes", new global::Borland.Vcl.TReaderProc(this.LoadDefTypesProperty), new global::Borland.Vcl.TWriterProc(this.StoreDefTypesProperty), (this.Count > 0));
			}
		}
		protected internal void LoadDefTypesProperty(global::Borland.Vcl.TReader Reader)
		{
			{
				// Clear also empties the engine's fact templates and defined types, so loading
				// replaces the whole set.
				this.Clear();
				Reader.ReadListBegin();
				try
				{
					while (!Reader.EndOfList())
					{
						// Each stored string is parsed by the engine and added through Add, so
						// Engine must be set; ancestors come first because the store writes them
						// first.
						this.Add(this.Engine.ParseDefinedType((string)Reader.ReadString()));
					}
				}
				finally
				{
					// In finally so the list end is consumed even when parsing throws.
					Reader.ReadListEnd();
				}
			}
		}
		protected internal void StoreDefTypesProperty(global::Borland.Vcl.TWriter Writer)
		{
			{
				Writer.WriteListBegin();
				try
				{
					// Each type is stored as its ToString text, the same form the load parses
					// back. Ancestors are written first, so each is parsed before its descendants.
					global::System.Collections.ArrayList Pending = new global::System.Collections.ArrayList();
					global::System.Collections.Hashtable Written = new global::System.Collections.Hashtable();
					this.Reset();
					while (!this.EOT)
					{
						// All values are gathered before any are written, so entries can be picked
						// in an order other than the table's.
						Pending.Add(this.get_Item(this.Next()));
					}
					// Each pass writes every pending type whose ancestor is absent, already
					// written or not in this table. With B deriving from A and B listed first,
					// pass one skips B and writes A, and pass two writes B.
					while (Pending.Count > 0)
					{
						int Before = Pending.Count;
						for (int Cntr = 0; Cntr < Pending.Count; )
						{
							global::SolriRio.AI.Inference.IIEDefinedType Item = (global::SolriRio.AI.Inference.IIEDefinedType)Pending[Cntr];
							if (Item.Ancestor == null || Written.ContainsKey(Item.Ancestor.Name) || !this.ContainsKey(Item.Ancestor.Name))
							{
								Writer.WriteString(Item.ToString());
								Written[Item.Name] = Item;
								Pending.RemoveAt(Cntr);
							}
							else
								Cntr++;
						}
						// A pass that writes nothing means the remaining types only wait on one
						// another, so EIEException is raised instead of looping; the finally still
						// closes the list.
						if (Pending.Count == Before)
							throw new global::SolriRio.AI.Inference.EIEException(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.IEConsts), global::SolriRio.AI.Inference.Units.IEConsts.STypeInheritanceCorrupt));
					}
				}
				finally
				{
					Writer.WriteListEnd();
				}
			}
		}
		public override void Assign([global::System.Runtime.InteropServices.InAttribute()] global::System.MarshalByRefObject Source)
		{
			global::SolriRio.AI.Inference.TIEDefinedTypes BaseSource = default(global::SolriRio.AI.Inference.TIEDefinedTypes);
			string DefTypeName = default(string);
			global::SolriRio.AI.Inference.IIEDefinedType CurDefType = default(global::SolriRio.AI.Inference.IIEDefinedType);
			global::SolriRio.AI.Inference.IIEDefinedType NewValue = default(global::SolriRio.AI.Inference.IIEDefinedType);
			if (((object)Source) is global::SolriRio.AI.Inference.TIEDefinedTypes)
			{
				// Phase one: names missing from Source are removed; names in both whose values
				// differ are replaced by a clone of this entry that takes Source's values and this
				// engine.
				this.Reset();
				while (!this.EOT)
				{
					DefTypeName = (string)this.Next();
					if (!((global::SolriRio.AI.Inference.TIEDefinedTypes)Source).ContainsKey(DefTypeName))
					{
						this.Remove(DefTypeName);
					}
					else
					{
						if (!this.get_Item(DefTypeName).Equals((object)((global::SolriRio.AI.Inference.TIEDefinedTypes)Source).get_Item(DefTypeName)))
						{
							NewValue = (global::SolriRio.AI.Inference.IIEDefinedType)this.get_Item(DefTypeName).Clone();
							NewValue.Assign((object)((global::SolriRio.AI.Inference.TIEDefinedTypes)Source).get_Item(DefTypeName));
							NewValue.Reasoner = this.Engine;
							this.Replace(this.get_Item(DefTypeName), NewValue);
						}
					}
				}
				// The table's tuning settings are copied from Source.
				this.LoadFactor = ((global::SolriRio.AI.Inference.TIEDefinedTypes)Source).LoadFactor;
				this.Capacity = ((global::SolriRio.AI.Inference.TIEDefinedTypes)Source).Capacity;
				this.HashType = ((global::SolriRio.AI.Inference.TIEDefinedTypes)Source).HashType;
				// Phase two: each Source type is added as a clone when its name is absent here, or
				// replaces the entry of that name with a clone when present.
				BaseSource = (global::SolriRio.AI.Inference.TIEDefinedTypes)Source;
				BaseSource.Reset();
				while (!BaseSource.EOT)
				{
					DefTypeName = (string)BaseSource.Next();
					if (!this.ContainsKey(DefTypeName))
					{
						CurDefType = BaseSource.get_Item(DefTypeName);
						NewValue = (global::SolriRio.AI.Inference.IIEDefinedType)CurDefType.Clone();
						NewValue.Reasoner = this.Engine;
						this.Add(NewValue);
					}
					else
					{
						this.Replace(this.get_Item(DefTypeName), (global::SolriRio.AI.Inference.IIEDefinedType)BaseSource.get_Item(DefTypeName).Clone());
					}
				}
				// Phase three: each copied type's Ancestor is set to the entry of the ancestor's
				// name in this table, so ancestry links resolve to objects held here; an ancestor
				// not found here is left as it is.
				BaseSource.Reset();
				while (!BaseSource.EOT)
				{
					DefTypeName = (string)BaseSource.Next();
					if (BaseSource.get_Item(DefTypeName).Ancestor != null && this.ContainsKey(BaseSource.get_Item(DefTypeName).Ancestor.Name, ref CurDefType))
					{
						this.get_Item(DefTypeName).Ancestor = CurDefType;
					}
				}
			}
			else
			{
				// Sources that are not defined-type tables go to the base Assign.
				base.Assign((global::System.MarshalByRefObject)Source);
			}
		}
		/// <summary>
		/// AEngine may be null, giving a table without engine callbacks.
		/// </summary>
		public TIEDefinedTypes(global::SolriRio.AI.Inference.TInferenceEngine AEngine) : base(101u, 0.75f, 47u)
		{
			this.FEngine = AEngine;
		}
		public virtual void Add([global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.IIEDefinedType DefinedType)
		{
			// The key is always the type's own Name.
			this.Put(DefinedType.Name, DefinedType);
		}
		/// <summary>
		/// The engine's fact templates are cleared before the types; base.Clear runs in finally so
		/// the table empties even if detaching throws, but ClearDefinedTypes is then skipped
		/// because the exception propagates.
		/// </summary>
		public override void Clear()
		{
			try
			{
				if (this.Engine != null && this.Engine.FactTemplates != null)
				{
					this.Engine.FactTemplates.Clear();
				}
				for (int I = 0; I < this.Count; I++)
				{
					this[I].Reasoner = null;
				}
			}
			finally
			{
				base.Clear();
			}
			if (this.Engine != null)
			{
				this.Engine.ClearDefinedTypes();
			}
		}
		/// <summary>
		/// Returns whether Key is present and sets DefinedType to the stored type, or to null when
		/// absent.
		/// </summary>
		public bool ContainsKey([global::System.Runtime.InteropServices.InAttribute()] string Key, ref global::SolriRio.AI.Inference.IIEDefinedType DefinedType)
		{
			bool STDResult = default(bool);
			object Value = default(object);
			STDResult = base.ContainsKey((string)Key, ref Value);
			if (STDResult)
			{
				DefinedType = (global::SolriRio.AI.Inference.IIEDefinedType)Value;
			}
			else
			{
				DefinedType = null;
			}
			return STDResult;
		}
		public new global::SolriRio.AI.Inference.IIEDefinedType Get([global::System.Runtime.InteropServices.InAttribute()] string Key)
		{
			return (global::SolriRio.AI.Inference.IIEDefinedType)base.Get(Key);
		}
		/// <summary>
		/// Returns the value that the base Put returns, typed, or null.
		/// </summary>
		public new global::SolriRio.AI.Inference.IIEDefinedType Put([global::System.Runtime.InteropServices.InAttribute()] string Key, [global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.IIEDefinedType Value)
		{
			global::System.Object STDResult = null;
			STDResult = base.Put((string)Key, (object)Value);
			if (((global::System.Object)STDResult) == null)
			{
				return null;
			}
			else
			{
				return (global::SolriRio.AI.Inference.IIEDefinedType)STDResult;
			}
		}
		/// <summary>
		/// Detaches the type and tells the engine to drop it and its dependencies before removing
		/// it from the table; returns the removed type, or null when no value was found, and still
		/// calls base.Remove for that key.
		/// </summary>
		public new global::SolriRio.AI.Inference.IIEDefinedType Remove([global::System.Runtime.InteropServices.InAttribute()] string Key)
		{
			global::SolriRio.AI.Inference.IIEDefinedType Value = default(global::SolriRio.AI.Inference.IIEDefinedType);
			Value = this.get_Item(Key);
			if (Value != null)
			{
				Value.Reasoner = null;
				if (this.Engine != null)
				{
					this.Engine.RemoveDefinedType(Value);
					this.Engine.RemoveDependencies(Value);
				}
			}
			base.Remove(Key);
			return Value;
		}
		/// <summary>
		/// Always returns NewType. The old entry is removed by OldType's name and the new one
		/// stored by NewType's name, so a renamed replacement leaves the old name gone. The engine
		/// drops the old type first, is told of the swap after the new one is stored, and the old
		/// type is then detached.
		/// </summary>
		public virtual global::SolriRio.AI.Inference.IIEDefinedType Replace([global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.IIEDefinedType OldType, [global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.IIEDefinedType NewType)
		{
			global::SolriRio.AI.Inference.IIEDefinedType STDResult = default(global::SolriRio.AI.Inference.IIEDefinedType);
			STDResult = NewType;
			if (OldType != null)
			{
				if (this.Engine != null)
				{
					this.Engine.RemoveDefinedType(OldType);
				}
				base.Remove((string)OldType.Name);
			}
			this.Put(NewType.Name, NewType);
			if (OldType != null && this.Engine != null)
			{
				this.Engine.ReplaceDefinedType(OldType, NewType);
				OldType.Reasoner = null;
			}
			return STDResult;
		}
		/// <summary>
		/// Root types, those without an ancestor, are written first in table order; derived types
		/// become nodes of a directed graph with an edge from ancestor to child and follow in
		/// topological order. With A a root, B deriving from A and C from B, A is written first,
		/// then B, then C.
		/// </summary>
		public override string ToString()
		{
			string STDResult = "";
			global::SolriRio.Common.TGGraph DependencyGraph = default(global::SolriRio.Common.TGGraph);
			global::Borland.Vcl.TStrings TopologicalList = default(global::Borland.Vcl.TStrings);
			global::SolriRio.Common.TGGraphNode LNode = default(global::SolriRio.Common.TGGraphNode);
			global::SolriRio.AI.Inference.IIEDefinedType Item = default(global::SolriRio.AI.Inference.IIEDefinedType);
			STDResult = "";
			DependencyGraph = null;
			this.Reset();
			try
			{
				while (!this.EOT)
				{
					Item = this.get_Item(this.Next());
					if (Item.Ancestor == null)
					{
						STDResult = STDResult + Item.ToString() + global::SolriRio.Common.Units.GStreams.NewLineString;
					}
					else
					{
						if (DependencyGraph == null)
						{
							{
								DependencyGraph = new global::SolriRio.Common.TGGraph((global::System.ComponentModel.Component)null);
								DependencyGraph.Directed = true;
							}
						}
						((global::SolriRio.Common.TGCustomGraph)DependencyGraph).CreateNode((string)Item.Name);
					}
				}
				if (DependencyGraph != null)
				{
					for (int I1 = 0; I1 < DependencyGraph.NodeCount; I1++)
					{
						// Only derived types are nodes, so an ancestor that is a root is not found
						// and no edge is added; root order is already settled above.
						LNode = DependencyGraph.FindNode(this.get_Item(DependencyGraph[I1].Caption).Ancestor.Name);
						if (LNode != null)
						{
							LNode.AddEdge(DependencyGraph[I1]);
						}
					}
					TopologicalList = ((global::SolriRio.Common.TGCustomGraph)DependencyGraph).TopologicalOrder((global::Borland.Vcl.TStrings)null);
					try
					{
						// A cycle in the ancestry raises EIEException; the sorted list is freed by
						// this finally and the graph by the outer one.
						if (!DependencyGraph.Acyclic)
						{
							throw new global::SolriRio.AI.Inference.EIEException(global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:STypeInheritanceCorrupt"));
						}
						for (int I2 = 0; I2 < TopologicalList.Count; I2++)
						{
							STDResult = STDResult + this.get_Item(TopologicalList.get_Strings(I2)).ToString() + global::SolriRio.Common.Units.GStreams.NewLineString;
						}
					}
					finally
					{
						TopologicalList.Free();
					}
				}
			}
			finally
			{
				if (DependencyGraph != null)
				{
					((global::SolriRio.Common.TGCustomGraph)DependencyGraph).Free();
				}
			}
			return STDResult;
		}
		[global::System.ComponentModel.BrowsableAttribute((System.Boolean)false)]
		public global::SolriRio.AI.Inference.TInferenceEngine Engine
		{
			get
			{
				return this.FEngine;
			}
		}
		/// <summary>
		/// Positional access with the value typed as IIEDefinedType.
		/// </summary>
		[global::System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
		[global::System.ComponentModel.BrowsableAttribute((System.Boolean)false)]
		public new global::SolriRio.AI.Inference.IIEDefinedType this[int Index]
		{
			get
			{
				return this.GetItemByIndex(Index);
			}
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public new global::SolriRio.AI.Inference.IIEDefinedType get_Item(string Key)
		{
			return this.GetItem(Key);
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Item(string Key, [global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.IIEDefinedType Value)
		{
			this.SetItem(Key, Value);
		}
		[global::System.ComponentModel.BrowsableAttribute((System.Boolean)false)]
		public string AsString
		{
			// The whole table's text, the same as ToString.
			get
			{
				return this.ToString();
			}
		}
		static TIEDefinedTypes()
		{
			// Runs the InferenceEngine unit's class constructor before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
		}
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[global::System.CLSCompliantAttribute(false)]
		public partial class MetaClass : global::SolriRio.Common.TGStringHashtable.MetaClass
		{
			public static SolriRio.AI.Inference.TIEDefinedTypes.MetaClass Instance;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIEDefinedTypes).TypeHandle;
				FClassParent = global::SolriRio.Common.TGStringHashtable.MetaClass.Instance;
			}
			static MetaClass()
			{
				Instance = new global::SolriRio.AI.Inference.TIEDefinedTypes.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIEDefinedTypes).TypeHandle);
			}
			/// <summary>
			/// Builds a table for the given engine, which may be null.
			/// </summary>
			public virtual object CreateInstance(global::SolriRio.AI.Inference.TInferenceEngine AEngine)
			{
				return new global::SolriRio.AI.Inference.TIEDefinedTypes(AEngine);
			}
		}
	}
}
