/*
 * Wraps the shared fuzzy-set base class as an IFuzzySet that can belong to an IFuzzyVariable, and
 * keeps the variable's name-keyed membership, parser and change notifications in step with
 * renames, reassignment and edits to the point list. The set algebra runs through two matching
 * merge walks over both sets' points, each step advancing whichever set has the smaller X.
 * Operator builds a new set by passing every visited point, level crossing and segment
 * intersection to a TIFuzzyOperator callback that appends to the result; Iterate passes the same
 * points to a TIFuzzyComparison and stops at the first true. Union, Intersection and Infer pick
 * the callback and the keyword that names the result, while Equals, FuzzyEquals and
 * GetCorrelationStrength are built on Iterate. Hedge and Correlate change this set and return it,
 * whereas Operator, Clone and AlphaCutoff return other instances.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.FuzzyLogic.Units;

namespace SolriRio.AI
{
  namespace FuzzyLogic
  {

    /// <remarks>
    /// <para>
    /// Class that implements the Interface <see cref="FuzzyLogic.IFuzzySet"/>.
    /// </para>
    /// <para>
    /// Instances of <c>TIFuzzySet</c> implements an IFuzzySet que can optionaly
    /// be assigned to an <see cref="FuzzyLogic.IFuzzyVariable"/> instance that is
    /// able to hold several instances of <c>TIFuzzySet</c> objects, and that implements
    /// basic operations of Fuzzy Logic theory as Union, Intersection and grading among
    /// other fuzzy sets and crisp values.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
    public class TIFuzzySet : TFuzzySet, IFuzzySet, ICloneable
    {
      /// <summary>
      /// The class reference of interface fuzzy sets: a variable's FuzzySetClass creates its sets
      /// by name through it (TIFuzzySets.Add).
      /// </summary>
      [System.CLSCompliant(false), ComVisible(false)]
      public new class MetaClass : TFuzzySet.MetaClass
      {
        /// <summary>
        /// Shared class reference for this type; its constructor fixes the instance type and links
        /// the parent class reference.
        /// </summary>
        public static new readonly MetaClass Instance = new MetaClass();
        /// <summary>
        /// FInstanceTypeHandle decides which runtime type the factory method below instantiates,
        /// here TIFuzzySet itself.
        /// </summary>
        public MetaClass() { FInstanceTypeHandle = typeof(TIFuzzySet).TypeHandle; FClassParent = TFuzzySet.MetaClass.Instance; }
        /// <summary>
        /// Creates an instance of the type held in FInstanceTypeHandle through reflection, passing
        /// (Variable, Name), so that type must have a public constructor with exactly those two
        /// parameters; a missing one surfaces as a reflection exception at run time.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(IFuzzyVariable Variable, string Name)
        {
          return System.Activator.CreateInstance(System.Type.GetTypeFromHandle(FInstanceTypeHandle), new object[] { Variable, Name });
        }
      }

      #region Fields
      internal int FRefCount;
      /// <summary>
      /// Owning variable. Only SetVariable writes it, so every change goes through the remove/add
      /// bookkeeping there.
      /// </summary>
      internal IFuzzyVariable FVariable;
      /// <summary>
      /// Parser used by ToString. SetVariable and Clone(Variable) take it from the variable, and
      /// both Assign overloads copy it from the source.
      /// </summary>
      internal IFuzzyParser FParser;
      /// <summary>
      /// Backing store shared by the Index property and GetIndex/SetIndex; nothing in this class
      /// derives it from the set's position.
      /// </summary>
      internal int FIndex;
      internal string FComment;
      #endregion

      #region Internal routines
      /// <summary>
      /// The cast succeeds because CreateValues makes the base class hold a TIFSValues; if
      /// CreateValues returned another subtype, every Values access would throw
      /// InvalidCastException.
      /// </summary>
      internal TIFSValues GetValues()
      {
        TIFSValues Result = (TIFSValues)base.Values;
        return Result;
      }
      /// <summary>
      /// Copies the contents of Value into the existing collection through Assign instead of
      /// replacing the reference, so the collection created by CreateValues stays in place.
      /// </summary>
      internal void SetValues([In]TIFSValues Value)
      {
        Values.Assign(Value);
      }
      #endregion

      #region Protected and private routines
      /// <summary>
      /// Override used by the base class to build its point collection; it returns the TIFSValues
      /// that GetValues casts to.
      /// </summary>
      protected internal override TFuzzySetValues CreateValues()
      {
        TFuzzySetValues Result = new TIFSValues(this);
        return Result;
      }
      /// <summary>
      /// Comparison used by Equals. It is true when both memberships reach the variable's
      /// Threshold, e.g. Y1 0.6, Y2 0.4 with Threshold 0.5 gives min 0.4, which is false. It reads
      /// Variable directly, so it needs an owning variable.
      /// </summary>
      protected internal bool FuzzyOperatorMinThreshold([In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = (Math.MinValue(new double[] { Y1, Y2 }) >= Variable.Threshold);
        return Result;
      }
      /// <summary>
      /// Operator callbacks append one point at X1 to the result set and return false. Operator
      /// stops early on a true return, so returning false makes it visit every point. X2 is ignored
      /// because the walk passes equal or paired X values.
      /// </summary>
      protected internal bool FuzzyOperatorMax([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, Math.MaxValue(new double[] { Y1, Y2 }));
        return Result;
      }
      protected internal bool FuzzyOperatorMin([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, Math.MinValue(new double[] { Y1, Y2 }));
        return Result;
      }
      /// <summary>
      /// Arithmetic mean of the two memberships, e.g. Y1 0.2 and Y2 0.8 give 0.5. checked has no
      /// effect on double arithmetic, so none of these callbacks raise overflow exceptions.
      /// </summary>
      protected internal bool FuzzyOperatorMean([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1,
            checked((Y1 + Y2) / 2));
        return Result;
      }
      /// <summary>
      /// Weighted mean that leans toward the larger membership: (2·min + 4·max) / 6. For 0.2 and
      /// 0.8 this gives (0.4 + 3.2) / 6 = 0.6, compared with 0.5 for the plain mean.
      /// </summary>
      protected internal bool FuzzyOperatorUnionMean([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, 
            checked((2 * Math.MinValue(new double[] { Y1, Y2 })) + (4 * Math.MaxValue(new double[] { Y1, Y2 }))) / 6);
        return Result;
      }
      /// <summary>
      /// Square of the mean, e.g. 0.2 and 0.8 give 0.5² = 0.25. Union and Intersection both use it
      /// for foMeanSqr.
      /// </summary>
      protected internal bool FuzzyOperatorMeanSqr([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, 
          checked((Y1 + Y2) / 2) * checked((Y1 + Y2) / 2));
        return Result;
      }
      /// <summary>
      /// Square root of the mean, e.g. 0.2 and 0.8 give √0.5 ≈ 0.707. Union and Intersection share
      /// it for foMeanSqrt.
      /// </summary>
      protected internal bool FuzzyOperatorMeanSqrt([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, 
          Borland.Delphi.Units.System.Sqrt(checked((Y1 + Y2) / 2)));
        return Result;
      }
      /// <summary>
      /// Algebraic product, e.g. 0.2 × 0.8 = 0.16.
      /// </summary>
      protected internal bool FuzzyOperatorIntersectionProduct([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, checked(Y1 * Y2));
        return Result;
      }
      /// <summary>
      /// Algebraic sum a + b − ab, e.g. 0.2 + 0.8 − 0.16 = 0.84. It stays within [0,1] when both
      /// inputs do.
      /// </summary>
      protected internal bool FuzzyOperatorUnionProduct([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, checked(Y1 + Y2 - (Y1 * Y2)));
        return Result;
      }
      /// <summary>
      /// Bounded difference max(0, a + b − 1): 0.7 and 0.6 give 0.3, while 0.2 and 0.6 give 0.
      /// </summary>
      protected internal bool FuzzyOperatorIntersectionBoundedSum([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, Math.MaxValue(new double[] { 0, checked(Y1 + Y2 - 1) }));
        return Result;
      }
      /// <summary>
      /// Bounded sum min(1, a + b), e.g. 0.7 and 0.6 give 1.
      /// </summary>
      protected internal bool FuzzyOperatorUnionBoundedSum([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, Math.MinValue(new double[] { 1, checked(Y1 + Y2) }));
        return Result;
      }
      /// <summary>
      /// Plain sum with no clamping, so 0.7 and 0.6 give 1.3 and the result can rise above 1.
      /// </summary>
      protected internal bool FuzzyOperatorUnionSum([In]IFuzzySet FuzzySet, [In, TFzyFloat]double X1, [In, TFzyFloat]double Y1, [In, TFzyFloat]double X2, [In, TFzyFloat]double Y2)
      {
        bool Result = false;
        FuzzySet.Add(X1, checked(Y1 + Y2));
        return Result;
      }
      /// <summary>
      /// Starting at Index, walks in direction Dir (+1 or −1) across neighbouring points whose X
      /// lies within 0.0001 of the X at Index. It returns the index of the largest Y in that run,
      /// and the earliest index wins ties. Example: X [1,2,2,2], Y [0,0.3,0.9,0.5], Index 1, Dir +1
      /// visits indexes 2 and 3 and returns 2. Intersects uses it to find the highest point of a
      /// vertical edge at a set's end.
      /// </summary>
      protected internal int GetMaxYValueOfX([In]IFuzzySet FuzzySet, int Index, int Dir)
      {
        int Result;

        int RMax = Index;
        double MaxYValue = FuzzySet.GetYValues(Index);
        Result = checked(Index + Dir);
        while (Result >= 0 && Result <= checked(FuzzySet.Count - 1))
        {
          // FuzzySet[...] is X. The run ends at the first point more than 0.0001 away on either
          // side; it does not require exact equality.
          if (FuzzySet[Result] < checked(FuzzySet[Index] - 0.0001) || FuzzySet[Result] > checked(FuzzySet[Index] + 0.0001))
            break;
          else
          {
            if (FuzzySet.GetYValues(Result) > MaxYValue)
            {
              MaxYValue = FuzzySet.GetYValues(Result);
              RMax = Result;
            }
          }
          Result = checked(Result + Dir);
        }
        Result = RMax;
        return Result;
      }
      /// <summary>
      /// Assigns through the Expression property, so any logic in that property's setter still runs
      /// for interface callers.
      /// </summary>
      protected internal virtual void SetExpression([In]string Value)
      {
        Expression = Value;
      }
      protected internal override void SetSetType([In]TFuzzySetType Value)
      {
        base.SetSetType(Value);
      }
      /// <summary>
      /// After the base class updates the point, the owning variable is told that this set changed.
      /// Sets without a variable skip the notification.
      /// </summary>
      protected internal override void UpdateFuzzySetValue([In]TFuzzySetValue Item)
      {
        base.UpdateFuzzySetValue(Item);
        if (Variable != null)
          Variable.FuzzySetChanged(this);
      }
      /// <summary>
      /// Same notification as above for updates that cover the whole collection.
      /// </summary>
      protected internal override void UpdateFuzzySetValues()
      {
        base.UpdateFuzzySetValues();
        if (Variable != null)
          Variable.FuzzySetChanged(this);
      }
      /// <summary>
      /// Index 0 means the upper end of the X range and index 1 the lower end. With a variable both
      /// come from it, and without one from the base class.
      /// </summary>
      [return: TFzyFloat]
      protected internal override double GetXRange(int Index)
      {
        double Result;
        if (Variable != null)
          switch (Index)
          {
            case 0:
              Result = Variable.Maximum;
              break;
            case 1:
              Result = Variable.Minimum;
              break;
            default:
              // Any index other than 0 or 1 raises EFzyException, with the index filled into the
              // format string.
              throw EFzyException.CreateFmt(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidXRangeIndex),
                new object[] { Index });
          }
        else
          Result = base.GetXRange(Index);
        return Result;
      }
      #endregion

      #region Public properties
      protected internal int RefCount
      {
        get
        {
          int Result = FRefCount;
          return Result;
        }
      }
      #endregion

      #region Constructors and destructors
      /// <summary>
      /// Name is assigned before Variable, so SetName does no variable bookkeeping yet, and
      /// SetVariable then registers the set under its final name when it is Defined.
      /// </summary>
      public TIFuzzySet([In]IFuzzyVariable Variable, [In]string Name)
        : base(null)
      {
        this.Name = Name;
        this.Variable = Variable;
      }
      /// <summary>
      /// The constructor TFuzzySet's operations (AlphaCutoff, Cutoff, Clone) create a set of this class with.
      /// </summary>
      public TIFuzzySet(TCollection Collection) : base(Collection)
      {
      }
      #endregion

      #region Public routines
      /// <summary>
      /// Copies set data from any object that supports IFuzzySet. Objects that do not support it
      /// are ignored without error, and Name is not copied.
      /// </summary>
      public void Assign([In, IInterface]object AValue)
      {
        object _AValue = AValue;
        if (SysUtils.Supports(_AValue, typeof(IFuzzySet).TypeHandle, out AValue))
        {
          IFuzzySet ASet = AValue as IFuzzySet;
          {
            // Assigning Variable runs SetVariable, which may register this set and overwrites
            // FParser with the variable's parser. FParser is therefore copied last, so the
            // source's parser wins.
            Variable = ASet.Variable;
            SetType = ASet.SetType;
            InflectionPoint = ASet.InflectionPoint;
            Values.AssignValues(ASet);
            Expression = ASet.Expression;
            FParser = ASet.Parser;
          }
        }
      }
      /// <summary>
      /// Copies the variable and parser before the base class copies everything else. Assigning
      /// Variable goes through SetVariable, so the set can be removed from the old variable or
      /// added to the new one under its current Name.
      /// </summary>
      public override void Assign(System.MarshalByRefObject Source)
      {
        if (Source is TIFuzzySet)
        {
          Variable = (Source as TIFuzzySet).Variable;
          FParser = (Source as TIFuzzySet).Parser;
        }
        base.Assign(Source);
      }
      /// <summary>
      /// True only when AValue supports IFuzzySet and Iterate finds at least one visited point
      /// where both memberships reach the variable's Threshold. It is a threshold overlap test, not
      /// point-by-point equality. Two sets that are both empty give true, because Iterate returns
      /// true in that case.
      /// </summary>
      public virtual bool Equals([In, IInterface]object AValue)
      {
        object _AValue = AValue;
        bool Result;
        IFuzzySet ASet;
        Result = SysUtils.Supports(_AValue, typeof(IFuzzySet).TypeHandle, out AValue);
        ASet = AValue as IFuzzySet;
        if (Result)
          Result = Iterate(ASet, new TIFuzzyComparison(FuzzyOperatorMinThreshold));
        return Result;
      }
      /// <summary>
      /// Resets FMax to 0 and runs Iterate with FuzzyOperatorMaxOfMin, then returns whatever FMax
      /// holds. A non-IFuzzySet argument therefore yields 0.
      /// </summary>
      public virtual float FuzzyEquals([In, IInterface]object AValue)
      {
        float Result;
        FMax = 0;
        object _AValue = AValue;
        if (SysUtils.Supports(_AValue, typeof(IFuzzySet).TypeHandle, out AValue))
        {
          IFuzzySet ASet = AValue as IFuzzySet;
          {
            Iterate(ASet, new TIFuzzyComparison(FuzzyOperatorMaxOfMin));
          }
        }
        // Narrowing to float drops precision. checked has no effect on a double-to-float
        // conversion.
        Result = checked((float)FMax);
        return Result;
      }
      [return: IInterface]
      public object Clone()
      {
        // Builds an instance of the same runtime type through its (Variable, Name) constructor and
        // then copies everything through Assign. A subclass without that constructor makes this
        // throw.
        object Result = System.Activator.CreateInstance(GetType(), new object[] { Variable, Name }) as TIFuzzySet;
        ((ICloneable)Result).Assign(this);
        return Result;
      }
      /// <summary>
      /// Makes a copy that belongs to another variable. Only the points are copied and the parser
      /// comes from the target variable, so SetType, expression and the other settings stay at the
      /// new instance's defaults.
      /// </summary>
      public IFuzzySet Clone([In]IFuzzyVariable Variable)
      {
        TIFuzzySet Result = System.Activator.CreateInstance(GetType(), new object[] { Variable, Name }) as TIFuzzySet;
        IFuzzySet _Result = Result;
        {
          Result.Parser = Variable.Parser;
          Result.Values.AssignValues(this);
        }
        return _Result;
      }
      /// <summary>
      /// Text comes from the parser's PrettyPrint when a parser is set; otherwise the base
      /// formatting is used.
      /// </summary>
      public override string ToString()
      {
        string Result;
        if (Parser != null)
          Result = Parser.PrettyPrint(this, false);
        else
          Result = base.ToString();
        return Result;
      }
      [return: Variant]
      public object GetTag()
      {
        object Result = Tag;
        return Result;
      }
      public void SetTag([In, Variant]object Value)
      {
        Tag = Value;
      }
      [return: TFzyFloat]
      public double GetCompatibilityIndex()
      {
        double Result = CompatibilityIndex;
        return Result;
      }
      [return: TFzyFloat]
      public double GetInflectionPoint()
      {
        double Result = InflectionPoint;
        return Result;
      }
      /// <remarks>
      /// This contains the displayable-formated expression that is assigned to this 
      /// TIFuzzySet.
      /// </remarks>
      public string GetExpression()
      {
        string Result = Expression;
        return Result;
      }
      public string GetName()
      {
        string Result = base.Name;
        return Result;
      }
      public TFuzzySetType GetSetType()
      {
        TFuzzySetType Result = base.SetType;
        return Result;
      }
      [return: TFzyFloat]
      public double GetXValues(int Index)
      {
        double Result = Values[Index].X;
        return Result;
      }
      [return: TFzyFloat]
      public double GetYValues(int Index)
      {
        double Result = Values[Index].Y;
        return Result;
      }
      double IFuzzySet.GetYValues(int Index)
      {
        return this.GetYValues(Index);
      }
      double IFuzzySet.get_YValues(int Index)
      {
        return this.GetYValues(Index);
      }
      [return: TFzyFloat]
      public double GetXMaximum()
      {
        double Result;
        // An owning variable defines the X range. Without one, the last point's X is used, which
        // is the maximum only when points are kept in ascending X order.
        if (Variable != null)
          Result = FVariable.Maximum;
        else
          if (Values.Count > 0)
            Result = Values[checked(Values.Count - 1)].X;
          else
            Result = 2147483647;
        return Result;
      }
      [return: TFzyFloat]
      public double GetXMinimum()
      {
        double Result;
        if (Variable != null)
          Result = FVariable.Minimum;
        else
          if (Values.Count > 0)
            Result = Values[0].X;
          else
            Result = -2147483647;
        return Result;
      }
      /// <remarks>
      /// This property contains the FuzzyVariable that contains and belongs to this 
      /// TIFuzzySet.
      /// </remarks>
      public IFuzzyVariable GetVariable()
      {
        IFuzzyVariable Result = FVariable;
        return Result;
      }
      /// <remarks>
      /// This porperty contains the TIFuzzyParser instance related to this instance.
      /// </remarks>
      public IFuzzyParser GetParser()
      {
        IFuzzyParser Result = FParser;
        return Result;
      }
      public int GetIndex()
      {
        int Result = FIndex;
        return Result;
      }
      public bool GetDefined()
      {
        bool Result = Defined;
        return Result;
      }
      public string GetComment()
      {
        string Result = FComment;
        return Result;
      }
      public void SetParser([In]IFuzzyParser Value)
      {
        FParser = Value;
      }
      public void SetIndex([In]int Value)
      {
        FIndex = Value;
      }
      public void SetDefined([In]bool Value)
      {
        Defined = Value;
      }
      public virtual void SetXValues(int Index, [In, TFzyFloat]double Value)
      {
        Values[Index].X = Value;
      }
      /// <summary>
      /// Moving to another variable first removes this set from the old one, but only when the old
      /// variable's entry under this Name is this same instance, so another set with the same name
      /// is never removed.
      /// </summary>
      public virtual void SetVariable([In]IFuzzyVariable Value)
      {
        if (Variable != Value)
        {
          if (Variable != null && Variable.ContainsFuzzySet(Name) == this)
            Variable.Remove(this);
          FVariable = Value;
          if (Variable != null)
          {
            // The set joins the new variable only when Defined. Either way it takes the variable's
            // parser, replacing any parser set earlier.
            if (Defined)
              Variable.Add(this);
            FParser = Variable.Parser;
          }
        }
      }
      public virtual void SetYValues(int Index, [In, TFzyFloat]double Value)
      {
        Values[Index].Y = Value;
      }
      void IFuzzySet.SetYValues(int Index, double Value)
      {
        this.SetYValues(Index, Value);
      }
      void IFuzzySet.set_YValues(int Index, double Value)
      {
        this.SetYValues(Index, Value);
      }
      /// <summary>
      /// Null and empty names count as equal, so changing between them does nothing. Otherwise the
      /// set is removed and re-added around the rename to keep the variable's name lookup
      /// consistent. Unlike SetVariable, the re-add does not check Defined.
      /// </summary>
      public override void SetName([In]string Value)
      {
        if ((Name ?? "") != (Value ?? ""))
        {
          if (Variable != null)
            Variable.Remove(this);
          base.SetName(Value);
          if (Variable != null)
            Variable.Add(this);
        }
      }
      /// <remarks>
      /// This method calls the <c>Add(const X, Y: Extended):NativeInt</c> method 
      /// from the associated <i>fuzzy set values</i>.
      /// </remarks>
      public int Add([TFzyFloat]double X, [TFzyFloat]double Y)
      {
        int Result = Values.Add(X, Y);
        return Result;
      }
      /// <remarks>
      /// This method calls the <c>Append</c> method of the associated <i>fuzzy set values</i>.
      /// </remarks>
      public void Append([In]IFuzzySet Source)
      {
        Values.Append(Source);
      }
      /// <remarks>
      /// This method calls the <c>Append</c> method of the associated <i>fuzzy set values</i>.
      /// </remarks>
      public void Append([In]IFuzzySet Source, int Index, int Count)
      {
        Values.Append(Source, Index, Count);
      }
      /// <remarks>
      /// This method calls the <c>AssignValues</c> method of the associated <i>fuzzy set values</i>.
      /// </remarks>
      public void AssignValues([In]IFuzzySet Source)
      {
        Values.AssignValues(Source);
      }
      public void BeginUpdate()
      {
        Values.BeginUpdate();
      }
      public void Clear()
      {
        Values.Clear();
      }
      public void Delete(int Index)
      {
        Values.Delete(Index);
      }
      public void EndUpdate()
      {
        Values.EndUpdate();
      }
      public void Expand(int NewCount)
      {
        Values.Expand(NewCount);
      }
      /// <remarks>
      /// This method calls the <c>GetCount():NativeInt</c> method 
      /// from the associated <i>fuzzy set values</i>.
      /// </remarks>
      public int GetCount()
      {
        int Result = Values.GetCount();
        return Result;
      }
      /// <remarks>
      /// This method calls the <c>GetMaxValue():Extended</c> method 
      /// from the associated <i>fuzzy set values</i>.
      /// </remarks>
      [return: TFzyFloat]
      public double GetMaxValue()
      {
        double Result = Values.GetMaxValue();
        return Result;
      }
      /// <remarks>
      /// This method calls the <c>GetMinValue():Extended</c> method 
      /// from the associated <i>fuzzy set values</i>.
      /// </remarks>
      [return: TFzyFloat]
      public double GetMinValue()
      {
        double Result = Values.GetMinValue();
        return Result;
      }
      /// <remarks>
      /// This method calls the <c>Insert(Index, X, Y:Extended):NativeInt</c> method 
      /// from the associated <i>fuzzy set values</i>.
      /// </remarks>
      public int Insert(int Index, [TFzyFloat]double X, [TFzyFloat]double Y)
      {
        int Result = Values.Insert(Index, X, Y);
        return Result;
      }
      /// <remarks>
      /// This method calls the <c>SkipX</c> method on the associated <i>fuzzy set values</i>.
      /// </remarks>
      public int SkipX(int Index, [TFzyFloat]double X, int Dir)
      {
        int Result = Values.SkipX(Index, X, Dir);
        return Result;
      }
      /// <remarks>
      /// This method calls the <c>SkipY</c> method on the associated <i>fuzzy set values</i>.
      /// </remarks>
      public int SkipY(int Index, [TFzyFloat]double Y, int Dir)
      {
        int Result = Values.SkipY(Index, Y, Dir);
        return Result;
      }
      /// <remarks>
      /// This method computes the Correlation Strength between this
      /// TIFuzzySet and a <c>Match</c> TIFuzzySet.
      /// </remarks>
      [return: TFzyFloat]
      public double GetCorrelationStrength([In]IFuzzySet Match)
      {
        // Peak of the pointwise comparison between this set and Match. It uses the same FMax reset
        // and FuzzyOperatorMaxOfMin iteration as FuzzyEquals, but returns the full double.
        FMax = 0;
        Iterate(Match, new TIFuzzyComparison(FuzzyOperatorMaxOfMin));
        double Result = FMax;
        return Result;
      }
      /// <summary>
      /// Scales this set by a rule's firing strength. fcmMinimum cuts memberships above the
      /// strength, and any other method multiplies them by it. Both go through Hedge, which changes
      /// this set and returns it rather than a copy.
      /// </summary>
      public IFuzzySet Correlate([TFzyFloat]double CorrelationStrength, [DefaultParameterValue(TFuzzyCorrelationMethod.fcmMinimum)]TFuzzyCorrelationMethod CorrelationMethod)
      {
        IFuzzySet Result;
        if (CorrelationMethod == TFuzzyCorrelationMethod.fcmMinimum)
          Result = Hedge(TBaseFuzzyHedge.bfhCutGreater, CorrelationStrength, true);
        else
          Result = Hedge(TBaseFuzzyHedge.bfhMultiply, CorrelationStrength, true);
        return Result;
      }
      /// <summary>
      /// Maps the inference method to a set operation, with unknown methods falling back to
      /// foZadeh. The evidence is combined by Union normally and by Intersection when Unconditional
      /// is true. fimAdditive maps to foSum, which only Union handles, so fimAdditive with
      /// Unconditional true raises EFzyException from Intersection.
      /// </summary>
      public IFuzzySet Infer([In]IFuzzySet NewEvidence, [DefaultParameterValue(TFuzzyInferenceMethod.fimMinMax)]TFuzzyInferenceMethod InferenceMethod, [DefaultParameterValue(false)]bool Unconditional)
      {
        IFuzzySet Result;
        TFuzzyOperation InferenceOp;
        switch (InferenceMethod)
        {
          case TFuzzyInferenceMethod.fimMinMax:
            InferenceOp = TFuzzyOperation.foZadeh;
            break;
          case TFuzzyInferenceMethod.fimAdditive:
            InferenceOp = TFuzzyOperation.foSum;
            break;
          case TFuzzyInferenceMethod.fimMean:
            InferenceOp = TFuzzyOperation.foMean;
            break;
          case TFuzzyInferenceMethod.fimProduct:
            InferenceOp = TFuzzyOperation.foProduct;
            break;
          case TFuzzyInferenceMethod.fimBoundedSum:
            InferenceOp = TFuzzyOperation.foBoundedSum;
            break;
          default:
            InferenceOp = TFuzzyOperation.foZadeh;
            break;
        }
        if (!Unconditional)
          Result = Union(NewEvidence, InferenceOp);
        else
          Result = Intersection(NewEvidence, InferenceOp);
        return Result;
      }
      /// <summary>
      /// The base class is expected to create the cut set as a TIFuzzySet; the cast throws if it
      /// does not. The suffix is added to the name before Variable is assigned, so a Defined result
      /// is registered under the suffixed name. Example: CutOff 0.5 on "Warm" gives "Warm
      /// (alpha=…)" with the value formatted by FuzzyFormatStr.
      /// </summary>
      public IFuzzySet AlphaCutoff([TFzyFloat]double CutOff, bool StrongCutoff)
      {
        IFuzzySet Result = (TIFuzzySet)base.AlphaCutoff(CutOff, StrongCutoff);
        Result.Name = Result.Name + SysUtils.Format(" (alpha=" + FuzzyConsts.FuzzyFormatStr + ")",
          new object[] { CutOff });
        Result.Variable = Variable;
        return Result;
      }
      /// <summary>
      /// Unlike AlphaCutoff, the result keeps the base class's name and no variable is assigned
      /// here.
      /// </summary>
      public IFuzzySet Cutoff([TFzyFloat]double CutOff, bool CutValuesBelow)
      {
        IFuzzySet Result = (TIFuzzySet)base.Cutoff(CutOff, CutValuesBelow);
        return Result;
      }
      /// <summary>
      /// Decides whether the two membership functions share any region of non-zero membership, with
      /// 0.0001 as tolerance for both X and Y. Example: this X [0,1,2] Y [0,1,0] and other X
      /// [2,3,4] Y [0,1,0] touch only at X 2, where both are 0, so every test fails and the result
      /// is false. Starting the other set at X 1.5 passes the final overlap test.
      /// </summary>
      public bool Intersects([In]IFuzzySet FuzzySet)
      {
        bool Result;
        // Any empty set has nothing to intersect.
        if (Values.Count == 0 || FuzzySet.Count == 0)
          Result = false;
        else
          Result = true;
        if (Result)
        {
          // SkipY results are compared with −1 only: a −1 together with a first Y below 0.0001 on
          // this set rules out intersection unless the other set also has −1 and a near-zero first
          // Y.
          int thisCountZeroAt = Values.SkipY(0, Values[0].Y, 1);
          int OtherCountZeroAt = FuzzySet.SkipY(0, FuzzySet.GetYValues(0), 1);
          Result = !((thisCountZeroAt == -1) &&
                     (Values[0].Y < 0.0001) &&
                     ((OtherCountZeroAt != -1) || (FuzzySet.GetYValues(0) >= 0.0001)));
          if (Result)
          {
            bool FirstAtThisIsZero = (Values[0].Y < 0.0001);
            bool FirstAtFuzzyIsZero = (FuzzySet.GetYValues(0) < 0.0001);
            bool LastAtThisIsZero = (Values[checked(Values.Count - 1)].Y < 0.0001);
            bool LastAtFuzzyIsZero = (FuzzySet.GetYValues(checked(FuzzySet.Count - 1)) < 0.0001);
            // Rejects sets that lie wholly apart, where one ends before the other starts by more
            // than the tolerance and the facing end points both have near-zero membership.
            Result = !((checked(Values[Values.Count - 1].X < checked(FuzzySet[0] - 0.0001)) && 
                        LastAtThisIsZero && 
                        FirstAtFuzzyIsZero != false) ||
                       (checked(FuzzySet[FuzzySet.Count - 1] < checked(Values[0].X - 0.0001)) &&
                        LastAtFuzzyIsZero &&
                        FirstAtThisIsZero != false));
            if (Result)
            {
              // End-to-start contact: this set's last X equals the other's first X within
              // tolerance, and the highest point of either vertical edge at that X is above zero.
              Result = (checked(Values[Values.Count - 1].X >= checked(FuzzySet[0] - 0.0001)) && 
                        checked(Values[Values.Count - 1].X <= checked(FuzzySet[0] + 0.0001))) &&
                       (checked(Values[GetMaxYValueOfX(this, Values.Count - 1, -1)].Y > 0.0001) ||
                        (FuzzySet.GetYValues(GetMaxYValueOfX(FuzzySet, 0, 1)) > 0.0001));
              // Same contact test with the roles swapped: the other set ends where this one
              // starts.
              if (!Result)
                Result = (checked(FuzzySet[FuzzySet.Count - 1] >= checked(Values[0].X - 0.0001)) && 
                          checked(FuzzySet[FuzzySet.Count - 1] <= checked(Values[0].X + 0.0001))) &&
                         (checked(FuzzySet.GetYValues(GetMaxYValueOfX(FuzzySet, FuzzySet.Count - 1, -1)) > 0.0001) ||
                          (Values[GetMaxYValueOfX(this, 0, 1)].Y > 0.0001));
              // Otherwise the X ranges must overlap strictly, by more than the tolerance on both
              // sides.
              if (!Result)
                Result = checked(Values[Values.Count - 1].X > checked(FuzzySet[0] + 0.0001)) && 
                         checked(Values[0].X < checked(FuzzySet[FuzzySet.Count - 1] - 0.0001));
            }
          }
        }
        return Result;
      }
      /// <summary>
      /// Standard min intersection, named with keyword index 0. The overload below selects foZadeh
      /// by its enum value, so the two match only while foZadeh is the first enum member.
      /// </summary>
      public IFuzzySet Intersection([In]IFuzzySet FuzzySet)
      {
        IFuzzySet Result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[0],
                                    new TIFuzzyOperator(FuzzyOperatorMin));
        return Result;
      }
      /// <summary>
      /// Picks the callback for the requested operation; the enum value also indexes the keyword
      /// table, so that table must follow the enum order. foSum has no intersection case and, like
      /// any unlisted value, raises EFzyException with the enum name.
      /// </summary>
      public virtual IFuzzySet Intersection([In]IFuzzySet FuzzySet, TFuzzyOperation IntersectionType)
      {
        IFuzzySet Result;
        switch (IntersectionType)
        {
          case TFuzzyOperation.foZadeh:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType],
                              new TIFuzzyOperator(FuzzyOperatorMin));
            break;
          case TFuzzyOperation.foMean:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType],
                              new TIFuzzyOperator(FuzzyOperatorMean));
            break;
          case TFuzzyOperation.foMeanSqr:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType],
                              new TIFuzzyOperator(FuzzyOperatorMeanSqr));
            break;
          case TFuzzyOperation.foMeanSqrt:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType],
                              new TIFuzzyOperator(FuzzyOperatorMeanSqrt));
            break;
          case TFuzzyOperation.foProduct:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType],
                              new TIFuzzyOperator(FuzzyOperatorIntersectionProduct));
            break;
          case TFuzzyOperation.foBoundedSum:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyIntersectionKeywords[(int)IntersectionType],
                              new TIFuzzyOperator(FuzzyOperatorIntersectionBoundedSum));
            break;
          default:
            throw EFzyException.CreateFmt(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidFuzzyOperation),
              new object[] { TypInfo.GetEnumName(typeof(TFuzzyOperation), (int)IntersectionType) });
        }
        return Result;
      }
      /// <summary>
      /// Standard max union, named with keyword index 0.
      /// </summary>
      public IFuzzySet Union([In]IFuzzySet FuzzySet)
      {
        IFuzzySet Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[0],
                                    new TIFuzzyOperator(FuzzyOperatorMax));
        return Result;
      }
      /// <summary>
      /// Same dispatch as Intersection, with union callbacks. foMeanSqr and foMeanSqrt use the same
      /// callbacks in both, so union and intersection differ only in the result's name for those
      /// two.
      /// </summary>
      public IFuzzySet Union([In]IFuzzySet FuzzySet, TFuzzyOperation UnionType)
      {
        IFuzzySet Result;
        switch (UnionType)
        {
          case TFuzzyOperation.foZadeh:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType],
                              new TIFuzzyOperator(FuzzyOperatorMax));
            break;
          case TFuzzyOperation.foMean:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType],
                              new TIFuzzyOperator(FuzzyOperatorUnionMean));
            break;
          case TFuzzyOperation.foMeanSqr:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType],
                              new TIFuzzyOperator(FuzzyOperatorMeanSqr));
            break;
          case TFuzzyOperation.foMeanSqrt:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType],
                              new TIFuzzyOperator(FuzzyOperatorMeanSqrt));
            break;
          case TFuzzyOperation.foProduct:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType],
                              new TIFuzzyOperator(FuzzyOperatorUnionProduct));
            break;
          case TFuzzyOperation.foBoundedSum:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType],
                              new TIFuzzyOperator(FuzzyOperatorUnionBoundedSum));
            break;
          // Unclamped sum: memberships in the result can exceed 1.
          case TFuzzyOperation.foSum:
            Result = Operator(FuzzySet, FuzzyConsts.FuzzyUnionKeywords[(int)UnionType],
                              new TIFuzzyOperator(FuzzyOperatorUnionSum));
            break;
          default:
            throw EFzyException.CreateFmt(Borland.Delphi.Units.System.LoadResString(typeof(FuzzyConsts), FuzzyConsts.SInvalidFuzzyOperation),
              new object[] { TypInfo.GetEnumName(typeof(TFuzzyOperation), (int)UnionType) });
        }
        return Result;
      }
      /// <summary>
      /// The base class is expected to create a TIFuzzySet; the cast throws otherwise.
      /// </summary>
      public IFuzzySet Normalize()
      {
        IFuzzySet Result = (TIFuzzySet)base.Normalize();
        return Result;
      }
      /// <summary>
      /// Drives a comparison across both sets and returns true at the first point where it returns
      /// true, false if none does. It follows the same walk as Operator, so a change to one should
      /// be mirrored in the other to keep comparisons and built sets consistent.
      /// </summary>
      public bool Iterate([In]IFuzzySet FuzzySet, TIFuzzyComparison FuzzyOperator)
      {
        int i;
        double CompX;
        int LastIndexOf;
        double thisIndex0, thisIndex1, fzIndex0, fzIndex1, 
               thisIndexPlus0, thisIndexPlus1, fzIndexPlus0, fzIndexPlus1,
               iX, iY;
        bool FInReturnPointsX;
        bool Handled;
        int FThisCountZeroAt;
        int FFuzzyCountZeroAt;
        // With one set empty, each point of the other is compared with itself. Two empty sets
        // count as a match and return true immediately.
        if (Values.Count == 0 || FuzzySet.Count == 0)
        {
          if (Values.Count > 0)
          {
            for (i = 0; i <= checked(Values.Count - 1); i = checked(i + 1))
              if (FuzzyOperator(Values[i].X, Values[i].Y, Values[i].X, Values[i].Y))
                return true;
          }
          else
          {
            if (FuzzySet.Count <= 0)
              return true;
            for (i = 0; i <= checked(FuzzySet.Count - 1); i = checked(i + 1))
              if (FuzzyOperator(FuzzySet[i], FuzzySet.GetYValues(i),
                                FuzzySet[i], FuzzySet.GetYValues(i)))
                return true;
          }
          return false;
        }
        // SkipY from the first point decides whether the crossing checks below apply; only a −1
        // result enables them.
        FFuzzyCountZeroAt = FuzzySet.SkipY(0, FuzzySet.GetYValues(0), 1);
        FThisCountZeroAt = Values.SkipY(0, Values[0].Y, 1);
        LastIndexOf = i = 0;
        fzIndex0 = FuzzySet[0];
        fzIndex1 = FuzzySet.GetYValues(0);
        thisIndex0 = Values[0].X;
        thisIndex1 = Values[0].Y;

        // The Plus variables hold the current point of each set, and the others hold the last
        // consumed point. Once a set runs out, its Plus values stay at its final point.
        thisIndexPlus0 = 0;
        thisIndexPlus1 = 0;
        fzIndexPlus0 = 0;
        fzIndexPlus1 = 0;
        // Merge loop: every pass consumes at least one point from one set, so it runs at most
        // Values.Count + FuzzySet.Count times.
        while (i < Values.Count || LastIndexOf < FuzzySet.Count)
        {
          if (i < Values.Count)
          {              
            thisIndexPlus0 = Values[i].X; //same as this[i]
            thisIndexPlus1 = Values[i].Y; //same as this.YValues[i];
          }
          if (LastIndexOf < FuzzySet.Count)
          {
            fzIndexPlus0 = FuzzySet[LastIndexOf];
            fzIndexPlus1 = FuzzySet.GetYValues(LastIndexOf);
          }
          Handled = false;
          // The other set's segment from its previous point to its current point passes strictly
          // through the Y level of this set's current point; interpolation gives the X where it
          // does, and that point is compared with itself.
          if ((FThisCountZeroAt == -1) &&
              (((fzIndex1 < thisIndexPlus1) && (fzIndexPlus1 > thisIndexPlus1)) ||
               ((fzIndex1 > thisIndexPlus1) && (fzIndexPlus1 < thisIndexPlus1))))
          {
            CompX = InterpolateX(fzIndex0, fzIndex1,
                                fzIndexPlus0, fzIndexPlus1, thisIndexPlus1);
            
            if (FuzzyOperator(CompX, thisIndexPlus1, CompX, thisIndexPlus1))
              return true;
            Handled = true;
          }
          // Mirror of the check above, with this set's segment and the other set's current Y
          // level. It is skipped once a crossing has been handled in this pass.
          if (!Handled && (FFuzzyCountZeroAt == -1) &&
              (((thisIndex1 < fzIndexPlus1) && (thisIndexPlus1 > fzIndexPlus1)) ||
               ((thisIndex1 > fzIndexPlus1) && (thisIndexPlus1 < fzIndexPlus1))))
          {
            CompX = InterpolateX(thisIndex0, thisIndex1,
                                thisIndexPlus0, thisIndexPlus1, fzIndexPlus1);

            if (FuzzyOperator(CompX, fzIndexPlus1, CompX, fzIndexPlus1))
              return true;
            Handled = true;
          }

          // With no level crossing, a true intersection of the two current segments is tested. iX
          // and iY are filled only when LineSegmentIntersects reports one.
          if (!Handled)
          {
            //Look for intersects...
            iX = 0;
            iY = 0;
            FInReturnPointsX = LineSegmentIntersects(thisIndex0, thisIndex1,
                                                     thisIndexPlus0, thisIndexPlus1,
                                                     fzIndex0, fzIndex1,
                                                     fzIndexPlus0, fzIndexPlus1,
                                                     ref iX, ref iY);

            if (FInReturnPointsX && (FuzzyOperator(iX, iY, iX, iY)))
              return true;
          }
          
          if ((i < Values.Count) && (LastIndexOf < FuzzySet.Count))
          {
            // Matching X (within FloatEquals) pairs the two points directly and advances both
            // sets.
            if (Units.FuzzyLogic.FloatEquals(Values[i].X, FuzzySet[LastIndexOf]) != false)
            {
              if (FuzzyOperator(Values[i].X, Values[i].Y,
                                FuzzySet[LastIndexOf], FuzzySet.GetYValues(LastIndexOf)))
                return true;
              i = checked(i + 1);
              LastIndexOf = checked(LastIndexOf + 1);
              thisIndex0 = thisIndexPlus0;
              thisIndex1 = thisIndexPlus1;
              fzIndex0 = fzIndexPlus0;
              fzIndex1 = fzIndexPlus1;
            }
            else
              if (Values[i].X < FuzzySet[LastIndexOf])
              {
                // This set's X is smaller, so its point is paired with the other set's
                // interpolated membership at that X and only this set advances.
                if (FuzzyOperator(Values[i].X, Values[i].Y,
                                  Values[i].X, FuzzySet.DegreeOfMembership(Values[i].X)))
                  return true;
                i = checked(i + 1);
                thisIndex0 = thisIndexPlus0;
                thisIndex1 = thisIndexPlus1;
              }
              else
              {
                // The other set's X is smaller: its point is paired with this set's membership
                // there, this set's value goes first, and only the other set advances.
                if (FuzzyOperator(FuzzySet[LastIndexOf],
                                  DegreeOfMembership(FuzzySet[LastIndexOf]),
                                  FuzzySet[LastIndexOf], FuzzySet.GetYValues(LastIndexOf)))
                  return true;
                LastIndexOf = checked(LastIndexOf + 1);
                fzIndex0 = fzIndexPlus0;
                fzIndex1 = fzIndexPlus1;
              }
          }
          else
            if (i < Values.Count)
            {
              // Once the other set is exhausted, the remaining points of this set are paired with
              // the other's membership at their X; the branch below does the reverse.
              if (FuzzyOperator(Values[i].X, Values[i].Y,
                                Values[i].X, FuzzySet.DegreeOfMembership(Values[i].X)))
                return true;
              i = checked(i + 1);
              thisIndex0 = thisIndexPlus0;
              thisIndex1 = thisIndexPlus1;
            }
            else
            {
              if (FuzzyOperator(FuzzySet[LastIndexOf],
                                DegreeOfMembership(FuzzySet[LastIndexOf]),
                                FuzzySet[LastIndexOf], FuzzySet.GetYValues(LastIndexOf)))
                return true;
              LastIndexOf = checked(LastIndexOf + 1);
              fzIndex0 = fzIndexPlus0;
              fzIndex1 = fzIndexPlus1;
            }
        }
        return false;
      }
      /// <summary>
      /// Builds a new set of this runtime type named from both names and the keyword, then walks
      /// both point lists like Iterate. Every emitted (X, value) pair goes to FuzzyOperator, which
      /// appends to Result. Example: max-union of this X [0,2] Y [0,1] with other X [0,2] Y [1,0]
      /// adds (0,1), the crossing near (1,0.5) and (2,1), and the cleanup below then keeps (0,1)
      /// and (2,1).
      /// </summary>
      public IFuzzySet Operator([In]IFuzzySet FuzzySet, [In]string OperatorKeyword, TIFuzzyOperator FuzzyOperator)
      {
        IFuzzySet Result;
        int i;
        double CompX;
        int LastIndexOf;
        // The name is computed at construction so a Defined result registers under it; it is set
        // again after Assign because Assign can change variable membership.
        Result = System.Activator.CreateInstance(GetType(), new object[] { Variable,
          FuzzyConsts.CreateFuzzyName(Name, FuzzySet.Name, OperatorKeyword) }) as TIFuzzySet;
        Result.BeginUpdate();
        try
        {
          ((ICloneable)Result).Assign(this);
          Result.Name = FuzzyConsts.CreateFuzzyName(Name, FuzzySet.Name, OperatorKeyword);
          Result.Clear();
          // With one side empty, each point of the other is passed to the callback paired with
          // itself. Both empty gives an empty result without the cleanup pass.
          if (Values.Count == 0 || FuzzySet.Count == 0)
          {
            if (Values.Count > 0)
            {
              for (i = 0; i <= checked(Values.Count - 1); i = checked(i + 1))
                if (FuzzyOperator(Result, Values[i].X, Values[i].Y,
                                  Values[i].X, Values[i].Y))
                  return Result;
            }
            else
            {
              for (i = 0; i <= checked(FuzzySet.Count - 1); i = checked(i + 1))
                if (FuzzyOperator(Result, FuzzySet[i], FuzzySet.GetYValues(i),
                                  FuzzySet[i], FuzzySet.GetYValues(i)))
                  return Result;
            }
          }
          else
          {
            double thisIndex0, thisIndex1,
                   thisIndexPlus0, thisIndexPlus1,
                   fzIndex0, fzIndex1,
                   fzIndexPlus0, fzIndexPlus1,
                   iX, iY;
            int thisCountZeroAt = Values.SkipY(0, Values[0].Y, 1);
            int OtherCountZeroAt = FuzzySet.SkipY(0, FuzzySet.GetYValues(0), 1);
            bool FInReturnPointsX;
            bool Handled;
            LastIndexOf = i = 0;
            fzIndex0 = FuzzySet[0];
            fzIndex1 = FuzzySet.GetYValues(0);
            thisIndex0 = Values[0].X;
            thisIndex1 = Values[0].Y;
            thisIndexPlus0 = 0;
            thisIndexPlus1 = 0;
            fzIndexPlus0 = 0;
            fzIndexPlus1 = 0;
            while (i < Values.Count || LastIndexOf < FuzzySet.Count)
            {
              if (i < Values.Count)
              {
                thisIndexPlus0 = Values[i].X; //same as this[i]
                thisIndexPlus1 = Values[i].Y; //same as this.YValues[i];
              }
              if (LastIndexOf < FuzzySet.Count)
              {
                fzIndexPlus0 = FuzzySet[LastIndexOf];
                fzIndexPlus1 = FuzzySet.GetYValues(LastIndexOf);
              }
              Handled = false;
              // Level crossings are checked only when this set's SkipY from the first point
              // returned −1; the next check needs the same of the other set.
              if (thisCountZeroAt == -1)
              {
                if (((fzIndex1 < thisIndexPlus1) && (fzIndexPlus1 > thisIndexPlus1)) || 
                    ((fzIndex1 > thisIndexPlus1) && (fzIndexPlus1 < thisIndexPlus1)))
                {
                  CompX = InterpolateX(fzIndex0, fzIndex1, fzIndexPlus0, fzIndexPlus1, thisIndexPlus1);
                  if (FuzzyOperator(Result, CompX, thisIndexPlus1, CompX, thisIndexPlus1))
                    return Result;
                  Handled = true;
                }
              }
              if (!Handled && OtherCountZeroAt == -1)
              {
                if (((thisIndex1 < fzIndexPlus1) && (thisIndexPlus1 > fzIndexPlus1)) ||
                    ((thisIndex1 > fzIndexPlus1) && (thisIndexPlus1 < fzIndexPlus1)))
                {
                  CompX = InterpolateX(thisIndex0, thisIndex1, thisIndexPlus0, thisIndexPlus1, fzIndexPlus1);
                  if (FuzzyOperator(Result, CompX, fzIndexPlus1, CompX, fzIndexPlus1))
                    return Result;
                  Handled = true;
                }
              }
              if (!Handled)
              {
                //Look for intersects...
                iX = 0;
                iY = 0;
                FInReturnPointsX = 
                    LineSegmentIntersects(thisIndex0, thisIndex1,
                                                   thisIndexPlus0, thisIndexPlus1,
                                                   fzIndex0, fzIndex1,
                                                   fzIndexPlus0, fzIndexPlus1,
                                              ref  iX, ref iY);
                if (FInReturnPointsX)
                {
                  if (FuzzyOperator(Result, iX, iY, iX, iY))
                    return Result;
                }
              }
              // Same merge step as in Iterate: equal X pairs both points, otherwise the smaller X
              // is paired with the other set's membership there.
              if ((i < Values.Count) && (LastIndexOf < FuzzySet.Count))
              {
                if (Units.FuzzyLogic.FloatEquals(Values[i].X, FuzzySet[LastIndexOf]) != false)
                {
                  if (FuzzyOperator(Result, Values[i].X, Values[i].Y,
                                    FuzzySet[LastIndexOf], FuzzySet.GetYValues(LastIndexOf)))
                      return Result;
                  i = checked(i + 1);
                  LastIndexOf = checked(LastIndexOf + 1);
                  thisIndex0 = thisIndexPlus0;
                  thisIndex1 = thisIndexPlus1;
                  fzIndex0 = fzIndexPlus0;
                  fzIndex1 = fzIndexPlus1;
                }
                else
                  if (Values[i].X < FuzzySet[LastIndexOf])
                  {
                    if (FuzzyOperator(Result, Values[i].X, Values[i].Y,
                                      Values[i].X, FuzzySet.DegreeOfMembership(Values[i].X)))
                        return Result;
                    i = checked(i + 1);
                    thisIndex0 = thisIndexPlus0;
                    thisIndex1 = thisIndexPlus1;
                  }
                  else
                  {
                    if (FuzzyOperator(Result, FuzzySet[LastIndexOf],
                                      DegreeOfMembership(FuzzySet[LastIndexOf]),
                                      FuzzySet[LastIndexOf], FuzzySet.GetYValues(LastIndexOf)))
                        return Result;
                    LastIndexOf = checked(LastIndexOf + 1);
                    fzIndex0 = fzIndexPlus0;
                    fzIndex1 = fzIndexPlus1;
                  }
              }
              else
                if (i < Values.Count)
                {
                  if (FuzzyOperator(Result, Values[i].X, Values[i].Y,
                                    Values[i].X, FuzzySet.DegreeOfMembership(Values[i].X)))
                      return Result;
                  i = checked(i + 1);
                  thisIndex0 = thisIndexPlus0;
                  thisIndex1 = thisIndexPlus1;
                }
                else
                {
                  if (FuzzyOperator(Result, FuzzySet[LastIndexOf],
                                    DegreeOfMembership(FuzzySet[LastIndexOf]),
                                    FuzzySet[LastIndexOf], FuzzySet.GetYValues(LastIndexOf)))
                      return Result;
                  LastIndexOf = checked(LastIndexOf + 1);
                  fzIndex0 = fzIndexPlus0;
                  fzIndex1 = fzIndexPlus1;
                }
            }

            // Removes redundant points from plateaus. The counter starts at 1, so a run of equal Y
            // at the very start collapses to its last point: Y [0,0,0,1] becomes [0,1], keeping
            // the third X. After any change in Y, a later plateau keeps its first and last point,
            // e.g. Y [1,0.5,0.5,0.5,0.2] becomes [1,0.5,0.5,0.2].
            i = 1;
            LastIndexOf = 1;
            while (i < Result.Count)
            {
              if (Units.FuzzyLogic.FloatEquals(Result.GetYValues(checked(i - 1)), 
                                               Result.GetYValues(i)) != false)
              {
                LastIndexOf = checked(LastIndexOf + 1);
                // Deleting i−1 shifts the next point into position i, so i stays put and the same
                // pair position is tested again.
                if (LastIndexOf > 1)
                  Result.Delete(checked(i - 1));
                else
                  i = checked(i + 1);
              }
              else
              {
                i = checked(i + 1);
                LastIndexOf = 0;
              }
            }
            // A trailing flat pair is cut to its first point, so a result ending in Y [0.3,0.3]
            // drops its last point.
            if (Result.Count > 1)
              if (Units.FuzzyLogic.FloatEquals(Result.GetYValues(checked(Result.Count - 2)), 
                                               Result.GetYValues(checked(Result.Count - 1))) != false)
                Result.Delete(checked(Result.Count - 1));
          }
        }
        finally
        {
          // Runs even when the callback ends the walk early or an exception is thrown, so
          // EndUpdate always matches BeginUpdate and the expression is always set. Each side uses
          // its expression if it is non-empty and its name otherwise, giving "left keyword right".
          Result.EndUpdate();
          //Expressions...
          if (!string.IsNullOrEmpty(Expression))
            Result.Expression = FuzzyConsts.FormatFuzzyExpression(Expression);
          else
            Result.Expression = FuzzyConsts.FormatFuzzyExpression(Name);
          if (!string.IsNullOrEmpty(FuzzySet.Expression))
            Result.Expression += " " + OperatorKeyword + " " +
                                 FuzzyConsts.FormatFuzzyExpression(FuzzySet.Expression);
          else
            Result.Expression += " " + OperatorKeyword + " " +
                                 FuzzyConsts.FormatFuzzyExpression(FuzzySet.Name);
        }
        return Result;
      }
      /// <summary>
      /// Changes this set in place and returns this same instance, not a copy.
      /// </summary>
      public virtual IFuzzySet Hedge(TFuzzyHedge HedgeType)
      {
        base.Hedge(HedgeType);
        IFuzzySet Result = this;
        return Result;
      }
      /// <summary>
      /// Used by Correlate; this set is modified and returned, and ModifyY defaults to true.
      /// </summary>
      public IFuzzySet Hedge(TBaseFuzzyHedge ModifyType, [TFzyFloat]double Value, [DefaultParameterValue(true)]bool ModifyY)
      {
        base.Hedge(ModifyType, Value, ModifyY);
        IFuzzySet Result = this;
        return Result;
      }
      /// <summary>
      /// Accessor pair for the YValues interface members, routed through the virtual SetYValues so
      /// overrides apply here too.
      /// </summary>
      [return: TFzyFloat]
      public double get_YValues(int Index)
      {
        double Result = GetYValues(Index);
        return Result;
      }
      public void set_YValues(int Index, [In, TFzyFloat]double Value)
      {
        SetYValues(Index, Value);
      }
      protected internal override void AssignTo(System.MarshalByRefObject Dest)
      {
        base.AssignTo(Dest);
      }
      protected internal override string GetValuesToString()
      {
        string Result = base.GetValuesToString();
        return Result;
      }
      public void CreateCrispValue([In, TFzyFloat]double Value)
      {
        base.CreateCrispValue(Value);
      }
      public void CreateTriangleFunctionValues([TFzyFloat]double Left, [TFzyFloat]double Middle, [TFzyFloat]double Right)
      {
        base.CreateTriangleFunctionValues(Left, Middle, Right);
      }
      public void CreateCurveValues(int Num, [TFzyFloat]double Left, [TFzyFloat]double Right, [TFzyFloat]double InflectionPoint, bool Growth)
      {
        base.CreateCurveValues(Num, Left, Right, InflectionPoint, Growth);
      }
      public void CreatePIFunctionValues(int Num, [TFzyFloat]double Left, [TFzyFloat]double Right, [TFzyFloat]double Center)
      {
        base.CreatePIFunctionValues(Num, Left, Right, Center);
      }
      public void CreatePIFunctionValues(int Num, [TFzyFloat]double Range, [TFzyFloat]double Center)
      {
        base.CreatePIFunctionValues(Num, Range, Center);
      }
      public void CreateBetaCurveFunctionValues(int Num, [TFzyFloat]double Range, [TFzyFloat]double Center, [TFzyFloat]double InflectionPoint)
      {
        base.CreateBetaCurveFunctionValues(Num, Range, Center, InflectionPoint);
      }
      public void CreateBetaCurveFunctionValues(int Num, [TFzyFloat]double Range, [TFzyFloat]double Center, [TFzyFloat]double InflectionPoint, [TFzyFloat]double Weight)
      {
        base.CreateBetaCurveFunctionValues(Num, Range, Center, InflectionPoint, Weight);
      }
      /// <summary>
      /// Interpolated membership at Value. Iterate and Operator call it to pair a point of one set
      /// with the other set.
      /// </summary>
      [return: TFzyFloat]
      public double DegreeOfMembership([In, TFzyFloat]double Value)
      {
        double Result = base.DegreeOfMembership(Value);
        return Result;
      }
      [return: TFzyFloat]
      public double Defuzzify()
      {
        double Result = base.Defuzzify();
        return Result;
      }
      [return: TFzyFloat]
      public double MeanOfMaxima()
      {
        double Result = base.MeanOfMaxima();
        return Result;
      }
      [return: TFzyFloat]
      public double CenterOfGravity()
      {
        double Result = base.CenterOfGravity();
        return Result;
      }
      public bool IsUndecidable()
      {
        bool Result = base.IsUndecidable();
        return Result;
      }
      /// <summary>
      /// Reports whether the segment (Last1, Current1) crosses (Last2, Current2); on true the
      /// crossing point is written to ResultX and ResultY.
      /// </summary>
      protected internal bool LineSegmentIntersects([TFzyFloat]double Last1X, [TFzyFloat]double Last1Y,
                                                    [TFzyFloat]double Current1X, [TFzyFloat]double Current1Y,
                                                    [TFzyFloat]double Last2X, [TFzyFloat]double Last2Y,
                                                    [TFzyFloat]double Current2X, [TFzyFloat]double Current2Y,
                                                    [TFzyFloat]ref double ResultX, [TFzyFloat]ref double ResultY)
      {
        bool Result = base.LineSegmentIntersects(Last1X, Last1Y, Current1X, Current1Y,
                                                 Last2X, Last2Y, Current2X, Current2Y,
                                                 ref ResultX, ref ResultY);
        return Result;
      }
      bool IFuzzySet.LineSegmentIntersects(double Last1X, double Last1Y, double Current1X, double Current1Y,
                                           double Last2X, double Last2Y, double Current2X, double Current2Y,
                                           ref double ResultX, ref double ResultY)
      {
        return this.LineSegmentIntersects(Last1X, Last1Y, Current1X, Current1Y,
                                          Last2X, Last2Y, Current2X, Current2Y,
                                          ref ResultX, ref ResultY);
      }
      protected internal void SetComment([In]string Value)
      {
        base.SetComment(Value);
      }
      /// <summary>
      /// Explicit interface members forward to the class's own protected or public methods, so
      /// interface callers get the same behaviour, including the variable notifications and
      /// overrides.
      /// </summary>
      void IFuzzySet.SetComment(string Value) { SetComment(Value); }
      void IFuzzySet.SetExpression(string Value) { SetExpression(Value); }
      void IFuzzySet.SetSetType(TFuzzySetType Value) { SetSetType(Value); }
      string IFuzzySet.GetValuesToString() { return GetValuesToString(); }
      void ICloneable.AssignTo(System.MarshalByRefObject Dest) { AssignTo(Dest); }
      /// <summary>
      /// Count for interface callers comes from the value collection; Iterate, Operator and
      /// Intersects rely on it for bounds.
      /// </summary>
      int IFuzzySet.Count { get { return GetCount(); } }
      #endregion

      #region Public properties
      [Browsable(false)]
      public int Index
      {
        get
        {
          int Result = FIndex;
          return Result;
        }
        set
        {
          FIndex = value;
        }
      }
      /// <summary>
      /// Read-only view of GetXMaximum; with no variable and no points it reports int.MaxValue.
      /// </summary>
      [Browsable(false)]
      [TFzyFloat]
      public double XMaximum
      {
        [return: TFzyFloat]
        get
        {
          double Result = GetXMaximum();
          return Result;
        }
      }
      [Browsable(false)]
      [TFzyFloat]
      public double XMinimum
      {
        [return: TFzyFloat]
        get
        {
          double Result = GetXMinimum();
          return Result;
        }
      }
      /// <summary>
      /// The setter goes through SetName, so renaming keeps the owning variable's lookup
      /// consistent.
      /// </summary>
      [Browsable(false)]
      public string Name
      {
        get
        {
          string Result = GetName();
          return Result;
        }
        set
        {
          SetName(value);
        }
      }
      [Browsable(false)]
      public TFuzzySetType SetType
      {
        get
        {
          TFuzzySetType Result = GetSetType();
          return Result;
        }
        set
        {
          SetSetType(value);
        }
      }
      /// <summary>
      /// The indexer reads and writes the X of a point, while Y is reached through
      /// GetYValues/SetYValues. Iterate and Operator treat FuzzySet[i] as X.
      /// </summary>
      [IndexerName("XValues")]
      [Browsable(false)]
      public double this[int Index]
      {
        [return: TFzyFloat]
        get
        {
          double Result = GetXValues(Index);
          return Result;
        }
        set
        {
          SetXValues(Index, value);
        }
      }
      /// <summary>
      /// The setter goes through SetParser, but a later SetVariable replaces the parser with the
      /// variable's parser.
      /// </summary>
      [Browsable(false)]
      public IFuzzyParser Parser
      {
        get
        {
          IFuzzyParser Result = FParser;
          return Result;
        }
        set
        {
          SetParser(value);
        }
      }
      /// <summary>
      /// The setter goes through SetVariable, which removes the set from the previous variable and
      /// adds it to the new one when Defined.
      /// </summary>
      [Browsable(false)]
      public IFuzzyVariable Variable
      {
        get
        {
          IFuzzyVariable Result = FVariable;
          return Result;
        }
        set
        {
          SetVariable(value);
        }
      }
      /// <summary>
      /// Assigning copies the given contents into the existing collection rather than swapping the
      /// object; see SetValues.
      /// </summary>
      [Browsable(true)]
      public TIFSValues Values
      {
        get
        {
          TIFSValues Result = GetValues();
          return Result;
        }
        set
        {
          SetValues(value);
        }
      }
      #endregion
    }
  }
}
