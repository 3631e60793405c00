using Borland.Delphi;

namespace SolriRio.Common
{
	/// TSkipTest 
	/// <summary>
	/// User-defined method for testing whether a character should be skipped.
	/// </summary>
	[TUnitName("SolriRio.Common.GParser")]
	public delegate bool TSkipTest(char Character);
}
