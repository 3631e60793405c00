/*
 * Declares the contract for a user-defined type in the inference engine. The type has a name, an
 * ancestor, base types, units, a comment, a fuzzy variable and a reasoner. It also carries range,
 * cardinality and value-list constraints, exposed through atom, float, integer and string lists,
 * each with its own count. Most properties are mirrored by explicit Get and Set methods. Callers
 * can bracket changes with BeginUpdate and EndUpdate and register an OnChange handler. Values are
 * checked through IsValid, IsConstraint and GetInvalidValueString.
 */
namespace SolriRio.AI.Inference {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using System.Runtime.InteropServices;

  #region Interface of IIEDefinedType
  [Guid("91B68F3B-8D37-4FCE-8B4C-43065A87AE6A")]
  public partial interface IIEDefinedType 
    : SolriRio.Common.ICloneable
  {
    IIEDefinedType GetAncestor();
    [Browsable(false)]
    IIEDefinedType Ancestor { get; set; }
    TIETypes GetBaseTypes() ;
    [Browsable(false)]
    TIETypes BaseTypes { get; set; }
    string GetComment() ;
    [Browsable(false)]
    string Comment { get; set; }
    string GetConstraintAtom(int Index) ;
    /// <summary>
    /// IndexerName publishes this default indexer as ConstraintAtom rather than Item. It has only a
    /// getter, so atoms are added and removed through AddConstraint, RemoveConstraint and
    /// DeleteConstraint.
    /// </summary>
    [IndexerName("ConstraintAtom")]
    [Browsable(false)]
string this[int Index] { get; } /* Default Property */ 
    int GetConstraintAtomsCount() ;
    [Browsable(false)]
    int ConstraintAtomsCount { get; }
    double GetConstraintFloat(int Index);
    /// <summary>
    /// Both spellings read the same indexed float. No ConstraintFloat property is declared, so
    /// get_ConstraintFloat supplies the accessor-style name alongside GetConstraintFloat; the
    /// integer and string lists follow the same pattern.
    /// </summary>
    double get_ConstraintFloat(int Index) ;
    int GetConstraintFloatsCount() ;
    [Browsable(false)]
    int ConstraintFloatsCount { get; }
    int GetConstraintInteger(int Index);
    int get_ConstraintInteger(int Index) ;
    int GetConstraintIntegersCount() ;
    [Browsable(false)]
    int ConstraintIntegersCount { get; }
    TValueConstraints GetConstraints() ;
    [Browsable(false)]
    TValueConstraints Constraints { get; set; }
    string GetConstraintString(int Index);
    string get_ConstraintString(int Index) ;
    int GetConstraintStringsCount() ;
    [Browsable(false)]
    int ConstraintStringsCount { get; }
    SolriRio.AI.FuzzyLogic.IFuzzyVariable GetFuzzyType() ;
    [Browsable(false)]
    SolriRio.AI.FuzzyLogic.IFuzzyVariable FuzzyType { get; set; }
    int GetMaxCardinality() ;
    [Browsable(false)]
    int MaxCardinality { get; set; }
    double GetMaxRange() ;
    [Browsable(false)]
    double MaxRange { get; set; }
    int GetMinCardinality() ;
    [Browsable(false)]
    int MinCardinality { get; set; }
    double GetMinRange() ;
    [Browsable(false)]
    double MinRange { get; set; }
    string GetName() ;
    [Browsable(false)]
    string Name { get; set; }
    IReasoner GetReasoner() ;
    [Browsable(false)]
    IReasoner Reasoner { get; set; }
    bool GetCardinalityLimited() ;
    [Browsable(false)]
    bool CardinalityLimited { get; set; }
    bool GetRangeLimited() ;
    [Browsable(false)]
    bool RangeLimited { get; set; }
    string GetUnits() ;
    [Browsable(false)]
    string Units { get; set; }
    bool GetImplicit() ;
    [Browsable(false)]
    bool Implicit { get; set; }
    TNotifyEvent GetOnChange();
    [Browsable(false)]
    TNotifyEvent OnChange /* [MethodImpl(MethodImplOptions.Synchronized)] */ { get; set; }
    void SetOnChange(TNotifyEvent Value) ;
    void SetAncestor(IIEDefinedType Value) ;
    void SetImplicit(bool Value) ;
    void SetUnits(string Value) ;
    void SetBaseTypes(TIETypes Value) ;
    void SetComment(string Value) ;
    void SetConstraints(TValueConstraints Value) ;
    void SetFuzzyType(SolriRio.AI.FuzzyLogic.IFuzzyVariable Value) ;
    void SetMaxCardinality(int Value) ;
    void SetMaxRange(double Value) ;
    void SetMinCardinality(int Value) ;
    void SetMinRange(double Value) ;
    void SetName(string Value) ;
    void SetReasoner(IReasoner Value) ;
    void SetCardinalityLimited(bool Value) ;
    void SetRangeLimited(bool Value) ;
    /* reintroduce() */
    new string ToString() ;
    [Browsable(false)]
    string AsString { get; }
    string GetValueToString(IIEValue Value) ;
    void BeginUpdate() ;
    void EndUpdate() ;
    void AddConstraint(IIEValue Value) ;
    void ClearConstraints() ;
    /// <summary>
    /// This overload takes the same TValueConstraints type as the Constraints property.
    /// </summary>
    void ClearConstraints(TValueConstraints Constraints) ;
    void RemoveConstraint(IIEValue Value) ;
    void DeleteConstraint(int Index, TValueConstraint Constraint) ;
    /// <summary>
    /// Aslist is optional and defaults to false when omitted.
    /// </summary>
    IIEValue CreateValidDefault(bool Aslist = false) ;
    /// <summary>
    /// Constraint is passed by ref, so the method can return a TValueConstraint alongside the
    /// boolean result.
    /// </summary>
    bool IsConstraint(IIEValue Value, ref TValueConstraint Constraint) ;
    bool IsValid(IIEValue Value) ;
    string GetInvalidValueString(IIEValue Value) ;
  }
  #endregion


}
