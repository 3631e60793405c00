/*
 * Specializes the fuzzy set so that equality means a match. Another fuzzy set, or a fuzzy engine
 * value, is compared through Iterate with the minimum-threshold operator. An integer or float
 * value matches when its degree of membership passes the variable's threshold. Anything else
 * compares unequal.
 */
namespace SolriRio.AI.Inference
{
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.Inference.Units;
    
    // Translated from file IEFuzzyLogic.pas
    // SolriRio.AI.Inference.IEFuzzyLogic
    public class TIEFuzzySet : TIFuzzySet
    {
        public override bool Equals([In] [Borland.Delphi.IInterface] object AValue)
        {
            object localAValue = AValue;
            bool result;
            object casted;
            // Supports both tests for the interface and returns the cast object in casted, so the
            // second test reuses the same variable.
            if (Borland.Vcl.Units.SysUtils.Supports(localAValue, typeof(IFuzzySet).TypeHandle, out casted))
            {
                result = this.Iterate(casted as IFuzzySet, this.FuzzyOperatorMinThreshold);
            }
            else if (Borland.Vcl.Units.SysUtils.Supports(localAValue, typeof(IIEValue).TypeHandle, out casted))
            {
                IIEValue value = casted as IIEValue;
                switch (value.DType)
                {
                    case TIEType.dtInteger:
                    case TIEType.dtFloat:
                        // The comparison is strictly greater, so with a threshold of 0.5 a
                        // membership degree of 0.6 matches but 0.5 does not.
                        result = this.DegreeOfMembership(value.AsNumeric) > this.Variable.Threshold;
                        break;
                    case TIEType.dtFuzzy:
                        result = this.Iterate(value.AsFuzzy, this.FuzzyOperatorMinThreshold);
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            else
            {
                // Objects that support neither interface are never equal to this set.
                result = false;
            }
            return result;
        }

        static TIEFuzzySet()
        {
            // Runs IEFuzzyLogic's static constructor before this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEFuzzyLogic).TypeHandle);
        }
        
        public TIEFuzzySet([In] IFuzzyVariable Variable, [In] string Name) : 
                base(Variable, Name)
        {
        }

        /// <summary>
        /// The class reference the engine's fuzzy variables create their sets with.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new class MetaClass : TIFuzzySet.MetaClass
        {
            public static new readonly MetaClass Instance = new MetaClass();
            public MetaClass()
            {
                // Makes the metaclass refer to TIEFuzzySet rather than the base fuzzy set.
                FInstanceTypeHandle = typeof(TIEFuzzySet).TypeHandle;
            }
        }
    }
}
