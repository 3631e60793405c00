/*
 * TIList adds change notifications on top of TIFixedList's fixed, caller-supplied array. Add,
 * Insert, Delete and Clear perform the base operation and then call the virtual Notify hook, and
 * Clone and GetEnumerator add copying and enumeration.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using SolriRio.Common.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TIList : TIFixedList
	{
		static TIList()
			=> RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);

		public TIList() { }

		public TIList([In] object[] Heap, [In] int Size) : base(Heap, Size)
		{ }

		virtual protected internal void Notify([In][IInterface] object Item, TListNotification Action) { }

		#region Public members
		public virtual TIList Clone() => (TIList)Units.HelperFunctions.ClonePersistentClass(this, ClassType());

		public TIListEnumerator GetEnumerator() => new TIListEnumerator(this);

		/// <summary>
		/// Add, Insert and Delete hide rather than override the base methods, so calls made through
		/// a TIFixedList reference, or from base methods such as Assign and SetCount, skip Notify;
		/// Clear overrides, so it always notifies.
		/// </summary>
		public void Delete(int Index)
		{
			var item = this[Index];
			base.Delete(Index);
			Notify(item, TListNotification.lnDeleted);
		}

		/// <summary>
		/// Deleting index 0 repeatedly notifies every item, nulls included, from first to last.
		/// </summary>
		public override void Clear()
		{
			while (Count > 0)
				Delete(0);
		}

		public int Add([In][IInterface] object Item)
		{
			var index = base.Add(Item);
			Notify(Item, TListNotification.lnAdded);
			return index;
		}

		public void Insert(int Index, [In][IInterface] object Item)
		{
			base.Insert(Index, Item);
			Notify(Item, TListNotification.lnAdded);
		}


		#endregion //public members

		#region IPersistent
		#endregion //IPersistent

		#region IUnknown
		#endregion //IUnknown

		#region CObject

		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaClass : TIFixedList.MetaClass
		{
			public static MetaClass Instance;
			static MetaClass() { Instance = new MetaClass(); RuntimeHelpers.RunClassConstructor(typeof(TIList).TypeHandle); }

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIList).TypeHandle;
				FClassParent = TIFixedList.MetaClass._ClassTypeInfo;
			}
			public virtual new object __n44d8890f883820620ec58307()
					=> new TIList();

			public override object __n44d8890f883820620ec58307([In]  object[] Heap, [In] int Size)
					=> new TIList(Heap, Size);
		}
		#endregion //CObject

	}
}
