using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.AI.FuzzyLogic.Units;

namespace SolriRio.AI.Inference.Units
{
	/// <summary>Represents IE static values used within Production Rules and Functions.</summary>
	public sealed class IEValue
	{
        public static IIEValue FCTrue;
        public static IIEValue FCFalse;
        public static IIEValue FCEmptyString;
        public static IIEValue FCNil;
        public static IIEValue FCNilList;
        public static IIEValue FCCatch;
        public static IIEValue FCFinally;
        public static IIEValue FCExcept;
        public static IIEValue FCElse;
        public static IIEValue FCDo;
        public static IIEValue FCEOF;
        public static IIEValue FCThen;
        public static IIEValue FCPI;
        public static IIEValue FCZero;

        static IEValue()
        {
            InitializeConstants();
        }

        public static bool IsValueConstant([In] IIEValue Value)
        {
            // Matches by reference, so an equal value created elsewhere is not reported as a
            // constant.
            return Value == FCTrue || Value == FCFalse || Value == FCEmptyString || Value == FCNil || Value == FCNilList || Value == FCCatch || Value == FCFinally || Value == FCExcept || Value == FCElse || Value == FCDo || Value == FCEOF || Value == FCThen || Value == FCPI || Value == FCZero;
        }

        private static void InitializeConstants()
        {
            FCTrue = new TIEValue("TRUE", TIEType.dtAtom);
            FCFalse = new TIEValue("FALSE", TIEType.dtAtom);
            // FCNil is the empty symbol and FCEmptyString the empty string, so the two are not equal.
            FCNil = new TIEValue("", TIEType.dtAtom);
            // FCNilList holds a single shared empty vector, so it must not be modified.
            FCNilList = new TIEValue((IValueVector) new TValueVector());
            FCCatch = new TIEValue("catch", TIEType.dtAtom);
            FCExcept = new TIEValue("except", TIEType.dtAtom);
            FCFinally = new TIEValue("finally", TIEType.dtAtom);
            FCElse = new TIEValue("else", TIEType.dtAtom);
            FCDo = new TIEValue("do", TIEType.dtAtom);
            FCEOF = new TIEValue("EOF", TIEType.dtAtom);
            FCThen = new TIEValue("then", TIEType.dtAtom);
            // PI and zero are float values and the empty string a string; the other keywords are
            // symbols, with TRUE, FALSE and EOF in upper case and the rest in lower case.
            FCPI = new TIEValue(3.141592653589793);
            FCEmptyString = new TIEValue("", TIEType.dtString);
            FCZero = new TIEValue(0.0);
        }
    }
}
