/*
 * Holds the Structures unit's resource key and its static startup. The static constructor runs the
 * System, Classes, Menus, RTLConsts, SysUtils and Consts unit constructors in that order before
 * calling Initialize, which is empty.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.Common
{
	namespace Units
	{
		public sealed class Structures
		{
			/// <summary>
			/// The value is the lookup key in "unit:name" form, the same form passed to
			/// LoadResString, not the message text.
			/// </summary>
			[Borland.Delphi.TResourceKeyString()]
			public const string SStringListFull = "SolriRio.Common.Structures:SStringListFull";

			/// <summary>
			/// Runs the dependent units first so their static state exists before Initialize runs.
			/// </summary>
			static Structures()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle);
				Initialize();
			}

			public static void Initialize()
			{
			}

			/// <summary>
			/// Lists one private field per type name it refers to, each field named after its own
			/// type.
			/// </summary>
			private sealed class _Private_
			{
				private TListElementChangeEvent TListElementChangeEvent;
				private TForEachFilterMethod TForEachFilterMethod;
				private TForEachObjectMethod TForEachObjectMethod;
				private TForEachFilterProc TForEachFilterProc;
				private TForEachObjectProc TForEachObjectProc;
				private TCompareTextProc TCompareTextProc;
				private IStringsOwner IStringsOwner;
				private TSFCList TSFCList;
				private TSFCFreeList TSFCFreeList;
				private TGStringItem TGStringItem;
				private TGStringItem[] TGStringItemList;
				private TStringOpsType TStringOpsType;
				private TGStringList TGStringList;
				private TGCollectionItem TGCollectionItem;
				private TMaxCountStrings TMaxCountStrings;
				private TRecentFiles TRecentFiles;
			}
		}
	}
}
