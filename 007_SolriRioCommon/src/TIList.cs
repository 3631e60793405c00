/*
 * Provides a list type whose Clone creates the copy through the factory of the runtime class's
 * metaclass and then fills it with Assign, so a subclass clones to its own type. Nested class bq
 * is the metaclass for TIList, linked to its parent metaclass and creating plain TIList objects.
 */
using Borland.Vcl.Units;
using SolriRio.Common.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
	/// <remarks>
	/// Unit SolriRio.Common.InterfaceCollections
	/// </remarks>
	public partial class TIList : TGInterfaceList
	{
		public virtual TIList Clone()
		{
			// This cast relies on every subclass metaclass deriving from bq, as TIFixedList.MetaClass does.
			TIList b = ((object)ClassType() as TIList.bq).__n44d8890f883820620ec58307() as TIList;
			b.Assign(this);

			return b;
		}

		static TIList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
		}

		public TIList()
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class bq : TGInterfaceList.br
		{
			public bq()
			{
				FInstanceTypeHandle = typeof(TIList).TypeHandle;
				FClassParent = TGInterfaceList.br.hi;
			}

			static bq()
			{
				hh = new TIList.bq();
				RuntimeHelpers.RunClassConstructor(typeof(TIList).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				object result = new TIList();

				return result;
			}
		}
	}
}
