/*
 * Forces the System and Types units' class constructors to run, then runs this unit's own empty
 * initialization step.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl.Units
{sealed class Windows
{
	static Windows()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
		InitializeUnit();
	}
	internal static void InitializeUnit()
	{
	}
}
}
