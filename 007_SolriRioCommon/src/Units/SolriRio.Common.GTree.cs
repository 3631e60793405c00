/*
 * Initializes the system, SysUtils, Classes and GLists units for the tree unit. It publishes five
 * resource keys for tree errors: node capacity, unknown error, node type change, invalid index and
 * mismatched owner.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class GTree
	{
		private class UnitTypes // private
		{
			private TTraversalOrder TTraversalOrder;
			private ETreeException ETreeException;
			private object TRSTreeItem;
			private TBalanceFactor TBalanceFactor;
			private TPriorityOrder TPriorityOrder;
		}

		/// <summary>
		/// GLists is readied after the core units and before the empty Initialize runs.
		/// </summary>
		static GTree()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Each key is the unit name and the identifier joined by a colon. The message text is not
		/// in it.
		/// </summary>
		[TResourceKeyString]
		public const string TreeNodeCapacityError = "SolriRio.Common.GTree:TreeNodeCapacityError";

		[TResourceKeyString]
		public const string TreeNodeUnknownError = "SolriRio.Common.GTree:TreeNodeUnknownError";

		[TResourceKeyString]
		public const string TreeNodeTypeChange = "SolriRio.Common.GTree:TreeNodeTypeChange";

		[TResourceKeyString]
		public const string TreeInvalidIndex = "SolriRio.Common.GTree:TreeInvalidIndex";

		[TResourceKeyString]
		public const string TreeMismatchedOwner = "SolriRio.Common.GTree:TreeMismatchedOwner";

		public static void Initialize()
		{
		}
	}
}
