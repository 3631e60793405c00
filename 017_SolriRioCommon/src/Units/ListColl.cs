/*
 * Makes System and Classes initialize, in that order, before calling Initialize, whose body is
 * empty.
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
	public sealed class ListColl
	{
		#region System

		#endregion System

		#region Classes

		#endregion Classes

		#region ListColl

		#endregion ListColl

		#region Initialization

		/// <summary>
		/// One private static field for each of the three listed types, and each field is named
		/// after its type.
		/// </summary>
		private static class UnitTypes
		{
			private static TForEachProc TForEachProc;
			private static TFirstLastFunc TFirstLastFunc;
			private static TListCollection TListCollection;
		}

		static ListColl()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
