/*
 * Readies the system and Classes units the first time this class is used, then calls an Initialize
 * that does nothing. No constants or helpers are declared here.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class ListColl
	{
		private class UnitTypes // private
		{
			private TForEachProc TForEachProc;
			private TFirstLastFunc TFirstLastFunc;
			private TListCollection TListCollection;
		}

		static ListColl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
