/*
 * Keeps the list of fact sets for one inference engine, and keeps each set's Engine in step with
 * membership. Adding a set attaches it to the list's engine, while deleting or extracting a set
 * detaches it. Add keeps names unique by detaching any other set with the same name. Attaching a
 * TFactSet to an engine calls back into Add, and the fact set's own equality guard ends that loop.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace SolriRio.AI.Inference
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
	public partial class TFactSets : Borland.Vcl.TComponentList
	{
		/// <summary>
		/// The engine given at construction, which is read-only through Engine.
		/// </summary>
		internal TInferenceEngine FEngine;
		internal TFactSet GetItem(int Index)
		{
			return (TFactSet)(object)base.get_Items(Index);
		}

		internal void SetItem(int Index, [In] TFactSet Value)
		{
			base.set_Items(Index, Value);
		}

		/// <summary>
		/// On lnAdded, the set is assigned this list's engine. For a set already attached to that
		/// engine, the fact set's guard makes the assignment do nothing.
		/// </summary>
		protected internal override void Notify(object Instance, Borland.Vcl.TListNotification Action)
		{
			base.Notify(Instance, Action);
			switch (Action)
			{
				case Borland.Vcl.TListNotification.lnAdded:
					(Instance as TFactSet).Engine = this.Engine;
					break;
				case Borland.Vcl.TListNotification.lnExtracted:
				case Borland.Vcl.TListNotification.lnDeleted:
					(Instance as TFactSet).Engine = null;
					break;
			};
		}

		/// <summary>
		/// Rebuilds the list as copies: each source set is copied into a new set owned by this
		/// list's engine, so its facts are reparsed by this engine. The checked arithmetic cannot
		/// overflow when Count is 0, since it gives -1.
		/// </summary>
		public virtual void Assign(TFactSets Source)
		{
			this.Clear();
			int @do = 0;
			int @as = checked(Source.Count - 1);
			int by = @do;
			if (@as >= by)
			{
				@as++;
				do
				{
					this[Add(new TFactSet(this.Engine))].Assign(Source[by]);
					by++;
				}
				while (by != @as);
			}
            
		}

		[BrowsableAttribute(false)]
		public TInferenceEngine Engine
		{
			get
			{
				return FEngine;
			}
		}

		/// <summary>
		/// Passes false to the base list constructor.
		/// </summary>
		public TFactSets(TInferenceEngine AEngine) : base(false)
		{
			FEngine = AEngine;
		}

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class MetaClass : Borland.Vcl.TComponentList.__n29c3beeed211405bee0c2ca0
		{
			public static TFactSets.MetaClass Instance;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TFactSets).TypeHandle;
				FClassParent = Borland.Vcl.TComponentList.__n29c3beeed211405bee0c2ca0.__nb235c1e93c71e7796b98d39c;
			}

			static MetaClass()
			{
				Instance = new TFactSets.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TFactSets).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(TInferenceEngine AEngine)
			{
				return new TFactSets(AEngine);
			}
		}

		/// <summary>
		/// If the same instance is already present, its index is returned. A different set with the
		/// same name has its Engine cleared, which removes it from its engine's FactSets, and then
		/// the new set is appended.
		/// </summary>
		public int Add(TFactSet FactSet)
		{
			int @as = IndexOf(FactSet.FactSetName);
			if (@as > -1)
			{
				if (System.Object.Equals(this[@as], FactSet))
					return @as;
				this[@as].Engine = null;
			}
			@as = base.Add(FactSet);
			return @as;
		}

		public int Remove(TFactSet FactSet)
		{
			return base.Remove(FactSet);
		}

		public int IndexOf(TFactSet FactSet)
		{
			return base.IndexOf(FactSet);
		}

		/// <summary>
		/// Linear search that returns the first set whose name compares equal (a comparison result
		/// of 0), or -1 if none does.
		/// </summary>
		public int IndexOf([In] string FactSet)
		{
			int @do = 0;
			int @as = checked(base.Count - 1);
			int by = @do;
			if (@as >= by)
			{
				@as++;
				do
				{
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this[by].FactSetName, FactSet) == 0)
						return by;
					by++;
				}
				while (by != @as);
			}
            
			return -1;
		}

		public void Insert(int Index, TFactSet FactSet)
		{
			base.Insert(Index, FactSet);
		}

		/// <summary>
		/// Concatenates each set's text with no separator, and returns an empty string when the
		/// list is empty.
		/// </summary>
		public override string ToString()
		{
			int @as, by;
			string @do = "";
			int @if = 0;
			@as = checked(base.Count - 1);
			by = @if;
			if (@as >= by)
			{
				@as++;
				do
				{
					@do += this[by].ToString();
					by++;
				}
				while (by != @as);
			}
            
			return @do;
		}

		[IndexerName("Items")]
		[BrowsableAttribute(false)]
		public TFactSet this[int Index]
		{
			get
			{
				return GetItem(Index);
			}
			[param: In]
			set
			{
				SetItem(Index, value);
			}
		}

		[BrowsableAttribute(false)]
		public string AsString
		{
			get
			{
				return ToString();
			}
		}
		static TFactSets()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
		}
	}
}
