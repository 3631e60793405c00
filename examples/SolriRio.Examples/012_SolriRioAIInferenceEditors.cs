/*
 * Drives the inference editor dialogs one after another against a single engine loaded from a rule
 * program, printing the engine's contents before and after. Before each dialog opens, Play
 * installs a hook on the application that receives the modal form and acts as the user through
 * Click, ClickRow and SetSlot, which send mouse messages to controls or write grid cells. Open
 * then calls the dialog's Execute and prints its result, or the exception it raised, so one
 * failing step does not stop the later ones. The steps share the engine's state in order, so a
 * change made by one dialog is seen by the dialogs after it.
 */
using System;
using System.IO;
using System.Linq;
using Borland.Vcl;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Editors;
using Msg = Borland.Vcl.Units.Messages;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 012: each inference dialog opens on an engine loaded from the rule program
    // data/012/shop.clp; it takes no file, as the user it plays acts on that program's names (the order template,
    // the book fact, the listed rule, the discount global). The stand-in's modal hook plays the user (types into
    // the controls, clicks the buttons) and the example prints what changed in the engine: types, templates, facts, a fact set, rules,
    // a package's functions and the globals; a Cancel and a missing name change nothing; the console runs
    // typed commands and shows their output, agenda and facts.
    public static class Part012
    {
        /// <summary>
        /// Perform delivers the button-down and button-up messages synchronously, with lParam 0, so
        /// the press lands at the control's top-left corner and any click handler has run before
        /// the next line.
        /// </summary>
        static void Click(TControl c) { c.Perform(Msg.WM_LBUTTONDOWN, 0, 0); c.Perform(Msg.WM_LBUTTONUP, 0, 0); }
        /// <summary>
        /// The hook is replaced, not chained, so it must be set before the Open whose dialog it
        /// answers, and it stays set until the next Play.
        /// </summary>
        static void Play(Action<TCustomForm> user) => Borland.Vcl.Units.Forms.Application.ModalHook = user;
        /// <summary>
        /// Mouse messages carry x in the low word of lParam and y in the high word; row 2 with an
        /// ItemHeight of 16 gives y = 33, x = 1, lParam = (33 &lt;&lt; 16) | 1 = 2162689, one pixel
        /// inside the top of that row.
        /// </summary>
        static void ClickRow(TCustomListBox l, int row) { int at = ((row * l.ItemHeight + 1) << 16) | 1; l.Perform(Msg.WM_LBUTTONDOWN, 0, at); l.Perform(Msg.WM_LBUTTONUP, 0, at); }
        /// <summary>
        /// Every row whose first column equals the slot name gets the value; a name matching no row
        /// changes nothing.
        /// </summary>
        static void SetSlot(TStringGrid g, string slot, string value) { for (int r = 0; r < g.RowCount; r++) if (g.get_Cells(0, r) == slot) g.set_Cells(1, r, value); }
        /// <summary>
        /// n = 0 gives an empty string, so an empty collection prints as a blank after its label.
        /// </summary>
        static string List(int n, Func<int, string> item) => string.Join(", ", Enumerable.Range(0, n).Select(item));
        /// <summary>
        /// Walks the template's slot-name enumeration into a space-separated list, e.g. "order(item
        /// count)"; a template with no slots prints as "name()".
        /// </summary>
        static string Slots(IFactTemplate t) { string s = ""; for (var i = t.SlotNames; i.HasMoreElements();) s += " " + i.NextElement(); return t.TemplateName + "(" + s.Trim() + ")"; }

        static void Summary(TInferenceEngine e)
        {
            Console.WriteLine("  types:     " + List(e.DefinedTypes.Count, i => e.DefinedTypes[i].Name));
            Console.WriteLine("  templates: " + List(e.FactTemplates.Count, i => Slots(e.FactTemplates[i])));
            Console.WriteLine("  facts:     " + List(e.Facts.Count, i => e.Facts[i].ToString()));
            Console.WriteLine("  rules:     " + List(e.Rules.Count, i => e.Rules[i].RuleName));
            // ToString is read without parentheses, so on these global values it is a property,
            // not the method.
            Console.WriteLine("  globals:   " + List(e.GlobalVariables.Count, i => e.GlobalVariables.get_KeyByIndex(i) + " = " + e.GlobalVariables[e.GlobalVariables.get_KeyByIndex(i)].ToString));
        }

        static void Open(string what, Func<bool> execute)
        {
            // Execute runs inside the try, so an exception raised by the hook itself (a failed
            // cast, a First with no match) is reported here too.
            try { Console.WriteLine($"{what}: Execute -> {execute()}"); }
            catch (Exception x) { Console.WriteLine($"{what}: {x.GetType().Name}: {x.Message}"); }
        }

        public static void Run(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "012", "shop.clp");
            var engine = new TInferenceEngine(null);
            engine.LoadFromFile(file);
            Console.WriteLine("engine loaded from " + Path.GetFileName(file) + ":");
            Summary(engine);

            // 41: a new defined type "price" in euro
            Play(f => { var d = (TIETypesEditDlg)f; Click(d.sbNew); d.IETypeEditorFrame1.eTypeName.Text = "price"; d.IETypeEditorFrame1.eUnits.Text = "euro"; Click(d.sbAdd); Click(d.bbOk); });
            // The initializer sets Engine before Execute is taken as a method group bound to the
            // new dialog, so the dialog edits this engine.
            Open("defined types dialog (new type price)", new TDefinedTypesDialog(null) { Engine = engine }.Execute);
            Console.WriteLine("  types:     " + List(engine.DefinedTypes.Count, i => engine.DefinedTypes[i].Name));

            // 47: the discount changed and a new global added; then a value without a name is refused
            Play(f =>
            {
                var g = ((TValueEditDlg)f).sgValues;
                // The grid's cursor is moved onto each cell before it is written and off it
                // afterwards, as a user's typing would leave it.
                g.Col = 1; g.set_Cells(1, 0, "15"); g.Row = 1;
                g.set_Cells(0, 1, "*tax*"); g.set_Cells(1, 1, "21"); g.Col = 0;
                Click(((TValueEditDlg)f).bbOk);
            });
            Open("global variables dialog (discount 15, new tax 21)", new TGlobalVariablesDialog(null) { Engine = engine }.Execute);
            Console.WriteLine("  globals:   " + List(engine.GlobalVariables.Count, i => engine.GlobalVariables.get_KeyByIndex(i) + " = " + engine.GlobalVariables[engine.GlobalVariables.get_KeyByIndex(i)].ToString));
            // RowCount is raised first so that index RowCount - 1 is the new, empty row; only its
            // value column is filled.
            Play(f => { var g = ((TValueEditDlg)f).sgValues; g.RowCount = g.RowCount + 1; g.set_Cells(1, g.RowCount - 1, "5"); g.Row = 0; Click(((TValueEditDlg)f).bbOk); });
            Open("global variables dialog (a value without a name)", new TGlobalVariablesDialog(null) { Engine = engine }.Execute);

            // The facts dialog below looks up a listed fact containing "book", so it runs on the
            // facts present after this reset.
            engine.Reset();
            Console.WriteLine("engine reset:");
            Console.WriteLine("  facts:     " + List(engine.Facts.Count, i => engine.Facts[i].ToString()));

            // 42: a new order fact typed into the slot grid; the book item deleted
            Play(f =>
            {
                var d = (TFactsEditDlg)f;
                // Assigning ItemIndex in code does not raise OnChange, so the handler is called
                // directly for the dialog to load the order template's slots into the grid.
                d.cbFactTemplates.ItemIndex = d.cbFactTemplates.Items.IndexOf("order"); d.cbFactTemplates.OnChange(d.cbFactTemplates);
                Click(d.sbNew); SetSlot(d.sgSlots, "item", "pen"); SetSlot(d.sgSlots, "count", "3"); Click(d.bbAdd);
                // First throws when no listed fact contains "book"; Open then prints that
                // exception instead of an Execute result.
                ClickRow(d.lbFacts, Enumerable.Range(0, d.lbFacts.Items.Count).First(i => d.lbFacts.Items[i].Contains("book")));
                Click(d.bbDelete);
                Click(d.bbOk);
            });
            Open("facts dialog (assert an order, retract the book)", new TFactsDialog(null) { Engine = engine }.Execute);
            Console.WriteLine("  facts:     " + List(engine.Facts.Count, i => engine.Facts[i].ToString()));

            // 43: the facts of one fact set
            var set = new TFactSet(null) { Engine = engine };
            // This dialog works on the fact set's text, not on the engine, so the added order
            // shows up in set.Facts only.
            set.Facts.Add("(order (item book) (count 1))");
            Play(f =>
            {
                var d = (TFactsEditDlg)f;
                d.cbFactTemplates.ItemIndex = d.cbFactTemplates.Items.IndexOf("order"); d.cbFactTemplates.OnChange(d.cbFactTemplates);
                Click(d.sbNew); SetSlot(d.sgSlots, "item", "pen"); SetSlot(d.sgSlots, "count", "7"); Click(d.bbAdd);
                Click(d.bbOk);
            });
            Open("fact set dialog (add an order)", new TFactSetDialog(null) { FactSet = set }.Execute);
            // Trim drops the trailing line break, so the joined list ends without a dangling ", ".
            Console.WriteLine("  fact set:  " + set.Facts.Text.Trim().Replace(Environment.NewLine, ", "));

            // 45: a new rule typed into the IF/THEN lists, the rule listed deleted; then Cancel changes nothing
            Play(f =>
            {
                var d = (TRulesEditDlg)f;
                Click(d.sbNewRule); d.eName.Text = "count";
                d.lbIF.Items.Text = "(order (count ?c))";
                d.lbTHEN.Items.Text = "(printout t \"order of \" ?c crlf)";
                Click(d.sbAdd);
                d.tvRules.Selected = d.tvRules.Items.GetFirstNode();
                while (d.tvRules.Selected != null && d.tvRules.Selected.Text != "listed") d.tvRules.Selected = d.tvRules.Selected.GetNext();
                Click(d.sbDelete);
                Click(d.bbOk);
            });
            Open("rules dialog (add rule count, delete listed)", new TRulesDialog(null) { Engine = engine }.Execute);
            Console.WriteLine("  rules:     " + List(engine.Rules.Count, i => engine.Rules[i].RuleName));
            Play(f => { var d = (TRulesEditDlg)f; d.tvRules.Selected = d.tvRules.Items.GetFirstNode(); Click(d.sbDelete); Click(d.bbCancel); });
            Open("rules dialog (delete a rule, Cancel)", new TRulesDialog(null) { Engine = engine }.Execute);
            // Printed again so the list can be compared with the one above after the cancelled
            // delete.
            Console.WriteLine("  rules:     " + List(engine.Rules.Count, i => engine.Rules[i].RuleName));

            // 44: a new fact template "customer" with a slot "name"
            Play(f =>
            {
                var d = (TFactTemplatesEditDlg)f;
                Click(d.sbNew); d.eName.Text = "customer";
                // The slot name is typed only after the new slot is made and the tree is clicked,
                // so the edit goes to that new slot.
                Click(d.bbNewSlot); Click(d.tvFactTemplates); d.eSlotName.Text = "name";
                Click(d.bbOk);
            });
            Open("fact templates dialog (new template customer)", new TFactTemplatesDialog(null) { Engine = engine }.Execute);
            Console.WriteLine("  templates: " + List(engine.FactTemplates.Count, i => Slots(engine.FactTemplates[i])));

            // 46: keep two functions of the string package
            var package = new TStringPackage(null);
            Play(f =>
            {
                var d = (TFunctionsEditDlg)f;
                Click(d.ExAllBtn);
                foreach (var name in new[] { "str-cat", "upcase" }) d.SrcList.set_Selected(d.SrcList.Items.IndexOf(name), true);
                Click(d.IncludeBtn);
                Click(d.OKBtn);
            });
            Open("functions dialog (keep str-cat and upcase)", new TFunctionsDialog(null) { Package = package }.Execute);
            // The package's function list after OK shows which functions the dialog kept.
            Console.WriteLine("  functions: " + List(package.Functions.Count, i => package.Functions[i].FunctionName));

            // 48: the console: typed commands, one step, run, output, agenda and facts
            Play(f =>
            {
                var c = (TIEConsoleDlg)f;
                c.mmInput.Lines.Text = "(reset)"; Click(c.btnSubmit);
                // Read from inside the hook because the console's lists and output exist only
                // while the dialog is open.
                Console.WriteLine("  agenda after (reset): " + string.Join("; ", Enumerable.Range(0, c.lbAgenda.Items.Count).Select(i => c.lbAgenda.Items[i])));
                Console.WriteLine("  facts view: " + c.lbFacts.Items.Count + " facts, rules view: " + c.lbRules.Items.Count + " rules");
                Click(c.tbRunOneStep); Click(c.tbRun);
                // The printout reads the discount global edited by the global variables dialog
                // earlier on this same engine.
                c.mmInput.Lines.Text = "(printout t \"discount is \" ?*discount* crlf)"; Click(c.btnSubmit);
                Console.WriteLine("  output window:");
                for (int i = 0; i < c.mmOutput.Lines.Count; i++) Console.WriteLine("    " + c.mmOutput.Lines[i]);
                Click(c.bbOk);
            });
            Open("console dialog ((reset), step, run, printout)", new TConsoleDialog(null) { Engine = engine }.Execute);

            Console.WriteLine("engine after the dialogs:");
            // Shows the combined effect of the dialogs that were given this engine; the fact set
            // and function package dialogs worked on their own objects.
            Summary(engine);
        }
    }
}
