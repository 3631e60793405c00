/*
 * Drives the inference engine's design-time pieces without a screen. Each test calls
 * InferenceEngineReg.Register and gets a component or property editor through DesignIntf. The
 * wizard dialog is run through Forms.Application.ModalHook: the hook gets the dialog when it is
 * shown modally, and its body plays the user. A small Designer counts calls to Modified, which is
 * how the tests tell a finished wizard run from a cancelled or failed one. NewTemplateAndFinish is
 * the one long scripted walk from the first page to Finish, and Job50 reuses it to check what
 * Finish copies into the engine.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Design;
using SolriRio.AI.Inference.Design.Units;
using SolriRio.AI.Inference.Editors;
using SolriRio.AI.Inference.Wizards;
using Xunit;
using Msg = Borland.Vcl.Units.Messages;

namespace SolriRio.Tests
{
    public class Part003DesignTests
    {
        /// <summary>
        /// Minimal IDesigner. It counts Modified calls, returns Root (null unless a test sets it),
        /// and offers no component names.
        /// </summary>
        class Designer : IDesigner
        {
            public Component Root; public int Modifications;
            public void Modified() => Modifications++;
            public Component GetRoot() => Root;
            public void GetComponentNames(TTypeData TypeData, TGetStrProc Proc) { }
        }
        /// <summary>
        /// Sends the button-down message before the button-up one, both with zero parameters, so
        /// the control sees one whole press.
        /// </summary>
        static void Click(TControl c) { c.Perform(Msg.WM_LBUTTONDOWN, 0, 0); c.Perform(Msg.WM_LBUTTONUP, 0, 0); }

        // the user walks from the welcome page to the generated expert system, adding a type portion (INTEGER 1..12, values
        // 1 2 4), a template person(name of type ATOM, plates of type portion without a default) and a fact of it, and finishes
        static void NewTemplateAndFinish(TExpertSystemWizDlg d)
        {
            // The count of seven is tied to the wizard's page order. Adding or removing a page
            // before type selection shifts every later step of this walk.
            for (int i = 0; i < 7; i++) Click(d.btnNext);                    // welcome .. type instructions
            var types = d.TypeSelectFrame.clbSelections;
            types.ItemIndex = types.Items.Count - 1; types.set_Checked(types.ItemIndex, true); Click(d.btnNext);   // "Create New Type..."
            d.TypeNameFrame.geName.Text = "portion"; Click(d.btnNext); Click(d.btnNext);   // name, units
            d.TypeFuzzyYesNoFrame.Answer = false; Click(d.btnNext);
            var integer = d.TypeTypesCheckFrame.clbSelections;
            // Checks only the item whose object is dtInteger and clears every other one, so the
            // new type gets exactly one kind.
            for (int i = 0; i < integer.Items.Count; i++) integer.set_Checked(i, TIEType.dtInteger.Equals(integer.Items.get_Objects(i)));
            Click(d.btnNext);
            // The range 1..12 holds the allowed values 1, 2 and 4 that are added below.
            d.TypeRangeYesNoFrame.Answer = true; d.eTypeMinRange.Text = "1"; d.eTypeMaxRange.Text = "12"; Click(d.btnNext);
            d.TypeCardinalityYesNoFrame.Answer = false; Click(d.btnNext);
            // Each value goes into the edit box and then through actAdd, the same as typing it and
            // pressing Add.
            foreach (string v in new[] { "1", "2", "4" }) { d.TypeDefineEnumerationFrame.eAllowed.Text = v; d.TypeDefineEnumerationFrame.actAdd.Execute(); }
            Click(d.btnNext); Click(d.btnNext);                              // values, type summary
            // Skip on the type list leaves the type section, so the walk moves on to the template
            // agenda.
            Click(d.TypeSelectFrame.btnSkip);
            Click(d.btnNext); Click(d.btnNext);                              // template agenda, instructions
            var list = d.FTSelectFrame.clbSelections;
            list.ItemIndex = list.Items.Count - 1;                           // "Create New Fact Template..."
            Click(d.btnNext);
            d.FTNameFrame.geName.Text = "person"; Click(d.btnNext);
            d.FTOrderedYesNoFrame.Answer = false; Click(d.btnNext);
            d.FTSlotsFrame.eAllowed.Text = "name"; d.FTSlotsFrame.actAdd.Execute();
            // ItemIndex 0 selects name, so the slot questions that follow are answered first for
            // name and then for plates.
            d.FTSlotsFrame.eAllowed.Text = "plates"; d.FTSlotsFrame.actAdd.Execute(); d.FTSlotsFrame.lbAllowed.ItemIndex = 0; Click(d.btnNext);
            Click(d.btnNext);                                                // not a multislot
            d.FTSlotDefinedYesNoFrame.Answer = false; Click(d.btnNext);
            var kinds = d.FTSlotTypesCheckFrame.clbSelections;
            for (int i = 0; i < kinds.Items.Count; i++) kinds.set_Checked(i, TIEType.dtAtom.Equals(kinds.Items.get_Objects(i)));   // ATOM only
            Click(d.btnNext); Click(d.btnNext);                              // kinds, default value
            Click(d.btnNext); Click(d.btnNext);                              // plates: its questions, not a multislot
            // Answering yes makes plates take a defined type, which is chosen on the next page.
            d.FTSlotDefinedYesNoFrame.Answer = true; Click(d.btnNext);
            var defined = d.FTSlotDefinedTypeFrame.cbChoices;
            // Finds portion by the Name of each item's object. First throws if portion is missing,
            // so the walk fails here rather than at a later assert.
            defined.ItemIndex = Enumerable.Range(0, defined.Items.Count).First(i => (defined.Items.get_Objects(i) as TIEESTypeItem)?.Name == "portion");
            Click(d.btnNext); Click(d.btnNext); Click(d.btnNext);            // its type, no default value, template summary
            Click(d.FTSelectFrame.btnSkip);
            Click(d.btnNext); Click(d.btnNext); Click(d.RuleSelectFrame.btnSkip);
            Click(d.btnNext); Click(d.btnNext);                              // fact agenda, instructions
            var facts = d.FactsSelectFrame.clbSelections;
            facts.ItemIndex = facts.Items.Count - 1; facts.set_Checked(facts.ItemIndex, true); Click(d.btnNext);   // "Create New Fact..."
            var templates = d.FactChoiceFrame.cbChoices;
            // The hard cast expects every item object in this list to be a fact template item.
            templates.ItemIndex = Enumerable.Range(0, templates.Items.Count).First(i => ((TIEESFactTemplateItem)templates.Items.get_Objects(i)).Name == "person"); Click(d.btnNext);
            // Column 1 holds the slot values, with row 1 for name and row 2 for plates. The value
            // 2 is one of portion's allowed values.
            d.sgSlots.set_Cells(1, 1, "Ann"); d.sgSlots.set_Cells(1, 2, "2"); Click(d.btnNext); Click(d.btnNext);   // its slots, fact summary
            Click(d.FactsSelectFrame.btnSkip);
            Click(d.btnNext); Click(d.btnNext);                              // finish agenda, validation
            // Checks that the walk reached the finish summary before Finish is pressed, so a
            // miscounted page fails here rather than as a missing fact later.
            Assert.Equal(TWizSection.wsFinishSummary, d.Section);
            Click(d.btnNext);                                                // Finish
        }

        [Fact]
        public void Job51_RegisterPutsTheComponentsOnThePaletteAndTheEditorsInPlace()
        {
            // Register fills Classes.Palette with pairs of category and class. The count of 23
            // distinct AI class names must change whenever a component is added to or removed from
            // the palette.
            InferenceEngineReg.Register();
            var ai = Classes.Palette.Where(p => p.Key == "AI").Select(p => p.Value.ClassName()).ToList();
            Assert.Contains("TInferenceEngine", ai);
            Assert.Contains("TIEExpertSystemWizard", ai);
            Assert.Equal(23, ai.Distinct().Count());
            var engine = new TInferenceEngine(null);
            // Even with a null designer, the engine gets its own component editor and its Rules
            // property gets TRulesProperty.
            Assert.IsType<TInferenceEngineEditor>(DesignIntf.GetComponentEditor(engine, null));
            Assert.IsType<TRulesProperty>(DesignIntf.GetPropertyEditor(engine, "Rules", null));
        }

        // job 50: the engine's editor opens the wizard (verb 0); Cancel leaves the engine, Finish gives it the new type,
        // template and fact and keeps its rule; a copy that fails (a fact of another template of that name) leaves it as it was
        [Fact]
        public void Job50_EngineEditorRunsTheWizardAndCancelLeavesTheEngineAlone()
        {
            InferenceEngineReg.Register();
            var engine = new TInferenceEngine(null);
            // This rule is expected to survive every later run, so Rules.Count stays 1 throughout.
            engine.Parse("(defrule hello => (printout t hello crlf))", true);
            var designer = new Designer();
            TComponentEditor editor = DesignIntf.GetComponentEditor(engine, designer);

            int templates = engine.FactTemplates.Count;
            Forms.Application.ModalHook = f => { };                           // the user cancels
            // Verb 0 opens the wizard modally, and the hook stands in for the user.
            editor.ExecuteVerb(0);
            Assert.Equal(templates, engine.FactTemplates.Count);
            Assert.Equal(0, designer.Modifications);

            Forms.Application.ModalHook = f => NewTemplateAndFinish((TExpertSystemWizDlg)f);
            editor.ExecuteVerb(0);
            // One finished run gives exactly one Modified call.
            Assert.Equal(1, designer.Modifications);
            Assert.NotNull(engine.FindFactTemplate("person"));
            Assert.Contains("(person (name Ann) (plates 2))", engine.Facts.ToString());
            Assert.Equal(1, engine.Rules.Count);

            var other = new TInferenceEngine(null);
            other.Parse("(deftemplate person (slot age)) (assert (person (age 3)))", true);
            // Copies the other engine's person fact, whose template has slot age, into the
            // wizard's own engine and closes with OK. Copying it back clashes with the engine's
            // person template and raises EIEException.
            Forms.Application.ModalHook = f => { var d = (TExpertSystemWizDlg)f; d.InferenceEngine1.Facts.Add(other.Facts[other.Facts.Count - 1]); d.ModalResult = Controls.mrOk; };
            Assert.Throws<EIEException>(() => editor.ExecuteVerb(0));
            // After the failed copy the engine still has its rule and its earlier fact, so nothing
            // of the failed run remains.
            Assert.Equal(1, engine.Rules.Count);
            Assert.Contains("(person (name Ann) (plates 2))", engine.Facts.ToString());
        }

        // job 52: the wizard component's editor loads a domain from an expert system file; the inspector's drop-downs
        // then set a rule pattern's template and its slot by name
        [Fact]
        public void Job52_WizardEditorLoadsADomainAndItsDropDownsPickTemplateAndSlot()
        {
            InferenceEngineReg.Register();
            string file = Path.GetTempFileName();
            // The file holds a single template, person with slot name, which the drop-downs below
            // pick by name.
            File.WriteAllText(file, "(deftemplate person (slot name))");
            var wiz = new TIEExpertSystemWizard(null);
            var designer = new Designer();
            // The dialog hook answers the open dialog with the temp file name and true, as if the
            // user had picked it. It is cleared right after the verb runs so later tests do not
            // reuse it.
            Forms.Application.DialogHook = dlg => { ((TOpenDialog)dlg).FileName = file; return true; };
            DesignIntf.GetComponentEditor(wiz, designer).ExecuteVerb(0);
            Forms.Application.DialogHook = null;
            File.Delete(file);
            Assert.Equal(1, designer.Modifications);

            // Domains[0] is the domain loaded from the file, and a new rule and pattern are added
            // to it.
            TIEESRulePatternItem pattern = wiz.Domains[0].Rules.Add().Patterns.Add();
            // The Template editor takes the template's name, and the Slot editor then finds name
            // among that template's slots.
            DesignIntf.GetPropertyEditor(pattern, "Template", designer).SetValue("person");
            TIEESPatternSlotItem slot = pattern.Slots.Add();
            DesignIntf.GetPropertyEditor(slot, "Slot", designer).SetValue("name");
            Assert.Equal("name", slot.Slot.Name);
        }

        // an agenda page's memo shows its text from the top, wrapped at its width: its first two lines hold text
        [Fact]
        public void AgendaMemoShowsItsTextWrappedFromTheTop()
        {
            InferenceEngineReg.Register();
            // One flag for each of the memo's first two lines.
            var lines = new bool[2];
            Forms.Application.ModalHook = f =>
            {
                var d = (TExpertSystemWizDlg)f;
                Click(d.btnNext);                                                // the domain agenda
                var memo = d.DomainAgendaFrame.mmAgendaDesc;
                // Measures the line height with a canvas using the memo's font, and each flag
                // scans one band of that height.
                int lh = new TCanvas { Font = memo.Font }.TextHeight("Wg");
                string png = Path.GetTempFileName() + ".png";
                // Paints the memo into a bitmap and saves it as a PNG, so System.Drawing can read
                // its pixels.
                using (var bmp = new TBitmap(memo.Width, memo.Height)) { memo.PaintTo(bmp.Canvas, 0, 0); bmp.SaveToFile(png); }
                // Band i starts 2 pixels down plus i line heights. The scan skips 3 pixels at each
                // side for the border, and a band counts as text if any pixel has brightness under
                // 0.4. Say lh is 13: the bands are y 2..14 and 15..27.
                using (var b = new System.Drawing.Bitmap(png))
                    for (int i = 0; i < 2; i++)
                        lines[i] = Enumerable.Range(2 + i * lh, lh).Any(y => Enumerable.Range(3, b.Width - 6).Any(x => b.GetPixel(x, y).GetBrightness() < 0.4));
                File.Delete(png);
            };
            // A fresh engine and designer are enough here, since the test only needs the wizard to
            // open.
            DesignIntf.GetComponentEditor(new TInferenceEngine(null), new Designer()).ExecuteVerb(0);
            Forms.Application.ModalHook = null;
            Assert.Equal(new[] { true, true }, lines);
        }

        // a type's values move one place per press of Move Up / Move Down, the moved value staying selected
        [Fact]
        public void DefineTermsMovesTheSelectedValueOnePlacePerPress()
        {
            InferenceEngineReg.Register();
            string order = null;
            Forms.Application.ModalHook = f =>
            {
                // No Next is pressed, so the frame's actions are run straight from the first page
                // without navigating to it.
                var values = ((TExpertSystemWizDlg)f).TypeDefineEnumerationFrame;
                foreach (string v in new[] { "1", "2", "4" }) { values.eAllowed.Text = v; values.actAdd.Execute(); }
                // After 1, 2 and 4 are added, 4 is the selected value. Two Move Ups give 1,4,2 and
                // then 4,1,2, and one Move Down gives 1,4,2 again, which shows the moved value
                // stayed selected.
                values.actMoveUp.Execute(); values.actMoveUp.Execute();
                order = values.lbAllowed.Items.CommaText;
                values.actMoveDown.Execute();
                order += " " + values.lbAllowed.Items.CommaText;
            };
            DesignIntf.GetComponentEditor(new TInferenceEngine(null), new Designer()).ExecuteVerb(0);
            Forms.Application.ModalHook = null;
            Assert.Equal("4,1,2 1,4,2", order);
        }
    }
}
