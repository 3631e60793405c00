/*
 * Lists the vector operation names and makes seven dependency units initialize, in the listed
 * order, before calling Initialize, which has an empty body.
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
	public sealed class RSVector
	{
		#region System

		#endregion System

		#region Classes

		#endregion Classes

		#region SysUtils

		#endregion SysUtils

		#region RSConstants

		#endregion RSConstants

		#region CommonInterfaces

		#endregion CommonInterfaces

		#region Variants

		#endregion Variants

		#region Math

		#endregion Math

		#region RSVector

		/// <summary>
		/// Six entries: index 0 is Add and index 5 is Normalize, with the first five in
		/// alphabetical order. readonly fixes the array reference, but any caller can still
		/// reassign its elements.
		/// </summary>
		public static readonly string[] VectorOperationNames = new string[6]{"Add", "CrossProduct", "Divide", "Multiply", "Subtract", "Normalize"};

		#endregion RSVector

		#region Initialization

		/// <summary>
		/// Two private static fields named after their types; TVectorOperationNames is declared as
		/// a string array.
		/// </summary>
		private static class UnitTypes
		{
			private static string[] TVectorOperationNames;
			private static TRSVectorList TRSVectorList;
		}

		/// <summary>
		/// Static field initializers run before this constructor body, so VectorOperationNames is
		/// already filled when the dependency units are initialized here.
		/// </summary>
		static RSVector()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RSConstants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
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
