/*
 * Holds the unit's one constant and makes its dependency units initialize before it is used. The
 * static constructor runs ten class constructors in the listed order, each at most once per
 * application domain, and then calls Initialize, whose body is empty.
 */
using System;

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
	public sealed class DataStructures
	{
		#region System

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region CommonInterfaces

		#endregion CommonInterfaces

		#region Contnrs

		#endregion Contnrs

		#region GLists

		#endregion GLists

		#region RSConstants

		#endregion RSConstants

		#region RTLConsts

		#endregion RTLConsts

		#region Consts

		#endregion Consts

		#region Math

		#endregion Math

		#region DataStructures

		/// <summary>
		/// Equals int.MinValue + 1, one above the smallest int. Because it is a const, its value is
		/// copied into callers at compile time, so changing it means rebuilding them.
		/// </summary>
		public const int NoPriority = -2147483647;

		#endregion DataStructures

		#region Initialization

		/// <summary>
		/// Declares one private static field for each listed type, and each field is named after
		/// its type.
		/// </summary>
		private static class UnitTypes
		{
			private static TCompareFunc TCompareFunc;
			private static TICompareFunc TICompareFunc;
			private static THeapOrder THeapOrder;
		}

		/// <summary>
		/// Consts are substituted where they are used, so reading NoPriority does not run this
		/// constructor, but calling Initialize does.
		/// </summary>
		static DataStructures()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
		}
		#endregion Initialization
	}

}
