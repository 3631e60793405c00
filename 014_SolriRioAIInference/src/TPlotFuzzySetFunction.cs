/*
 * Draws fuzzy sets as a text chart on an inference-engine I/O stream. Call reads five or more
 * arguments: a stream identifier, plot characters, low and high limits, and either fuzzy values or
 * facts, or the name of a fuzzy type. It samples each set's degree of membership into a 21-row by
 * 50-column character grid, then prints the grid with degree labels and an x-axis. InitMetaData
 * registers the function's name, help text and argument count range.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Engine user function; Call does the plotting and always returns true unless it throws.
    /// </summary>
    public class TPlotFuzzySetFunction : TIEUserFunction
    {
        protected internal override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // Each row is one membership level: row n holds degree n/20, so row 20 is 1.0 and row
            // 0 is 0.0; byte 0 of a row stores its printable length and bytes 1..50 hold the
            // columns.
            byte[][] Rows = new byte[21][];
            for (int RowCounter = 0; RowCounter < Rows.Length; RowCounter++)
            {
                Rows[RowCounter] = new byte[51];
            }

            int I;
            double X;
            AnsiChar PlotChar;
            int ValueCounter;
            string IOStreamIdentifier;
            AnsiString PlotChars;
            double LowLimit, HighLimit;
            SolriRio.AI.FuzzyLogic.IFuzzySet FactFuzzySet = null;
            SolriRio.AI.FuzzyLogic.IFuzzyVariable FuzzyVariable;
            SolriRio.AI.FuzzyLogic.IFuzzySet FuzzySet;
            IIEValue FunCallValue;
            IFact Fact;
            double DegreeStep;
            System.Text.StringBuilder ValuesString;
            bool AllAreFuzzyVariables;
            int VariableSetCounter, VariableCounter;
            SolriRio.AI.FuzzyLogic.IFuzzySet VariableFuzzySet;
            TInferenceEngine InferenceEngine;
            base.Call(FunCall, Context, ref Result);
            IOStreamIdentifier = FunCall[0].Resolve(Context).AsString;
            PlotChars.Data = System.Text.Encoding.Default.GetBytes(FunCall[1].Resolve(Context).AsString);
            FunCallValue = FunCall[4].Resolve(Context);
            // Any type other than dtFuzzy starts out meaning "plot every defined set of a named
            // variable"; the fact-id case below switches this back to false.
            AllAreFuzzyVariables = !(TIEType.dtFuzzy == FunCallValue.DType);

            switch (FunCallValue.DType)
            {
                case TIEType.dtInteger:
                case TIEType.dtFactId:
                    // Integer and fact-id values are both looked up as fact ids; the fact must
                    // exist and carry a fuzzy slot.
                    Fact = ((TInferenceEngine)Context.Engine).Facts.get_FactById(FunCallValue.AsFactId);
                    if (Fact == null) { throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoSuchFact), new object[1] { FunCallValue.ToString })); }

                    FactFuzzySet = IEHelperFunctions.GetFuzzySlot(Fact);

                    if (FactFuzzySet == null) { throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNotFuzzyFact)); }

                    FuzzyVariable = FactFuzzySet.Variable;
                    AllAreFuzzyVariables = false;
                    break;
                case TIEType.dtFuzzy:
                    FactFuzzySet = FunCallValue.AsFuzzy;
                    FuzzyVariable = FactFuzzySet.Variable;
                    break;
                default:
                    // Any other type is taken as a defined type name, and its fuzzy variable's
                    // sets are plotted.
                    FuzzyVariable = ((TInferenceEngine)Context.Engine).DefinedTypes.get_Item(FunCallValue.AsString).FuzzyType;
                    break;
            }

            FunCallValue = FunCall[2].Resolve(Context);
            // The bitmask test accepts only numeric types; a numeric low limit is raised to the
            // variable minimum if below it, otherwise the variable or set minimum is used.
            if ((byte)FunCallValue.DType < 32 && ((uint)IEConsts.IENumericTypes & (1u << (byte)FunCallValue.DType)) != 0) { LowLimit = FunCallValue.AsNumeric; if (FuzzyVariable != null && LowLimit < FuzzyVariable.Minimum) { LowLimit = FuzzyVariable.Minimum; } }
            else { if (FuzzyVariable == null) { LowLimit = FactFuzzySet.XMinimum; } else { LowLimit = FuzzyVariable.Minimum; } }

            FunCallValue = FunCall[3].Resolve(Context);
            // Same rule for the high limit, lowered to the variable maximum when it exceeds it.
            if ((byte)FunCallValue.DType < 32 && ((uint)IEConsts.IENumericTypes & (1u << (byte)FunCallValue.DType)) != 0) { HighLimit = FunCallValue.AsNumeric; if (FuzzyVariable != null && HighLimit > FuzzyVariable.Maximum) { HighLimit = FuzzyVariable.Maximum; } }
            else { if (FuzzyVariable == null) { HighLimit = FactFuzzySet.XMaximum; } else { HighLimit = FuzzyVariable.Maximum; } }

            // Equal limits would give a zero step, so they are rejected along with reversed ones.
            if (LowLimit >= HighLimit) { throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SInvalidLowHiLimits), new object[2] { LowLimit, HighLimit })); }

            I = (int)Rows.GetUpperBound(0);
            // Resets every row to 50 blank columns, counting from the last row down to row 0.
            while (I != -1) { Rows[I][0] = 50; for (int Column = 1; Column <= 50; Column++) { Rows[I][Column] = (byte)' '; } --I; }

            ValueCounter = 0;

            // Fifty samples per set; for limits 0 and 100 the step is 2, so X runs 0, 2, ..., 98.
            DegreeStep = (HighLimit - LowLimit) / 50.0D;

            ValuesString = new System.Text.StringBuilder();

            if (AllAreFuzzyVariables == false)
            {
                // FuzzySet keeps the first set so the mismatch error below can name it.
                FuzzySet = FactFuzzySet;
                do
                {
                    // The first value comes from the switch above; later arguments 5, 6, ... are
                    // converted here.
                    if (ValueCounter > 0) { FactFuzzySet = IEHelperFunctions.GetFuzzySetFromValue(FunCall[4 + ValueCounter], Context); }

                    // Every plotted set must belong to the same variable as the first, since they
                    // share one x-axis.
                    if (FactFuzzySet.Variable != FuzzyVariable)
                    {
                        throw new EIEException(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SDifferentFuzzyVariables), new object[4] { FuzzySet.Name, FuzzyVariable.Name, FactFuzzySet.Name, FactFuzzySet.Variable.Name }));
                    }

                    ++ValueCounter;
                    // The n-th set uses the n-th plot character; when there are more sets than
                    // characters, the last character is reused.
                    if (ValueCounter > PlotChars.Data.Length) { PlotChar = (AnsiChar)(PlotChars.Data)[PlotChars.Data.Length - 1]; }
                    else { PlotChar = (AnsiChar)(PlotChars.Data)[ValueCounter - 1]; }

                    ValuesString.Append(' ').Append(FactFuzzySet.Name).Append('(').Append((char)(int)PlotChar).Append(')');

                    I = 1;
                    X = LowLimit;
                    // Degree is capped at 1 and scaled to a row, e.g. 0.43 * 20 = 8.6 rounds to
                    // row 8; a later set drawn in the same cell overwrites an earlier one.
                    if (I <= 50) { do { Rows[(int)System.Math.Round(Borland.Vcl.Units.Math.MinValue(new double[2] { FactFuzzySet.DegreeOfMembership(X), 1.0D }) * 20.0D)][I] = (byte)(int)PlotChar; ++I; X += DegreeStep; } while (I <= 50); }
                }
                while (ValueCounter + 4 < FunCall.ArgumentCount);
            }
            else
            {
                FuzzySet = null;
                VariableSetCounter = 0;
                for (VariableCounter = 0; VariableCounter <= (FuzzyVariable.Count - 1); ++VariableCounter)
                {
                    VariableFuzzySet = FuzzyVariable[VariableCounter];
                    // Sets of the variable that are not Defined are skipped and use up no plot
                    // character.
                    if (VariableFuzzySet.Defined == false) { continue; }
                    if (FuzzySet == null) { FuzzySet = FuzzyVariable[VariableCounter]; }

                    ++VariableSetCounter;
                    if (VariableSetCounter > PlotChars.Data.Length) { PlotChar = (AnsiChar)(PlotChars.Data)[PlotChars.Data.Length - 1]; }
                    else { PlotChar = (AnsiChar)(PlotChars.Data)[VariableSetCounter - 1]; }

                    ValuesString.Append(' ').Append(VariableFuzzySet.Name).Append('(').Append((char)(int)PlotChar).Append(')');

                    I = 1;
                    X = LowLimit;
                    // Same sampling as above, one column per step, with the row chosen from the
                    // rounded degree times 20.
                    if (I <= 50) { do { Rows[(int)System.Math.Round(VariableFuzzySet.DegreeOfMembership(X) * 20.0D)][I] = (byte)(int)PlotChar; ++I; X += DegreeStep; } while (I <= 50); }
                }
            }

            InferenceEngine = (TInferenceEngine)Context.Engine;

            if (FuzzyVariable != null) { InferenceEngine.PrintOut(IOStreamIdentifier, ("Fuzzy Variable: " + FuzzyVariable.Name)); }
            InferenceEngine.PrintOut(IOStreamIdentifier, ("Fuzzy Values:" + ValuesString.ToString()));
            InferenceEngine.PrintOut(IOStreamIdentifier, "");

            I = 20;
            // Prints rows top-down, from degree 1.0 to 0.0, each prefixed by its degree label and
            // followed by the column bytes whose count is stored in byte 0.
            do { InferenceEngine.PrintOut(IOStreamIdentifier, (SysUtils.Format(FuzzyConsts.FuzzyFormatStr, new object[1] { (I / 20.0) })) + (System.Text.Encoding.Default.GetString(Rows[I], 1, Rows[I][0]))); --I; } while (I != -1);
            InferenceEngine.PrintOut(IOStreamIdentifier, "    |----|----|----|----|----|----|----|----|----|----|");
            // Six axis labels split the range into fifths: limits 0 and 100 print 0, 20, 40, 60,
            // 80, 100 under the tick marks.
            DegreeStep = (HighLimit - LowLimit) / 5.0D;
            InferenceEngine.PrintOut(IOStreamIdentifier, SysUtils.Format("%7.2f %9.2f %9.2f %9.2f %9.2f %9.2f", new object[6] { LowLimit, (LowLimit + DegreeStep), (LowLimit + 2 * DegreeStep), (LowLimit + 3 * DegreeStep), (LowLimit + 4 * DegreeStep), HighLimit }));
            InferenceEngine.PrintOut(IOStreamIdentifier, "");
            // Only printed when a variable is known, because a set on its own supplied its limits
            // from XMinimum and XMaximum.
            if (FuzzyVariable != null) { InferenceEngine.PrintOut(IOStreamIdentifier, SysUtils.Format("Universe of Discourse: From %0.2f to %.2f", new object[2] { FuzzyVariable.Minimum, FuzzyVariable.Maximum })); }

            Result = IEValue.FCTrue;
        }

        /// <summary>
        /// Registers the name and comment from resources; at least five arguments are required and
        /// the upper bound is int.MaxValue.
        /// </summary>
        public override void InitMetaData()
        {
            base.InitMetaData();

            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), FuzzyLogicPackage.PlotFuzzySetFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2] { Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), FuzzyLogicPackage.PlotFuzzySetFunctionComment), FunctionName });
            ArgumentString = " <io-stream-identifier-string-expression> <plot-chars-string-expression> <low-limit-numeric-expression> <high-limit-numeric-expression> <fuzzy-variable-name-expression>|<fuzzy-value-expression>|<fact-id-expression>|<fact-expression>+";

            SetMaxArgumentCount(int.MaxValue);
            SetMinArgumentCount(5);
        }

        public TPlotFuzzySetFunction()
            : base()
        {
        }
        public TPlotFuzzySetFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }
}
