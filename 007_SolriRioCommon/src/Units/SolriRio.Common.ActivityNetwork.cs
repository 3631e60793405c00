/*
 * Initializes the units this code depends on, registers TAOEEvent and TAOETask so they can be
 * found by class name, and offers Register to place TActivityNetwork on the Additional palette
 * page.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class ActivityNetwork
	{
		static ActivityNetwork()
		{
			// Each dependency's class constructor runs first, so its registrations and state are
			// ready before Initialize runs at the end.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GGraph).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
			Initialize();
		}

		public static void Register()
		{
			Classes.RegisterComponents("Additional", new __na21253d601aa31a4612b438b[1] { TActivityNetwork.TActivityNetworkClass.Instance, });
		}

		public static void Initialize()
		{
			Classes.RegisterClasses(new __na21253d601aa31a4612b438b[2]
			{
				TAOEEvent.TAOEEventClass.Instance,
				TAOETask.TAOETaskClass.Instance,
			});
		}
	}
}
