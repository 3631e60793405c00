/*
 * Initializes the runtime, collection, constant and math units in a fixed order the first time
 * this class is used, and publishes the NoPriority constant. Its Initialize step does nothing.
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

	public sealed class DataStructures
	{
		private class UnitTypes // private
		{
			private TCompareFunc TCompareFunc;
			private TICompareFunc TICompareFunc;
			private THeapOrder THeapOrder;
		}

		/// <summary>
		/// The class constructors run in the listed order, so CommonInterfaces, GLists and the rest
		/// are set up before Initialize is called last.
		/// </summary>
		static DataStructures()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Equals Int32.MinValue + 1. Because it is a const, its value is copied into each caller
		/// at compile time, so code that uses it must be rebuilt after it changes.
		/// </summary>
		public const int NoPriority = -2147483647;

		public static void Initialize()
		{
		}
	}
}
