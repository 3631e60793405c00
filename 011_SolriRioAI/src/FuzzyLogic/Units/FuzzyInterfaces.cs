/*
 * Declares an empty sealed class that has no members.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SolriRio.Common.Units;

namespace SolriRio.AI.FuzzyLogic.Units
{
	using FzyFloat = System.Double;

    public sealed class FuzzyInterfaces
    {
    }
		
}
