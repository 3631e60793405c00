/*
 * Readies the system, SysUtils, Classes, RSConstants and HelperFunctions units the first time the
 * bit-encoding unit is used, then runs an empty Initialize.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class RSEncodedBits
	{
		private class UnitTypes // private
		{
			private byte[] TRSBitByteArray;
			private TRSEncodedBits TRSEncodedBits;
		}

		/// <summary>
		/// A first outside call to Initialize triggers this constructor, which calls Initialize
		/// itself. As a result, the body runs once here and again for the caller.
		/// </summary>
		static RSEncodedBits()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelperFunctions).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
