using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Design;
using SolriRio.AI.Inference.Design.Units;
using SolriRio.AI.Inference.Editors;
using SolriRio.AI.Inference.Wizards;
using Msg = Borland.Vcl.Units.Messages;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 003: plays the IDE loading the inference design package: calls its Register
    // (InferenceEngineReg.Register, which hands on to the wizard's IEWizPropertyEditors.Register), lists the "AI"
    // palette and the registered component and property editors, drops an engine on a form and loads it from the rule
    // program data/003/greetings.clp (it takes no file: the user it plays picks that program's person template and
    // its name slot), then runs the engine's component editor: the Expert System Wizard
    // (verb 0), played through the modal hook from the domain's name to a new rule and the generated expert system,
    // whose text a new engine then parses and runs; the console (verb 1); the property editors of its types, facts, templates and rules,
    // a package's functions and a rule's engine; and the wizard component's editor, which loads a domain from a file.
    public static class Part003
    {
        /// <summary>The form designer, as the IDE hands it to the editors.</summary>
        class Designer : IDesigner
        {
            public Component Root; public int Modifications;
            public void Modified() => Modifications++;
            public Component GetRoot() => Root;
            public void GetComponentNames(TTypeData TypeData, TGetStrProc Proc)
            {
                for (int i = 0; i < TComponentHelper.get_ComponentCount(Root); i++)
                    if (TypeData.ClassType.IsInstanceOfType(TComponentHelper.get_Components(Root, i))) Proc(TComponentHelper.GetName(TComponentHelper.get_Components(Root, i)));
            }
        }

        static void Click(TControl c) { c.Perform(Msg.WM_LBUTTONDOWN, 0, 0); c.Perform(Msg.WM_LBUTTONUP, 0, 0); }

        /// <summary>The user's answers to the wizard: the domain by name, then a rule greeting each person.</summary>
        static void PlayWizard(TExpertSystemWizDlg d)
        {
            var trail = new System.Collections.Generic.List<string>();
            void Next() { Click(d.btnNext); trail.Add(d.Section.ToString().Substring(2)); }
            void NewEntry(TCheckListBox list, bool create) { int i = list.Items.Count - 1; list.set_Checked(i, create); list.ItemIndex = i; }
            Next(); Next(); Next();                                         // welcome, domain agenda, domain instructions
            var domains = d.DomainChoiceFrame.rgChoices;
            domains.ItemIndex = domains.Items.IndexOf("Design-Time Expert System");
            Next(); Next();                                                 // the domain, its description
            Next(); Next();                                                 // types agenda and instructions
            Click(d.TypeSelectFrame.btnSkip); trail.Add(d.Section.ToString().Substring(2));   // keep the types
            Next(); Next();                                                 // templates agenda and instructions
            Click(d.FTSelectFrame.btnSkip); trail.Add(d.Section.ToString().Substring(2));     // keep the templates
            Next(); Next();                                                 // rules agenda and instructions
            NewEntry(d.RuleSelectFrame.clbSelections, true); Next();        // "Create New Rule..."
            d.RuleNameFrame.geName.Text = "greet"; Next(); Next(); Next(); Next();   // name, enabled, one-shot, salience
            Click(d.bbNewPattern); trail.Add(d.Section.ToString().Substring(2));
            d.RuleTestPatternYesNoFrame.Answer = false; Next();
            var templates = d.RuleFactTemplateChoiceFrame.cbChoices;
            templates.ItemIndex = Enumerable.Range(0, templates.Items.Count).First(i => ((TIEESFactTemplateItem)templates.Items.get_Objects(i)).Name == "person");
            Next();
            d.RuleVarNameYesNoFrame.Answer = false; Next();
            Click(d.bbNewSlot); trail.Add(d.Section.ToString().Substring(2));
            var slots = d.RulePatternSlotChoiceFrame.cbChoices;
            slots.ItemIndex = Enumerable.Range(0, slots.Items.Count).First(i => ((TIEESTemplateSlotItem)slots.Items.get_Objects(i)).Name == "name");
            Next();
            d.RulePatternSlotVarNameYesNoFrame.Answer = true; d.geSlotBoundName.Text = "n"; Next();
            Next(); Next();                                                 // equals, values: none
            Click(d.btnSkip); trail.Add(d.Section.ToString().Substring(2)); // no more patterns
            d.RuleActionsFrame.mmDesc.Lines.Text = "(printout t \"Hello, \" ?n crlf)"; Next();
            Next(); NewEntry(d.RuleSelectFrame.clbSelections, false); Next();   // rule summary; no more rules
            Next(); Next(); NewEntry(d.FactsSelectFrame.clbSelections, false); Next();   // keep the facts
            Next(); Next();                                                 // finish agenda, validation
            Console.WriteLine("  wizard pages: " + string.Join(" > ", trail));
            Console.WriteLine("  generated expert system:");
            foreach (var line in d.IESummaryFrame.mmDesc.Lines.Text.Split('\n')) if (line.Trim().Length > 0) Console.WriteLine("    " + line.TrimEnd());
            Click(d.btnNext);                                               // Finish
        }

        public static void Run(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "003", "greetings.clp");

            InferenceEngineReg.Register();
            var palette = Classes.Palette.Where(p => p.Key == "AI").Select(p => p.Value).ToList();
            Console.WriteLine("palette page \"AI\": {0} components", palette.Count);
            Console.WriteLine("  " + string.Join(", ", palette.Select(c => c.ClassName())));
            Console.WriteLine("component editors:");
            foreach (var e in DesignIntf.ComponentEditors) Console.WriteLine("  {0} -> {1}", e.Key.ClassName(), e.Value.ClassName());
            Console.WriteLine("property editors:");
            foreach (var e in DesignIntf.PropertyEditors)
                Console.WriteLine("  {0} {1}.{2} -> {3}", e.PropertyType.Name, e.ComponentClass.ClassName(), e.PropertyName.Length > 0 ? e.PropertyName : "*", e.EditorClass.ClassName());

            var form = new TForm(null);
            TComponentHelper.SetName(form, "Form1");
            var designer = new Designer { Root = form };
            var engine = (TInferenceEngine)palette.First(c => c.ClassName() == "TInferenceEngine").Create(form);
            TComponentHelper.SetName(engine, "InferenceEngine1");
            engine.LoadFromFile(file);
            engine.Reset();
            Console.WriteLine("InferenceEngine1 loaded from {0}: {1} template(s), {2} fact(s), {3} rule(s)", Path.GetFileName(file), engine.FactTemplates.Count, engine.Facts.Count, engine.Rules.Count);

            TComponentEditor editor = DesignIntf.GetComponentEditor(engine, designer);
            Console.WriteLine("{0} verbs: {1}", editor.GetType().Name, string.Join(", ", Enumerable.Range(0, editor.GetVerbCount()).Select(editor.GetVerb)));
            Forms.Application.ModalHook = f => PlayWizard((TExpertSystemWizDlg)f);
            Console.WriteLine(editor.GetVerb(0));
            editor.ExecuteVerb(0);
            Console.WriteLine("  InferenceEngine1 now has {0} rule(s); designer modified {1} time(s)", engine.Rules.Count, designer.Modifications);
            Console.WriteLine("  its ExpertSystem text, parsed (executed) by a new engine and run:");
            var program = new TInferenceEngine(null);
            program.set_OnPrintOut((sender, id, text) => Console.Write("    " + text));
            program.Parse(engine.ExpertSystem, true);
            program.Run();

            // the other editors open their dialogs; the user looks and presses OK
            Forms.Application.ModalHook = f => { Console.WriteLine("  {0} \"{1}\" shown, OK", f.GetType().Name, f.Caption); f.ModalResult = Controls.mrOk; };
            Console.WriteLine(editor.GetVerb(1));
            editor.ExecuteVerb(1);
            foreach (var prop in new[] { "DefinedTypes", "Facts", "FactTemplates", "Rules" })
            {
                TPropertyEditor ed = DesignIntf.GetPropertyEditor(engine, prop, designer);
                Console.WriteLine("InferenceEngine1.{0} = {1}: {2} [{3}]", prop, ed.GetValue(), ed.GetType().Name, ed.GetAttributes());
                ed.Edit();
            }
            var package = (TUserPackage)palette.First(c => c.ClassName() == "TUserPackage").Create(form);
            TComponentHelper.SetName(package, "UserPackage1");
            TPropertyEditor functions = DesignIntf.GetPropertyEditor(package, "Functions", designer);
            Console.WriteLine("UserPackage1.Functions: {0}", functions.GetType().Name);
            functions.Edit();
            var rule = (TRule)palette.First(c => c.ClassName() == "TRule").Create(form);
            TComponentHelper.SetName(rule, "Rule1");
            TPropertyEditor ruleEngine = DesignIntf.GetPropertyEditor(rule, "Engine", designer);
            ruleEngine.SetValue("InferenceEngine1");
            var names = new System.Collections.Generic.List<string>();
            ruleEngine.GetValues(s => names.Add(s));
            Console.WriteLine("Rule1.Engine: {0} offers {1}; set to {2}", ruleEngine.GetType().Name, string.Join(", ", names), ruleEngine.GetValue());
            Console.WriteLine("designer modified {0} time(s) in all", designer.Modifications);

            // the wizard component's own editor loads a domain from an expert system file
            var wiz = (TIEExpertSystemWizard)palette.First(c => c.ClassName() == "TIEExpertSystemWizard").Create(form);
            wiz.Engine = engine;
            TComponentEditor wizEditor = DesignIntf.GetComponentEditor(wiz, designer);
            Forms.Application.DialogHook = dlg => { ((TOpenDialog)dlg).FileName = file; return true; };
            Console.WriteLine("{0}: {1}", wizEditor.GetType().Name, wizEditor.GetVerb(0));
            wizEditor.ExecuteVerb(0);
            TIEESDomain dom = wiz.Domains[0];
            Console.WriteLine("  domain loaded: {0} template(s), {1} rule(s)", dom.FactTemplates.Count, dom.Rules.Count);
            // in the object inspector: a new rule pattern's Template, then its slot's Slot, from the wizard's drop-downs
            TIEESRulePatternItem pattern = dom.Rules.Add().Patterns.Add();
            TPropertyEditor template = DesignIntf.GetPropertyEditor(pattern, "Template", designer);
            var names2 = new System.Collections.Generic.List<string>();
            template.GetValues(s => names2.Add(s));
            template.SetValue("person");
            Console.WriteLine("  pattern.Template: {0} offers [{1}]; set to {2}", template.GetType().Name, string.Join(", ", names2), template.GetValue());
            TIEESPatternSlotItem slot = pattern.Slots.Add();
            TPropertyEditor slotEditor = DesignIntf.GetPropertyEditor(slot, "Slot", designer);
            var slots = new System.Collections.Generic.List<string>();
            slotEditor.GetValues(s => slots.Add(s));
            slotEditor.SetValue("name");
            Console.WriteLine("  pattern slot.Slot: {0} offers [{1}]; set to {2}", slotEditor.GetType().Name, string.Join(", ", slots), slotEditor.GetValue());
        }
    }
}
