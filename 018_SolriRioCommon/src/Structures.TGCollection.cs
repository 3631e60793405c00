using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SolriRio.Common
{

	/// <summary>
	/// Defines a value used when performing string operations.
	/// </summary>
	[TUnitName("SolriRio.Common.Structures")]
	public enum TStringOpsType : byte
	{
		/// <summary>
		/// Perform a case-sensitive string comparison.
		/// </summary>
		soCaseSensitive,

		/// <summary>
		/// Perform a case-insensitive string comparison.
		/// </summary>
		soCaseInsensitive,

		/// <summary>
		/// Perform a case-sensitive string comparison respecting the locale.
		/// </summary>
		soCaseSensitiveLocale,

		/// <summary>
		/// Perform a case-insensitive string comparison respecting the locale.
		/// </summary>
		soCaseInsensitiveLocale
	}

	/// TGCollection 
	/// <summary>		
	/// Provides the common functionality for the collection classes.
	/// <para>Inherits from: <see cref="TOwnedCollection"/></para>
	/// </summary>
	[TUnitName("SolriRio.Common.Structures")]
	public class TGCollection : TOwnedCollection
	{
		// TGCollection
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTGCollection : TOwnedCollection.__n8a68af197ef94bce945cea73
		{
			internal static MetaTGCollection ClassInstance;

			// Methods
			public MetaTGCollection()
			{
				this.FInstanceTypeHandle = typeof(TGCollection).TypeHandle;
				this.FClassParent = TOwnedCollection.__n8a68af197ef94bce945cea73.__nb235c1e93c71e7796b98d39c;
			}

			public virtual object __n44d8890f883820620ec58307(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass)
			{
				return new TGCollection(AOwner, ItemClass);
			}

			static MetaTGCollection()
			{
				// The metaclass singleton is created before the instance type is initialised, so
				// ClassInstance is ready when it is used.
				MetaTGCollection.ClassInstance = new TGCollection.MetaTGCollection();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCollection).TypeHandle);
			}
		}

		// Methods
		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			// Copies every item's DisplayName into the string list, with the item itself as the
			// object, inside BeginUpdate/EndUpdate so the list redraws once.
			if (Dest is TStrings)
			{
				(Dest as TStrings).BeginUpdate();
				try
				{
					(Dest as TStrings).Clear();
					for (
						int Cnt = 0, Last = (this.Count) - ((1));
						Cnt <= Last;
						Cnt++
					)
					{
						(Dest as TStrings).AddObject(this.get_Items(Cnt).DisplayName, this.get_Items(Cnt));
					}
				}
				finally{(Dest as TStrings).EndUpdate();}
			}
			else base.AssignTo(Dest);
		}

		/// <summary>
		/// Returns the first item whose DisplayName compares equal, or -1 if none matches or the
		/// collection is empty.
		/// </summary>
		public int IndexOf(string DisplayName)
		{
			for (int Cnt = 0, Last = (this.Count) - ((1)); Cnt <= Last; Cnt++)
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.get_Items(Cnt).DisplayName, DisplayName) == 0)
				{
					return Cnt;
				}
			}
			return -1;
		}

		static TGCollection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.Structures).TypeHandle);
		}

		public TGCollection(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass) : 
			base(AOwner, ItemClass)
		{
		}
	}

	/// TStringsSortCompare 
	/// <summary>
	/// User-defined method for comparing the order of items in a string list.
	/// </summary>
	/// <param name="List">The string list being sorted.</param>
	/// <param name="Index1">The index of the first item being compared.</param>
	/// <param name="Index2">The index of the second item being compared.</param>
	/// <returns>The result of the comparison.</returns>
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public delegate int TStringsSortCompare(TStrings List, int Index1, int Index2);
}
