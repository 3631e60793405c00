/*
 * Wraps TGHashtable for int keys: each member boxes the key to Object and calls the base member,
 * so storage, hashing and lookup all belong to the base table.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;


namespace SolriRio.Common
{


	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
	public class TGHashIntTable : SolriRio.Common.TGHashtable
	{
		internal object GetItem(int Key)
		{
			return base[(Object)Key];
		} //GetItem

		internal void SetItem(int Key, [In]Object Value)
		{
			base[(Object)Key] = Value;
		} //SetItem


		/// <summary>
		/// The Object cast makes this call resolve to the base overload instead of recursing into
		/// this one.
		/// </summary>
		public bool ContainsKey([In]int Key)
		{
			bool Result = ContainsKey((Object)Key);
			return Result;
		} //ContainsKey


		public bool ContainsKey([In]int Key, ref object FoundItem)
		{
			bool Result = ContainsKey((Object)Key, ref FoundItem);
			return Result;
		} //ContainsKey


		public Object Get([In]int Key)
		{
			Object Result = base.Get((Object)Key);
			return Result;
		} //Get <Name="SolriRio.Common.TGHashIntTable.Get"></Name>


		public Object Put([In]int Key, [In]Object Value)
		{
			Object Result = base.Put((Object)Key, Value);
			return Result;
		} //Put <Name="SolriRio.Common.TGHashIntTable.Put"></Name>


		public Object Remove([In]int Key)
		{
			Object Result = base.Remove((Object)Key);
			return Result;
		} //Remove <Name="SolriRio.Common.TGHashIntTable.Remove"></Name>


		/// <summary>
		/// Hides the base Object-keyed indexer with an int-keyed one. A boxed int passed to the
		/// base indexer reaches the same entry.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public new Object this[int Key]
		{
			get
			{
				Object Result = GetItem(Key);
				return Result;
			}
			
			set
			{
				SetItem(Key, value);
			}
		} //this[] <Name="SolriRio.Common.TGHashIntTable.[]"></Name>


		/// <summary>
		/// The defaults of capacity 101 and load factor 0.75 are passed straight to the base
		/// constructor.
		/// </summary>
		public TGHashIntTable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor)
			: base(NewCapacity, NewLoadFactor)
		{
		} //Create <Name="SolriRio.Common.TGHashIntTable.Create"></Name>
		
	} //TGHashIntTable
	
} //SolriRio.Common
