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
        // a domain read from an expert system, as the wizard's editor loads one: template person(name), rule greet,
        // facts Ann and Bob (the engine's demo build reads constructs of up to 25 tokens, so the domain stays that small)
        static TIEESDomain Domain(TIEExpertSystemWizard wiz)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "(deftemplate person (slot name (type ATOM)))\n(defrule greet (person (name ?n)) => (printout t \"Hello, \" ?n crlf))\n(assert (person (name Ann)) (person (name Bob)))\n");
            TIEESDomain dom = wiz.Domains.Add();
            dom.LoadFromFile(file);
            File.Delete(file);
            return dom;
        }

        [Fact]
        public void Job49_DomainBecomesAnEngineThatRuns()
        {
            var engine = new TInferenceEngine(null);
            var output = new StringBuilder();
            engine.set_OnPrintOut((sender, id, text) => output.Append(text));
            var wiz = new TIEExpertSystemWizard(null) { Engine = engine };
            TIEESDomain dom = Domain(wiz);
            Assert.Equal("greet", dom.Rules[0].Name);

            engine.Assign(dom);
            engine.Run();
            Assert.Contains("Hello, Ann", output.ToString());
            Assert.Contains("Hello, Bob", output.ToString());
        }

        [Fact]
        public void AssignTo_SkipsDisabledAndInvalidItems()
        {
            var engine = new TInferenceEngine(null);
            var wiz = new TIEExpertSystemWizard(null) { Engine = engine };
            TIEESDomain dom = Domain(wiz);
            dom.Rules[0].Enabled = false;                                   // disabled
            int bob = dom.Facts.Count - 1;
            dom.Facts[bob].Template = null;                                 // invalid: no template

            engine.Assign(dom);
            string text = engine.ExpertSystem;
            Assert.DoesNotContain("(defrule", text);
            Assert.Contains("(person (name Ann))", text);
            Assert.DoesNotContain("Bob", text);
        }

        [Fact]
        public void ItemName_WithASpaceIsRejectedWithItsMessage()
        {
            TIEESDomain dom = Domain(new TIEExpertSystemWizard(null));
            Assert.Equal("Invalid name: a b", Assert.Throws<EIEException>(() => dom.Rules[0].Name = "a b").Message);
            Assert.Equal("greet", dom.Rules[0].Name);
        }

        // a template built as the wizard builds it (the kinds ticked, ATOM; a defined type) goes with its fact from one
        // engine to another, which copies each slot through its text
        [Fact]
        public void WizardBuiltTemplate_CopiesWithItsFactToAnotherEngine()
        {
            TIEESDomain dom = new TIEExpertSystemWizard(null) { Engine = new TInferenceEngine(null) }.Domains.Add();
            TIEESTypeItem age = dom.DefTypes.Add(); age.Name = "age"; age.IETypes = TIETypes.dtInteger;
            TIEESFactTemplateItem person = dom.FactTemplates.Add(); person.Name = "person";
            TIEESTemplateSlotItem name = person.Slots.Add(); name.Name = "name"; name.IETypes = TIETypes.dtAtom;
            TIEESTemplateSlotItem years = person.Slots.Add(); years.Name = "age"; years.DefinedType = true; years.SlotType = age; years.Value = "1";
            TIEESFactItem fact = dom.Facts.Add(); fact.Template = person; fact.Slots[0].Values.Text = "Ann"; fact.Slots[1].Values.Text = "3";
            var engine = new TInferenceEngine(null); engine.Assign(dom);
            var copy = new TInferenceEngine(null); copy.Assign(engine);
            Assert.Contains("(age 3) (name Ann))", copy.Facts.ToString());
        }

        // a fuzzy type's terms spread evenly over its range: shoulders at both ends, straight-sided peaks between; read
        // back from an engine, each type has its own terms: not the low, medium and high the engine adds, but its own
        // low and high
        [Fact]
        public void FuzzyTypeItem_TermsSpreadOverTheRange()
        {
            var wiz = new TIEExpertSystemWizard(null) { Engine = new TInferenceEngine(null) };
            TIEESDomain dom = wiz.Domains.Add();
            TIEESTypeItem type = dom.DefTypes.Add();
            type.Name = "heat"; type.Fuzzy = true; type.MaxRange = 100;
            type.Terms.Text = "cold\ncool\nwarm\nhot\nveryhot";
            var terms = ((TIEDefinedType)type.GetType()).FuzzyType;
            Assert.Equal("((0.0000 1.0000) (25.0000 0.0000) )", terms.ContainsFuzzySet("cold").ValuesToString);
            Assert.Equal("((0.0000 0.0000) (25.0000 0.5000) (50.0000 1.0000) (75.0000 0.5000) (100.0000 0.0000) )", terms.ContainsFuzzySet("warm").ValuesToString);
            TIEESTypeItem level = dom.DefTypes.Add();
            level.Name = "level"; level.Fuzzy = true; level.MinRange = 10; level.MaxRange = 50;
            level.Terms.Text = "low\nok\nhigh";
            Assert.Equal(1, ((TIEDefinedType)level.GetType()).FuzzyType.ContainsFuzzySet("ok").DegreeOfMembership(30));   // centred on its range
            wiz.Engine.Assign(dom);
            TIEESDomain back = wiz.Domains.Add();
            back.Assign(wiz.Engine);
            Assert.Equal("cold,cool,hot,veryhot,warm", string.Join(",", back.DefTypes[0].Terms.CommaText.Split(',').OrderBy(t => t)));
            Assert.Equal("high,low,ok", string.Join(",", back.DefTypes[1].Terms.CommaText.Split(',').OrderBy(t => t)));
        }

        // a slot of a fuzzy type takes that type's terms, made by the wizard as when read from text; a wizard rule's
        // pattern value on it is read through that type, so the rule fires as the same rule read from text
        [Fact]
        public void FuzzyTypedSlot_TakesItsTerms()
        {
            var engine = new TInferenceEngine(null);
            var output = new StringBuilder();
            engine.set_OnPrintOut((sender, id, text) => output.Append(text));
            TIEESDomain dom = new TIEExpertSystemWizard(null) { Engine = engine }.Domains.Add();
            TIEESTypeItem level = dom.DefTypes.Add(); level.Name = "level"; level.Fuzzy = true; level.MaxRange = 40; level.Terms.Text = "low\nhigh";
            TIEESFactTemplateItem tank = dom.FactTemplates.Add(); tank.Name = "tank";
            TIEESTemplateSlotItem lvl = tank.Slots.Add(); lvl.Name = "lvl"; lvl.DefinedType = true; lvl.SlotType = level;
            TIEESRuleItem fill = dom.Rules.Add(); fill.Name = "fill"; fill.Actions.Text = "(printout t \"fill\" crlf)";
            fill.Patterns.Add().Template = tank;
            TIEESPatternSlotItem low = fill.Patterns[0].Slots.Add(); low.Slot = lvl; low.Values.Text = "low";
            engine.Assign(dom);
            engine.Parse("(defrule drain (tank (lvl low)) => (printout t \"drain\" crlf)) (assert (tank (lvl low)))", true);
            engine.Run();
            Assert.Equal("drain\nfill", output.ToString().Replace("\r\n", "\n").Trim());
        }

        // a rule pattern's values without MatchAll: any of them matches, as the wizard's own text joins them ('|'); a
        // slot of a template (run on facts) and an ordered template (the construct the engine gets)
        [Fact]
        public void RulePatternValues_AnyOfThemMatches()
        {
            var engine = new TInferenceEngine(null);
            var output = new StringBuilder();
            engine.set_OnPrintOut((sender, id, text) => output.Append(text));
            TIEESDomain dom = new TIEExpertSystemWizard(null) { Engine = engine }.Domains.Add();
            TIEESFactTemplateItem item = dom.FactTemplates.Add(); item.Name = "item";
            TIEESTemplateSlotItem name = item.Slots.Add(); name.Name = "name";
            TIEESFactTemplateItem tags = dom.FactTemplates.Add(); tags.Name = "tags"; tags.Ordered = true;
            TIEESRuleItem pick = dom.Rules.Add(); pick.Name = "pick"; pick.Actions.Text = "(printout t ?n \" \")";
            pick.Patterns.Add().Template = item;
            TIEESPatternSlotItem slot = pick.Patterns[0].Slots.Add(); slot.Slot = name; slot.VarName = "n"; slot.MatchAll = false; slot.Values.Text = "pen\nbook\nink";
            TIEESRuleItem tag = dom.Rules.Add(); tag.Name = "tag";
            tag.Patterns.Add().Template = tags;
            TIEESPatternSlotItem values = tag.Patterns[0].Slots.Add(); values.VarName = "t"; values.MatchAll = false; values.Values.Text = "pen\nbook\nink";
            foreach (string v in new[] { "pen", "book", "ink", "cup" }) { TIEESFactItem f = dom.Facts.Add(); f.Template = item; f.Slots[0].Values.Text = v; }
            Assert.Equal("(name n&pen|book|ink)", slot.ToString());
            engine.Assign(dom);
            engine.Run();
            Assert.Equal("book,ink,pen", string.Join(",", output.ToString().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).OrderBy(t => t)));
            Assert.Contains("(tags ?t&:(or (eq pen ?t) (eq book ?t) (eq ink ?t)))", engine.ExpertSystem);
        }

        // 'any of' without a variable (values pen, book; MatchAll off): the rule fires for pen and book only, as its
        // first pattern and after another one
        [Fact]
        public void RulePatternValues_AnyOfWithoutAVariable()
        {
            var engine = new TInferenceEngine(null);
            var output = new StringBuilder();
            engine.set_OnPrintOut((sender, id, text) => output.Append(text));
            TIEESDomain dom = new TIEExpertSystemWizard(null) { Engine = engine }.Domains.Add();
            TIEESFactTemplateItem go = dom.FactTemplates.Add(); go.Name = "go"; go.Ordered = true;
            TIEESFactTemplateItem item = dom.FactTemplates.Add(); item.Name = "item";
            TIEESTemplateSlotItem name = item.Slots.Add(); name.Name = "name";
            TIEESTemplateSlotItem idSlot = item.Slots.Add(); idSlot.Name = "id";
            foreach (string r in new[] { "a", "b" })
            {
                TIEESRuleItem pick = dom.Rules.Add(); pick.Name = r; pick.Actions.Text = "(printout t " + r + " ?i \" \")";
                if (r == "b") pick.Patterns.Add().Template = go;
                TIEESRulePatternItem p = pick.Patterns.Add(); p.Template = item;
                TIEESPatternSlotItem n = p.Slots.Add(); n.Slot = name; n.MatchAll = false; n.Values.Text = "pen\nbook";
                TIEESPatternSlotItem i = p.Slots.Add(); i.Slot = idSlot; i.VarName = "i";
            }
            engine.Assign(dom);
            foreach (string f in new[] { "(go)", "(item (id 1) (name pen))", "(item (id 2) (name book))", "(item (id 3) (name ink))" }) engine.Parse("(assert " + f + ")", true);
            engine.Run();
            Assert.Equal("a1,a2,b1,b2", string.Join(",", output.ToString().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).OrderBy(t => t)));
        }

        // a rule pattern's value on a multislot tests its fields one by one, and the slot's length, as its text says: also
        // of a defined crisp type, and of an ordered template; an empty multislot is no match and no error
        [Fact]
        public void RulePatternValues_OnAMultislot()
        {
            var engine = new TInferenceEngine(null);
            var output = new StringBuilder();
            engine.set_OnPrintOut((sender, id, text) => output.Append(text));
            TIEESDomain dom = new TIEExpertSystemWizard(null) { Engine = engine }.Domains.Add();
            TIEESTypeItem tag = dom.DefTypes.Add(); tag.Name = "tag"; tag.IETypes = TIETypes.dtAtom | TIETypes.dtInteger;
            TIEESFactTemplateItem bag = dom.FactTemplates.Add(); bag.Name = "bag";
            TIEESTemplateSlotItem id = bag.Slots.Add(); id.Name = "id";
            TIEESTemplateSlotItem items = bag.Slots.Add(); items.Name = "items"; items.MultiSlot = true;
            TIEESTemplateSlotItem labels = bag.Slots.Add(); labels.Name = "labels"; labels.MultiSlot = true; labels.DefinedType = true; labels.SlotType = tag;
            TIEESFactTemplateItem tags = dom.FactTemplates.Add(); tags.Name = "tags"; tags.Ordered = true;
            foreach (string v in new[] { "items pen ink", "labels big red 3", "tags pen ink" })
            {
                TIEESRuleItem r = dom.Rules.Add(); r.Name = v.Substring(0, 4); r.Actions.Text = "(printout t " + r.Name + (v[0] == 't' ? "" : " ?i") + " \" \")";
                TIEESRulePatternItem p = r.Patterns.Add(); p.Template = v[0] == 't' ? tags : bag;
                if (v[0] != 't') { TIEESPatternSlotItem i = p.Slots.Add(); i.Slot = id; i.VarName = "i"; }
                TIEESPatternSlotItem m = p.Slots.Add(); m.Slot = v[0] == 'i' ? items : v[0] == 'l' ? labels : null; m.Values.Text = v.Substring(v.IndexOf(' ') + 1);
            }
            engine.Assign(dom);
            foreach (string f in new[] { "(bag (id a) (items pen ink))", "(bag (id b) (items pen))", "(bag (id c) (items pen ink cup))", "(bag (id d))", "(bag (id e) (labels big red 3))", "(tags pen ink)", "(tags pen ink cup)" }) engine.Parse("(assert " + f + ")", true);
            engine.Run();
            Assert.Equal("itema,labee,tags", string.Join(",", output.ToString().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).OrderBy(t => t)));
        }

        // Job 49 and back: a text rule's value of several fields on a multislot is read into the wizard as one line, and
        // the engine made again from that domain fires as the text rule does
        [Fact]
        public void RuleReadBack_MultislotValueOfSeveralFields()
        {
            var engine = new TInferenceEngine(null);
            engine.Parse("(deftemplate bag (slot id) (multislot items))", true);
            engine.Parse("(defrule r (bag (id ?i) (items pen ink)) => (printout t r ?i crlf))", true);
            TIEESDomain dom = new TIEExpertSystemWizard(null) { Engine = engine }.Domains.Add();
            dom.Assign(engine);
            Assert.Equal("pen ink", dom.Rules[0].Patterns[0].Slots[1].Values.Text.Trim());
            var again = new TInferenceEngine(null);
            var output = new StringBuilder();
            again.set_OnPrintOut((sender, id, text) => output.Append(text));
            again.Assign(dom);
            again.Parse("(assert (bag (id a) (items pen ink)))", true);
            again.Run();
            Assert.Equal("ra", output.ToString().Trim());
        }
    }
}
