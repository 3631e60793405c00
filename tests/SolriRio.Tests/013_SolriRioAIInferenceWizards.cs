using System.IO;
using System.Linq;
using System.Text;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Wizards;
using Xunit;

namespace SolriRio.Tests
{
    public class Part013WizardTests
    {
        // a domain as the wizard's pages leave it: template person(name), rule greet, facts Ann and Bob (the engine's
        // demo build reads constructs of up to 25 tokens, so the domain stays that small)
        static TIEESDomain Domain(TIEExpertSystemWizard wiz)
        {
            TIEESDomain dom = wiz.Domains.Add();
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

        [Fact]
        public void Job49_DomainBecomesAnEngineThatRunsAndComesBack()
        {
            var engine = new TInferenceEngine(null);
            var output = new StringBuilder();
            engine.set_OnPrintOut((sender, id, text) => output.Append(text));
            var wiz = new TIEExpertSystemWizard(null);
            TIEESDomain dom = Domain(wiz);
            wiz.Engine = engine;

            engine.Assign(dom);
            Assert.Contains("(defrule greet", engine.ExpertSystem);
            engine.Run();
            Assert.Contains("Hello, Ann", output.ToString());
            Assert.Contains("Hello, Bob", output.ToString());

            TIEESDomain back = wiz.Domains.Add();
            back.Assign(engine);
            Assert.Equal("greet", back.Rules[0].Name);
            Assert.Equal("name", back.FactTemplates[back.FactTemplates.IndexOf("person")].Slots[0].Name);
            string file = Path.GetTempFileName();
            back.SaveToFile(file);
            TIEESDomain loaded = wiz.Domains.Add();
            loaded.LoadFromFile(file);
            File.Delete(file);
            Assert.Equal("greet", loaded.Rules[0].Name);
            Assert.Equal(2, Enumerable.Range(0, loaded.Facts.Count).Count(i => loaded.Facts[i].Template?.Name == "person"));
        }

        [Fact]
        public void AssignTo_SkipsDisabledAndInvalidItems()
        {
            var engine = new TInferenceEngine(null);
            var wiz = new TIEExpertSystemWizard(null);
            TIEESDomain dom = Domain(wiz);
            wiz.Engine = engine;
            dom.Rules[0].Enabled = false;                   // disabled
            dom.Facts[1].Template = null;                   // invalid: no template

            engine.Assign(dom);
            string text = engine.ExpertSystem;
            Assert.DoesNotContain("(defrule", text);
            Assert.Contains("(person (name Ann))", text);
            Assert.DoesNotContain("Bob", text);
        }
    }
}
