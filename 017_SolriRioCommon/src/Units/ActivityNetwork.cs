/*
 * Sets up the unit when its type loads. The static constructor first runs the class constructors
 * of the units it depends on, in the listed order, and then calls Initialize, which registers two
 * classes with the VCL streaming registry. Register is a separate entry point that adds one
 * component to the "Additional" palette page, and the static constructor does not call it.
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
	public sealed class ActivityNetwork
	{
		#region System

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region GGraph

		#endregion GGraph

		#region CommonInterfaces

		#endregion CommonInterfaces

		#region Registration

		public static void Register()
		{
			Borland.Vcl.Units.Classes.RegisterComponents("Additional", new __na21253d601aa31a4612b438b[]
			{
				TActivityNetwork.ct.ja
			});
		}
		#endregion Registration
		#region Initialization

		/// <summary>
		/// GGraph's initializer runs here before Initialize, so the classes GGraph registers are
		/// registered before this unit's two.
		/// </summary>
		static ActivityNetwork()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GGraph).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
			Borland.Vcl.Units.Classes.RegisterClasses(new __na21253d601aa31a4612b438b[]
			{
				TAOEEvent.cr.iy,
				TAOETask.cs.iz
			});
		}
		#endregion Initialization
	}

}
