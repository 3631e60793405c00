/*
 * Provides the inference engine's text plotting of fuzzy sets, pretty printing, I/O routing, fact
 * processing, the run loop, its properties and its event accessors. The plot methods sample
 * membership degrees into a character grid and hand it to PrintPlot, which writes through
 * PrintOut. PrintOut, ReadToken and ReadLine choose among a named stream in IOStreams, the default
 * InputStream/OutputStream and an event handler. Run fires agenda activations under Lock/Unlock
 * until the agenda empties, Halt is set or the firing limit is reached. Each event property holds
 * a single handler.
 */
using System;
using SolriRio.AI.FuzzyLogic;
using SolriRio.Common;

namespace SolriRio.AI.Inference
{
    [Borland.Delphi.TUnitName("SolriRio.AI.Inference.InferenceEngine")]
    public partial class TInferenceEngine : System.ComponentModel.Component, IReasoner, IFuzzyParser, ISingletonsParser, IDisposable
    {
        /// <summary>
        /// The grid has PlotRows + 1 rows (0..20), so membership 0 and 1 both get a row; each row
        /// covers a membership step of 0.05.
        /// </summary>
        private const int PlotRows = 20;
        /// <summary>
        /// Each column is one sample of x between Low and High.
        /// </summary>
        private const int PlotColumns = 50;

        #region Plotting
        /// <summary>
        /// Plots one set; no variable is passed to PrintPlot, so the variable header and universe
        /// line are left out.
        /// </summary>
        public void PlotFuzzySet(string OutID, IIEValue FuzzySet, double Low, double High, string PlotChars = "*+#@&-")
        {
            char[][] Grid = NewPlotGrid();
            // With Low 0 and High 100, Step is 2 and columns sample x = 0, 2, ..., 98; High itself
            // is never sampled.
            double Step = (High - Low) / PlotColumns;
            IFuzzySet Set = FuzzySet.AsFuzzy;
            char Ch = PlotChar(PlotChars, 0);
            string Legend = " " + Set.Name + "(" + Ch + ")";
            double X = Low;
            for (int Column = 0; Column < PlotColumns; Column++)
            {
                // Membership is capped at 1 and scaled to a row, e.g. 0.43 * 20 = 8.6 rounds to
                // row 9; Math.Round rounds halves to even, so 0.525 * 20 = 10.5 gives row 10.
                int Row = checked((int)Math.Round(Math.Min(Set.DegreeOfMembership(X), 1d) * PlotRows));
                Grid[Row][Column] = Ch;
                X = X + Step;
            }
            // Row 0 of the grid is the bottom line of the printed chart.
            PrintPlot(OutID, Grid, Legend, null, Low, High);
        }

        /// <summary>
        /// Plots every set in the vector on one shared grid, each with its own character from
        /// PlotChars.
        /// </summary>
        public void PlotFuzzySet(string OutID, IValueVector FuzzySets, double Low, double High, string PlotChars = "*+#@&-")
        {
            char[][] Grid = NewPlotGrid();
            double Step = (High - Low) / PlotColumns;
            string Legend = "";
            // The variable is taken from the first set, so the vector must hold at least one set.
            IFuzzyVariable Variable = FuzzySets[0].AsFuzzy.Variable;
            for (int Index = 0; Index < FuzzySets.ValueCount; Index++)
            {
                IFuzzySet Set = FuzzySets[Index].AsFuzzy;
                char Ch = PlotChar(PlotChars, Index);
                Legend = Legend + " " + Set.Name + "(" + Ch + ")";
                double X = Low;
                for (int Column = 0; Column < PlotColumns; Column++)
                {
                    // No cap is applied here, so each set's membership must stay within 0..1 for
                    // the row to fall inside the grid.
                    int Row = checked((int)Math.Round(Set.DegreeOfMembership(X) * PlotRows));
                    // Where sets meet at the same cell, the later set's character overwrites the
                    // earlier one.
                    Grid[Row][Column] = Ch;
                    X = X + Step;
                }
            }
            PrintPlot(OutID, Grid, Legend, Variable, Low, High);
        }

        /// <summary>
        /// Returns a fresh grid filled with spaces, so every plot starts blank.
        /// </summary>
        private static char[][] NewPlotGrid()
        {
            char[][] Grid = new char[PlotRows + 1][];
            for (int Row = 0; Row <= PlotRows; Row++)
                Grid[Row] = new string(' ', PlotColumns).ToCharArray();
            return Grid;
        }

        /// <summary>
        /// Indexes past the end reuse the last character: with the default "*+#@&amp;-", index 6
        /// gives 7 &gt; 6 and returns '-'.
        /// </summary>
        private static char PlotChar(string PlotChars, int Index)
        {
            int Length = PlotChars == null ? 0 : PlotChars.Length;
            if (Index + 1 > Length)
                return PlotChars[Length - 1];
            return PlotChars[Index];
        }

        /// <summary>
        /// Writes the variable header when a variable is given, then the legend, the grid with
        /// membership labels, the x axis, and the universe line.
        /// </summary>
        private void PrintPlot(string OutID, char[][] Grid, string Legend, IFuzzyVariable Variable, double Low, double High)
        {
            if (Variable != null)
                PrintOut(OutID, "Fuzzy Variable: " + Variable.Name);
            PrintOut(OutID, "Fuzzy Values:" + Legend);
            PrintOut(OutID, "");
            // Rows are written from PlotRows down to 0, so higher membership appears higher on the
            // page.
            for (int Row = PlotRows; Row >= 0; Row--)
            {
                // The label is the row's membership value, Row / 20, formatted with
                // FuzzyFormatStr, e.g. row 15 gives 0.75.
                string Label = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.FuzzyFormatStr, new object[] { Row / (double)PlotRows });
                PrintOut(OutID, Label + new string(Grid[Row]));
            }
            PrintOut(OutID, "    |----|----|----|----|----|----|----|----|----|----|");
            // The axis is labelled at five equal intervals, so Low 0 and High 100 print 0, 20, 40,
            // 60, 80 and 100.
            double Step = (High - Low) / 5d;
            PrintOut(OutID, Borland.Vcl.Units.SysUtils.Format("%7.2f %9.2f %9.2f %9.2f %9.2f %9.2f",
                new object[] { Low, Low + Step, Low + 2d * Step, Low + 3d * Step, Low + 4d * Step, High }));
            PrintOut(OutID, "");
            // The universe comes from the variable's own Minimum and Maximum, which can differ
            // from the plotted Low and High.
            if (Variable != null)
                PrintOut(OutID, Borland.Vcl.Units.SysUtils.Format("Universe of Discourse: From %0.2f to %.2f",
                    new object[] { Variable.Minimum, Variable.Maximum }));
        }
        #endregion

        #region Pretty printing
        /// <summary>
        /// Each PrettyPrint overload delegates to the current Parser, so replacing Parser changes
        /// the output of all of them.
        /// </summary>
        public virtual string PrettyPrint(TFactSet FactSet) => Parser.PrettyPrint(FactSet);

        public virtual string PrettyPrint(IFact Fact) => Parser.PrettyPrint(Fact);

        public virtual string PrettyPrint(IFact Fact, string SlotName) => Parser.PrettyPrint(Fact, SlotName);

        public virtual string PrettyPrint(IFact Fact, string SlotName, IIEValue Value) => Parser.PrettyPrint(Fact, SlotName, Value);

        public virtual string PrettyPrint(IFact Fact, string SlotName, string Value) => Parser.PrettyPrint(Fact, SlotName, Value);

        public virtual string PrettyPrint(IFactSlot FactSlot) => Parser.PrettyPrint(FactSlot);

        public virtual string PrettyPrint(IFactTemplate FactTemplate) => Parser.PrettyPrint(FactTemplate);

        public virtual string PrettyPrint(IFunCall FunCall) => Parser.PrettyPrint(FunCall);

        public virtual string PrettyPrint(IFuzzySet FuzzySet, bool AsDefinition = false) => Parser.PrettyPrint(FuzzySet, AsDefinition);

        public virtual string PrettyPrint(IFuzzyVariable FuzzyVariable) => Parser.PrettyPrint(FuzzyVariable);

        public virtual string PrettyPrint(TIEPattern Pattern) => Parser.PrettyPrint(Pattern);

        public virtual string PrettyPrint(TRule Rule) => Parser.PrettyPrint(Rule);

        public virtual string PrettyPrint(TRule Rule, TRuleConstruct Constructs) => Parser.PrettyPrint(Rule, Constructs);

        public virtual string PrettyPrint(ISingletonsVector Singletons) => Parser.PrettyPrint(Singletons);

        public virtual string PrettyPrint(IUserFunction UserFunction) => Parser.PrettyPrint(UserFunction);

        public virtual string PrettyPrint(IInterpretedFunction UserFunction) => Parser.PrettyPrint(UserFunction);

        public virtual string PrettyPrint(string Name, IIEValue Value) => Parser.PrettyPrint(Name, Value);

        public virtual string PrettyPrint(IIEDefinedType DefinedType) => Parser.PrettyPrint(DefinedType);

        /// <summary>
        /// The cast to TValueHashTable selects the parser's hash-table overload for the global
        /// variables.
        /// </summary>
        public virtual string PrettyPrintGlobalVariables() => Parser.PrettyPrint((TValueHashTable)GlobalVariables);
        #endregion

        #region Input and output
        /// <summary>
        /// Builds an EIEException whose message is Msg formatted with the function name.
        /// </summary>
        private static Exception NoFunctionError(string Msg, string FunctionName)
        {
            return ERSException.CreateFmt((ERSException.MetaClass)EIEException.MetaClass.Instance, Msg, new object[] { FunctionName });
        }

        /// <summary>
        /// Null, empty and "t" all name the default router; any other ID is looked up in IOStreams.
        /// </summary>
        private static bool IsNamedRouter(string ID)
        {
            return !string.IsNullOrEmpty(ID) && ID != "t";
        }

        /// <summary>
        /// A named ID must exist in IOStreams unless an OnPrintOut handler is set; default output
        /// goes to OutputStream first and to the handler only when no stream is set.
        /// </summary>
        public virtual void PrintOut(string OutID, string Text)
        {
            TGTextStream Stream = null;
            if (IsNamedRouter(OutID))
            {
                if (IOStreams.ContainsKey(OutID, ref Stream))
                {
                    Stream.Put(Text);
                    return;
                }
                // With a handler set, text for an unknown named router is dropped without calling
                // the handler.
                if (get_OnPrintOut() != null)
                    return;
                throw NoFunctionError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), Units.IEConsts.SNoSuchFunction), Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.PrintOutFunctionName));
            }
            // With neither an output stream nor a handler, default output is discarded without
            // error.
            if (OutputStream != null)
                SolriRio.Common.Units.HelperFunctions.WriteStringToStream(OutputStream, Text);
            else if (get_OnPrintOut() != null)
                get_OnPrintOut()(this, OutID, Text);
        }

        /// <summary>
        /// Sends text to the default router.
        /// </summary>
        public void PrintOut(string Text) => PrintOut("", Text);

        /// <summary>
        /// Reads one token and discards the rest of its line; an unknown named ID does not throw
        /// but falls through to InputStream, the handler, then the error.
        /// </summary>
        public virtual IStreamToken ReadToken(string InID)
        {
            IStreamToken Token = null;
            TGTextStream Stream = null;
            if (IsNamedRouter(InID) && IOStreams.ContainsKey(InID, ref Stream))
            {
                // Streams registered under names read here must be TIETokenizerStream instances,
                // or the cast throws.
                TIETokenizerStream Tokenizer = (TIETokenizerStream)Stream;
                Token = Tokenizer.NextToken();
                Tokenizer.DiscardUntilEOL();
            }
            else if (InputStream != null)
            {
                TIETokenizerStream Tokenizer = InputStream;
                Token = Tokenizer.NextToken();
                Tokenizer.DiscardUntilEOL();
                // Tokens taken from the default input are echoed to default output with a newline.
                PrintOut("", Token.ToString() + SolriRio.Common.Units.GStreams.NewLineString);
            }
            else if (get_OnReadToken() != null)
                get_OnReadToken()(this, InID, ref Token);
            else
                throw NoFunctionError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), Units.IEConsts.SNoReadFunctionWarning), Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ReadFunctionName));
            // A handler may leave Token null, and that null is returned as is.
            return Token;
        }

        /// <summary>
        /// A named stream or InputStream at end of file yields null (no line) instead of reading
        /// further; a blank line is "". Lines taken from InputStream are echoed to default output.
        /// </summary>
        public virtual string ReadLine(string InID)
        {
            // Stays null when a named stream is at end of file or a handler does not set it.
            string Line = null;
            TGTextStream Stream = null;
            // As in ReadToken, an unknown named ID falls through to the default input rather than
            // throwing.
            if (IsNamedRouter(InID) && IOStreams.ContainsKey(InID, ref Stream))
            {
                if (!Stream.IsEof())
                    Line = Stream.GetLine();
            }
            else if (InputStream != null)
            {
                if (InputStream.IsEof())
                    return null;
                Line = InputStream.GetLine();
                PrintOut("", Line + SolriRio.Common.Units.GStreams.NewLineString);
            }
            else if (get_OnReadLine() != null)
                get_OnReadLine()(this, InID, ref Line);
            else
                throw NoFunctionError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), Units.IEConsts.SNoReadFunctionWarning), Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ReadlineFunctionName));
            return Line;
        }
        #endregion

        #region Facts and inference
        /// <summary>
        /// Drains pending assertions first, then pending retractions, each from the front in queue
        /// order.
        /// </summary>
        public void ProcessPendingFacts()
        {
            IFact Fact;
            // Count is rechecked each pass, so assertions queued while asserting are processed in
            // the same call.
            while (FactsPendingAssertions.Count > 0)
            {
                Fact = this[0];
                // The entry is removed before Assert runs, so anything Assert adds to the queue is
                // not removed by mistake.
                FactsPendingAssertions.Delete(0);
                Assert(Fact, false);
            }
            // Assertions queued during this retraction loop stay pending, since the assertion loop
            // is not run again.
            while (FactsPendingRetractions.Count > 0)
            {
                Fact = get_FactPendingRetraction(0);
                FactsPendingRetractions.Delete(0);
                Retract(Fact);
            }
        }

        /// <summary>
        /// Clears facts and the fact ID counter, resets every rule, asserts the initial fact,
        /// optionally resets globals, resets fact sets, then raises OnReset.
        /// </summary>
        public virtual void Reset()
        {
            Facts.Clear();
            FFactIdCounter = 0;
            for (int i = 0; i < Rules.Count; i++)
                Rules[i].Reset();
            // The initial fact is asserted after the counter is cleared, so it is the first fact
            // asserted after the reset.
            Assert(Units.IEConsts.SInitialFact);
            if (ResetGlobals)
            {
                // Reset moves the globals cursor to the start; Next walks each name until EOT.
                TGlobalVariables Globals = GlobalVariables;
                Globals.Reset();
                while (!Globals.EOT)
                {
                    string Name = Globals.Next();
                    ResetGlobalVariable(Name, Globals[Name]);
                }
            }
            for (int i = 0; i < FactSets.Count; i++)
                FactSets[i].Reset();
            // OnReset fires last, so handlers see the fully reset engine.
            if (FOnReset != null)
                FOnReset(this);
        }

        /// <summary>
        /// An ID not found in Facts is ignored.
        /// </summary>
        public void Retract(int FactId)
        {
            int Index = Facts.FindFact(FactId);
            if (Index > -1)
                RetractFact(Index);
        }

        /// <summary>
        /// A fact not found in Facts is ignored.
        /// </summary>
        public void Retract(IFact Fact)
        {
            int Index = Facts.FindFact(Fact);
            if (Index > -1)
                RetractFact(Index);
        }

        /// <summary>
        /// The text is parsed, resolved in the global context, then retracted as a fact.
        /// </summary>
        public void Retract(string Fact) => Retract(GlobalContext.Resolve(ParseFact(Fact)));

        /// <summary>
        /// int.MaxValue as the limit leaves firing bounded only by the agenda and Halt.
        /// </summary>
        public int Run() => Run(int.MaxValue);

        /// <summary>
        /// Returns FStatNumRulesFired after the loop, the same counter the limit is checked
        /// against.
        /// </summary>
        public int Run(int MaxNumber)
        {
            BeginInference();
            TIEAgenda TempAgenda = null;
            try
            {
                // Halt is checked before each firing, so setting it stops the run after the
                // current activation.
                while (Agenda.Count > 0 && !Halt && FStatNumRulesFired < MaxNumber)
                {
                    Lock();
                    try
                    {
                        // Agenda.Count is checked again under the lock before firing the first
                        // activation.
                        if (Agenda.Count > 0)
                            FireActivation(0);
                        // In sEveryTime mode salience is re-evaluated after every firing, and the
                        // returned TempAgenda is passed back so it can be reused.
                        if (EvalSalience == TSalience.sEveryTime)
                            TempAgenda = ReevaluateSalience(TempAgenda);
                    }
                    finally
                    {
                        Unlock();
                    }
                }
            }
            finally
            {
                // TempAgenda is freed even when a firing throws.
                if (TempAgenda != null)
                    TempAgenda.Free();
            }
            // The count is read before EndInference runs.
            int Result = FStatNumRulesFired;
            EndInference();
            return Result;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Browsable(false) hides the property from design-time property grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TIEAgenda Agenda
        {
            get => FAgenda;
            set => SetAgenda(value);
        }

        /// <summary>
        /// Indexed agenda access is exposed as a get_/set_ method pair that forwards to
        /// GetActivation and SetActivation.
        /// </summary>
        public TActivation get_AgendaItem(int Index) => GetActivation(Index);

        public void set_AgendaItem(int Index, TActivation Value) => SetActivation(Index, Value);

        [System.ComponentModel.Browsable(false)]
        public int AgendaCount
        {
            get => GetAgendaCount();
        }

        [System.ComponentModel.Browsable(false)]
        public TActivation CurrentAgendaItem
        {
            get => FCurrentAgendaItem;
        }

        [System.ComponentModel.Browsable(false)]
        public TSalience EvalSalience
        {
            get => FEvalSalience;
            set => FEvalSalience = value;
        }

        [System.ComponentModel.Browsable(false)]
        public TFactSets FactSets
        {
            get => FFactSets;
        }

        [System.ComponentModel.Browsable(false)]
        public int FactIdCounter
        {
            get => FFactIdCounter;
        }

        [System.ComponentModel.Browsable(false)]
        public TIEContext GlobalContext
        {
            get => FGlobalContext;
        }

        [System.ComponentModel.Browsable(false)]
        public bool Halt
        {
            get => FHalt;
            set => FHalt = value;
        }

        [System.ComponentModel.Browsable(false)]
        public TIEPattern InitialFactPattern
        {
            get => FInitialFactPattern;
        }

        [System.ComponentModel.Browsable(false)]
        public IFact NullFact
        {
            get => FNullFact;
        }

        [System.ComponentModel.Browsable(false)]
        public TEngineVariables Storage
        {
            get => FStorage;
        }

        [System.ComponentModel.Browsable(false)]
        public int StatNumRulesFired
        {
            get => FStatNumRulesFired;
        }

        [System.ComponentModel.Browsable(false)]
        public double StatRunTime
        {
            get => FStatRunTime;
        }

        [System.ComponentModel.Browsable(false)]
        public int StatMaxFacts
        {
            get => FStatMaxFacts;
        }

        [System.ComponentModel.Browsable(false)]
        public float StatMeanFacts
        {
            get => FStatMeanFacts;
        }

        [System.ComponentModel.Browsable(false)]
        public int StatMaxActivations
        {
            get => FStatMaxActivations;
        }

        [System.ComponentModel.Browsable(false)]
        public float StatMeanActivations
        {
            get => FStatMeanActivations;
        }

        [System.ComponentModel.Browsable(false)]
        public TIEParser.MetaClass ParserType
        {
            get => FParserType;
            set => SetParserType(value);
        }

        [System.ComponentModel.Browsable(false)]
        public TGTextStream.MetaClass TokenizerType
        {
            get => FTokenizerType;
            set => SetTokenizerType(value);
        }

        [System.ComponentModel.Browsable(false)]
        public TUserFunctions UserFunctions
        {
            get => FUserFunctions;
            set => SetUserFunctions(value);
        }

        [System.ComponentModel.Browsable(false)]
        public float Version
        {
            get => FVersion;
        }

        [System.ComponentModel.Browsable(false)]
        public TIETokenizerStream InputStream
        {
            get => FInputStream;
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TStream OutputStream
        {
            get => FOutputStream;
        }

        [System.ComponentModel.Browsable(false)]
        public TIOStreams IOStreams
        {
            get => FIOStreams;
            set => SetIOStreams(value);
        }

        [System.ComponentModel.Browsable(false)]
        public string ExpertSystem
        {
            get => GetExpertSystem();
            set => SetExpertSystem(value);
        }

        [System.ComponentModel.Browsable(false)]
        public TIEParser Parser
        {
            get => FParser;
            set => SetParser(value);
        }

        [System.ComponentModel.Browsable(false)]
        public TReteNetwork Rete
        {
            get => FRete;
        }
        #endregion

        #region Events
        public Borland.Vcl.TNotifyEvent get_OnAddDefaultPackages() => FOnAddDefaultPackages;

        public void set_OnAddDefaultPackages(Borland.Vcl.TNotifyEvent Value) => FOnAddDefaultPackages = Value;

        /// <summary>
        /// Each event stores one handler: adding replaces the previous one instead of combining
        /// them.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnAddDefaultPackages
        {
            add { set_OnAddDefaultPackages(value); }
            // Removing clears the handler only when the given delegate equals the one stored;
            // otherwise nothing changes.
            remove
            {
                if (get_OnAddDefaultPackages() == value)
                    set_OnAddDefaultPackages(null);
            }
        }

        public TAgendaEvent get_OnAddActivation() => FOnAddActivation;

        public void set_OnAddActivation(TAgendaEvent Value) => FOnAddActivation = Value;

        public event TAgendaEvent OnAddActivation
        {
            add { set_OnAddActivation(value); }
            remove
            {
                if (get_OnAddActivation() == value)
                    set_OnAddActivation(null);
            }
        }

        public TIEDefinedTypeEvent get_OnAddDefinedType() => FOnAddDefinedType;

        public void set_OnAddDefinedType(TIEDefinedTypeEvent Value) => FOnAddDefinedType = Value;

        public event TIEDefinedTypeEvent OnAddDefinedType
        {
            add { set_OnAddDefinedType(value); }
            remove
            {
                if (get_OnAddDefinedType() == value)
                    set_OnAddDefinedType(null);
            }
        }

        public TRuleEvent get_OnAddRule() => FOnAddRule;

        public void set_OnAddRule(TRuleEvent Value) => FOnAddRule = Value;

        public event TRuleEvent OnAddRule
        {
            add { set_OnAddRule(value); }
            remove
            {
                if (get_OnAddRule() == value)
                    set_OnAddRule(null);
            }
        }
        #endregion
    }
}
