/*
 * Defines five ushort message-number constants and makes System and Messages initialize before its
 * empty Initialize runs.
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
	public sealed class RSMessages
	{
		#region System

		#endregion System

		#region Messages

		/// <summary>
		/// RS_USER and RS_PARENTVALUEFONTCHANGED share the value 2474, so a handler that matches by
		/// number cannot tell them apart. The remaining constants follow one apart, from 2475 to
		/// 2477. As consts they are substituted wherever they are used.
		/// </summary>
		public const ushort RS_USER = 2474;
		public const ushort RS_PARENTVALUEFONTCHANGED = 2474;
		public const ushort RS_INVALIDATEPROPERTY = 2475;
		public const ushort RS_INVALIDATESCAN = 2476;
		public const ushort RS_UPDATE_COLEDITOR = 2477;

		#endregion Messages

		#region RSMessages

		#endregion RSMessages

		#region Initialization

		private static class UnitTypes
		{
			private static TRSInvalidateProperty TRSInvalidateProperty;
		}

		static RSMessages()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
