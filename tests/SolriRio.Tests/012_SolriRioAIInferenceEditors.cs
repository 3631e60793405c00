using System;
using System.Linq;
using System.Text;
using Borland.Vcl;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Editors;
using Xunit;
using Msg = Borland.Vcl.Units.Messages;

namespace SolriRio.Tests
{
    // The dialogs run headless: the stand-in's modal hook plays the user on each form they open.
    public class InferenceEditors012 : IDisposable
    {
        const string Shop = @"
(deftemplate item (slot name) (slot stock (default 0)))
(deftemplate order (slot item) (slot count (default 1)))
(deffacts pens (item (name pen) (stock 10)))
(deffacts books (item (name book) (stock 0)))
(defglobal ?*discount* = 10)
(defrule listed (item (name ?n)) => (printout t ?n "" listed"" crlf))
(defrule ordered (order (item ?i)) => (printout t ?i "" ordered"" crlf))";

        static TInferenceEngine Engine()
        {
            var engine = new TInferenceEngine(null);
            engine.Parse(Shop, true);
            engine.Reset();
            return engine;
        }
        static void Click(TControl c) { c.Perform(Msg.WM_LBUTTONDOWN, 0, 0); c.Perform(Msg.WM_LBUTTONUP, 0, 0); }
        static void ClickRow(TCustomListBox l, int row) { int at = ((row * l.ItemHeight + 1) << 16) | 1; l.Perform(Msg.WM_LBUTTONDOWN, 0, at); l.Perform(Msg.WM_LBUTTONUP, 0, at); }
        static void SetSlot(TStringGrid g, string slot, string value) { for (int r = 0; r < g.RowCount; r++) if (g.get_Cells(0, r) == slot) g.set_Cells(1, r, value); }
        static void Play<T>(Action<T> user) where T : TCustomForm => Borland.Vcl.Units.Forms.Application.ModalHook = f => user((T)f);
        static string[] Rules(TInferenceEngine e) => Enumerable.Range(0, e.Rules.Count).Select(i => e.Rules[i].RuleName).ToArray();
        static string[] Facts(TInferenceEngine e) => Enumerable.Range(0, e.Facts.Count).Select(i => e.Facts[i].ToString()).ToArray();
        public void Dispose() => Borland.Vcl.Units.Forms.Application.ModalHook = null;

        // job 41: types made in the types dialog reach the engine on OK; renaming one to the name of another is refused
        // and leaves both
        [Fact]
        public void DefinedTypes_NewTypeAddedOnOk()
        {
            var engine = Engine();
            string refused = null;
            Play<TIETypesEditDlg>(d =>
            {
                Click(d.sbNew); d.IETypeEditorFrame1.eTypeName.Text = "price"; Click(d.sbAdd);
                Click(d.sbNew); d.IETypeEditorFrame1.eTypeName.Text = "cost"; Click(d.sbAdd);
                d.IETypeEditorFrame1.eTypeName.Text = "price";
                refused = Assert.Throws<EIEException>(() => Click(d.sbReplace)).Message;
                Click(d.bbOk);
            });
            Assert.True(new TDefinedTypesDialog(null) { Engine = engine }.Execute());
            Assert.Equal("Duplicate def type names: price", refused);
            Assert.NotNull(engine.DefinedTypes.get_Item("price"));
            Assert.NotNull(engine.DefinedTypes.get_Item("cost"));
        }

        // job 42: a fact typed into the slot grid is asserted, a listed one retracted
        [Fact]
        public void Facts_AssertedAndRetractedOnOk()
        {
            var engine = Engine();
            Play<TFactsEditDlg>(d =>
            {
                d.cbFactTemplates.ItemIndex = d.cbFactTemplates.Items.IndexOf("order"); d.cbFactTemplates.OnChange(d.cbFactTemplates);
                Click(d.sbNew); SetSlot(d.sgSlots, "item", "pen"); SetSlot(d.sgSlots, "count", "3"); Click(d.bbAdd);
                ClickRow(d.lbFacts, Enumerable.Range(0, d.lbFacts.Items.Count).First(i => d.lbFacts.Items[i].Contains("book")));
                Click(d.bbDelete); Click(d.bbOk);
            });
            Assert.True(new TFactsDialog(null) { Engine = engine }.Execute());
            var facts = Facts(engine);
            Assert.Contains(facts, f => f.Contains("order") && f.Contains("pen") && f.Contains("3"));
            Assert.DoesNotContain(facts, f => f.Contains("book"));
        }

        // the facts dialog's view places its controls: painted as the user sees it, OK and Cancel lie side by side
        [Fact]
        public void Facts_ViewPaintsButtonsApart()
        {
            TRect ok = default, cancel = default;
            Play<TFactsEditDlg>(d =>
            {
                var bmp = new TBitmap(d.Width, d.Height);
                d.PaintTo(bmp.Canvas, 0, 0);
                ok = d.bbOk.BoundsRect; cancel = d.bbCancel.BoundsRect;
                Click(d.bbCancel);
            });
            Assert.False(new TFactsDialog(null) { Engine = Engine() }.Execute());
            Assert.False(Borland.Vcl.Units.Types.IntersectRect(out _, ok, cancel));
        }

        // job 43: the facts edited for a fact set are parsed back into it
        [Fact]
        public void FactSet_FactsWrittenBackOnOk()
        {
            var set = new TFactSet(null) { Engine = Engine() };
            set.Facts.Add("(order (item book) (count 1))");
            Play<TFactsEditDlg>(d =>
            {
                d.cbFactTemplates.ItemIndex = d.cbFactTemplates.Items.IndexOf("order"); d.cbFactTemplates.OnChange(d.cbFactTemplates);
                Click(d.sbNew); SetSlot(d.sgSlots, "item", "pen"); Click(d.bbAdd); Click(d.bbOk);
            });
            Assert.True(new TFactSetDialog(null) { FactSet = set }.Execute());
            Assert.Equal(2, set.Facts.Count);
            Assert.Contains("pen", set.Facts.Text);
        }

        // job 44: a template made with a slot in the templates dialog reaches the engine, with the default typed after
        // the slot's name; the new slot, a multislot, shows its Multislot box ticked
        [Fact]
        public void FactTemplates_NewTemplateWithSlotOnOk()
        {
            var engine = Engine();
            bool multislot = false;
            Play<TFactTemplatesEditDlg>(d =>
            {
                Click(d.sbNew); d.eName.Text = "customer";
                Click(d.bbNewSlot); Click(d.tvFactTemplates); multislot = d.CheckBox1.Checked;
                d.eSlotName.Text = "name"; d.eSlotDefault.Text = "guest";
                Click(d.bbOk);
            });
            Assert.True(new TFactTemplatesDialog(null) { Engine = engine }.Execute());
            Assert.True(multislot);
            Assert.True(engine.FactTemplates.get_Item("customer").ContainsSlot("name"));
            Assert.Contains("guest", engine.FactTemplates.get_Item("customer")["name"].SlotDefault.ToString);
        }

        // job 44: a template deleted after a taken name was typed into its name box is the one removed, the other stays
        [Fact]
        public void FactTemplates_DeleteAfterDuplicateNameRemovesTheSelected()
        {
            var engine = Engine();
            Play<TFactTemplatesEditDlg>(d =>
            {
                d.tvFactTemplates.Selected = d.tvFactTemplates.Items.Cast<TTreeNode>().First(n => n.Level == 0 && n.Text == "order"); Click(d.tvFactTemplates);
                d.eName.Text = "item"; Click(d.bbDelete); Click(d.bbOk);
            });
            Assert.True(new TFactTemplatesDialog(null) { Engine = engine }.Execute());
            Assert.NotNull(engine.FindFactTemplate("item"));
            Assert.Null(engine.FindFactTemplate("order"));
        }

        // job 44: templates loaded from a file while a slot is shown refresh the property panel to the loaded template
        [Fact]
        public void FactTemplates_LoadFromFileRefreshesThePanel()
        {
            string file = System.IO.Path.GetTempFileName(), name = null;
            System.IO.File.WriteAllText(file, "(deftemplate client (slot name))");
            bool slotShown = true;
            Borland.Vcl.Units.Forms.Application.DialogHook = dlg => { ((TOpenDialog)dlg).FileName = file; return true; };
            Play<TFactTemplatesEditDlg>(d =>
            {
                d.tvFactTemplates.Selected = d.tvFactTemplates.Items.Cast<TTreeNode>().First(n => n.Text == "stock"); Click(d.tvFactTemplates);
                Click(d.sbOpenFile); slotShown = d.pnlSlot.Visible; name = d.eName.Text;
                Click(d.bbCancel);
            });
            try { new TFactTemplatesDialog(null) { Engine = Engine() }.Execute(); }
            finally { Borland.Vcl.Units.Forms.Application.DialogHook = null; System.IO.File.Delete(file); }
            Assert.False(slotShown);
            Assert.Equal("client", name);
        }

        // job 45: a rule typed into the IF/THEN lists is added (its pattern shows in the rule tree) and another deleted;
        // the new rule fires
        [Fact]
        public void Rules_AddAndDeleteOnOk()
        {
            var engine = Engine();
            Play<TRulesEditDlg>(d =>
            {
                Click(d.sbNewRule); d.eName.Text = "count";
                d.lbIF.Items.Text = "(order (count ?c))";
                d.lbTHEN.Items.Text = "(printout t \"order of \" ?c crlf)";
                Click(d.sbAdd);
                Assert.StartsWith("(order (count ?c)", d.tvRules.Selected.getFirstChild().Text);
                for (d.tvRules.Selected = d.tvRules.Items.GetFirstNode(); d.tvRules.Selected.Text != "listed"; d.tvRules.Selected = d.tvRules.Selected.GetNext()) { }
                Click(d.sbDelete); Click(d.bbOk);
            });
            Assert.True(new TRulesDialog(null) { Engine = engine }.Execute());
            Assert.Equal(new[] { "count", "ordered" }, Rules(engine).OrderBy(r => r).ToArray());
            var output = new StringBuilder();
            engine.set_OnPrintOut((s, id, text) => output.Append(text));
            engine.Assert("(order (item pen) (count 5))");
            engine.Run();
            Assert.Contains("order of 5", output.ToString());
        }

        // job 45, one rule: the edited copy is assigned to the rule on OK
        [Fact]
        public void Rules_SingleRuleEditedOnOk()
        {
            var engine = Engine();
            var rule = engine.Rules.get_Item("listed");
            Play<TRulesEditDlg>(d => { d.eComment.Text = "what we have"; Click(d.bbOk); });
            Assert.True(new TRulesDialog(null) { Engine = engine, MultiEdit = false, Rule = rule }.Execute());
            Assert.Equal("what we have", rule.Comment);
        }

        // Cancel leaves the engine as it was, whatever was done in the dialog
        [Fact]
        public void Cancel_LeavesEngineUnchanged()
        {
            var engine = Engine();
            var rules = Rules(engine); var facts = Facts(engine);
            Play<TRulesEditDlg>(d => { d.tvRules.Selected = d.tvRules.Items.GetFirstNode(); Click(d.sbDelete); Click(d.bbCancel); });
            Assert.False(new TRulesDialog(null) { Engine = engine }.Execute());
            Play<TFactsEditDlg>(d => { Click(d.sbClear); Click(d.bbCancel); });
            Assert.False(new TFactsDialog(null) { Engine = engine }.Execute());
            Assert.Equal(rules, Rules(engine));
            Assert.Equal(facts, Facts(engine));
        }

        // every dialog needs its engine (or fact set, rule, package) before it opens
        [Fact]
        public void Execute_WithoutEngineRaises()
        {
            Assert.Throws<EIEException>(() => new TDefinedTypesDialog(null).Execute());
            Assert.Throws<EIEException>(() => new TFactsDialog(null).Execute());
            Assert.Throws<EIEException>(() => new TFactSetDialog(null).Execute());
            Assert.Throws<EIEException>(() => new TRulesDialog(null) { Engine = Engine(), MultiEdit = false }.Execute());
            Assert.Throws<EIEException>(() => new TFunctionsDialog(null).Execute());
            Assert.Throws<EIEException>(() => new TConsoleDialog(null).Execute());
        }

        // job 46: the functions moved to the right-hand list become the package's functions
        [Fact]
        public void Functions_PackageKeepsChosenFunctions()
        {
            var package = new TStringPackage(null);
            Play<TFunctionsEditDlg>(d =>
            {
                Click(d.ExAllBtn);
                d.SrcList.set_Selected(d.SrcList.Items.IndexOf("upcase"), true); Click(d.IncludeBtn);
                Click(d.OKBtn);
            });
            Assert.True(new TFunctionsDialog(null) { Package = package }.Execute());
            Assert.Equal(1, package.Functions.Count);
            Assert.Equal("upcase", package.Functions[0].FunctionName);
        }

        // job 47: a global changed in the grid reaches the engine; a value without a name is refused; a new global
        // named before its value is typed comes as nil, and the engine reloads with it and its rules (the engine is
        // not reset, as in the example: the demo build reads its text's facts in one construct of up to 25 tokens)
        [Fact]
        public void GlobalVariables_ValueChangedOnOkAndNamelessRefused()
        {
            var engine = new TInferenceEngine(null);
            engine.Parse(Shop, true);
            Play<TValueEditDlg>(d => { var g = d.sgValues; g.Col = 1; g.set_Cells(1, 0, "15"); g.Row = 1; Click(d.bbOk); });
            Assert.True(new TGlobalVariablesDialog(null) { Engine = engine, UpdateVariablesOnly = true }.Execute());
            Assert.Equal("15", engine.GlobalVariables[engine.GlobalVariables.get_KeyByIndex(0)].ToString);
            Play<TValueEditDlg>(d => { var g = d.sgValues; g.RowCount = 2; g.set_Cells(1, 1, "5"); g.Row = 0; Click(d.bbOk); });
            Assert.Throws<EIEException>(() => new TGlobalVariablesDialog(null) { Engine = engine }.Execute());
            Play<TValueEditDlg>(d => { var g = d.sgValues; g.RowCount = 2; g.Row = 1; g.Col = 0; g.set_Cells(0, 1, "*empty*"); g.Col = 1; Click(d.bbOk); });
            Assert.True(new TGlobalVariablesDialog(null) { Engine = engine }.Execute());
            Assert.Equal(2, engine.GlobalVariables.Count);
            Assert.Same(SolriRio.AI.Inference.Units.IEValue.FCNil, engine.GlobalVariables["*empty*"]);
            Assert.Equal(2, engine.Rules.Count);
        }

        // job 48: typed commands run in the console; its output, agenda and facts views follow the engine
        [Fact]
        public void Console_RunsTypedCommandsAndShowsOutput()
        {
            var engine = Engine();
            string agenda = null, output = null; int facts = 0;
            Play<TIEConsoleDlg>(c =>
            {
                c.mmInput.Lines.Text = "(reset)"; Click(c.btnSubmit);
                agenda = c.lbAgenda.Items.Text; facts = c.lbFacts.Items.Count;
                Click(c.tbRunOneStep); Click(c.tbRun);
                c.mmInput.Lines.Text = "(assert (order (item pen)))"; Click(c.btnSubmit); Click(c.tbRun);
                output = c.mmOutput.Lines.Text;
                Click(c.bbOk);
            });
            Assert.True(new TConsoleDialog(null) { Engine = engine }.Execute());
            Assert.Contains("listed", agenda);
            Assert.Equal(3, facts);
            Assert.Contains("pen listed", output);
            Assert.Contains("book listed", output);
            Assert.Contains("pen ordered", output);
            Assert.Contains(Facts(engine), f => f.Contains("order"));
        }

        // each label a dialog declares stands in its view left of or above the box it names, covering no other
        // control; the rule's IF and THEN lists sit in their group boxes
        [Fact]
        public void Views_LabelsStandBesideTheirBoxes()
        {
            var r = new TRulesEditDlg(null); var t = new TFactTemplatesEditDlg(null); var f = new TFactsEditDlg(null);
            var ty = new TIETypesEditDlg(null).IETypeEditorFrame1; var fn = new TFunctionsEditDlg(null);
            foreach (var (label, box) in new (TControl, TControl)[] {
                (r.lblName, r.eName), (r.lblComment, r.eComment), (r.lblSalience, r.meSalience),
                (t.lblName, t.eName), (t.lblComment, t.eComment), (t.lblSlotName, t.eSlotName), (t.lblSlotDefault, t.eSlotDefault),
                (ty.lblTypeName, ty.eTypeName), (ty.lblAncestorType, ty.cbAncestorType), (ty.lblUnits, ty.eUnits), (ty.lblComment, ty.mmComment),
                (ty.lblMinRange, ty.eMinRange), (ty.lblMaxRange, ty.eMaxRange), (ty.lblMinCardinality, ty.eMinCardinality),
                (ty.lblMaxCardinality, ty.eMaxCardinality), (f.Label1, f.cbFactTemplates), (fn.SrcLabel, fn.SrcList), (fn.DstLabel, fn.DstList) })
            {
                TRect l = label.BoundsRect, b = box.BoundsRect;
                Assert.Same(box.Parent, label.Parent);
                Assert.EndsWith(":", label.Caption);
                Assert.True(l.Right <= b.Left && b.Left - l.Right < 8 && l.Top >= b.Top && l.Bottom <= b.Bottom
                    || l.Bottom <= b.Top && b.Top - l.Bottom < 8 && l.Left == b.Left, label.Name);
                Assert.DoesNotContain(label.Parent.Controls, c => c != label && Borland.Vcl.Units.Types.IntersectRect(out _, l, c.BoundsRect));
            }
            Assert.Same(r.gbIF, r.lbIF.Parent);
            Assert.Same(r.gbTHEN, r.lbTHEN.Parent);
        }

        // jobs 44, 42: a new slot with its Multislot box unticked reaches the engine as a single slot; a template
        // made in the dialog drops the ordered slot it was given once a slot is added, so the facts dialog fills it
        [Fact]
        public void FactTemplates_NewTemplateHasOnlyItsSlots()
        {
            var engine = Engine();
            Play<TFactTemplatesEditDlg>(d =>
            {
                Click(d.sbNew); d.eName.Text = "shape";
                Click(d.bbNewSlot); Click(d.tvFactTemplates); d.eSlotName.Text = "sides";
                Click(d.CheckBox1); Click(d.bbOk);
            });
            Assert.True(new TFactTemplatesDialog(null) { Engine = engine }.Execute());
            Assert.Contains("(slot sides", engine.PrettyPrint(engine.FactTemplates.get_Item("shape")));
            Play<TFactsEditDlg>(d =>
            {
                d.cbFactTemplates.ItemIndex = d.cbFactTemplates.Items.IndexOf("shape"); d.cbFactTemplates.OnChange(d.cbFactTemplates);
                Click(d.sbNew); SetSlot(d.sgSlots, "sides", "4"); Click(d.bbAdd); Click(d.bbOk);
            });
            Assert.True(new TFactsDialog(null) { Engine = engine }.Execute());
            Assert.False(engine.FactTemplates.get_Item("shape").ContainsSlot("__Data"));
            Assert.Contains("(shape (sides 4))", Facts(engine));
        }

        // a term deleted (Del key) from the fuzzy type of a template's slot goes from that type's terms and is no longer drawn
        [Fact]
        public void FactTemplates_DeletedFuzzyTermLeavesTheSlotType()
        {
            var engine = new TInferenceEngine(null);
            engine.Parse("(deftype temp extends (type FUZZY) (values (term hot (s 25 35)))) (deftemplate reading (slot t (type temp)))", true);
            string terms = null; bool drawn = true;
            Play<TFactTemplatesEditDlg>(d =>
            {
                var type = d.IETypeEditorFrame1;
                d.tvFactTemplates.Selected = d.tvFactTemplates.Items.Cast<TTreeNode>().First(n => n.Level == 1 && n.Text == "t"); Click(d.tvFactTemplates);
                d.ActiveControl = type.lbFuzzyTerms;
                type.lbFuzzyTerms.ItemIndex = type.lbFuzzyTerms.Items.IndexOf("hot"); type.lbFuzzyTerms.OnClick(type.lbFuzzyTerms);
                type.lbFuzzyTerms.Perform(Msg.WM_KEYDOWN, 46, 0);
                terms = type.lbFuzzyTerms.Items.CommaText; drawn = type.FuzzySeries1.Visible;
                Click(d.bbCancel);
            });
            new TFactTemplatesDialog(null) { Engine = engine }.Execute();
            Assert.DoesNotContain("hot", terms);
            Assert.False(drawn);
        }
    }
}
