using System;
using System.Globalization;
using System.IO;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 011 [file]: the fuzzy-logic component parses a fuzzy-logic text (default
    // data/011/heating.fzl) into variables and sets and lists them; its parser adds a low and a high term across the
    // first variable's range; then, with that variable's first term, memberships, union, intersection, a hedge, an
    // alpha cut, both defuzzifications, an evaluated expression and the variable pretty-printed; a mistake in the
    // text is reported (with its line where the parser gives one); last, a malformed text is reported with its line.
    public static class Part011
    {
        public static void Run(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "011", "heating.fzl");
            TFuzzyLogic logic = Load(File.ReadAllText(file), file);
            if (logic == null)
                return;
            for (int i = 0; i < logic.Items.Count; i++)
            {
                TFuzzyVariable v = logic.Items[i];
                Console.WriteLine("variable {0} \"{1}\": {2} .. {3} {4}", v.Name, v.Comment, v.Minimum, v.Maximum, v.Units);
                for (int j = 0; j < v.Items.Count; j++)
                    if (v.Items[j].Defined)
                        Console.WriteLine("  {0,-8} {1,-16} {2}", v.Items[j].Name, v.Items[j].SetType, v.Items[j].ValuesToString);
            }

            // the rest works on the first variable and its first term, and adds a low and a high term across its range
            TFuzzyVariable t = logic.Items.Count > 0 ? logic.Items[0] : null;
            TFuzzySet term = null;
            for (int j = 0; t != null && j < t.Items.Count && term == null; j++)
                if (t.Items[j].Defined)
                    term = t.Items[j];
            if (term == null)
                Console.WriteLine("{0}: its first fuzzy variable has no term to work on", file);
            else
                try
                {
                    Func<double, double> at = f => Math.Round(t.Minimum + f * (t.Maximum - t.Minimum), 4);
                    TFuzzySet low = logic.Parser.ParseFuzzySet(t, string.Format(CultureInfo.InvariantCulture, "(term low (z {0} {1}))", at(0.125), at(0.375)));
                    TFuzzySet high = logic.Parser.ParseFuzzySet(t, string.Format(CultureInfo.InvariantCulture, "(term high (s {0} {1}))", at(0.625), at(0.875)));
                    low.Defined = high.Defined = true;
                    foreach (double x in new double[] { at(0.2), at(0.45), at(0.675), at(0.825) })
                        Console.WriteLine("{0} {1}: low {2:0.00}, {3} {4:0.00}, high {5:0.00}", t.Name, x,
                            low.DegreeOfMembership(x), term.Name, term.DegreeOfMembership(x), high.DegreeOfMembership(x));
                    Show(term.Name + " or high", term.Union(high));
                    Show(term.Name + " and high", term.Intersection(high));
                    Show("very " + term.Name, term.Clone().Hedge(TFuzzyHedge.fhVery));
                    Show(term.Name + " cut at 0.5", term.AlphaCutoff(0.5, false));

                    TFuzzySet result = null;
                    double crisp = logic.Parser.EvalFuzzyExpression(t, "very " + term.Name + " or high", ref result);
                    Console.WriteLine("(very {0} or high) defuzzified: {1:0.00}", term.Name, crisp);
                    Show("  its set", result);
                    Console.WriteLine(t.ToString());
                }
                catch (EFzyException e)
                {
                    Console.WriteLine("{0}: {1}", file, e.Message);
                }

            Load("(deffuzzy pressure\n  (range 0 10)\n  (values (term low (tri 0 x 5))))", "a malformed text");
        }

        static TFuzzyLogic Load(string text, string name)
        {
            TFuzzyLogic logic = new TFuzzyLogic(null);
            TRSFuzzyLogicParser parser = new TRSFuzzyLogicParser(null);
            parser.FuzzyLogic = logic;
            logic.Parser = parser;
            TStringList strings = new TStringList();
            strings.Text = text;
            try
            {
                logic.Strings = strings;
                Console.WriteLine("{0}: {1} fuzzy variables", name, logic.Items.Count);
                return logic;
            }
            catch (EFzyParseException e)
            {
                Console.WriteLine("{0}: error at line {1}: {2}", name, e.LineNumber, e.Message);
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine("{0}: {1}", name, e.Message);
                return null;
            }
        }

        static void Show(string title, TFuzzySet set)
        {
            Console.WriteLine("{0}: {1}  centre of gravity {2:0.00}, mean of maxima {3:0.00}", title, set.ValuesToString,
                set.CenterOfGravity(), set.MeanOfMaxima());
        }
    }
}
