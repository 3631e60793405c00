/*
 * Extends an owned collection with two uses of each item's DisplayName: copying the items into a
 * TStrings list and finding an index by name.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
		[Borland.Delphi.TUnitName("SolriRio.Common.Structures")]
		public partial class TGCollection : Borland.Vcl.TOwnedCollection
		{
			[System.CLSCompliantAttribute(false)]
			[System.Runtime.InteropServices.ComVisibleAttribute(false)]
			public partial class MetaTGCollection : Borland.Vcl.TOwnedCollection.__n8a68af197ef94bce945cea73 {
				public static MetaTGCollection Instance;
				public MetaTGCollection() {
					FInstanceTypeHandle = typeof(TGCollection).TypeHandle;
					// The parent link points to the base owned-collection meta class.
					FClassParent = Borland.Vcl.TOwnedCollection.__n8a68af197ef94bce945cea73.__nb235c1e93c71e7796b98d39c;
				}
				
				public override object __n44d8890f883820620ec58307(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582))] Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass) {
					return (object) new TGCollection(AOwner, ItemClass);
				}
				
				static MetaTGCollection() {
					Instance = new SolriRio.Common.TGCollection.MetaTGCollection();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TGCollection).TypeHandle);
				}
			}
			
			/// <summary>
			/// For a TStrings target, replaces its contents with one line per item, in collection
			/// order, with the DisplayName as text and the item itself as the attached object; any
			/// other target goes to the base class.
			/// </summary>
			protected internal  override void AssignTo(System.MarshalByRefObject Dest) {
				int i;
				if ((Dest is Borland.Vcl.TStrings))
				{
					(Dest as Borland.Vcl.TStrings).BeginUpdate();
					// EndUpdate in finally keeps the BeginUpdate pair balanced even if Clear or
					// AddObject throws.
					try
					{
						(Dest as Borland.Vcl.TStrings).Clear();
						for (i = 0; i <= (Count - 1); i = (i + 1))
						{
							(Dest as Borland.Vcl.TStrings).AddObject(this[i].DisplayName, (object)this[i]);
						}
					}
					finally
					{
						(Dest as Borland.Vcl.TStrings).EndUpdate();
					}
				}
				else
				{
					base.AssignTo(Dest);
				}
			}
			
			/// <summary>
			/// Scans in order and returns the first index whose DisplayName compares to 0 against
			/// the argument, or -1 when none does; with duplicate names only the first is found.
			/// </summary>
			public int IndexOf(string DisplayName) {
				int Result;
				int i;
				Result = -1;
				for (i = 0; i <= (Count - 1); i = (i + 1))
				{
					if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this[i].DisplayName, DisplayName) == 0))
					{
						Result = i;
						break;
					}
				}
				return Result;
			}
			
			public TGCollection(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582))]Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass) : 
					base(AOwner, ItemClass)
			{
			}
			
			static TGCollection() {
				// Runs the Structures unit type's static constructor before this class is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.Structures).TypeHandle);
			}
		}
}
