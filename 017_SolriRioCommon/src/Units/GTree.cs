/*
 * Declares the tree unit's five error-message keys and makes System, SysUtils, Classes and GLists
 * initialize, in that order, before calling Initialize, whose body is empty.
 */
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
	public sealed class GTree
	{
		#region Resources

		/// <summary>
		/// Each value is a lookup key made of the namespace, a colon and the constant name; only
		/// the part after the colon differs among the five.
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

		#endregion Resources

		#region System

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region GLists

		#endregion GLists

		#region GTree

		#endregion GTree

		#region Initialization

		/// <summary>
		/// One private static field for each listed type, named after it. TRSTreeItem is declared
		/// as plain object rather than a specific type.
		/// </summary>
		private static class UnitTypes
		{
			private static TTraversalOrder TTraversalOrder;
			private static ETreeException ETreeException;
			private static object TRSTreeItem;

			private static TBalanceFactor TBalanceFactor;
			private static TPriorityOrder TPriorityOrder;
		}

		/// <summary>
		/// Runs once, before the first use of a static member of GTree such as Initialize. The
		/// constant keys above do not trigger it.
		/// </summary>
		static GTree()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
