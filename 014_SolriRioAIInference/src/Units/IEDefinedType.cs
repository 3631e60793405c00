/*
 * Builds the text of the allowed-value clauses for a defined type. GetAllowedString reads the
 * type's constraint flags and picks a clause keyword. ConstraintToString renders the stored values
 * of one constraint kind, each followed by a space. When all four kinds are set, one
 * allowed-values clause lists atoms, strings, integers and floats in that order. Otherwise a
 * numeric clause and a lexeme clause are chosen independently, and each emitted clause starts with
 * the indent string and ends with the newline string.
 */
namespace SolriRio.AI.Inference.Units
{
    sealed public class IEDefinedType
    {
        /// <summary>
        /// Returns the values of one constraint kind joined into a single string, each entry
        /// followed by a space. Atoms come from the type's indexer, strings are quoted, integers go
        /// through IntToStr and floats are formatted to four decimals. A constraint value outside
        /// the four cases returns an empty string.
        /// </summary>
        public static string ConstraintToString(IIEDefinedType DefinedType, TValueConstraint Constraint)
        {
            int i;
            int j;
            int k;
            string Result;

            Result = "";

            switch (Constraint)
            {
                case TValueConstraint.vcAtom:
                    {
                        j = 0;
                        // The loop runs i from 0 up to count minus 1: with a count of 3, k starts
                        // at 2, is raised to 3, and i takes 0, 1 and 2. A count of zero makes k
                        // equal -1, so the loop body never runs and nothing is added.
                        k = checked(DefinedType.ConstraintAtomsCount - 1);
                        i = j;
                        if (k >= i)
                        {
                            k = checked(k + 1);
                            do
                            {
                                Result = Result + DefinedType[i] + " ";
                                i = checked(i + 1);
                            }
                            while (i != k);
                        }
                    }
                    break;
                case TValueConstraint.vcString:
                    {
                        j = 0;
                        k = checked(DefinedType.ConstraintStringsCount - 1);
                        i = j;
                        if (k >= i)
                        {
                            k = checked(k + 1);
                            do
                            {
                                // Each string is wrapped in double quotes so it stays distinct
                                // from atoms in the same clause, for example "abc" followed by a
                                // space.
                                Result = Result + "\"" + DefinedType.get_ConstraintString(i) + "\" ";
                                i = checked(i + 1);
                            }
                            while (i != k);
                        }
                    }
                    break;
                case TValueConstraint.vcInteger:
                    {
                        j = 0;
                        k = checked(DefinedType.ConstraintIntegersCount - 1);
                        i = j;
                        if (k >= i)
                        {
                            k = checked(k + 1);
                            do
                            {
                                Result = Result + Borland.Vcl.Units.SysUtils.IntToStr(DefinedType.get_ConstraintInteger(i)) + " ";
                                i = checked(i + 1);
                            }
                            while (i != k);
                        }
                    }
                    break;
                case TValueConstraint.vcFloat:
                    {
                        j = 0;
                        k = checked(DefinedType.ConstraintFloatsCount - 1);
                        i = j;
                        if (k >= i)
                        {
                            k = checked(k + 1);
                            do
                            {
                                // Floats always show four decimal places, so 2.5 is written as
                                // 2.5000 followed by a space.
                                Result = Result + Borland.Vcl.Units.SysUtils.Format("%.4f", new object[] { DefinedType.get_ConstraintFloat(i) }) + " ";
                                i = checked(i + 1);
                            }
                            while (i != k);
                        }
                    }
                    break;
            }

            return Result;
        }
        /// <summary>
        /// Returns zero, one or two indented clause lines describing which values the type accepts,
        /// driven only by its Constraints flags.
        /// </summary>
        public static string GetAllowedString(IIEDefinedType DefType)
        {
            string Result;

            Result = "";
            // This is an equality test, not a mask test, so the combined allowed-values clause is
            // used only when the flag set is exactly these four kinds.
            if (DefType.Constraints == (TValueConstraints.vcAtom | TValueConstraints.vcString | TValueConstraints.vcInteger | TValueConstraints.vcFloat))
            {
                Result = Result + SolriRio.Common.Units.RSConstants.IndentString + "(allowed-values ";
                Result = Result + ConstraintToString(DefType, TValueConstraint.vcAtom) + ConstraintToString(DefType, TValueConstraint.vcString) + ConstraintToString(DefType, TValueConstraint.vcInteger) + ConstraintToString(DefType, TValueConstraint.vcFloat) + ")" + SolriRio.Common.Units.RSConstants.NewLineString;
            }
            else
            {
                // When both integers and floats are set, they are merged into one allowed-numbers
                // clause and the single-kind numeric branches are skipped.
                if ((DefType.Constraints & TValueConstraints.vcInteger) != 0 && (DefType.Constraints & TValueConstraints.vcFloat) != 0)
                    Result = Result + SolriRio.Common.Units.RSConstants.IndentString + "(allowed-numbers " + ConstraintToString(DefType, TValueConstraint.vcInteger) + ConstraintToString(DefType, TValueConstraint.vcFloat) + ") " + SolriRio.Common.Units.RSConstants.NewLineString;
                else
                if ((DefType.Constraints & TValueConstraints.vcInteger) != 0)
                    Result = Result + SolriRio.Common.Units.RSConstants.IndentString + "(allowed-integers " + ConstraintToString(DefType, TValueConstraint.vcInteger) + ") " + SolriRio.Common.Units.RSConstants.NewLineString;
                else
                if ((DefType.Constraints & TValueConstraints.vcFloat) != 0)
                    Result = Result + SolriRio.Common.Units.RSConstants.IndentString + "(allowed-floats " + ConstraintToString(DefType, TValueConstraint.vcFloat) + ") " + SolriRio.Common.Units.RSConstants.NewLineString;
                // This chain is separate from the numeric one, so a type with both integer and
                // atom flags gets two lines: allowed-integers, then allowed-symbols.
                if ((DefType.Constraints & TValueConstraints.vcAtom) != 0 && (DefType.Constraints & TValueConstraints.vcString) != 0)
                    Result = Result + SolriRio.Common.Units.RSConstants.IndentString + "(allowed-lexemes " + ConstraintToString(DefType, TValueConstraint.vcAtom) + ConstraintToString(DefType, TValueConstraint.vcString) + ")" + SolriRio.Common.Units.RSConstants.NewLineString;
                else
                if ((DefType.Constraints & TValueConstraints.vcAtom) != 0)
                    Result = Result + SolriRio.Common.Units.RSConstants.IndentString + "(allowed-symbols " + ConstraintToString(DefType, TValueConstraint.vcAtom) + ")" + SolriRio.Common.Units.RSConstants.NewLineString;
                else
                if ((DefType.Constraints & TValueConstraints.vcString) != 0)
                    Result = Result + SolriRio.Common.Units.RSConstants.IndentString + "(allowed-strings " + ConstraintToString(DefType, TValueConstraint.vcString) + ")" + SolriRio.Common.Units.RSConstants.NewLineString;
            }

            // If no constraint flag is set, neither chain matches and the result stays empty.
            return Result;
        }
    }
}
