using Borland.Vcl;
using System.ComponentModel;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
  /// <summary>
  /// Function library holding the text functions.
  /// </summary>
  public class TStringPackage : TUserPackage
    {
      /// <summary>
      /// Each function added here is registered with this package; the set must not hold two
      /// functions with the same name.
      /// </summary>
      protected internal override void CreateFunctions()
      {
        base.CreateFunctions();
        Functions.Add(new TLowerCaseFunction());
        Functions.Add(new TStrCatFunction());
        Functions.Add(new TStrCompFunction());
        Functions.Add(new TStrIndexFunction());
        Functions.Add(new TStrLengthFunction());
        Functions.Add(new TSubStringFunction());
        Functions.Add(new TSymCatFunction());
        Functions.Add(new TUpperCaseFunction());
        Functions.Add(new TStrFormatFunction());
      }
      public TStringPackage(Component AOwner) : base(AOwner)
      {
      }
  }

}
