/*
 * A form that shows a table of named values in a two-column string grid and turns the grid back
 * into that table. Column 0 holds names and column 1 holds value text. Values given to the dialog
 * go into its own hash table, and that table's change event rebuilds the grid. Edits in the grid
 * mark the dialog modified, so reading Values first re-parses every row through the dialog's own
 * inference engine. Each cell is checked as the user leaves it, and the arrow and Insert keys add
 * rows. The other classes hold unit-level state and start-up order: their static constructors
 * force other units' class constructors to run in a fixed sequence.
 */
using System.Runtime.CompilerServices;

namespace SolriRio.AI.Inference.Editors
{
	using SolriRio.AI.Inference.Editors.Units;

	#region Translated Classes

	// Ties the form to the ValueEditorForm unit, whose class constructor the static constructor
	// below forces to run.
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.Editors.ValueEditorForm")]

	#endregion
	#region Types

	public class TValueEditDlg : Borland.Vcl.TForm
	{
		#region External Data Members

		public Borland.Vcl.TBevel Bevel1;
		public Borland.Vcl.TBitBtn bbOk;
		public Borland.Vcl.TBitBtn bbCancel;
		public Borland.Vcl.TBitBtn bbHelp;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.THeaderControl HeaderControl1;
		/// <summary>
		/// Holds one name/value pair per row, column 0 for the name and column 1 for the value
		/// text, with a blank row at the end after ChangeValues.
		/// </summary>
		public Borland.Vcl.TStringGrid sgValues;
		
		#endregion
		
		#region Data Members
		
		/// <summary>
		/// The table the grid is loaded from and parsed into; this form creates and frees it, and
		/// its OnChange handler is ChangeValues.
		/// </summary>
		internal TValueHashTable FValues;
		/// <summary>
		/// An engine created with this form as owner; an engine assigned through IE only supplies
		/// its parser type, and all parsing goes through this instance.
		/// </summary>
		internal TInferenceEngine FIE;
		/// <summary>
		/// When true, each row is parsed as a "?name = value" variable and the key comes back from
		/// the parser; when false, the raw name cell is the key.
		/// </summary>
		internal bool FEnforceVarNames;
		/// <summary>
		/// Set whenever a cell is selected and cleared only by a Parse that finishes without
		/// throwing; GetValues checks it to decide whether to re-parse.
		/// </summary>
		internal bool FModified;
		/// <summary>
		/// Guards Destroy so the table is freed and the base destroyed only once.
		/// </summary>
		internal bool Disposed_;

		#endregion
		
		#region Methods
		/// <summary>
		/// Keeps the grid columns lined up with the header sections. Example: a 300-wide header
		/// with section 0 at 100 gives section 1 a width of 200; with a grid line width of 1,
		/// column 0 becomes 100 - 1 - 2 = 97, and a client width of 296 leaves column 1 at 296 - 97
		/// - 1 = 198.
		/// </summary>
		public void HeaderControl1SectionResize(Borland.Vcl.THeaderControl HeaderControl, Borland.Vcl.THeaderSection Section) /* event */
		{
			// Section 1 takes whatever width section 0 leaves, so together the two sections span
			// the header.
			HeaderControl.Sections[1].Width = HeaderControl.Width - HeaderControl.Sections[0].Width;
			sgValues.set_ColWidths(0, HeaderControl.Sections[0].Width - sgValues.GridLineWidth - 2);
			// Column 1 is computed from column 0, so it must be set after column 0.
			sgValues.set_ColWidths(1, sgValues.ClientWidth - sgValues.get_ColWidths(0) - sgValues.GridLineWidth);
		}
		
		/// <summary>
		/// Runs before the selection moves, while grid.Col and grid.Row still point at the cell
		/// being left, and checks that cell's text.
		/// </summary>
		public void sgValuesSelectCell(System.Object Sender, int ACol, int ARow, ref bool CanSelect) /* event */
		{
			// Every selection attempt counts as an edit, so a later read of Values re-parses the
			// grid even if no text changed.
			FModified = true;
			// Cleared first so that the move is refused if any check below throws; it is set back
			// to true only after every check passes.
			CanSelect = false;
			
			Borland.Vcl.TStringGrid grid = sgValues;
			IIEValue value;
			string s = null;
			
			if (grid.Col == 0)
			{
				// check for invalid characters in the name
				if (SolriRio.AI.Inference.Units.IEHelperFunctions.ContainsCharacters(grid.get_Cells(grid.Col, grid.Row), " '\"#()[]:$&;<>") > 0)
				{
					// A name containing a space, a quote, '#', a bracket, ':', '$', '&', ';', '<'
					// or '>' is rejected, and the formatted message includes the offending name.
					throw new EIEException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SInvalidVariableName), new object[] {
						grid.get_Cells(grid.Col, grid.Row)} ));
				}
				
				// An empty name skips the parser check, since Parse handles rows without a name on
				// its own.
				if (EnforceVarNames && Borland.Vcl.Units.SysUtils.CompareStr(grid.get_Cells(grid.Col, grid.Row), "") != 0)
				{
					// This uses the same "?name = value" form that Parse builds, e.g. name x and
					// value 5 give "?x = 5", and an empty value "?x = nil".
					value = IE.ParseVariable("?" + grid.get_Cells(grid.Col, grid.Row) + " = " + (grid.get_Cells(1, grid.Row) == "" ? "nil" : grid.get_Cells(1, grid.Row)), ref s);
				}
			}
			else
			{
				// A value cell is parsed on its own, without the row's name.
				value = IE.ParseValue(grid.get_Cells(grid.Col, grid.Row));
				
				// If the parser returns a value whose text form differs from what was typed, the
				// cell is rewritten with that text, so the grid shows values as the parser prints
				// them. A null result leaves the cell as typed.
				if (value != null && Borland.Vcl.Units.SysUtils.CompareStr(value.ToString, grid.get_Cells(grid.Col, grid.Row)) != 0)
				{
					grid.set_Cells(grid.Col, grid.Row, value.ToString);
				}
			}
			
			CanSelect = true;
		}
		
		/// <summary>
		/// Handles navigation by virtual-key code. The Shift tests are exact equality, so a
		/// combination such as Ctrl+Shift matches none of the branches.
		/// </summary>
		public void sgValuesKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) /* event */
		{
			Borland.Vcl.TStringGrid grid = (Borland.Vcl.TStringGrid)Sender;
			
			switch (Key)
			{
				case 40: { // down
					// Ctrl+Down jumps to the last row.
					if (Shift == Borland.Vcl.TShiftState.ssCtrl)
					{
						grid.Row = grid.RowCount - 1;
					}
					else
					{
						// Plain Down on the last row adds a row only if that row has a name or a
						// value, so repeated presses cannot pile up blank rows.
						if (Shift == 0)
						{
							if (grid.Row == grid.RowCount - 1)
							{
								if (Borland.Vcl.Units.SysUtils.CompareStr(grid.get_Cells(0, grid.Row), "") != 0 || Borland.Vcl.Units.SysUtils.CompareStr(grid.get_Cells(1, grid.Row), "") != 0)
								{
									grid.RowCount = grid.RowCount + 1;
								}
							}
						}
					}
					break;}
				case 38: { // up
					// Ctrl+Up jumps to the first row.
					if (Shift == Borland.Vcl.TShiftState.ssCtrl)
					{
						grid.Row = 0;
					}
					break;}
				case 45: { // insert
					// Insert always adds a blank row at the end of the grid, not at the cursor,
					// even when the last row is already empty.
					grid.RowCount = grid.RowCount + 1;
					break;}
			}
		}
		
		/// <summary>
		/// Calls Assign on the dialog's own table with the given one; the given reference itself is
		/// never stored.
		/// </summary>
		internal void SetValues(TValueHashTable Value)
		{
			FValues.Assign(Value);
		}

		/// <summary>
		/// Takes only the parser type from the given engine. The IE getter still returns the
		/// dialog's own instance, not the one assigned.
		/// </summary>
		internal void SetIE(TInferenceEngine Value)
		{
			FIE.ParserType = Value.ParserType;
		}

		/// <summary>
		/// On a real change the grid is re-parsed at once under the new rule. The flag is stored
		/// before Parse runs, so if parsing throws, the new mode stays in place.
		/// </summary>
		internal void SetEnforceVarNames(bool Value)
		{
			if (Value != EnforceVarNames)
			{
				FEnforceVarNames = Value;
				Parse();
			}
		}

		/// <summary>
		/// Returns the dialog's own table object, re-parsed first only when Modified is set. If the
		/// grid is invalid, the exception from Parse reaches whoever reads Values.
		/// </summary>
		internal TValueHashTable GetValues()
		{
			if (Modified)
			{
				Parse();
			}
			
			TValueHashTable result = FValues;
			return result;
		}
		
		/// <summary>
		/// Rebuilds the grid from the table in key-index order, with a blank row at the end.
		/// Example: three entries give four rows, rows 0 to 2 filled and row 3 empty; an empty
		/// table gives a single blank row.
		/// </summary>
		protected internal virtual void ChangeValues(System.Object Sender)
		{
			sgValues.RowCount = FValues.Count + 1;
			for (int i = 0, stop_0 = FValues.Count - 1; i <= stop_0; i++)
			{
				sgValues.set_Cells(0, i, FValues.get_KeyByIndex(i));
				sgValues.set_Cells(1, i, FValues[FValues.get_KeyByIndex(i)].ToString);
			}
			sgValues.set_Cells(0, FValues.Count, "");
			sgValues.set_Cells(1, FValues.Count, "");
		}

		/// <summary>
		/// The change handler is hooked up right after the table is created, so every later change
		/// to the table refreshes the grid.
		/// </summary>
		public TValueEditDlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FValues = new TValueHashTable(101, 0.75f, 47);
			FValues.set_OnChange(new Borland.Vcl.TNotifyEvent(ChangeValues));
			FIE = new TInferenceEngine(this);
		}
		
		/// <summary>
		/// Frees the table before the inherited destroy; because of the Disposed_ check, any repeat
		/// call does nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FValues.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Rebuilds the table from every grid row, 0 through RowCount - 1 inclusive. The table is
		/// cleared first, so rows that were removed or emptied in the grid drop out.
		/// </summary>
		public virtual void Parse()
		{
			// The try/finally pairs EndUpdate with BeginUpdate even when a row throws.
			FValues.BeginUpdate();
			try
			{
				FValues.Clear();
				int i = 0;
				
				int stop_0 = sgValues.RowCount - 1;
				if (stop_0 >= i)
				{
					string s = null;
					do
					{
						// A row whose name is blank after trimming but whose value is not aborts
						// the whole parse with the missing-name error. The table is then left
						// cleared and only partly refilled.
						if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Vcl.Units.SysUtils.Trim(sgValues.get_Cells(0, i)), "") == 0 && Borland.Vcl.Units.SysUtils.CompareStr(sgValues.get_Cells(1, i), "") != 0)
						{
							throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SMissingName));
						}
						// Rows with neither a name nor a value are skipped, such as the trailing
						// blank row. A name of only spaces with an empty value also counts as
						// empty.
						if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Vcl.Units.SysUtils.Trim(sgValues.get_Cells(0, i)), "") != 0 || Borland.Vcl.Units.SysUtils.CompareStr(sgValues.get_Cells(1, i), "") != 0)
						{
							IIEValue value;
							if (EnforceVarNames)
							{
								// In this mode the key comes back through s from the parser. An empty
								// value is read as the atom nil.
								value = IE.ParseVariable("?" + sgValues.get_Cells(0, i) + " = " + (sgValues.get_Cells(1, i) == "" ? "nil" : sgValues.get_Cells(1, i)), ref s);
							}
							else
							{
								// The name cell is used untrimmed as the key.
								s = sgValues.get_Cells(0, i);
								value = IE.ParseValue(sgValues.get_Cells(1, i));
							}
							// A null parse result is stored as the nil value, so every non-empty
							// row still gets an entry.
							if (value == null)
							{
								FValues.Put(s, SolriRio.AI.Inference.Units.IEValue.FCNil);
							}
							else
							{
								FValues.Put(s, value);
							}
						}
					}
					while (i++ != stop_0);
				}
				
				// Only reached when every row parsed, so after a failed parse the dialog stays
				// modified and the next read of Values tries again.
				FModified = false;
			}
			finally
			{
				FValues.EndUpdate();
			}
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Hidden from the designer's property browser, since it is runtime state driven by cell
		/// selection.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool Modified
		{
			get
			{
				bool result = FModified;
				return result;
			}
		}

		/// <summary>
		/// Setting a new value re-parses the grid under the new naming rule.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool EnforceVarNames
		{
			get
			{
				bool result = FEnforceVarNames;
				return result;
			}
			
			set
			{
				SetEnforceVarNames(value);
			}
		}

		/// <summary>
		/// The getter returns the dialog's own engine; the setter copies only the parser type into
		/// it.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public TInferenceEngine IE
		{
			get
			{
				TInferenceEngine result = FIE;
				return result;
			}
			
			set
			{
				SetIE(value);
			}
		}

		/// <summary>
		/// Reading re-parses the grid if it was edited; writing passes the table to SetValues.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public TValueHashTable Values
		{
			get
			{
				TValueHashTable result = GetValues();
				return result;
			}
			
			set
			{
				SetValues(value);
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Forces the ValueEditorForm unit's class constructor to run before this dialog type is
		/// first used.
		/// </summary>
		static TValueEditDlg()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Editors.Units.ValueEditorForm).TypeHandle);
		}
		#endregion
	}

	#endregion
}



namespace SolriRio.AI.Inference.Editors.Units
{
	#region Enumerated Types

	#endregion

	#region Constants

	#endregion
	#region Translated Classes

	/// <summary>
	/// Holds unit-level fields and start-up order for the fact editor unit. Its static constructor
	/// runs the listed units' class constructors in order, then calls Initialization.
	/// </summary>
	public sealed class FactEditorForm
	{
		#region Types
		public const byte FixedRows = 2;

		#endregion
		#region Constant Data Members

		#endregion

		#region Data Members

		public static TFactsEditDlg FactsEditDlg;

		internal static Borland.Vcl.TNotifyEvent OldOnHint;
		#endregion

		#region Constructors

		/// <summary>
		/// Each RunClassConstructor call makes sure that type's static setup has run before this
		/// unit's; the runtime skips any type whose class constructor already ran.
		/// </summary>
		static FactEditorForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.ReteNetwork).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.GListBox).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IEDialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEParser).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEContext).TypeHandle);
			// Initialization has an empty body, so the listed class constructors are the only
			// effect here.
			Initialization();
		}
		
		public static void Initialization()
		{
		}
		#endregion
	}

	#endregion
}


namespace SolriRio.AI.Inference.Editors.Units
{
	#region Enumerated Types

	#endregion

	#region Constants

	#endregion
	#region Translated Classes

	/// <summary>
	/// Unit holder for the type editor frame, with no fields. Its static constructor brings up its
	/// dependencies, including the fuzzy logic and chart units, before its own empty
	/// Initialization.
	/// </summary>
	public sealed class TypeEditorFrame
	{
		#region Types

		#endregion
		#region Constant Data Members

		#endregion

		#region Data Members



		#endregion

		#region Constructors

		static TypeEditorFrame()
		{
			// Dependencies start in the order listed, so a unit placed earlier is ready before any
			// later one.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.GEdit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.FuzzyLogic.Units.FuzzyInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.FuzzyLogic.Units.FuzzyConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.RSPageControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEHelperFunctions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEDefinedType).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEValue).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
		}
		#endregion
	}

	#endregion
}


namespace SolriRio.AI.Inference.Editors.Units
{
	#region Enumerated Types

	#endregion

	#region Constants

	#endregion
	#region Translated Classes

	/// <summary>
	/// Unit holder for the fact template editor, with two static fields and a static constructor
	/// that starts its dependencies in order.
	/// </summary>
	public sealed class FactTemplateEditorForm
	{
		#region Types

		#endregion
		#region Constant Data Members

		#endregion

		#region Data Members

		internal static Borland.Vcl.TNotifyEvent OldOnHint;
		internal static Borland.Vcl.TModalResult CanCloseStatus;
		#endregion

		#region Constructors

		/// <summary>
		/// Like the other unit holders, this runs each dependency's class constructor before the
		/// empty Initialization.
		/// </summary>
		static FactTemplateEditorForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.GEdit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			// Running TypeEditorFrame here also starts every unit that frame's own static
			// constructor lists, on first use only.
			RuntimeHelpers.RunClassConstructor(typeof(TypeEditorFrame).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IEDialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEValue).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEHelperFunctions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEDefinedType).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
		}
		#endregion
	}

	#endregion
}
