/*
 * Provides a recursive in-place quicksort over an ArrayList, one message key and a fixed list
 * size. It also makes thirteen dependency units initialize before Initialize, which is empty.
 * QuickSort partitions around a middle pivot, recurses into the left part and loops over the right
 * part, so only the left side adds stack depth.
 */
using System.Collections;

using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Containers;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.ToolsApi;

namespace SolriRio.Common.Units
{
	public sealed class InterfaceCollections
	{
		#region Resources

		[TResourceKeyString]
		public const string SListEmpty = "SolriRio.Common.InterfaceCollections:SListEmpty";

		#endregion Resources

		#region System

		#endregion System

		#region JclBase

		#endregion JclBase

		#region RSConstants

		/// <summary>
		/// A byte const, so a value above 255 would not compile, and it is substituted wherever it
		/// is used.
		/// </summary>
		public const byte IFixedListSize = 25;

		#endregion RSConstants

		#region Windows

		#endregion Windows

		#region Classes

		/// <summary>
		/// Sorts SortList[L..R] in place, with both bounds inclusive, in the order SCompare gives.
		/// L and R must be valid indices because the pivot is read before any check. Trace on 3,1,2
		/// with L=0 and R=2: the pivot is 1, and the first pass swaps to 1,3,2 and leaves I=1, J=0.
		/// The loop then sorts 1..2 with pivot 3 and swaps to give 1,2,3.
		/// </summary>
		internal static void QuickSort(ArrayList SortList, int L, int R, TListSortCompare2 SCompare)
		{
			int I;
			do
			{
				I = L;
				int J = R;
				// Keeps the pivot's value, not its index, so later swaps that move the pivot do
				// not change what the scans compare against. (L+R)>>1 halves the sum, which picks
				// the middle slot.
				object P = SortList[(L+R) >> 1] as object;
				while (true)
				{
					// Each scan stops at an item equal to P or at one already swapped into place,
					// which keeps it inside L..R. Items equal to P are swapped as well, so the
					// sort is not stable.
					while (SCompare(SortList[I] as object, P) < 0)
					{
                        I = I+1;
					}
					while (SCompare(SortList[J] as object, P) > 0)
					{
                        J = J-1;
					}
					if (I <= J)
					{
						object T = SortList[I];
						SortList[I] = SortList[J];
						SortList[J] = T;
						I = I+1;
                        J = J-1;
					}
					if (I > J) break;
					
				}
				if (L < J) QuickSort(SortList, L, J, SCompare);
				L = I;
			} 
			while (I < R);
		}

		#endregion Classes

		#region GLists

		#endregion GLists

		#region GHashTable

		#endregion GHashTable

		#region Structures

		#endregion Structures

		#region CommonInterfaces

		#endregion CommonInterfaces

		#region SysConsts

		#endregion SysConsts

		#region JclResources

		#endregion JclResources

		#region RTLConsts

		#endregion RTLConsts

		#region Consts

		#endregion Consts

		#region SysUtils

		#endregion SysUtils

		#region HelperFunctions

		#endregion HelperFunctions

		#region Initialization

		private static class UnitTypes
		{
			private static TIHashtableEntry TIHashtableEntry;
			private static TIHashtableEnumerator TIHashtableEnumerator;
			private static TIFixedListEnumerator TIFixedListEnumerator;

			private static object[] TInterfaceHeap;
			private static object[] TSmallInterfaceHeap;
			private static TGInterfaceListEnumerator TGInterfaceListEnumerator;

			private static ArrayList TInternalList;
			private static TListSortCompare2 TListSortCompare2;
			private static TIListEnumerator TIListEnumerator;

			private static object[] TInterfaceArray;
			private static TIStringHashtableEntry TIStringHashtableEntry;
			private static TIQueue TIQueue;
			private static TIStack TIStack;

			private static TIStringItem TIStringItem;
			private static TIStringItem[] TIStringItemListArray;

			private static TIStringItem PIStringItem;
			private static TIStringItem[] TIStringItemList;
			private static TStringsSortCompare TStringsSortCompare;
			private static TIStringList TIStringList;

			private static TInterfaceListIterator TInterfaceListIterator;
			private static TListIterator TListIterator;
			private static TFreeListIterator TFreeListIterator;

			private static TStringsIterator TStringsIterator;
			private static TIStringHashtableEnumerator TIStringHashtableEnumerator;
		}

		static InterfaceCollections()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GHashTable).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Structures).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysConst).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelperFunctions).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
