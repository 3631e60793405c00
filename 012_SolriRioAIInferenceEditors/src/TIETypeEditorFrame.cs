/*
 * Edits one defined type of an inference engine: its name, ancestor, base slot types, units,
 * comment, cardinality and range limits, allowed-value constraints and fuzzy terms drawn on a
 * chart. Every edit goes to CType, whose OnChange is wired to Change; Change calls UpdateType to
 * refill all controls from CType and then raises the frame's own OnChange. Most handlers first
 * call EnableEditing, which, while MakeImplicit is set and EnableNonImplicitEditing is off, swaps
 * a named type for an implicit clone so the edit lands on the clone. ReadFactSlot and
 * WriteFactSlot move a type between a fact slot and the editor by cloning. Fuzzy shapes are
 * entered by chart clicks that build a textual expression, with FuzzyDrawMode, NumPoints and LastX
 * carrying the state between clicks and mouse moves.
 */
namespace SolriRio.AI.Inference.Editors
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.AI.Inference;
    using SolriRio.Charts;
    using SolriRio.Common;
    using SolriRio.VCL.Controls;
    using Borland.Delphi;
    using Borland.Vcl;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using Controls = Borland.Vcl.Units.Controls;

    [TUnitName("SolriRio.AI.Inference.Editors.TypeEditorFrame")]
    public partial class TIETypeEditorFrame : TFrame
    {
        public TLabel lblTypeName;
        public TActionList ActionList1;
        public TAction actSelectAllTypes;
        public TAction actSelectNoTypes;
        public TAction actDefaultDynamic;
        public TComboBox cbTypeName;
        public TRSPageControl pcTypeInfo;
        public TTabSheet tsBasicInfo;
        public TTabSheet tsCardinality;
        public TTabSheet tsRange;
        public TTabSheet tsAllowedValues;
        public TCheckBox cbLimitCardinality;
        public TBevel Bevel1;
        public TEdit eMinCardinality;
        public TLabel lblMinCardinality;
        public TLabel lblMaxCardinality;
        public TEdit eMaxCardinality;
        public TCheckBox cbLimitRange;
        public TBevel Bevel2;
        public TEdit eMinRange;
        public TEdit eMaxRange;
        public TLabel lblMaxRange;
        public TLabel lblMinRange;
        public TPanel pnlUnits;
        public TEdit eUnits;
        public TLabel lblUnits;
        public TPanel pnlComment;
        public TLabel lblComment;
        public TMemo mmComment;
        public TTabSheet tsFuzzy;
        public TPanel pnlTypes;
        public TCheckBox cbFuzzy;
        public TPanel pnlBaseTypes;
        public TSpeedButton sbSelectAll;
        public TSpeedButton sbSelectNone;
        public TCheckListBox clbSlotTypes;
        public TComboBox cbAncestorType;
        public TLabel lblAncestorType;
        public TAction actFuzzy;
        public TAction actCardinalityLimited;
        public TAction actRangeLimited;
        public TAction actAddAllowedValue;
        public TAction actDeleteAllowedValue;
        public TAction actClearAllowedValues;
        /// <summary>
        /// Page 0 lists every kind of allowed value; pages 1 to 4 hold symbols, strings, integers
        /// and floats, and the code turns ActivePageIndex - 1 straight into a TValueConstraint
        /// ordinal or bit, so the page order must match that enum.
        /// </summary>
        public TRSPageControl pcAllowedValues;
        public TTabSheet tsAnyAllowed;
        public TTabSheet tsSymbolsAllowed;
        public TTabSheet tsStringsAllowed;
        public TTabSheet tsIntegersAllowed;
        public TTabSheet tsFloatsAllowed;
        public TPanel pnlAllowed;
        public TListBox lbAllowed;
        public TPanel pnlFuzzyExpression;
        public TEdit eFuzzyExpression;
        public TPanel pnlFuzzySets;
        public TPanel pnlFuzzyTerms;
        public TListBox lbFuzzyTerms;
        public TPanel pnlFuzzyPlot;
        public TPanel pnlFuzzyButtons;
        public TSpeedButton sbZ;
        public TSpeedButton sbS;
        public TSpeedButton sbPI;
        public TSpeedButton sbBeta;
        public TSpeedButton sbTriangle;
        public TSpeedButton sbDraw;
        public TAction actNewFuzzy;
        public TAction actFuzzyDraw;
        public TImageList ImageList1;
        public TAction actFuzzyDecline;
        public TAction actFuzzyGrowth;
        public TAction actFuzzyPI;
        public TAction actFuzzyBeta;
        public TAction actFuzzyTriangle;
        public TPanel pnlFuzzyTerm;
        public TGEdit eFuzzyTerm;
        public TButton btnAddFuzzy;
        public TCheckBox cbShowAllFuzzy;
        public TAction actShowAllFuzzy;
        public TSplitter Splitter1;
        public TPanel Panel1;
        public TEdit eAllowed;
        public TButton btnAddAllowedValue;
        public TButton btnDeleteAllowedValue;
        public TButton btnClearAllowedValues;
        public TSplitter Splitter2;
        public TEdit eTypeName;
        public TRSChartPanel chFuzzy;
        public TRSLineChart FuzzySeries1;
        /// <summary>
        /// The single handler raised by Change after the controls are refreshed; the OnChange event
        /// replaces it rather than chaining.
        /// </summary>
        internal TNotifyEvent FOnChange;
        internal TInferenceEngine FIE;
        /// <summary>
        /// The type being edited. SetCType never leaves it null, so handlers use it without checks.
        /// </summary>
        internal IIEDefinedType FCType;
        /// <summary>
        /// The fuzzy term selected in lbFuzzyTerms, or null when none is; chart clicks and
        /// expression edits act on it.
        /// </summary>
        internal IFuzzySet FFuzzySet;
        internal TFuzzySetType FFuzzyDrawMode;
        /// <summary>
        /// How many chart clicks the shape being drawn has taken; it goes back to 0 when the shape
        /// is complete or the draw mode changes.
        /// </summary>
        internal int FNumPoints;
        /// <summary>
        /// X axis value of the previous chart click; PI and beta shapes use it as the centre when
        /// the second click gives the width.
        /// </summary>
        internal double LastX;
        internal bool FAllowTypeChange;
        internal bool FEnableNonImplicitEditing;
        /// <summary>
        /// While true, EnableEditing may replace a named type with an implicit clone;
        /// cbTypeNameChange and ReadFactSlot turn it off around their own assignments.
        /// </summary>
        internal bool MakeImplicit;

        /// <summary>
        /// Sets BaseTypes to every type listed in clbSlotTypes, whatever its check state; the check
        /// boxes catch up when UpdateType next runs.
        /// </summary>
        public void actSelectAllTypesExecute(object Sender)
        {
            EnableEditing();
            TIETypes Types = 0;
            for (var i = 0; i <= clbSlotTypes.Items.Count - 1; i++)
                Types = Types | (TIETypes)(1 << (byte)(TIEType)clbSlotTypes.Items.get_Objects(i));
            CType.BaseTypes = Types;
        }

        public void actSelectNoTypesExecute(object Sender)
        {
            EnableEditing();
            CType.BaseTypes = 0;
        }

        /// <summary>
        /// Serves actFuzzy, actCardinalityLimited and actRangeLimited; it flips the action's
        /// Checked state itself and then copies the new state into the matching CType setting.
        /// </summary>
        public void actFuzzyExecute(object Sender)
        {
            EnableEditing();
            var Action = (TAction)Sender;
            Action.Checked = !Action.Checked;
            if (object.Equals(Sender, actFuzzy))
            {
                // Checking fuzzy makes it the only base type; unchecking rebuilds the base types
                // from the checked list entries, with the fuzzy bit removed.
                if (Action.Checked)
                    CType.BaseTypes = TIETypes.dtFuzzy;
                else
                    CType.BaseTypes = GetSlotTypes() & ~(TIETypes.dtFuzzy);
            }
            else if (object.Equals(Sender, actCardinalityLimited))
                CType.CardinalityLimited = Action.Checked;
            else if (object.Equals(Sender, actRangeLimited))
                CType.RangeLimited = Action.Checked;
        }

        /// <summary>
        /// Handles both cbTypeName and eTypeName. With a combo box the text either selects an
        /// existing defined type or renames the current one; with the edit it always renames.
        /// </summary>
        public void cbTypeNameChange(object Sender)
        {
            // MakeImplicit is turned off so that switching or renaming never triggers
            // EnableEditing's implicit clone, and the finally block puts back the earlier value
            // even if the assignment throws.
            bool MakeImplicitMem = MakeImplicit;
            IIEDefinedType t = default(IIEDefinedType);
            try
            {
                MakeImplicit = false;
                if (Sender is TComboBox)
                {
                    var ComboBox = (TComboBox)Sender;
                    // ContainsKey fills t when the name is known, and assigning CType then runs
                    // SetCType with all its rewiring.
                    if (IE.DefinedTypes.ContainsKey(ComboBox.Text, ref t))
                        CType = t;
                    else
                        CType.Name = ComboBox.Text;
                }
                else
                    CType.Name = ((TCustomEdit)Sender).Text;
            }
            finally
            {
                MakeImplicit = MakeImplicitMem;
            }
        }

        /// <summary>
        /// Shared OnChange for the units, comment and four numeric edits. Units and comment go
        /// straight into CType; the numeric edits are only checked here, and their values are
        /// committed in eMinCardinalityExit.
        /// </summary>
        public void eUnitsChange(object Sender)
        {
            EnableEditing();
            if (object.Equals(Sender, eUnits))
                CType.Units = ((TCustomEdit)Sender).Text;
            else if (object.Equals(Sender, mmComment))
                CType.Comment = ((TCustomEdit)Sender).Text;
            else if (Sender is TEdit)
            {
                int result = 0;
                int error = 0;
                // Cardinality edits are read as integers. Range edits are read as floats and
                // rounded, so the Tag only ever holds an int.
                if (object.Equals(Sender, eMinCardinality) || object.Equals(Sender, eMaxCardinality))
                    result = ValInteger(((TCustomEdit)Sender).Text, out error);
                else
                {
                    // Narrowing to float turns a finite double too large for float into infinity,
                    // so text such as "1e300" raises OverflowException here and does not reach the
                    // Tag.
                    float F = (float)ValFloat(((TCustomEdit)Sender).Text, out error);
                    if (float.IsInfinity(F) || float.IsNaN(F))
                        throw new OverflowException();
                    // Math.Round rounds halves to even by default, so "2.5" stores 2 and "3.5"
                    // stores 4.
                    result = (int)Math.Round((double)F);
                }
                ((TEdit)Sender).Tag = result;
                // The parse helpers return 0 with error 1 on bad text, so "abc" stores Tag 0 and
                // turns the edit red.
                if (error != 0)
                    ((TEdit)Sender).Color = TColor.clRed;
                else
                    ((TEdit)Sender).Color = TColor.clWindow;
            }
        }

        /// <summary>
        /// Copies the settings of the chosen ancestor type into CType while keeping CType's own
        /// name.
        /// </summary>
        public void cbAncestorTypeChange(object Sender)
        {
            string SavedName;
            EnableEditing();
            var ComboBox = (TComboBox)Sender;
            // Picking the edited type as its own ancestor is refused by clearing the selection,
            // which also skips the copy below.
            if (string.CompareOrdinal(ComboBox.Text, cbTypeName.Text) == 0)
                ComboBox.ItemIndex = -1;
            if (ComboBox.ItemIndex != -1)
            {
                // The name is saved before Assign and written back in the finally block, even if
                // Assign throws, so the edited type keeps its own name.
                SavedName = CType.Name;
                try
                {
                    ((SolriRio.Common.ICloneable)CType).Assign((object)IE.DefinedTypes.get_Item(ComboBox.Items.get_Strings(ComboBox.ItemIndex)));
                }
                finally
                {
                    CType.Name = SavedName;
                }
            }
        }

        public void eAllowedChange(object Sender)
        {
            // Classifies the typed text, then enables the add action only if that kind of value
            // suits the active page; the edit turns red when adding is not allowed.
            IIEValue V = GetAllowedValue(eAllowed.Text);
            switch (pcAllowedValues.ActivePageIndex)
            {
                case 0:
                    {
                        // On the "any" page a value fits when its own type bit is in BaseTypes,
                        // when it is an atom and strings are allowed, or when it is an integer or
                        // float and floats are allowed. For example, "12" parses as dtInteger and
                        // is accepted on a float-only type by the third clause.
                        TIEType DType = V.DType;
                        actAddAllowedValue.Enabled = ((int)CType.BaseTypes & (1 << (byte)DType)) != 0
                            || DType == TIEType.dtAtom && (CType.BaseTypes & TIETypes.dtString) != 0
                            || (DType == TIEType.dtInteger || DType == TIEType.dtFloat) && (CType.BaseTypes & TIETypes.dtFloat) != 0;
                        break;
                    }

                case 2:
                    {
                        if (V.DType != TIEType.dtString)
                            V.AsString = V.ToString;
                        // The strings page accepts any text.
                        actAddAllowedValue.Enabled = true;
                        break;
                    }

                case 1:
                    {
                        // The symbols page rejects only text that contains a space; numbers still
                        // classify as integer or float and pass this test.
                        actAddAllowedValue.Enabled = V.DType != TIEType.dtString;
                        break;
                    }

                case 3:
                    {
                        actAddAllowedValue.Enabled = V.DType == TIEType.dtInteger;
                        break;
                    }

                case 4:
                    {
                        // The floats page accepts integer text as well as float text.
                        actAddAllowedValue.Enabled = V.DType == TIEType.dtInteger || V.DType == TIEType.dtFloat;
                        break;
                    }
            }

            // The Sender is treated as a TEdit; UpdateConstraints calls this handler with
            // eAllowed.
            if (!actAddAllowedValue.Enabled)
                ((TEdit)Sender).Color = TColor.clRed;
            else
                ((TEdit)Sender).Color = TColor.clWindow;
        }

        public void actAddAllowedValueExecute(object Sender)
        {
            IIEValue V;
            EnableEditing();
            // The constraint kind or kinds for the active page are switched on first, so the added
            // value takes effect as a constraint.
            EnableConstraints();
            V = GetAllowedValue(eAllowed.Text);
            CType.AddConstraint(V);
            // Selects the new entry by its ToString text; IndexOf gives -1, and nothing is
            // selected, when the list shows that value in a different form.
            lbAllowed.ItemIndex = lbAllowed.Items.IndexOf(V.ToString);
            actDeleteAllowedValue.Enabled = true;
            // Selects the edit's text and focuses the edit, so the next value can be typed
            // straight over it.
            eAllowed.SelectAll();
            ((TCustomForm)TComponentHelper.get_Owner(this)).ActiveControl = eAllowed;
        }

        /// <summary>
        /// Needs a selected list entry; the delete action is enabled only while lbAllowed.ItemIndex
        /// is not -1.
        /// </summary>
        public void actDeleteAllowedValueExecute(object Sender)
        {
            EnableEditing();
            switch (pcAllowedValues.ActivePageIndex)
            {
                case 0:
                    {
                        // The "any" page mixes all kinds, so the entry's text is parsed back into
                        // a value and removed by value. Other pages list one kind in constraint
                        // order and delete by position.
                        var V = GetAllowedValue(lbAllowed.Items.get_Strings(lbAllowed.ItemIndex));
                        CType.RemoveConstraint(V);
                        break;
                    }
                default:
                    {
                        CType.DeleteConstraint(lbAllowed.ItemIndex, (TValueConstraint)(byte)(pcAllowedValues.ActivePageIndex - 1));
                        break;
                    }
            }

            // The delete action stays enabled only while an entry is still selected.
            actDeleteAllowedValue.Enabled = !(lbAllowed.ItemIndex == -1);
        }

        public void actClearAllowedValuesExecute(object Sender)
        {
            EnableEditing();
            switch (pcAllowedValues.ActivePageIndex)
            {
                case 0:
                    {
                        CType.ClearConstraints();
                        break;
                    }
                default:
                    {
                        // Clears only the active page's kind; page 3, for example, gives bit 1 <<
                        // 2 = 4, the integer constraints.
                        CType.ClearConstraints((TValueConstraints)(byte)(1 << (pcAllowedValues.ActivePageIndex - 1)));
                        break;
                    }
            }
        }

        public void pcAllowedValuesChange(object Sender)
        {
            // A single panel holding the list, edit and buttons is moved onto whichever page
            // becomes active, and its list is then refilled for that page.
            pnlAllowed.Parent = ((TPageControl)Sender).ActivePage;
            UpdateConstraints();
        }

        public void lbAllowedClick(object Sender)
        {
            actDeleteAllowedValue.Enabled = !(((TListBox)Sender).ItemIndex == -1);
        }

        /// <summary>
        /// Commits the numeric edits when focus leaves them. StrToInt and StrToFloat throw on bad
        /// text; UpdateType then puts the stored values back into all edits before the exception is
        /// rethrown.
        /// </summary>
        public void eMinCardinalityExit(object Sender)
        {
            try
            {
                if (object.Equals(Sender, eMinCardinality))
                    CType.MinCardinality = SysUtils.StrToInt(((TCustomEdit)Sender).Text);
                else if (object.Equals(Sender, eMaxCardinality))
                    CType.MaxCardinality = SysUtils.StrToInt(((TCustomEdit)Sender).Text);
                else if (object.Equals(Sender, eMinRange))
                    CType.MinRange = SysUtils.StrToFloat(((TCustomEdit)Sender).Text);
                else if (object.Equals(Sender, eMaxRange))
                    CType.MaxRange = SysUtils.StrToFloat(((TCustomEdit)Sender).Text);
            }
            catch (Exception)
            {
                UpdateType();
                throw;
            }
        }

        /// <summary>
        /// Creates a fuzzy term with the first free "TermN" name and selects it for renaming.
        /// </summary>
        public void actNewFuzzyExecute(object Sender)
        {
            var OwnerForm = (TCustomForm)TComponentHelper.get_Owner(this);
            int i;
            EnableEditing();
            // A pending rename or expression in the focused editor is committed to the current
            // term, by running its exit handler, before the selection moves to the new term.
            if (object.Equals(OwnerForm.ActiveControl, eFuzzyTerm))
                eFuzzyTerm.OnExit(eFuzzyTerm);
            else if (object.Equals(OwnerForm.ActiveControl, eFuzzyExpression))
                eFuzzyExpression.OnExit(eFuzzyExpression);
            // Counts up from 1 until a name is free; with Term1 and Term2 present, i stops at 3.
            for (i = 1; (object)CType.FuzzyType.ContainsFuzzySet("Term" + SysUtils.IntToStr(i)) != null; i++)
            {
            }
            // The name goes into the list before FuzzySet is assigned, so SetFuzzySet's IndexOf
            // can find it and select it.
            lbFuzzyTerms.Items.Add("Term" + SysUtils.IntToStr(i));
            FuzzySet = CType.FuzzyType.Add("Term" + SysUtils.IntToStr(i));
            eFuzzyTerm.SelectAll();
            OwnerForm.ActiveControl = eFuzzyTerm;
        }

        /// <summary>
        /// With no term selected, typing creates a term first; otherwise only the list entry shows
        /// the new text, and the real rename happens in eFuzzyTermExit.
        /// </summary>
        public void eFuzzyTermChange(object Sender)
        {
            string S;
            EnableEditing();
            if (lbFuzzyTerms.ItemIndex == -1)
            {
                // OnChange is detached while actNewFuzzy runs, because SetFuzzySet writes
                // eFuzzyTerm.Text. The typed text is then put back with the caret at its end, and
                // the handler is restored in finally.
                TNotifyEvent SaveOnChange = ((TEdit)Sender).OnChange;
                try
                {
                    ((TEdit)Sender).OnChange = null;
                    S = ((TEdit)Sender).Text;
                    actNewFuzzy.OnExecute(actNewFuzzy);
                    ((TEdit)Sender).Text = S;
                    ((TEdit)Sender).SelStart = S == null ? 0 : S.Length;
                }
                finally
                {
                    ((TEdit)Sender).OnChange = SaveOnChange;
                }
            }
            else
                lbFuzzyTerms.Items.set_Strings(lbFuzzyTerms.ItemIndex, ((TCustomEdit)Sender).Text);
        }

        public void lbFuzzyTermsClick(object Sender)
        {
            var ListBox = (TListBox)Sender;
            if (ListBox.ItemIndex == -1)
                FuzzySet = null;
            else
                FuzzySet = CType.FuzzyType.get_FuzzySetByName(ListBox.Items.get_Strings(ListBox.ItemIndex));
        }

        /// <summary>
        /// Live check of the expression: valid text is evaluated into the selected term and
        /// plotted, and invalid text only turns the edit red. Change is left to the exit handler.
        /// </summary>
        public void eFuzzyExpressionChange(object Sender)
        {
            if (FuzzySet != null)
            {
                try
                {
                    IIEValue V = IE.EvalFuzzyExpression(CType.FuzzyType, ((TEdit)Sender).Text, IE.GlobalContext);
                    EnableEditing();
                    FuzzySet.AssignValues(V.AsFuzzy);
                    PlotFuzzy(FuzzySet);
                    ((TEdit)Sender).Color = TColor.clWindow;
                }
                catch (Exception)
                {
                    ((TEdit)Sender).Color = TColor.clRed;
                }
            }
        }

        public void eFuzzyExpressionExit(object Sender)
        {
            if (FuzzySet != null)
            {
                // Unlike the change handler, errors from evaluation are not caught here; on
                // success Change refreshes the controls and notifies the owner.
                IIEValue V = IE.EvalFuzzyExpression(CType.FuzzyType, ((TEdit)Sender).Text, IE.GlobalContext);
                EnableEditing();
                FuzzySet.AssignValues(V.AsFuzzy);
                Change(this);
            }
        }

        /// <summary>
        /// Shared by the shape actions; each action's Tag holds the TFuzzySetType ordinal it
        /// selects.
        /// </summary>
        public void actFuzzyPIExecute(object Sender)
        {
            FuzzyDrawMode = (TFuzzySetType)((TAction)Sender).Tag;
        }

        /// <summary>
        /// Each click adds to the selected term: a free point in user-defined mode, or the next
        /// argument of a shape expression in the other modes.
        /// </summary>
        public void chFuzzyClick(object Sender)
        {
            TPoint P;
            if (FuzzySet != null)
            {
                // Clears and restores the form's active control, so the focused editor goes
                // through a focus change before the click is handled.
                ToggleFocus();
                EnableEditing();
                P = ((TRSChartPanel)Sender).ScreenToChart(Borland.Vcl.Units.Controls.Mouse.CursorPos);
                // The first click of a shape seeds the expression with the shape's opening text,
                // the same prefixes SetFuzzyDrawMode writes.
                if (NumPoints == 0)
                {
                    switch (FuzzyDrawMode)
                    {
                        case TFuzzySetType.fstUserDefined:
                            {
                                eFuzzyExpression.Text = FuzzySet.ValuesToString;
                                break;
                            }

                        case TFuzzySetType.fstTriangle:
                            {
                                eFuzzyExpression.Text = "(tri ";
                                break;
                            }

                        case TFuzzySetType.fstDeclineCurve:
                            {
                                eFuzzyExpression.Text = "(z ";
                                break;
                            }

                        case TFuzzySetType.fstPICurve:
                            {
                                eFuzzyExpression.Text = "(pi-shape ";
                                break;
                            }

                        case TFuzzySetType.fstBetaCurve:
                            {
                                eFuzzyExpression.Text = "(beta ";
                                break;
                            }

                        case TFuzzySetType.fstGrowthCurve:
                            {
                                eFuzzyExpression.Text = "(s ";
                                break;
                            }
                    }
                }

                switch (FuzzyDrawMode)
                {
                    case TFuzzySetType.fstUserDefined:
                        {
                            // In user-defined mode each click adds its (x, y) pair directly to the
                            // set, and Change redraws it.
                            FuzzySet.Add(FuzzySeries1.HorizontalAxis.PixelToAxis(P.X), FuzzySeries1.VerticalAxis.PixelToAxis(P.Y));
                            Change(null);
                            break;
                        }

                    case TFuzzySetType.fstTriangle:
                    case TFuzzySetType.fstDeclineCurve:
                    case TFuzzySetType.fstGrowthCurve:
                        {
                            // A triangle takes three x values and the z and s curves take two;
                            // further clicks are ignored, and they also leave LastX unchanged.
                            if (NumPoints == 3 || NumPoints == 2 && FuzzyDrawMode != TFuzzySetType.fstTriangle)
                                return;
                            eFuzzyExpression.Text = eFuzzyExpression.Text + SysUtils.Format("%.4f", new object[] { FuzzySeries1.HorizontalAxis.PixelToAxis(P.X) }) + " ";
                            FNumPoints = FNumPoints + 1;
                            // Clicks at x = 1, 3 and 5 in triangle mode build "(tri 1.0000 3.0000
                            // 5.0000 )". The exit handler then evaluates it into the set, and the
                            // counter resets for a new shape.
                            if (FuzzyDrawMode == TFuzzySetType.fstTriangle && NumPoints == 3 || FuzzyDrawMode != TFuzzySetType.fstTriangle && NumPoints == 2)
                            {
                                eFuzzyExpression.Text = eFuzzyExpression.Text + ")";
                                eFuzzyExpression.OnExit(eFuzzyExpression);
                                FNumPoints = 0;
                            }

                            break;
                        }

                    case TFuzzySetType.fstPICurve:
                    case TFuzzySetType.fstBetaCurve:
                        {
                            // The first click gives the centre and the second the width, measured
                            // from the previous click; a centre of 4 and a second click at 6.5
                            // give "(pi-shape 4.0000 2.5000)".
                            if (NumPoints == 0)
                                eFuzzyExpression.Text = eFuzzyExpression.Text + SysUtils.Format("%.4f", new object[] { FuzzySeries1.HorizontalAxis.PixelToAxis(P.X) }) + " ";
                            else if (NumPoints == 1)
                                eFuzzyExpression.Text = eFuzzyExpression.Text + SysUtils.Format("%.4f", new object[] { Math.Abs(LastX - FuzzySeries1.HorizontalAxis.PixelToAxis(P.X)) });
                            else
                                return;
                            FNumPoints = FNumPoints + 1;
                            if (NumPoints == 2)
                            {
                                eFuzzyExpression.Text = eFuzzyExpression.Text + ")";
                                eFuzzyExpression.OnExit(eFuzzyExpression);
                                FNumPoints = 0;
                            }

                            break;
                        }
                }

                // Recorded after every handled click so the next PI or beta click can measure its
                // width from it.
                LastX = FuzzySeries1.HorizontalAxis.PixelToAxis(P.X);
            }
        }

        /// <summary>
        /// Previews the shape being drawn: the cursor's x is added as the last argument, the
        /// expression is closed and evaluated, and the result is plotted without being assigned to
        /// the term.
        /// </summary>
        public void chFuzzyMouseMove(object Sender, TShiftState Shift, int X, int Y)
        {
            IIEValue V;
            string S;
            TPoint P;
            if (FuzzyDrawMode != TFuzzySetType.fstUserDefined && FuzzySet != null)
            {
                // A triangle shows the preview only once two points are set, so counts 0, 1 and 3
                // return here.
                if (FuzzyDrawMode == TFuzzySetType.fstTriangle && NumPoints >= 0 && (NumPoints < 2 || NumPoints == 3))
                    return;
                // The other shapes show the preview only after their first click, so counts 0 and
                // 2 return here.
                if (FuzzyDrawMode != TFuzzySetType.fstTriangle && (NumPoints == 0 || NumPoints == 2))
                    return;
                P = ((TRSChartPanel)Sender).ScreenToChart(Borland.Vcl.Units.Controls.Mouse.CursorPos);
                S = eFuzzyExpression.Text;
                switch (FuzzyDrawMode)
                {
                    case TFuzzySetType.fstTriangle:
                    case TFuzzySetType.fstDeclineCurve:
                    case TFuzzySetType.fstGrowthCurve:
                        {
                            S = S + SysUtils.Format("%.4f", new object[] { FuzzySeries1.HorizontalAxis.PixelToAxis(P.X) }) + ")";
                            break;
                        }

                    case TFuzzySetType.fstPICurve:
                    case TFuzzySetType.fstBetaCurve:
                        {
                            S = S + SysUtils.Format("%.4f", new object[] { Math.Abs(LastX - FuzzySeries1.HorizontalAxis.PixelToAxis(P.X)) }) + ")";
                            break;
                        }
                }

                // Any expression that fails to evaluate is ignored, so moving the mouse never
                // raises an error.
                try
                {
                    V = IE.EvalFuzzyExpression(CType.FuzzyType, S, IE.GlobalContext);
                    PlotFuzzy(V.AsFuzzy);
                }
                catch (Exception)
                {
                }
            }
        }

        public void eFuzzyTermExit(object Sender)
        {
            if (FuzzySet != null)
            {
                FuzzySet.Name = ((TCustomEdit)Sender).Text;
                Change(null);
            }
        }

        public void actShowAllFuzzyExecute(object Sender)
        {
            var Action = (TAction)Sender;
            Action.Checked = !Action.Checked;
            // The legend is shown only while all terms are drawn.
            chFuzzy.Legend.Visible = Action.Checked;
            PlotFuzzys();
        }

        public void lbFuzzyTermsKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (FuzzySet != null)
            {
                switch (Key)
                {
                    // Backspace (8) and Delete (46) remove the selected term. FFuzzySet is cleared
                    // directly, bypassing SetFuzzySet, and UpdateType then rebuilds the term list
                    // and the chart.
                    case 8:
                    case 46:
                        {
                            EnableEditing();
                            CType.FuzzyType.Remove(FuzzySet);
                            FFuzzySet = null;
                            UpdateType();
                            break;
                        }
                }
            }
        }

        public void lbAllowedKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (((TListBox)Sender).ItemIndex > -1)
            {
                switch (Key)
                {
                    case 8:
                    case 46:
                        {
                            actDeleteAllowedValue.OnExecute(actDeleteAllowedValue);
                            break;
                        }
                }
            }
        }

        public void clbSlotTypesClickCheck(object Sender)
        {
            EnableEditing();
            CType.BaseTypes = GetSlotTypes();
        }

        public void eAllowedKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            switch (Key)
            {
                // Enter adds the value; SysUtils.Abort then raises Delphi's silent exception to
                // stop further handling of the key.
                case 13:
                    {
                        actAddAllowedValue.OnExecute(actAddAllowedValue);
                        SysUtils.Abort();
                        break;
                    }
            }
        }

        public void eFuzzyTermKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            switch (Key)
            {
                // Enter creates a new term; actNewFuzzy first commits the current name, because
                // eFuzzyTerm is the active control.
                case 13:
                    {
                        actNewFuzzy.OnExecute(actNewFuzzy);
                        break;
                    }
            }
        }

        internal void SetIE([In] TInferenceEngine Value)
        {
            if (!object.Equals(Value, IE))
            {
                FIE = Value;
                // CType is never null at this point, because SetCType replaces null with a fresh
                // type.
                CType.Reasoner = IE;
                FillType();
            }
        }

        /// <summary>
        /// Replaces the edited type. The old type stops driving this frame, null becomes a fresh
        /// empty type, and the controls are refreshed before the owner is notified.
        /// </summary>
        internal void SetCType([In] IIEDefinedType Value)
        {
            if ((object)Value != (object)CType)
            {
                if (CType != null)
                    CType.OnChange = null;
                FCType = Value;
                FFuzzySet = null;
                if (CType == null)
                    FCType = new TIEDefinedType(IE);
                // When non-implicit editing is off, a named type is edited through a clone and the
                // type that was passed in is left unchanged.
                if (!EnableNonImplicitEditing && !CType.Implicit)
                    FCType = (IIEDefinedType)((SolriRio.Common.ICloneable)CType).Clone();
                UpdateType();
                if (CType != null)
                    CType.OnChange = Change;
                Change(null);
            }
        }

        /// <summary>
        /// Keeps the list selection, the term edit and the chart in step with the selected term.
        /// </summary>
        internal void SetFuzzySet([In] IFuzzySet Value)
        {
            if ((object)Value != (object)FuzzySet)
            {
                FFuzzySet = Value;
                if (FuzzySet != null)
                {
                    lbFuzzyTerms.ItemIndex = lbFuzzyTerms.Items.IndexOf(FuzzySet.Name);
                    eFuzzyTerm.Text = FuzzySet.Name;
                }
                else
                {
                    lbFuzzyTerms.ItemIndex = -1;
                    eFuzzyTerm.Text = "";
                }

                PlotFuzzys();
            }
        }

        /// <summary>
        /// A change of mode drops any half-entered shape and seeds the expression with the new
        /// shape's opening text, or with the term's points in user-defined mode.
        /// </summary>
        internal void SetFuzzyDrawMode([In] TFuzzySetType Value)
        {
            if (FuzzyDrawMode != Value)
            {
                FFuzzyDrawMode = Value;
                FNumPoints = 0;
                if (FuzzySet != null)
                {
                    switch (FuzzyDrawMode)
                    {
                        case TFuzzySetType.fstUserDefined:
                            {
                                eFuzzyExpression.Text = FuzzySet.ValuesToString;
                                break;
                            }

                        case TFuzzySetType.fstTriangle:
                            {
                                eFuzzyExpression.Text = "(tri ";
                                break;
                            }

                        case TFuzzySetType.fstDeclineCurve:
                            {
                                eFuzzyExpression.Text = "(z ";
                                break;
                            }

                        case TFuzzySetType.fstPICurve:
                            {
                                eFuzzyExpression.Text = "(pi-shape ";
                                break;
                            }

                        case TFuzzySetType.fstBetaCurve:
                            {
                                eFuzzyExpression.Text = "(beta ";
                                break;
                            }

                        case TFuzzySetType.fstGrowthCurve:
                            {
                                eFuzzyExpression.Text = "(s ";
                                break;
                            }
                    }
                }
            }
        }

        internal void SetAllowTypeChange([In] bool Value)
        {
            if (Value != AllowTypeChange)
            {
                FAllowTypeChange = Value;
                // The combo box, which can switch to another type, shows when type changes are
                // allowed; otherwise the plain edit, which can only rename, shows.
                cbTypeName.Visible = AllowTypeChange;
                eTypeName.Visible = !AllowTypeChange;
            }
        }

        internal void SetEnableNonImplicitEditing([In] bool Value)
        {
            if (Value != EnableNonImplicitEditing)
            {
                FEnableNonImplicitEditing = Value;
            }
        }

        /// <summary>
        /// While the frame is being destroyed, nothing is refreshed and no one is notified.
        /// </summary>
        protected internal virtual void Change(object Sender)
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
            {
                UpdateType();
                if (FOnChange != null)
                    FOnChange(Sender);
            }
        }

        protected internal void EnableConstraints()
        {
            int i;
            TValueConstraints cs;
            switch (pcAllowedValues.ActivePageIndex)
            {
                // On the "any" page every kind whose tab is visible is switched on, and that set
                // replaces the previous one. With only the symbol and integer tabs visible, for
                // example, pages 1 and 3 give bits 1 | 4 = 5.
                case 0:
                    {
                        cs = 0;
                        for (i = 1; i <= pcAllowedValues.PageCount - 1; i++)
                        {
                            if (pcAllowedValues.get_Pages(i).TabVisible)
                                cs = cs | (TValueConstraints)(byte)(1 << (i - 1));
                        }

                        CType.Constraints = cs;
                        break;
                    }

                default:
                    {
                        // Other pages add just their own bit to the constraints already set.
                        CType.Constraints = CType.Constraints | (TValueConstraints)(byte)(1 << (pcAllowedValues.ActivePageIndex - 1));
                        break;
                    }
            }
        }

        /// <summary>
        /// Call this before changing CType. When MakeImplicit is on, non-implicit editing is off
        /// and CType is a named type, the rest of the edit goes to a clone named "implicit".
        /// </summary>
        protected internal void EnableEditing()
        {
            if (MakeImplicit && !EnableNonImplicitEditing && !CType.Implicit)
            {
                FCType = (IIEDefinedType)((SolriRio.Common.ICloneable)CType).Clone();
                FCType.Implicit = true;
                FCType.Name = "implicit";
                // The selected term is looked up again by name in the clone, so later fuzzy edits
                // reach the clone and not the named type.
                if (FFuzzySet != null)
                    FFuzzySet = FCType.FuzzyType.get_FuzzySetByName(FFuzzySet.Name);
                FCType.OnChange = Change;
            }
        }

        /// <summary>
        /// Tries integer, then float, then symbol or string. "42" becomes an integer, "4.5" a
        /// float, "red" an atom and "light red" a string. Pos returns 0 when no space occurs.
        /// </summary>
        protected internal IIEValue GetAllowedValue(string Text)
        {
            IIEValue result;
            int E;
            // Integers allow only leading spaces and a sign, so "7 " fails here and then parses as
            // float 7 below, since the float style also allows trailing spaces.
            int I = ValInteger(Text, out E);

            if (E == 0)
                result = new TIEValue(I, TIEType.dtInteger);
            else
            {
                double D = ValFloat(Text, out E);
                if (E == 0)
                    result = new TIEValue(D);
                else if (Borland.Delphi.Units.System.Pos(" ", Text) == 0)
                    result = new TIEValue(Text, TIEType.dtAtom);
                else
                    result = new TIEValue(Text, TIEType.dtString);
            }

            return result;
        }

        /// <summary>
        /// The result is the union of the type bits of the checked entries only.
        /// </summary>
        protected internal TIETypes GetSlotTypes()
        {
            TIETypes result = 0;
            for (var i = 0; i <= clbSlotTypes.Items.Count - 1; i++)
            {
                if (clbSlotTypes.get_Checked(i))
                    result = result | (TIETypes)(1 << (byte)(TIEType)clbSlotTypes.Items.get_Objects(i));
            }

            return result;
        }

        protected internal IFuzzySet FuzzySet
        {
            get
            {
                return FFuzzySet;
            }

            [param: In]
            set
            {
                SetFuzzySet(value);
            }
        }

        protected internal int NumPoints
        {
            get
            {
                return FNumPoints;
            }
        }

        /// <summary>
        /// FuzzySeries1 draws the selected term. It is hidden when no term is selected and moved to
        /// the end of Charts, where PlotFuzzys expects it.
        /// </summary>
        protected internal void PlotFuzzy([In] IFuzzySet FuzzySet)
        {
            FuzzySeries1.Visible = FuzzySet != null;
            chFuzzy.Charts.Remove(FuzzySeries1);
            chFuzzy.Charts.Add(FuzzySeries1);
            PlotFuzzy(FuzzySet, FuzzySeries1);
        }

        /// <summary>
        /// Adds XMinimum with the first y and XMaximum with the last y around the set's points, so
        /// the line spans the whole axis. Points (2,0), (4,1), (6,0) on a 0 to 10 set plot as
        /// (0,0), (2,0), (4,1), (6,0), (10,0).
        /// </summary>
        protected internal void PlotFuzzy([In] IFuzzySet FuzzySet, TRSLineChart Series)
        {
            if (FuzzySet != null)
            {
                Series.Values.Clear();
                Series.Caption = FuzzySet.Name;
                if (FuzzySet.Count > 0)
                    Series.Values.Add(FuzzySet.XMinimum, FuzzySet.get_YValues(0), "", (TColor)(-1));
                for (var i = 0; i <= FuzzySet.Count - 1; i++)
                    Series.Values.Add(FuzzySet[i], FuzzySet.get_YValues(i), "", (TColor)(-1));

                if (FuzzySet.Count > 0)
                    Series.Values.Add(FuzzySet.XMaximum, FuzzySet.get_YValues(FuzzySet.Count - 1), "", (TColor)(-1));
            }
        }

        /// <summary>
        /// Gives each defined term the next series index n, below the final FuzzySeries1. The
        /// selected term's own series is hidden, because FuzzySeries1 draws it; the others show
        /// only when "show all" is checked.
        /// </summary>
        protected internal void PlotFuzzys()
        {
            int n = 0;
            for (var i = 0; i <= CType.FuzzyType.Count - 1; i++)
            {
                if (CType.FuzzyType[i].Defined)
                {
                    // If FuzzySeries1 sits at position n, that slot is skipped so it is never
                    // reused for another term.
                    if (n < chFuzzy.Charts.Count - 1 && object.Equals(chFuzzy.Charts.get_Items(n), FuzzySeries1))
                        n++;
                    if (FuzzySet == null || string.CompareOrdinal(CType.FuzzyType[i].Name, FuzzySet.Name) != 0)
                    {
                        if (n < chFuzzy.Charts.Count - 1)
                        {
                            chFuzzy.Charts[n].Visible = actShowAllFuzzy.Checked;
                            if (chFuzzy.Charts[n].Visible)
                                PlotFuzzy(CType.FuzzyType[i], (TRSLineChart)chFuzzy.Charts[n]);
                        }
                    }
                    else if (n < chFuzzy.Charts.Count - 1)
                        chFuzzy.Charts[n].Visible = false;
                    n++;
                }
            }

            // Redraws the selected term last.
            UpdateFuzzy();
        }

        protected internal void ToggleFocus()
        {
            TWinControl AC = ((TCustomForm)TComponentHelper.get_Owner(this)).ActiveControl;
            try
            {
                ((TCustomForm)TComponentHelper.get_Owner(this)).ActiveControl = null;
            }
            finally
            {
                if (AC.Visible)
                    ((TCustomForm)TComponentHelper.get_Owner(this)).ActiveControl = AC;
            }
        }

        /// <summary>
        /// Fills the slot type list from every ordinal 0 to 18 whose bit is set in IESlotTypes with
        /// the bits of 400 masked out, checks all entries, and starts with a fresh type and the
        /// first page.
        /// </summary>
        public TIETypeEditorFrame(Component AOwner) : base(AOwner)
        {
            MakeImplicit = true;
            for (int T = 0; T <= 18; T++)
            {
                TIEType V = (TIEType)T;
                if (((int)SolriRio.AI.Inference.Units.IEConsts.IESlotTypes & ~400 & (1 << T)) != 0)
                {
                    string TypeName = SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(V);
                    // The type's display name drops its first two characters and keeps at most
                    // 255; a name of two characters or fewer shows as empty text.
                    clbSlotTypes.Items.AddObject(TypeName != null && TypeName.Length > 2 ? TypeName.Substring(2, Math.Min(255, TypeName.Length - 2)) : "", V);
                }
            }

            for (var i = 0; i <= clbSlotTypes.Items.Count - 1; i++)
                clbSlotTypes.set_Checked(i, true);

            FEnableNonImplicitEditing = true;
            // IE is still null here; SetIE later assigns the engine to the type's Reasoner.
            CType = new TIEDefinedType(IE);
            pcTypeInfo.ActivePageIndex = 0;
        }

        public void FillType()
        {
            if (IE != null)
            {
                // Both combo boxes list the engine's defined types.
                cbAncestorType.Items.Assign((MarshalByRefObject)IE.DefinedTypes);
                cbTypeName.Items.Assign((MarshalByRefObject)IE.DefinedTypes);
            }
        }

        public void UpdateFuzzy()
        {
            PlotFuzzy(FuzzySet);
            if (FuzzySet != null)
            {
                // Only user-defined mode rewrites the expression from the term's points, so a
                // half-entered shape expression is kept.
                switch (FuzzyDrawMode)
                {
                    case TFuzzySetType.fstUserDefined:
                        {
                            eFuzzyExpression.Text = FuzzySet.ValuesToString;
                            break;
                        }
                }
            }
            else
            {
                FuzzySeries1.Values.Clear();
                eFuzzyExpression.Text = "";
            }
        }

        /// <summary>
        /// Refills every control from CType; this runs after each change through Change.
        /// </summary>
        public void UpdateType()
        {
            cbTypeName.ItemIndex = cbTypeName.Items.IndexOf(CType.Name);
            {
                // The caret is kept where it was, as this can run while the name is still being
                // typed.
                int SavedSelStart = eTypeName.SelStart;
                eTypeName.Text = CType.Name;
                eTypeName.SelStart = SavedSelStart;
            }

            if (CType.Ancestor == null)
                cbAncestorType.Text = "";
            else
                cbAncestorType.ItemIndex = cbAncestorType.Items.IndexOf(CType.Ancestor.Name);
            eUnits.Text = CType.Units;
            mmComment.Text = CType.Comment;
            actFuzzy.Checked = (CType.BaseTypes & TIETypes.dtFuzzy) != 0;
            // The check boxes are refreshed only for non-fuzzy types; for fuzzy types their panel
            // is hidden below.
            if (!actFuzzy.Checked)
            {
                for (var i = 0; i <= clbSlotTypes.Items.Count - 1; i++)
                {
                    TIEType SlotType = (TIEType)clbSlotTypes.Items.get_Objects(i);
                    clbSlotTypes.set_Checked(i, ((int)CType.BaseTypes & (1 << (byte)SlotType)) != 0);
                }
            }

            eMinCardinality.Text = SysUtils.IntToStr(CType.MinCardinality);
            eMaxCardinality.Text = SysUtils.IntToStr(CType.MaxCardinality);
            cbLimitCardinality.Checked = CType.CardinalityLimited;
            eMinRange.Text = SysUtils.Format("%.4f", new object[] { CType.MinRange });
            eMaxRange.Text = SysUtils.Format("%.4f", new object[] { CType.MaxRange });
            cbLimitRange.Checked = CType.RangeLimited;
            // The range tab applies to integer, float and fuzzy types.
            tsRange.TabVisible = (CType.BaseTypes & (TIETypes.dtInteger | TIETypes.dtFloat | TIETypes.dtFuzzy)) != 0;
            pnlBaseTypes.Visible = !actFuzzy.Checked;
            tsFuzzy.TabVisible = actFuzzy.Checked;
            if (actFuzzy.Checked)
            {
                // When the new minimum is above the current axis maximum, the maximum is raised
                // first, so the axis never has its minimum above its maximum along the way.
                if (CType.FuzzyType.Minimum > chFuzzy.BottomAxis.Maximum)
                    chFuzzy.BottomAxis.Maximum = CType.FuzzyType.Maximum;
                chFuzzy.BottomAxis.Minimum = CType.FuzzyType.Minimum;
                chFuzzy.BottomAxis.Maximum = CType.FuzzyType.Maximum;
                lbFuzzyTerms.Items.BeginUpdate();
                try
                {
                    lbFuzzyTerms.Items.Clear();
                    for (var i = 0; i <= CType.FuzzyType.Count - 1; i++)
                    {
                        if (CType.FuzzyType[i].Defined)
                            lbFuzzyTerms.Items.Add(CType.FuzzyType[i].Name);
                    }

                    if (FuzzySet == null)
                        lbFuzzyTerms.ItemIndex = -1;
                    else
                    {
                        lbFuzzyTerms.ItemIndex = lbFuzzyTerms.Items.IndexOf(FuzzySet.Name);
                        // While the term edit has focus, its list entry shows the text typed so
                        // far, which is not yet committed.
                        if (object.Equals(((TCustomForm)TComponentHelper.get_Owner(this)).ActiveControl, eFuzzyTerm))
                            lbFuzzyTerms.Items.set_Strings(lbFuzzyTerms.ItemIndex, eFuzzyTerm.Text);
                    }
                }
                finally
                {
                    lbFuzzyTerms.Items.EndUpdate();
                }

                // FuzzySeries1 is taken out while the other term series are counted: extra series
                // beyond the term count plus one are freed, and new ones are parented to the chart
                // and start unclickable.
                chFuzzy.Charts.Remove(FuzzySeries1);
                while (chFuzzy.Charts.Count > lbFuzzyTerms.Items.Count + 1)
                    chFuzzy.Charts[chFuzzy.Charts.Count - 1].Free();
                {
                    var LastIndex = lbFuzzyTerms.Items.Count;
                    for (var i = chFuzzy.Charts.Count; i <= LastIndex; i++)
                    {
                        var Series = new TRSLineChart(this);
                        Series.Parent = chFuzzy;
                        Series.Options = Series.Options & ~TChartOptions.coClickable;
                        Series.Visible = actShowAllFuzzy.Checked;
                    }
                }

                // FuzzySeries1 goes back in at the end, where PlotFuzzy and PlotFuzzys expect it.
                chFuzzy.Charts.Remove(FuzzySeries1);
                chFuzzy.Charts.Add(FuzzySeries1);
                PlotFuzzys();
            }

            // The allowed-values tab appears for string, symbol, integer or float types, and each
            // sub-page only for its own kind.
            tsAllowedValues.TabVisible = (CType.BaseTypes & (TIETypes.dtString | TIETypes.dtAtom | TIETypes.dtInteger | TIETypes.dtFloat)) != 0;
            tsAnyAllowed.TabVisible = tsAllowedValues.TabVisible;
            tsSymbolsAllowed.TabVisible = (CType.BaseTypes & TIETypes.dtAtom) != 0;
            tsStringsAllowed.TabVisible = (CType.BaseTypes & TIETypes.dtString) != 0;
            tsIntegersAllowed.TabVisible = (CType.BaseTypes & TIETypes.dtInteger) != 0;
            tsFloatsAllowed.TabVisible = (CType.BaseTypes & TIETypes.dtFloat) != 0;
            if (tsAllowedValues.TabVisible)
                UpdateConstraints();
        }

        public void UpdateConstraints()
        {
            lbAllowed.Items.BeginUpdate();
            try
            {
                lbAllowed.Items.Clear();
                switch (pcAllowedValues.ActivePageIndex)
                {
                    // The "any" page lists symbols, strings, integers and floats in that order.
                    case 0:
                        {
                            PutValues(this, TValueConstraint.vcAtom);
                            PutValues(this, TValueConstraint.vcString);
                            PutValues(this, TValueConstraint.vcInteger);
                            PutValues(this, TValueConstraint.vcFloat);
                            break;
                        }

                    default:
                        {
                            PutValues(this, (TValueConstraint)(byte)(pcAllowedValues.ActivePageIndex - 1));
                            break;
                        }
                }
            }
            finally
            {
                lbAllowed.Items.EndUpdate();
            }

            actClearAllowedValues.Enabled = lbAllowed.Items.Count > 0;
            // The text in eAllowed is checked again against the page that is now active.
            eAllowedChange(eAllowed);
        }

        public void ReadFactSlot([In] IFactSlot FactSlot)
        {
            if (FactSlot.ExtendedTypeInfo != null)
            {
                // MakeImplicit is off while the clone is assigned, and afterwards it is set to
                // true, not to whatever it was before.
                MakeImplicit = false;
                try
                {
                    CType = (IIEDefinedType)((SolriRio.Common.ICloneable)FactSlot.ExtendedTypeInfo).Clone();
                }
                finally
                {
                    MakeImplicit = true;
                }
            }
            else
            {
                // A slot without extended type information gets a fresh implicit type built from
                // its plain slot type.
                IIEDefinedType TempType = new TIEDefinedType(IE);
                TempType.BaseTypes = FactSlot.SlotType;
                TempType.Implicit = true;
                CType = TempType;
            }
        }

        public void WriteFactSlot([In] IFactSlot FactSlot)
        {
            // The slot receives a clone, so later edits in the frame do not reach it, along with
            // the matching plain slot type.
            FactSlot.ExtendedTypeInfo = (IIEDefinedType)((SolriRio.Common.ICloneable)CType).Clone();
            FactSlot.SlotType = CType.BaseTypes;
        }

        [Browsable(false)]
        public TFuzzySetType FuzzyDrawMode
        {
            get
            {
                return FFuzzyDrawMode;
            }

            [param: In]
            set
            {
                SetFuzzyDrawMode(value);
            }
        }

        [Browsable(true)]
        public bool AllowTypeChange
        {
            get
            {
                return FAllowTypeChange;
            }

            [param: In]
            set
            {
                SetAllowTypeChange(value);
            }
        }

        /// <summary>
        /// When false, named types are edited only through clones, both in SetCType and in
        /// EnableEditing.
        /// </summary>
        [DefaultValue((short)-1)]
        [Browsable(true)]
        public bool EnableNonImplicitEditing
        {
            get
            {
                return FEnableNonImplicitEditing;
            }

            [param: In]
            set
            {
                SetEnableNonImplicitEditing(value);
            }
        }

        [Browsable(true)]
        public TInferenceEngine IE
        {
            get
            {
                return FIE;
            }

            [param: In]
            set
            {
                SetIE(value);
            }
        }

        [Browsable(true)]
        public IIEDefinedType CType
        {
            get
            {
                return FCType;
            }

            [param: In]
            set
            {
                SetCType(value);
            }
        }

        public event TNotifyEvent OnChange
        {
            // Holds a single handler: adding replaces any current handler, and removing clears it
            // only when the same handler is passed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_OnChange() == (object)value)
                    set_OnChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        /// <summary>
        /// Appends one constraint kind's values to lbAllowed in stored order;
        /// actDeleteAllowedValueExecute relies on this order to delete by index. Floats are shown
        /// with four decimals.
        /// </summary>
        private static void PutValues([In] TIETypeEditorFrame Self, TValueConstraint Constraint)
        {
            switch (Constraint)
            {
                case TValueConstraint.vcAtom:
                    {
                        for (int I = 0; I <= Self.CType.ConstraintAtomsCount - 1; I++)
                            Self.lbAllowed.Items.Add(Self.CType[I]);
                        break;
                    }

                case TValueConstraint.vcString:
                    {
                        for (int I = 0; I <= Self.CType.ConstraintStringsCount - 1; I++)
                            Self.lbAllowed.Items.Add(Self.CType.get_ConstraintString(I));
                        break;
                    }

                case TValueConstraint.vcInteger:
                    {
                        for (int I = 0; I <= Self.CType.ConstraintIntegersCount - 1; I++)
                            Self.lbAllowed.Items.Add(SysUtils.IntToStr(Self.CType.get_ConstraintInteger(I)));
                        break;
                    }

                case TValueConstraint.vcFloat:
                    {
                        for (int I = 0; I <= Self.CType.ConstraintFloatsCount - 1; I++)
                            Self.lbAllowed.Items.Add(SysUtils.Format("%.4f", new object[] { Self.CType.get_ConstraintFloat(I) }));
                        break;
                    }
            }
        }

        /// <summary>
        /// Works like Delphi's Val: on any parse failure, including null, overflow or trailing
        /// characters, it returns 0 with Code 1; otherwise it returns the value with Code 0.
        /// "3000000000", for example, overflows here, and GetAllowedValue then reads it as a float.
        /// </summary>
        private static int ValInteger(string S, out int Code)
        {
            try
            {
                int Value = int.Parse(S, NumberStyles.AllowLeadingWhite | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                Code = 0;
                return Value;
            }
            catch (Exception)
            {
                Code = 1;
                return 0;
            }
        }

        /// <summary>
        /// Float counterpart of ValInteger: invariant culture, so the decimal separator is always a
        /// period; it returns 0 with Code 1 on failure.
        /// </summary>
        private static double ValFloat(string S, out int Code)
        {
            try
            {
                double Value = double.Parse(S, NumberStyles.Float, CultureInfo.InvariantCulture);
                Code = 0;
                return Value;
            }
            catch (Exception)
            {
                Code = 1;
                return 0;
            }
        }
    }
}
