/*
 * Defines custom window message numbers offset from WM_USER, after readying the system and
 * Messages units.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class RSMessages
	{
		private class UnitTypes // private
		{
			private TRSInvalidateProperty TRSInvalidateProperty;
		}

		static RSMessages()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// WM_USER is 0x0400 (1024), so RS_USER is 2474 and the four messages below are 2474 to
		/// 2477. Each const sum must fit in a ushort.
		/// </summary>
		public const ushort RS_USER = 1450 + Messages.WM_USER;

		public const ushort RS_PARENTVALUEFONTCHANGED = RS_USER + 0;

		public const ushort RS_INVALIDATEPROPERTY = RS_USER + 1;

		public const ushort RS_INVALIDATESCAN = RS_USER + 2;

		public const ushort RS_UPDATE_COLEDITOR = RS_USER + 3;

		public static void Initialize()
		{
		}
	}
}
