using System;
using System.IO;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 011 [file]: the fuzzy-logic component parses a fuzzy-logic text (default
    // data/011/heating.fzl) into variables and sets and lists them; its parser adds two more terms to the first
    // variable; then memberships, union, intersection, a hedge, an alpha cut, both defuzzifications, an evaluated
    // expression and the variable pretty-printed; last, a malformed text is reported with its line.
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

            TFuzzyVariable t = logic.Items[0];
            TFuzzySet warm = t.Items.get_ItemByName("warm");
            TFuzzySet cold = logic.Parser.ParseFuzzySet(t, "(term cold (z 5 15))");
            TFuzzySet hot = logic.Parser.ParseFuzzySet(t, "(term hot (s 25 35))");
            cold.Defined = hot.Defined = true;
            foreach (double x in new double[] { 8, 18, 27, 33 })
                Console.WriteLine("{0} {1}: cold {2:0.00}, warm {3:0.00}, hot {4:0.00}", t.Name, x,
                    cold.DegreeOfMembership(x), warm.DegreeOfMembership(x), hot.DegreeOfMembership(x));
            Show("warm or hot", warm.Union(hot));
            Show("warm and hot", warm.Intersection(hot));
            Show("very warm", warm.Clone().Hedge(TFuzzyHedge.fhVery));
            Show("warm cut at 0.5", warm.AlphaCutoff(0.5, false));

            TFuzzySet result = null;
            double crisp = logic.Parser.EvalFuzzyExpression(t, "very warm or hot", ref result);
            Console.WriteLine("(very warm or hot) defuzzified: {0:0.00}", crisp);
            Show("  its set", result);
            Console.WriteLine(t.ToString());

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
        }

        static void Show(string title, TFuzzySet set)
        {
            Console.WriteLine("{0}: {1}  centre of gravity {2:0.00}, mean of maxima {3:0.00}", title, set.ValuesToString,
                set.CenterOfGravity(), set.MeanOfMaxima());
        }
    }
}
