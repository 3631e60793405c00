/*
 * Gives a base stream token list a typed view over fuzzy tokens. Every member either casts between
 * IFuzzyStreamToken and IBaseStreamToken or forwards unchanged to TBaseStreamTokenList. The base
 * class holds all storage, so the typed members, the explicit IBaseStreamTokenList members and
 * both indexers read and write the same elements. The typed methods only check element types when
 * a value is read back through the fuzzy interface.
 */
namespace SolriRio.AI.FuzzyLogic
{
	using System;
	
	using SolriRio.AI.FuzzyLogic.Units;
	using SolriRio.Common;
	
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
	public class TFuzzyStreamTokenList : SolriRio.Common.TBaseStreamTokenList, IFuzzyStreamTokenList, SolriRio.Common.IBaseStreamTokenList, SolriRio.Common.ICloneable
	{
		
		/// <summary>
		/// Returns the element as the base token interface, so callers of the common list contract
		/// never hit the fuzzy cast. Index range checks are left to base.Get.
		/// </summary>
		protected internal SolriRio.Common.IBaseStreamToken GetBaseStreamToken(int Index)
		{
			SolriRio.Common.IBaseStreamToken Result;
			Result = (SolriRio.Common.IBaseStreamToken) base.Get(Index);
			return Result;
		}
		
		protected internal void PutBaseStreamToken(int Index, [System.Runtime.InteropServices.In()] SolriRio.Common.IBaseStreamToken Value)
		{
			base.Put(Index, Value);
		}
		
		protected internal SolriRio.Common.IBaseStreamToken FirstBaseStreamToken()
		{
			SolriRio.Common.IBaseStreamToken Result;
			Result = (SolriRio.Common.IBaseStreamToken) base.First();
			return Result;
		}
		
		/// <summary>
		/// The explicit IBaseStreamTokenList.First goes through FirstBaseStreamToken rather than
		/// the public First, so it returns any stored token without casting it to
		/// IFuzzyStreamToken.
		/// </summary>
		SolriRio.Common.IBaseStreamToken SolriRio.Common.IBaseStreamTokenList.First()
		{
			return this.FirstBaseStreamToken();
		}
		
		protected internal SolriRio.Common.IBaseStreamToken LastBaseStreamToken()
		{
			SolriRio.Common.IBaseStreamToken Result;
			Result = (SolriRio.Common.IBaseStreamToken) base.Last();
			return Result;
		}
		
		SolriRio.Common.IBaseStreamToken SolriRio.Common.IBaseStreamTokenList.Last()
		{
			return this.LastBaseStreamToken();
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if a stored non-null element does not implement
		/// IFuzzyStreamToken. Such an element can be stored through the IBaseStreamTokenList
		/// members. A null element comes back as null.
		/// </summary>
		protected internal IFuzzyStreamToken Get(int Index)
		{
			IFuzzyStreamToken Result;
			Result = (IFuzzyStreamToken) base.Get(Index);
			return Result;
		}
		
		/// <summary>
		/// The explicit IFuzzyStreamTokenList indexer uses the same Get and Put as the public
		/// indexer, so both read and write the same slots.
		/// </summary>
		IFuzzyStreamToken IFuzzyStreamTokenList.this[int Index]
		{
			get { return this.Get(Index); }
			set { this.Put(Index, value); }
		}
		
		/// <summary>
		/// Widening to IBaseStreamToken always succeeds, so any fuzzy token, or null, reaches
		/// base.Put unchanged.
		/// </summary>
		protected internal void Put(int Index, [System.Runtime.InteropServices.In()] IFuzzyStreamToken Value)
		{
			base.Put(Index, ((SolriRio.Common.IBaseStreamToken) (Value)));
		}
		
		/// <summary>
		/// How two lists compare is decided entirely by base.Equals for IBaseStreamTokenList; this
		/// overload only narrows the argument type.
		/// </summary>
		public bool Equals([System.Runtime.InteropServices.In()] IFuzzyStreamTokenList AList)
		{
			bool Result;
			Result = base.Equals(((SolriRio.Common.IBaseStreamTokenList) (AList)));
			return Result;
		}
		
		public int Add([System.Runtime.InteropServices.In()] IFuzzyStreamToken Item)
		{
			int Result;
			Result = base.Add(((SolriRio.Common.IBaseStreamToken) (Item)));
			return Result;
		}
		
		public IFuzzyStreamToken First()
		{
			IFuzzyStreamToken Result;
			Result = (IFuzzyStreamToken) base.First();
			return Result;
		}
		
		public int IndexOf([System.Runtime.InteropServices.In()] IFuzzyStreamToken Item)
		{
			int Result;
			Result = base.IndexOf(((SolriRio.Common.IBaseStreamToken) (Item)));
			return Result;
		}
		
		public void Insert(int Index, [System.Runtime.InteropServices.In()] IFuzzyStreamToken Item)
		{
			base.Insert(Index, ((SolriRio.Common.IBaseStreamToken) (Item)));
		}
		
		public IFuzzyStreamToken Last()
		{
			IFuzzyStreamToken Result;
			Result = (IFuzzyStreamToken) base.Last();
			return Result;
		}
		
		/// <summary>
		/// Only fuzzy lists are accepted here at compile time, while the explicit
		/// IBaseStreamTokenList.Append accepts any base list.
		/// </summary>
		public void Append([System.Runtime.InteropServices.In()] IFuzzyStreamTokenList List)
		{
			base.Append(((SolriRio.Common.IBaseStreamTokenList) (List)));
		}
		
		public int Remove([System.Runtime.InteropServices.In()] IFuzzyStreamToken Item)
		{
			int Result;
			Result = base.Remove(((SolriRio.Common.IBaseStreamToken) (Item)));
			return Result;
		}
		
		/// <summary>
		/// IndexerName exposes this indexer as a property called Value to other .NET languages.
		/// Browsable(false) keeps it out of designer property grids.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Value")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public IFuzzyStreamToken this[int Index]
		{
			get
			{
				IFuzzyStreamToken Result;
				Result = this.Get(Index);
				return Result;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.Put(Index, value);
			}
		}

        /// <summary>
        /// Runs the type initializer of IFuzzyLogic before this class is first used, so any static
        /// state that IFuzzyLogic sets up is ready by then.
        /// </summary>
        static TFuzzyStreamTokenList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IFuzzyLogic).TypeHandle);
        }
		
		public TFuzzyStreamTokenList() : 
				base()
		{
		}
		
		/// <summary>
		/// Heap and Size go to the base constructor unchanged. This class adds no checks of its own
		/// on them.
		/// </summary>
		public TFuzzyStreamTokenList([System.Runtime.InteropServices.In()] object[] Heap, [System.Runtime.InteropServices.In()] int Size) : 
				base(Heap, Size)
		{
		}
		
		public void Assign([System.Runtime.InteropServices.In()] [Borland.Delphi.IInterface()] object AValue)
		{
			base.Assign(AValue);
		}
		
		public override void Assign(System.MarshalByRefObject Source)
		{
			base.Assign(Source);
		}
		
		protected override void AssignTo(System.MarshalByRefObject Dest)
		{
			base.AssignTo(Dest);
		}
		
		[return: Borland.Delphi.IInterface()]
		public object Clone()
		{
			object Result;
			Result = base.Clone();
			return Result;
		}
		
		/// <summary>
		/// base.Equals binds to the base class's Equals(object) directly rather than through the
		/// overrides below, which also only forward to the base.
		/// </summary>
		bool SolriRio.Common.ICloneable.Equals([System.Runtime.InteropServices.In()] [Borland.Delphi.IInterface()] object AValue)
		{
			bool Result;
			Result = base.Equals(((object) (AValue)));
			return Result;
		}
		
		[return: Borland.Vcl.Variant()]
		public object GetTag()
		{
			object Result;
			Result = base.GetTag();
			return Result;
		}
		
		public override void SetTag([System.Runtime.InteropServices.In()] [Borland.Vcl.Variant()] object Value)
		{
			base.SetTag(Value);
		}
		
		protected internal int GetValueCount()
		{
			int Result;
			Result = base.GetValueCount();
			return Result;
		}
		
		public override bool Equals([System.Runtime.InteropServices.In()] SolriRio.Common.IBaseStreamTokenList AList)
		{
			bool Result;
			Result = base.Equals(AList);
			return Result;
		}
		
		public override bool Equals(object AList)
		{
			bool Result;
			Result = base.Equals(AList);
			return Result;
		}
		
		/// <summary>
		/// Stores any IBaseStreamToken without a fuzzy type check. A token added this way may later
		/// fail the cast in Get or First.
		/// </summary>
		int SolriRio.Common.IBaseStreamTokenList.Add([System.Runtime.InteropServices.In()] SolriRio.Common.IBaseStreamToken Item)
		{
			int Result;
			Result = base.Add(Item);
			return Result;
		}
		
		public override void Clear()
		{
			base.Clear();
		}
		
		int SolriRio.Common.IBaseStreamTokenList.IndexOf([System.Runtime.InteropServices.In()] SolriRio.Common.IBaseStreamToken Item)
		{
			int Result;
			Result = base.IndexOf(Item);
			return Result;
		}
		
		void SolriRio.Common.IBaseStreamTokenList.Insert(int Index, [System.Runtime.InteropServices.In()] SolriRio.Common.IBaseStreamToken Item)
		{
			base.Insert(Index, Item);
		}
		
		public void Delete(int Index)
		{
			base.Delete(Index);
		}
		
		void SolriRio.Common.IBaseStreamTokenList.Append([System.Runtime.InteropServices.In()] SolriRio.Common.IBaseStreamTokenList List)
		{
			base.Append(List);
		}
		
		int SolriRio.Common.IBaseStreamTokenList.Remove([System.Runtime.InteropServices.In()] SolriRio.Common.IBaseStreamToken Item)
		{
			int Result;
			Result = base.Remove(Item);
			return Result;
		}
		
		public override string ToString()
		{
			string Result;
			Result = base.ToString();
			return Result;
		}
	}
}
