/*
 * Collects the trigonometry and angle-conversion functions into a package component for the
 * engine. CreateFunctions lets the base class add its entries first and then appends one fresh
 * instance of each function class, in the listed order, to Functions. A nested MetaClass singleton
 * builds packages for a given owner Component, and the static constructor makes sure the
 * TrigonometryPackage unit type is initialised before any package exists.
 */
namespace SolriRio.AI.Inference
{
    using Borland.Delphi;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.Inference.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;

    /// <summary>
    /// A built-in package of trigonometry functions for InfoEngine.
    /// </summary>
    /// <remarks>
    /// This package defines functions for trigonometric operations on angles.   
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TTrigonometryPackage : TUserPackage
    {
        /// <summary>
        /// The package metaclass records TTrigonometryPackage as the type it builds and chains to
        /// the base package metaclass singleton.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TUserPackage.MetaClass
        {
            public static TTrigonometryPackage.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TTrigonometryPackage).TypeHandle;
                this.FClassParent = TUserPackage.MetaClass.Instance;
            }

            static MetaClass()
            {
                // Instance is set before the package's static constructor is forced to run.
                TTrigonometryPackage.MetaClass.Instance = new TTrigonometryPackage.MetaClass();
                
                RuntimeHelpers.RunClassConstructor(typeof(TTrigonometryPackage).TypeHandle);
            }

            /// <summary>
            /// Unlike the function metaclasses, this factory takes the owning Component and passes
            /// it to the package constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TTrigonometryPackage(AOwner);
            }
        }

        protected internal override void CreateFunctions()
        {
            // Base entries are added first, so they precede the 37 functions appended below.
            base.CreateFunctions();

            // Each entry is a new instance built with its parameterless constructor; a function
            // class not listed here is not part of this package.
            Functions.Add(new TACosFunction());
            Functions.Add(new TACosHFunction());
            Functions.Add(new TACotFunction());
            Functions.Add(new TACotHFunction());
            Functions.Add(new TACscFunction());
            Functions.Add(new TACscHFunction());
            Functions.Add(new TASecFunction());
            Functions.Add(new TASecHFunction());
            Functions.Add(new TASinFunction());
            Functions.Add(new TASinHFunction());
            Functions.Add(new TATanFunction());
            Functions.Add(new TATan2Function());
            Functions.Add(new TATanHFunction());
            Functions.Add(new TCosFunction());
            Functions.Add(new TCosHFunction());
            Functions.Add(new TCotFunction());
            Functions.Add(new TCotHFunction());
            Functions.Add(new TCscFunction());
            Functions.Add(new TCscHFunction());
            Functions.Add(new TCycleRadFunction());
            Functions.Add(new TDegGradFunction());
            Functions.Add(new TDegRadFunction());
            Functions.Add(new TDistanceFunction());
            Functions.Add(new TDistanceSqrFunction());
            Functions.Add(new TDistanceManhattanFunction());
            Functions.Add(new TGradDegFunction());
            Functions.Add(new TGradRadFunction());
            Functions.Add(new THypotenuseFunction());
            Functions.Add(new TRadCycleFunction());
            Functions.Add(new TRadDegFunction());
            Functions.Add(new TRadGradFunction());
            Functions.Add(new TSecFunction());
            Functions.Add(new TSecHFunction());
            Functions.Add(new TSinFunction());
            Functions.Add(new TSinHFunction());
            Functions.Add(new TTanFunction());
            Functions.Add(new TTanHFunction());
        }

        /// <summary>
        /// Runs the TrigonometryPackage unit type's static constructor before any package is
        /// created.
        /// </summary>
        static TTrigonometryPackage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        public TTrigonometryPackage(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
