/*
 * Readies the system, class, constant, variant and math units for the vector unit, and publishes
 * the names of six vector operations.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System;
	using System.Runtime.CompilerServices;

	public sealed class RSVector
	{
		private class UnitTypes // private
		{
			private string[] TVectorOperationNames;
			private TRSVectorList TRSVectorList;
		}

		static RSVector()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Position is the only link to an operation: Add is at 0 and Normalize at 5, placed after
		/// Subtract. Because the field is static readonly, the array reference is fixed but its
		/// elements can still be reassigned.
		/// </summary>
		public static readonly string[] VectorOperationNames = new string[6]
		{
			"Add",
			"CrossProduct",
			"Divide",
			"Multiply",
			"Subtract",
			"Normalize",
		};

		public static void Initialize()
		{
		}
	}
}
