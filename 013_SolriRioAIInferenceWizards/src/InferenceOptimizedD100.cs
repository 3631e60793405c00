/*
 * Holds the editable state of a user-defined type and of a fact template, and converts each to and
 * from the inference engine's own objects. TIEESTypeItem keeps flags, a value range, cardinality
 * bounds, units and a term list. Its AssignTo builds a TIEDefinedType, either laying fuzzy sets
 * evenly across the range or turning the terms into value constraints, and Assign(IIEDefinedType)
 * reads such a type back into terms. TIEESFactTemplateItem keeps an ordered flag, an optional
 * TIEESTypeItem for the ordered slot, and a slot collection. It watches that type item through
 * free notification, so the reference is cleared when the type item goes away. GetType and
 * GetFactTemplate need an Engine and return null without one.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;

using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.Inference.Wizards.Units;

namespace SolriRio.AI.Inference.Wizards
{

    #region Types

	/// <summary>
	/// Point counts for a term's curve (CreatePIFunctionValues' Num): PieceWise gives the inner
	/// terms five points (0, 0.5, 1 at the centre, 0.5, 0), two straight sides like the shoulders.
	/// </summary>
	public static class TPolyType { public const int PieceWise = 5; }

	[TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
	public class TIEESTypeItem : TIEESStructureItem
	{
	    
        #region Protected fields

		internal bool FFuzzy ;
		/// <summary>
		/// Starts as IEConsts.IESlotTypes, set in the constructor.
		/// </summary>
		internal TIETypes FIETypes ;
		internal bool FCardinalityLimited ;
		internal bool FRangeLimited ;
		/// <summary>
		/// The constructor sets the range to 0..2147483647, and the range setters keep FMinRange no
		/// greater than FMaxRange.
		/// </summary>
		internal double FMaxRange ;
		internal double FMinRange ;
		internal int FMinCardinality ;
		internal int FMaxCardinality ;
		internal string FUnits ;
		/// <summary>
		/// Owned list, created in the constructor and freed in Destroy, whose OnChange is wired to
		/// ChangeStrings.
		/// </summary>
		internal TStrings FTerms ;

        #endregion Protected fields

        #region Protected methods

		/// <summary>
		/// The as-cast yields null when the owning collection is not a TIEESTypes.
		/// </summary>
		internal TIEESTypes GetCollection()
		{
			return (base.Collection as TIEESTypes) ;
		}

		internal void SetFuzzy( [In] bool Value )
		{
			
			// Compares against the property so that setting the current value does not raise
			// Change.
			if ( Value != Fuzzy )
			{
				FFuzzy = Value ;
				Change( ) ;
			}
			
		}

		internal void SetIETypes( [In] TIETypes Value )
		{
			
			if ( Value != IETypes )
			{
				FIETypes = Value ;
				Change( ) ;
			}
			
		}

		internal void SetCardinalityLimited( [In] bool Value )
		{
			
			if ( Value != CardinalityLimited )
			{
				FCardinalityLimited = Value ;
				Change( ) ;
			}
			
		}

		/// <summary>
		/// Negative values are stored as 0. If the new maximum drops below the minimum, the minimum
		/// is pulled down to it: with min 5, setting max 3 leaves both at 3, and setting -7 leaves
		/// both at 0.
		/// </summary>
		internal void SetMaxCardinality( [In] int Value )
		{
			
			if ( Value != MaxCardinality )
			{
				if ( Value < 0 )
					FMaxCardinality = 0 ;
				else 
					FMaxCardinality = Value ;
				if ( MaxCardinality < MinCardinality )
					FMinCardinality = MaxCardinality ;
				Change( ) ;
			}
			
		}

		/// <summary>
		/// No clamping of sign here; a maximum below the minimum drags the minimum down, so with
		/// min 10, setting max 4 gives 4..4.
		/// </summary>
		internal void SetMaxRange( [In] double Value )
		{
			
			if ( Value != MaxRange )
			{
				FMaxRange = Value ;
				if ( MaxRange < MinRange )
					FMinRange = MaxRange ;
				Change( ) ;
			}
			
		}

		/// <summary>
		/// Mirrors SetMaxCardinality in the other direction: with max 3, setting min 8 raises max
		/// to 8 as well.
		/// </summary>
		internal void SetMinCardinality( [In] int Value )
		{
			
			if ( Value != MinCardinality )
			{
				if ( Value < 0 )
					FMinCardinality = 0 ;
				else 
					FMinCardinality = Value ;
				if ( MaxCardinality < MinCardinality )
					FMaxCardinality = MinCardinality ;
				Change( ) ;
			}
			
		}

		/// <summary>
		/// A minimum above the maximum pushes the maximum up to match, so the range never inverts.
		/// </summary>
		internal void SetMinRange( [In] double Value )
		{
			
			if ( Value != MinRange )
			{
				FMinRange = Value ;
				if ( MaxRange < MinRange )
					FMaxRange = MinRange ;
				Change( ) ;
			}
			
		}

		internal void SetRangeLimited( [In] bool Value )
		{
			
			if ( Value != RangeLimited )
			{
				FRangeLimited = Value ;
				Change( ) ;
			}
			
		}

		/// <summary>
		/// Copies the strings into the owned list instead of replacing it; any change notice comes
		/// from the list's own OnChange.
		/// </summary>
		internal void SetTerms( [In] TStrings Value )
		{
			FTerms.Assign( Value ) ;
		}

		internal void SetUnits( [In] string Value )
		{
			
			// Ordinal, case-sensitive comparison, so a change of letter case alone still counts as
			// a change.
			if ( string.CompareOrdinal( Value, Units ) != 0 )
			{
				FUnits = Value ;
				Change( ) ;
			}
			
		}

        #endregion Protected methods

        #region Internal methods

		/// <summary>
		/// Fills an engine TIEDefinedType from this item; the shared fields are copied first, and
		/// the comment is trimmed of surrounding whitespace.
		/// </summary>
		protected internal override void AssignTo( MarshalByRefObject Dest )
		{
			double Step;
			
			if ( Dest is TIEDefinedType )
			{
				((Dest as TIEDefinedType).Name) = Name;
				((Dest as TIEDefinedType).RangeLimited) = RangeLimited;
				((Dest as TIEDefinedType).CardinalityLimited) = CardinalityLimited;
				((Dest as TIEDefinedType).MinCardinality) = MinCardinality;
				((Dest as TIEDefinedType).MaxCardinality) = MaxCardinality;
				((Dest as TIEDefinedType).Comment) = (SysUtils.Trim( Comment.Text ));
				((Dest as TIEDefinedType).Units) = Units;
				// Fuzzy types ignore IETypes and take dtFuzzy as their base type, with one fuzzy
				// set built per term.
				if ( Fuzzy )
				{
					((Dest as TIEDefinedType).BaseTypes) = TIETypes.dtFuzzy;
					((Dest as TIEDefinedType).MinRange) = MinRange;
					((Dest as TIEDefinedType).MaxRange) = MaxRange;
					// With no terms, the fuzzy variable gets the range but no sets.
					if ( Terms.Count > 0 )
					{
						if ( Terms.Count == 1 )
						{
							// With one term, Step spans the whole range, and that term takes the I
							// == 0 branch: membership 1 at MinRange falling to 0 at MaxRange.
							Step = MaxRange - MinRange;
						}
						else
						{
							// Terms are spaced evenly; range 0..100 with five terms gives Step 25,
							// so the first term falls from 1 at 0 to 0 at 25 and the last rises
							// from 0 at 75 to 1 at 100.
							Step = (MaxRange - MinRange) / (Terms.Count - 1);
						}
						
						for ( int I = 0; I <= Terms.Count - 1; I ++ )
						{
							// Add creates a set named after the term; its membership points are
							// added to it below.
							IFuzzySet st = (Dest as TIEDefinedType).FuzzyType.Add( Terms[ I ] );
							if ( I == 0 )
							{
								st.Add( MinRange, 1d ) ;
								st.Add( MinRange + Step, 0d ) ;
							}
							else if ( I == Terms.Count - 1 )
							{
								st.Add( MaxRange - Step, 0d ) ;
								st.Add( MaxRange, 1d ) ;
							}
							else
							{
								// The centre is Step * I from MinRange. With range 0..100 and five
								// terms, the term at index 2 is centred at 50 with width 50.
								st.CreatePIFunctionValues( TPolyType.PieceWise, Step * 2, MinRange + Step * I ) ;
							}
							
						}
					}
				}
				else 
				{
					((Dest as TIEDefinedType).BaseTypes) = IETypes;
					((Dest as TIEDefinedType).MinRange) = MinRange;
					((Dest as TIEDefinedType).MaxRange) = MaxRange;
					// Non-fuzzy terms become value constraints; with no terms, neither constraint
					// flags nor constraints are added.
					if ( Terms.Count > 0 )
					{
						// Each base-type bit present in IETypes switches on the matching
						// constraint kind before any value is added.
						if ( (IETypes & TIETypes.dtAtom) != 0 )
						{
							((Dest as TIEDefinedType).Constraints) = (Dest as TIEDefinedType).Constraints | TValueConstraints.vcAtom;
						}
						
						if ( (IETypes & TIETypes.dtString) != 0 )
						{
							((Dest as TIEDefinedType).Constraints) = (Dest as TIEDefinedType).Constraints | TValueConstraints.vcString;
						}
						
						if ( (IETypes & TIETypes.dtInteger) != 0 )
						{
							((Dest as TIEDefinedType).Constraints) = (Dest as TIEDefinedType).Constraints | TValueConstraints.vcInteger;
						}
						
						if ( (IETypes & TIETypes.dtFloat) != 0 )
						{
							((Dest as TIEDefinedType).Constraints) = (Dest as TIEDefinedType).Constraints | TValueConstraints.vcFloat;
						}
						
						// Fuzzy is false on this path, so GetValue parses each term as a plain
						// value string.
						for ( int I = 0; I <= Terms.Count - 1; I ++ )
						{
							(Dest as TIEDefinedType).AddConstraint( GetValue( Terms[ I ], null ) ) ;
						}
					}
				}
			}
			else 
			{
				// Destinations other than TIEDefinedType are handled by the base class.
				base.AssignTo( Dest ) ;
			}
		}

		protected internal void SetCollection( [In] TIEESTypes Value )
		{
			base.Collection = Value ;
		}

		/// <summary>
		/// Writes the fields directly, bypassing the setters, so no per-field Change fires and the
		/// range and cardinality pairs are not reconciled. Only the term copy goes through the list
		/// and raises its OnChange. base.Assign runs for every source type.
		/// </summary>
		public override void Assign( MarshalByRefObject Source )
		{
			
			if ( Source is TIEESTypeItem )
			{
				FFuzzy = ((Source as TIEESTypeItem).Fuzzy) ;
				FIETypes = ((Source as TIEESTypeItem).IETypes) ;
				FCardinalityLimited = ((Source as TIEESTypeItem).CardinalityLimited) ;
				FRangeLimited = ((Source as TIEESTypeItem).RangeLimited) ;
				FMaxRange = ((Source as TIEESTypeItem).MaxRange) ;
				FMinRange = ((Source as TIEESTypeItem).MinRange) ;
				FMinCardinality = ((Source as TIEESTypeItem).MinCardinality) ;
				FMaxCardinality = ((Source as TIEESTypeItem).MaxCardinality) ;
				FUnits = ((Source as TIEESTypeItem).Units) ;
				FTerms.Assign( (Source as TIEESTypeItem).Terms ) ;
			}
			
			
			base.Assign( Source ) ;
		}
		
		/// <summary>
		/// Reads an engine type back into this item; Fuzzy is true exactly when the source has a
		/// FuzzyType, and Terms is rebuilt from scratch.
		/// </summary>
		public void Assign( IIEDefinedType Source )
		{
			FName = Source.Name ;
			FUnits = Source.Units ;
			FIETypes = Source.BaseTypes ;
			FMinRange = Source.MinRange ;
			FMaxRange = Source.MaxRange ;
			FRangeLimited = Source.RangeLimited ;
			FMinCardinality = Source.MinCardinality ;
			FMaxCardinality = Source.MaxCardinality ;
			FCardinalityLimited = Source.CardinalityLimited ;
			FFuzzy = ((Source.FuzzyType) != null) ;
			Terms.BeginUpdate( ) ;
			try
			{
				Terms.Clear( ) ;
				if ( Fuzzy )
				{
					// The low, medium and high terms an engine adds to a fuzzy type that lacks them
					// when its FuzzyAutoTerms is on (over the whole range, as TIEDefinedTypes builds
					// them) are the engine's, not the type's: it adds them again on the next
					// AssignTo, so they do not come back as terms. The type's own low, medium or
					// high keeps its own points and comes back.
					string[] AutoTerms = Source.Reasoner is TInferenceEngine && (Source.Reasoner as TInferenceEngine).FuzzyAutoTerms ? new string[] {
						Borland.Delphi.Units.System.LoadResString( typeof( SolriRio.AI.FuzzyLogic.Units.FuzzyConsts ), SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SLowFuzzyTerm ),
						Borland.Delphi.Units.System.LoadResString( typeof( SolriRio.AI.FuzzyLogic.Units.FuzzyConsts ), SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SMediumFuzzyTerm ),
						Borland.Delphi.Units.System.LoadResString( typeof( SolriRio.AI.FuzzyLogic.Units.FuzzyConsts ), SolriRio.AI.FuzzyLogic.Units.FuzzyConsts.SHighFuzzyTerm ) } : new string[0];
					IFuzzyVariable V = Source.FuzzyType ;
					// Reference curves built over the variable's own minimum and maximum, in the
					// same order as AutoTerms. For 0..100: low is (0,1)(100,0), medium a triangle
					// rising from 0 to a peak at 50 and falling to 100, and high is (0,0)(100,1).
					IFuzzySet[] AutoSets = { new TIFuzzySet( (TCollection) null ), new TIFuzzySet( (TCollection) null ), new TIFuzzySet( (TCollection) null ) } ;
					AutoSets[0].Add( V.Minimum, 1d ) ; AutoSets[0].Add( V.Maximum, 0d ) ;
					AutoSets[1].CreateTriangleFunctionValues( V.Minimum, ( V.Maximum + V.Minimum ) / 2d, V.Maximum ) ;
					AutoSets[2].Add( V.Minimum, 0d ) ; AutoSets[2].Add( V.Maximum, 1d ) ;
					for ( int I = 0; I <= Source.FuzzyType.Count - 1; I ++ )
					{
						// When FuzzyAutoTerms is off, AutoTerms is empty, A is always -1 and every
						// set becomes a term. Otherwise a set is skipped only when both its name
						// and its ValuesToString match the reference curve.
						int A = Array.IndexOf( AutoTerms, Source.FuzzyType[I].Name ) ;
						if ( A < 0 || Source.FuzzyType[I].ValuesToString != AutoSets[A].ValuesToString )
							Terms.Add( Source.FuzzyType[I].Name ) ;
					}
				}
				else 
				{
					// Constraint values are gathered kind by kind, atoms, strings, integers, then
					// floats, and then sorted together as strings.
					if ( (Source.Constraints & TValueConstraints.vcAtom) != 0 )
					{
						for ( int I = 0; I <= Source.ConstraintAtomsCount - 1; I ++ )
						{
							Terms.Add( Source[I] ) ;
						}
					}
					
					if ( (Source.Constraints & TValueConstraints.vcString) != 0 )
					{
						for ( int I = 0; I <= Source.ConstraintStringsCount - 1; I ++ )
						{
							Terms.Add( Source.get_ConstraintString(I) ) ;
						}
					}
					
					if ( (Source.Constraints & TValueConstraints.vcInteger) != 0 )
					{
						for ( int I = 0; I <= Source.ConstraintIntegersCount - 1; I ++ )
						{
							Terms.Add( (SysUtils.IntToStr( Source.get_ConstraintInteger(I) ))
							 ) ;
						}
					}
					
					if ( (Source.Constraints & TValueConstraints.vcFloat) != 0 )
					{
						for ( int I = 0; I <= Source.ConstraintFloatsCount - 1; I ++ )
						{
							// Floats are written with four decimals, so 2.5 becomes "2.5000".
							Terms.Add( (SysUtils.Format( "%.4f", new object [] {Source.get_ConstraintFloat(I)}
 ))  ) ;
						}
					}
					
					(Terms as TStringList).Sort( ) ;
				}
				
			}
			finally
			{
				// The finally ensures the list leaves update mode even if reading the source
				// throws, and the comment is still copied.
				Terms.EndUpdate( ) ;
				Comment.Text = Source.Comment ;
				// Description is set from the Comment just filled.
				Description = Comment ;
			}
		}

        #endregion Internal methods

		/// <summary>
		/// Sets up the owned term list and default bounds: cardinality 0..int.MaxValue and range
		/// 0..2147483647.
		/// </summary>
		public TIEESTypeItem( TCollection Collection ) : base( Collection )
		{
			FTerms = new TStringList( ) ;
			(FTerms as TStringList).OnChange = new TNotifyEvent( ChangeStrings ) ;
			FIETypes = IEConsts.IESlotTypes ;
			FMaxCardinality = int.MaxValue;
			FMinCardinality = 0;
			FMinRange = 0;
			FMaxRange = 2147483647;
		}

		/// <summary>
		/// Disposed_ makes repeated calls do nothing; the term list is freed before the base
		/// teardown.
		/// </summary>
		public override void Destroy( )
		{
			if ( !Disposed_ )
			{
				Terms.Free( ) ;
				base.Destroy( ) ;
				Disposed_ = true;
			}
			
		}

		/// <summary>
		/// For a fuzzy item with an Engine, the text is evaluated as a fuzzy expression against
		/// AType's variable. When AType is omitted, a new TIEDefinedType is built on each call.
		/// Otherwise the text is parsed as a plain value.
		/// </summary>
		public IIEValue GetValue( string Text, IIEDefinedType AType = null )
		{
			if ( Fuzzy && Engine != null )
			{
				if ( AType == null )
					AType = GetType( ) ;
				return Engine.EvalFuzzyExpression( AType.FuzzyType, Text, null as TIEContext ) ;
			}
			else 
				return IEExpertSystemWizard.GetValueFromString( Text, false, null ) ;
		}

		/// <summary>
		/// A fuzzy type needs at least one term; a non-fuzzy type needs at least one base-type bit
		/// set.
		/// </summary>
		public override bool IsValid( )
		{
			return ((base.IsValid( ) && (( Fuzzy && Terms.Count > 0 ) || ( !Fuzzy && IETypes != 0 ))  ));
		}

		/// <summary>
		/// With an Engine, the text comes from a temporary defined type built from this item.
		/// </summary>
		public override string ToString( )
		{
			if ( Engine == null )
				
				return base.ToString( ) ;
			else 
			{
				IIEDefinedType Result = GetType( ) ;
				return Result.ToString( ) ;
			}
		}

		/// <summary>
		/// Hides object.GetType. Each call builds and fills a new TIEDefinedType through AssignTo,
		/// and returns null when there is no Engine.
		/// </summary>
		public new IIEDefinedType GetType( )
		{
			TIEDefinedType r;
			if ( Engine == null )
				return null ;
			else 
			{
				r = new TIEDefinedType( Engine ) ;
				AssignTo( r ) ;
				return r ;
			}
		}


		#region Properties

		[Browsable(false)]
		public new TIEESTypes Collection
		{
			get { return GetCollection(); }
			[param : In]
			set { SetCollection(value); }
		}

		[Browsable(true), DefaultValue((short)(0))]
		public bool Fuzzy
		{
			get { return FFuzzy; }
			[param : In]
			set { SetFuzzy(value); }
		}
		

		[Browsable(true), DefaultValue(15870)]
		public TIETypes IETypes
		{
			get { return FIETypes; }
			[param : In]
			set { SetIETypes(value); }
		}
		

		[Browsable(true), DefaultValue((short)(0))]
		public bool CardinalityLimited
		{
			get { return FCardinalityLimited; }
			[param : In]
			set { SetCardinalityLimited(value); }
		}
		

		[Browsable(true), DefaultValue((short)(0))]
		public bool RangeLimited
		{
			get { return FRangeLimited; }
			[param : In]
			set { SetRangeLimited(value); }
		}
		

		[Browsable(true), DefaultValue(2147483647)]
		public int MaxCardinality
		{
			get { return FMaxCardinality; }
			[param : In]
			set { SetMaxCardinality(value); }
		}
		

		[Browsable(true), DefaultValue(0)]
		public int MinCardinality
		{
			get { return FMinCardinality; }
			[param : In]
			set { SetMinCardinality(value); }
		}
		

		[Browsable(true)]
		public double MaxRange
		{
			get { return FMaxRange; }
			[param : In]
			set { SetMaxRange(value); }
		}
		

		[Browsable(true)]
		public double MinRange
		{
			get { return FMinRange; }
			[param : In]
			set { SetMinRange(value); }
		}
		

		[Browsable(true)]
		public TStrings Terms
		{
			get { return FTerms; }
			[param : In]
			set { SetTerms(value); }
		}
		

		[Browsable(true)]
		public string Units
		{
			get { return FUnits; }
			[param : In]
			set { SetUnits(value); }
		}
		
		#endregion Properties
	}


	[TUnitName("SolriRio.AI.Inference.Wizards.IEExpertSystemWizard")]
	public class TIEESFactTemplateItem : TIEESStructureItem
	{
	    
        #region Protected fields

		internal bool FOrdered ;
		/// <summary>
		/// Referenced, not owned; SetOrderedType registers free notification on it so that
		/// Notification can clear the reference.
		/// </summary>
		internal TIEESTypeItem FOrderedType ;
		internal TIEESTemplateSlots FSlots;

        #endregion Protected fields

        #region Protected methods

		internal TIEESFactTemplates GetCollection()
		{
			return (base.Collection as TIEESFactTemplates) ;
		}

		internal void SetSlots( [In] TIEESTemplateSlots Value )
		{
			FSlots.Assign( Value ) ;
		}

		internal void SetOrdered( [In] bool Value )
		{
			
			if (Value != Ordered )
			{
				FOrdered = Value ;
				Change( ) ;
			}
			
		}

		/// <summary>
		/// Moves the free-notification registration from the old type item to the new one. A
		/// non-null value also sets FOrdered to true, while null leaves Ordered unchanged.
		/// </summary>
		internal void SetOrderedType( [In] TIEESTypeItem Value )
		{
			
			if ( !object.Equals( Value, OrderedType) )
			{
				if ( OrderedType != null )
					OrderedType.RemoveFreeNotification( this ) ;
				FOrderedType = Value ;
				if ( OrderedType != null )
				{
					OrderedType.FreeNotification( this ) ;
					FOrdered = true;
				}
				
				
				Change( ) ;
			}
			
		}

        #endregion Protected methods

        #region Internal methods

		/// <summary>
		/// An ordered template gets a single multislot named SDefaultSlotName, started from
		/// IEValue.FCNilList and typed by OrderedType when one is set. Other templates get one slot
		/// per slot item.
		/// </summary>
		protected internal override void AssignTo( MarshalByRefObject Dest )
		{
			if ( Dest is TFactTemplate )
			{
				((Dest as TFactTemplate).TemplateName) = Name;
				((Dest as TFactTemplate).Comment) = (SysUtils.Trim( Comment.Text ));
				if ( Ordered )
				{
					(Dest as TFactTemplate).AddMultiSlot( IEConsts.SDefaultSlotName, IEValue.FCNilList ) ;
					if ( OrderedType != null )
						((Dest as TFactTemplate)[IEConsts.SDefaultSlotName].ExtendedTypeInfo) = OrderedType.GetType( ) ;
				}
				else 
					for ( int I = 0; I <= Slots.Count - 1; I ++ )
					{
						(Dest as TFactTemplate).AddSlot( Slots[ I ].GetFactSlot(Dest as TFactTemplate) ) ;
					}
				
			}
			else 
				base.AssignTo( Dest ) ;
		}

		/// <summary>
		/// Clearing goes through the setter, which also unregisters the notification and raises
		/// Change.
		/// </summary>
		protected override void Notification( TGCollectionItem Item )
		{
			base.Notification( Item ) ;
			if ( object.Equals( Item, OrderedType) )
				OrderedType = null;
		}

		protected internal void SetCollection( [In] TIEESFactTemplates Value )
		{
			base.Collection = Value ;
		}

		/// <summary>
		/// The ordered type is persisted by name as DefType, and only when one is set.
		/// </summary>
		protected internal override void DefineProperties( TFiler Filer )
		{
			base.DefineProperties( Filer ) ;
			Filer.DefineProperty( "DefType",  new TReaderProc( LoadDefTypeProperty ), new TWriterProc( StoreDefTypeProperty ), (OrderedType != null)  ) ;
		}

		/// <summary>
		/// Resolves the stored name against the domain's DefTypes; without a collection or domain,
		/// or when the name is not found, OrderedType is left as it was.
		/// </summary>
		protected internal void LoadDefTypeProperty( TReader Reader )
		{
			int P;
			string S;
			
			S = Reader.ReadString( ) ;
			if ( Collection != null && Collection.Domain != null )
			{
				P = Collection.Domain.DefTypes.IndexOf( S ) ;
				if ( P > -1 )
					OrderedType = Collection.Domain.DefTypes[ P ];
			}
			
		}

		protected internal void StoreDefTypeProperty( TWriter Writer )
		{
			Writer.WriteString( OrderedType.Name ) ;
		}

		/// <summary>
		/// OrderedType is set through its setter so that free notification follows the new
		/// reference. Domain dependencies are refreshed only when the item sits in a collection
		/// that has a domain.
		/// </summary>
		public override void Assign( MarshalByRefObject Source )
		{
			
			if ( Source is TIEESFactTemplateItem )
			{
				FOrdered = ((Source as TIEESFactTemplateItem).Ordered) ;
				OrderedType = (Source as TIEESFactTemplateItem).OrderedType;
				FSlots.Assign( (Source as TIEESFactTemplateItem).Slots ) ;
				if ( (Collection) != null && (Collection.Domain) != null )
				{
					Collection.Domain.UpdateFactTemplateDependencies( this ) ;
				}
			}
			
			
			base.Assign( Source ) ;
		}
		
		/// <summary>
		/// Slots are cleared and OrderedType reset first, so a type name missing from DefTypes
		/// leaves the item ordered with no type. An ordered source with no type info contributes no
		/// slots.
		/// </summary>
		public void Assign( IFactTemplate Source )
		{
			Slots.Clear( ) ;
			FName = Source.TemplateName ;
			FOrdered = Source.Ordered ;
			OrderedType = null;
			if ( Ordered && Source[IEConsts.SDefaultSlotName].ExtendedTypeInfo != null )
			{
				if ( Collection != null && Collection.Domain != null )
				{
					int P = Collection.Domain.DefTypes.IndexOf( Source[IEConsts.SDefaultSlotName].ExtendedTypeInfo.Name ) ;
					if ( P > -1 )
						OrderedType = Collection.Domain.DefTypes[ P ];
				}
				
			}
			else if ( !Ordered )
			{
				IInterfaceIterator EN = Source.Slots;
				// Each source slot becomes a new slot item filled through its Assign(IFactSlot).
				while (EN.HasMoreElements())
					Slots.Add( ).Assign( (IFactSlot)(EN.NextElement()) ) ;
			}
			
			Comment.Text = Source.Comment ;
			Description = Comment ;
			if ( Collection != null && Collection.Domain != null )
			{
				Collection.Domain.UpdateFactTemplateDependencies( this ) ;
			}
		}

        #endregion Internal methods

		public TIEESFactTemplateItem( TCollection Collection ) : base( Collection )
		{
			FSlots = new TIEESTemplateSlots( this, typeof( TIEESTemplateSlotItem ) );
		}

		/// <summary>
		/// OrderedType is cleared first so that the type item's notification registration is
		/// dropped before the slots are freed.
		/// </summary>
		public override void Destroy( )
		{
			if ( !Disposed_ )
			{
				OrderedType = null ;
				FSlots.Free( ) ;
				base.Destroy( ) ;
				Disposed_ = true;
			}
			
		}

		/// <summary>
		/// Disabling cascades to the ordered type item and to every slot item; Enable below mirrors
		/// it.
		/// </summary>
		public override void Disable( )
		{
			base.Disable( ) ;
			if ( OrderedType != null )
			{
				OrderedType.Disable( ) ;
			}
			
			for ( int I = 0; I <= Slots.Count - 1; I ++ )
			{
				Slots[ I ].Disable( ) ;
			}
		}

		public override void Enable( )
		{
			base.Enable( ) ;
			if ( OrderedType != null )
			{
				OrderedType.Enable( ) ;
			}
			
			for ( int I = 0; I <= Slots.Count - 1; I ++ )
			{
				Slots[ I ].Enable( ) ;
			}
		}

		/// <summary>
		/// An ordered template is valid when it has no type, or when its type is both valid and
		/// enabled. An unordered one defers to Slots.IsValid.
		/// </summary>
		public override bool IsValid( )
		{
			return (((Ordered && !( (OrderedType != null )    && ( OrderedType == null || !OrderedType.IsValid( ) || !OrderedType.Enabled )         ) ) || ( !Ordered && Slots.IsValid( ) )  ));
		}

		public override string ToString( )
		{
			if ( Engine == null )
				
				return base.ToString( ) ;
			else 
			{
				IFactTemplate Result = GetFactTemplate( ) ;
				return Result.ToString( ) ;
			}
		}

		/// <summary>
		/// Builds a new TFactTemplate on each call, or returns null when there is no Engine.
		/// </summary>
		public IFactTemplate GetFactTemplate( )
		{
			TFactTemplate r;
			if ( Engine == null )
				return null ;
			else 
			{
				r = new TFactTemplate( Engine, Name ) ;
				AssignTo( r ) ;
				return r ;
			}
		}


		#region Properties

		[Browsable(false)]
		public new TIEESFactTemplates Collection
		{
			get { return GetCollection(); }
			[param : In]
			set { SetCollection(value); }
		}

		[Browsable(true), DefaultValue((short)(0))]
		public bool Ordered
		{
			get { return FOrdered; }
			[param : In]
			set { SetOrdered(value); }
		}
		
		public TIEESTypeItem OrderedType
		{
			get { return FOrderedType; }
			[param : In]
			set { SetOrderedType(value); }
		}
		
		/// <summary>
		/// Always returns false.
		/// </summary>
		public bool stored_OrderedType( )
		{
			return false;
		}
		

		[Browsable(true)]
		public TIEESTemplateSlots Slots
		{
			get { return FSlots; }
			[param : In]
			set { SetSlots(value); }
		}
		
		#endregion Properties
	}

	#endregion Types
}
