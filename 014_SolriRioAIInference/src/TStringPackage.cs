/*
 * Rule package that groups the string functions. CreateFunctions calls the base version, then adds
 * one instance of each string function to Functions. The nested MetaTStringPackage is the class
 * reference that creates the package for an owner component.
 */
using Borland.Vcl;
using System.ComponentModel;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
  public class TStringPackage : TUserPackage
    {
      /// <summary>The package's class reference (the design-time palette registers it).</summary>
      [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
      public class MetaTStringPackage : TUserPackage.MetaClass
      {
        /// <summary>
        /// One shared metaclass instance is kept in this static field.
        /// </summary>
        public static MetaTStringPackage Instance = new MetaTStringPackage();
        /// <summary>
        /// The constructor records TStringPackage's type handle and links TUserPackage's metaclass
        /// as its parent.
        /// </summary>
        public MetaTStringPackage() { FInstanceTypeHandle = typeof(TStringPackage).TypeHandle; FClassParent = TUserPackage.MetaClass.Instance; }
        /// <summary>
        /// This override returns a new TStringPackage owned by the given component.
        /// </summary>
        public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) => new TStringPackage(AOwner);
      }

      protected internal override void CreateFunctions()
      {
        // The base call runs first, so any functions it adds come before the string functions in
        // Functions.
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
