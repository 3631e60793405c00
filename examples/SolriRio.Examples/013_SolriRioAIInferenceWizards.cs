using System;
using System.IO;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Wizards;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 013 [outdir]: builds a small expert-system domain with the wizard's classes (a fact
    // template, a rule with a pattern and an action, two initial facts), turns it into an engine (TIEESDomain.AssignTo
    // through TInferenceEngine.Assign), prints the engine's ExpertSystem text and runs it; then reads the engine back
    // into a new domain (TIEESDomain.Assign), saves that domain to outdir/greetings.ie and loads it into a third one.
    public static class Part013
    {
        public static void Run(string[] args)
        {
            string dir = args.Length > 0 ? args[0] : Path.GetTempPath();
            Directory.CreateDirectory(dir);
            var engine = new TInferenceEngine(null);
            engine.set_OnPrintOut((sender, id, text) => Console.Write(text));
            var wiz = new TIEExpertSystemWizard(null);
            TIEESDomain dom = BuildDomain(wiz);
            wiz.Engine = engine;

            engine.Assign(dom);
            Console.WriteLine("; expert system of domain \"{0}\":", dom.Name);
            Console.WriteLine(engine.ExpertSystem);
            Console.WriteLine("; run (AssignTo leaves the engine reset, with the facts asserted):");
            engine.Run();

            TIEESDomain back = wiz.Domains.Add();
            back.Name = "Read back";
            back.Assign(engine);
            Console.WriteLine("; read back: {0} template(s), {1} rule(s), {2} fact(s)", back.FactTemplates.Count, back.Rules.Count, back.Facts.Count);
            string file = Path.Combine(dir, "greetings.ie");
            back.SaveToFile(file);
            TIEESDomain loaded = wiz.Domains.Add();
            loaded.LoadFromFile(file);
            Console.WriteLine("; {0} loaded into a new domain: {1} template(s), {2} rule(s), {3} fact(s)", file, loaded.FactTemplates.Count, loaded.Rules.Count, loaded.Facts.Count);
        }

        /// <summary>A domain as the wizard's pages leave it: a template person(name), a rule, two facts.</summary>
        public static TIEESDomain BuildDomain(TIEExpertSystemWizard wiz)
        {
            TIEESDomain dom = wiz.Domains.Add();
            dom.Name = "Greetings";
            TIEESFactTemplateItem person = dom.FactTemplates.Add();
            person.Name = "person";
            TIEESTemplateSlotItem name = person.Slots.Add();
            name.Name = "name";
            name.IETypes = TIETypes.dtAtom;

            TIEESRuleItem greet = dom.Rules.Add();
            greet.Name = "greet";
            TIEESRulePatternItem pattern = greet.Patterns.Add();
            pattern.Template = person;
            TIEESPatternSlotItem slot = pattern.Slots.Add();
            slot.Slot = name;
            slot.VarName = "n";
            greet.Actions.Text = "(printout t \"Hello, \" ?n crlf)";

            foreach (var who in new[] { "Ann", "Bob" })
            {
                TIEESFactItem fact = dom.Facts.Add();
                fact.Template = person;
                fact.Slots[0].Values.Text = who;
            }
            return dom;
        }
    }
}
