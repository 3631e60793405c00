/*
 * Sets up the interface collection unit. Its static constructor initializes the list, hash table,
 * structure, constant and helper units. The unit also supplies an in-place quicksort over an
 * ArrayList that uses a caller-supplied comparison. IFixedListSize and the SListEmpty resource key
 * are its public constants.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Collections;
	using System.Runtime.CompilerServices;

	public sealed class InterfaceCollections
	{
		private class UnitTypes // private
		{
			private TIHashtableEntry TIHashtableEntry;
			private TIHashtableEnumerator TIHashtableEnumerator;
			private object[] TInterfaceHeap;
			private object[] TSmallInterfaceHeap;
			private ArrayList TInternalList;
			private TListSortCompare2 TListSortCompare2;
			private object[] TInterfaceArray;
			private TIStringHashtableEntry TIStringHashtableEntry;
			private TIStringItem TIStringItem;
			private TIStringItem[] TIStringItemListArray;
			private TIStringItem PIStringItem;
			private TIStringItem[] TIStringItemList;
			private TStringsSortCompare TStringsSortCompare;
			private TIStringList TIStringList;
			private TInterfaceListIterator TInterfaceListIterator;
			private TListIterator TListIterator;
			private TFreeListIterator TFreeListIterator;
			private TStringsIterator TStringsIterator;
			private TIStringHashtableEnumerator TIStringHashtableEnumerator;
		}

		public const byte IFixedListSize = 25;

		[TResourceKeyString]
		public const string SListEmpty = "SolriRio.Common.InterfaceCollections:SListEmpty";

		static InterfaceCollections()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GHashTable).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Structures).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelperFunctions).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Sorts SortList[L..R] in place by partitioning around the middle element. L and R must be
		/// valid indexes with L &lt;= R, and SCompare returns a negative, zero or positive result.
		/// Items that compare equal may change order.
		/// </summary>
		internal static void QuickSort(ArrayList SortList, int L, int R, TListSortCompare2 SCompare)
		{
			int num;
			do
			{
				num = L;
				int num2 = R;
				// checked makes an overflowing L + R throw instead of wrapping. The shift halves
				// the sum to pick the middle index.
				object pivot = SortList[checked(L + R) >> 1];
				do
				{
					// The pivot value lies inside the range, so both scans stop at it or at a
					// swapped item without an explicit bounds test.
					while (SCompare(SortList[num], pivot) < 0)
					{
						num++;
					}
					while (SCompare(SortList[num2], pivot) > 0)
					{
						num2--;
					}
					// Trace for [3,1,2] with L=0 and R=2: the pivot is 1 and num stops at 0. num2
					// moves to 1, and the swap gives [1,3,2] with num=1 and num2=0.
					if (num <= num2)
					{
						object obj2 = SortList[num];
						SortList[num] = SortList[num2];
						SortList[num2] = obj2;
						num++;
						num2--;
					}
				}
				while (num <= num2);
				// Only the left part recurses. The right part is handled by setting L = num and
				// looping again while num < R.
				if (L < num2)
				{
					QuickSort(SortList, L, num2, SCompare);
				}
				L = num;
			}
			while (num < R);
		}

		public static void Initialize()
		{
		}
	}
}
