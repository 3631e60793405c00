namespace SolriRio.AI.Inference
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using SolriRio.AI.FuzzyLogic;
    using SolriRio.Common;

    /// <summary>
    /// A tagged value whose DType says which of the As properties holds the real content; reading
    /// it through a property for another type converts the value.
    /// </summary>
    [GuidAttribute("2D42CCE6-D296-11D3-B9BB-00C04F8EDA5F"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IIEValue : SolriRio.Common.ICloneable
    {
        String GetAsAtom();

        [System.ComponentModel.BrowsableAttribute(false)]
        String AsAtom { get; [param: In] set; }

        [System.ComponentModel.BrowsableAttribute(false)]
        Borland.Delphi.TClass AsClass { get; [param: In] set; }

        /// <summary>
        /// Shares the multi-slot wording of AsMultiSlot but holds an integer.
        /// </summary>
        Int32 GetAsDescriptor();

        [System.ComponentModel.BrowsableAttribute(false)]
        Int32 AsDescriptor { get; [param: In] set; }

        Object GetAsExternalAddress();

        [System.ComponentModel.BrowsableAttribute(false)]
        Object AsExternalAddress { get; [param: In] set; }

        /// <summary>
        /// Refers to a fact by its number, unlike AsFact, which holds the fact itself.
        /// </summary>
        int GetAsFactId();

        [System.ComponentModel.BrowsableAttribute(false)]
        int AsFactId { get; [param: In] set; }

        Double GetAsFloat();

        [System.ComponentModel.BrowsableAttribute(false)]
        Double AsFloat { get; [param: In] set; }

        IFunCall GetAsFunCall();

        [System.ComponentModel.BrowsableAttribute(false)]
        IFunCall AsFunCall { get; [param: In] set; }

        IFuzzySet GetAsFuzzy();

        [System.ComponentModel.BrowsableAttribute(false)]
        IFuzzySet AsFuzzy { get; [param: In] set; }

        /// <summary>
        /// Unlike AsExternalAddress, the value counts as owned; IsOwningObject reports this, and
        /// Reset renews the reference.
        /// </summary>
        Object GetAsOwnedObject();

        [System.ComponentModel.BrowsableAttribute(false)]
        Object AsOwnedObject { get; [param: In] set; }

        Int32 GetAsInteger();

        [System.ComponentModel.BrowsableAttribute(false)]
        Int32 AsInteger { get; [param: In] set; }

        /// <summary>
        /// Each element of the list is itself an IIEValue, so lists can nest.
        /// </summary>
        IValueVector GetAsList();

        [System.ComponentModel.BrowsableAttribute(false)]
        IValueVector AsList { get; [param: In] set; }

        String GetAsMultiSlot();

        [System.ComponentModel.BrowsableAttribute(false)]
        String AsMultiSlot { get; [param: In] set; }

        String GetAsMultiVariable();

        [System.ComponentModel.BrowsableAttribute(false)]
        String AsMultiVariable { get; [param: In] set; }

        ISingletonsVector GetAsSingletons();

        [System.ComponentModel.BrowsableAttribute(false)]
        ISingletonsVector AsSingletons { get; [param: In] set; }
        
        String GetAsSlot();

        [System.ComponentModel.BrowsableAttribute(false)]
        String AsSlot { get; [param: In] set; }

        String GetAsString();

        [System.ComponentModel.BrowsableAttribute(false)]
        String AsString { get; [param: In] set; }

        String GetAsVariable();

        [System.ComponentModel.BrowsableAttribute(false)]
        String AsVariable { get; [param: In] set; }

        /// <summary>
        /// Read only; it changes only through one of the As setters.
        /// </summary>
        TIEType GetDType();

        [System.ComponentModel.BrowsableAttribute(false)]
        TIEType DType { get; }

        /// <summary>
        /// Redeclared here so value hashing can be reached through the interface; it is also
        /// exposed as HashCode.
        /// </summary>
        int GetHashCode();

        [System.ComponentModel.BrowsableAttribute(false)]
        int HashCode { get; }

        TIEValueChangeEvent GetOnChange();

        /// <summary>
        /// Access to the change handler is synchronized, so it can be read and replaced from more
        /// than one thread.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        TIEValueChangeEvent OnChange { [MethodImpl(MethodImplOptions.Synchronized)] get; [MethodImpl(MethodImplOptions.Synchronized)][param: In] set; }

        //AsAtom converts the contained value to its Clips atom format.;
        void SetAsAtom([In]String Value);

        //AsDescriptor converts the contained value to its Clips multi-slot format.;
        void SetAsDescriptor([In]Int32 Value);

        //SetAsExternalAddress converts the contained value to its Clips external address format.;
        void SetAsExternalAddress([In]Object Value);

        //AsFactId converts the contained value to its Clips fact id format.;
        void SetAsFactId([In]int Value);

        //AsFloat converts the contained value to its Clips floating point format.;
        void SetAsFloat([In]Double Value);

        //AsFunCall converts the contained value to its Clips function call format.;
        void SetAsFunCall([In] IFunCall Value);

        //AsFuzzy converts the contained value to its Clips fuzzy set format.;
        void SetAsFuzzy([In]IFuzzySet Value);

        //AsOwnedObject converts the contained object to its Clips external address format.;
        void SetAsOwnedObject([In]Object Value);

        //AsInteger converts the contained value to its Clips integer format.;
        void SetAsInteger([In]Int32 Value);

        //AsList converts the contained value to its Clips primitive list format.;
        void SetAsList([In]IValueVector Value);

        //AsMultiSlot converts the contained value to its Clips multi-slot format.;
        void SetAsMultiSlot([In]String Value);

        //AsMultiVariable converts the contained value to its Clips multi-variable format.;
        void SetAsMultiVariable([In]String Value);

        //AsSingletons converts the contained singleton to its Clips singleton list format.;
        void SetAsSingletons([In]ISingletonsVector Value);

        //AsSlot converts the contained value to its Clips slot format.;
        void SetAsSlot([In]String Value);

        //AsString converts the contained value to its equivalent string.;
        void SetAsString([In]String Value);

        //AsVariable converts the contained value to its Clips variable format.;
        void SetAsVariable([In]String Value);

        //DType specifies the datatype of the value contained in the AsDescriptor property.;

        //HashCode returns a hash code of the value contained in the AsDescriptor property.;

        //AsNumeric converts the contained value to its Clips numeric format.;
        double GetAsNumeric();

        /// <summary>
        /// Read only; it gives a double for either integer or float content.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        double AsNumeric { get; }

        //AsFact converts the contained value to its Clips fact format.;
        IFact GetAsFact();

        /// <summary>
        /// Lets a value carry an entire fact rather than only its id.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        IFact AsFact { get; [param: In] set; }

        //AsFact converts the contained value to its Clips fact format.;
        void SetAsFact([In] IFact Fact);

        //AsObject converts the contained value to its Clics class instance format.;
        Object GetAsObject();

        /// <summary>
        /// Holds a class instance, as distinct from a raw external address.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        Object AsObject { get; [param: In] set; }

        //AsObject converts the contained object to its Clips external address format.;
        void SetAsObject([In]Object AnObject);

        //Equals returns True if the contained value in This managed object matches exactly that one in AValue.;
        new bool Equals([In]IIEValue AValue);

        //EqualsStar performs an equality comparison between this managed object and AValue including perfoming wildcard comparison.;
        bool EqualsStar([In]IIEValue AValue);

        //OnChange is an event invoked when the TIE is asked to release the managed object.;
        void SetOnChange([In]TIEValueChangeEvent Value);

        //IsOwningObject returns True if This managed object owns any contained external address.;
        bool IsOwningObject();

        //Resolve resolves any contained global variables to their actual value and returns a new managed object.;
        IIEValue Resolve(object Context);

        //Reset allows the managed object to create fresh references to any owned external address.;
        void Reset();

        //ToString returns a string representing This managed object.;
        String GetToString();

        /// <summary>
        /// A property that hides the usual ToString method name when reached through the interface.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        String ToString { get; }
    }
    
    /// <summary>
    /// One lexical token read from the source stream, with its type, text or number, line and any
    /// trailing whitespace.
    /// </summary>
    [GuidAttribute("2D42CCDF-D296-11D3-B9BB-00C04F8EDA5F"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IStreamToken : SolriRio.Common.ICloneable
    {
        /// <summary>
        /// An integer code for the token kind, not a TIEType.
        /// </summary>
        int GetDataType();

        [System.ComponentModel.BrowsableAttribute(false)]
        int DataType { get; [param: In] set; }

        /// <summary>
        /// Kept so diagnostics can point back to the line the token came from.
        /// </summary>
        int GetLineNumber();

        [System.ComponentModel.BrowsableAttribute(false)]
        int LineNumber { get; [param: In] set; }

        double GetNumber();

        [System.ComponentModel.BrowsableAttribute(false)]
        double Number { get; [param: In] set; }

        string GetText();

        [System.ComponentModel.BrowsableAttribute(false)]
        string Text { get; [param: In] set; }

        //ToString returns a string representation of This stream token.;
        new string ToString();

        /// <summary>
        /// The same text as ToString, in property form.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        string AsString { get; }

        //Value returns a managed object representing This stream token.;
        IIEValue Value();

        //Value returns a managed object representing This stream token when found in the context of Context.;
        IIEValue Value(object Context);

        //DataType returns the datatype of the token.;

        //LineNumber returns the line number in the stream from which the token was read.;

        //Number returns the numeric content of the token.;

        //Text returns the string content of the token.;

        //SetDataType sets the datatype of the token.;
        void SetDataType([In]int Value);

        //SetLineNumber sets the line number in the stream from which the token was read.;
        void SetLineNumber([In]int Value);

        //SetNumber sets the numeric content of the token.;
        void SetNumber([In]double Value);

        //SetText sets the string content of the token.;
        void SetText([In]String Value);

        //SetValue sets the token value to the managed object value.;
        void SetValue([In]IIEValue Value);
        /// <summary>
        /// A plain method named like a property setter, doing the same job as SetValue.
        /// </summary>
        void set_Value([In]IIEValue Value);

        /// <summary>
        /// Kept so the source text can be rebuilt as it was, spacing included.
        /// </summary>
        string GetWhitespace();

        [System.ComponentModel.BrowsableAttribute(false)]
        string Whitespace { get; [param: In] set; }
        //Whitespace returns any white space information after the token has been parsed.;
        void SetWhitespace([In]String Value);
    }

    /// <summary>
    /// A partial match in the rete network: a chain of facts linked through Parent.
    /// </summary>
    [GuidAttribute("2D42CCE7-D296-11D3-B9BB-00C04F8EDA5F"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IReteToken
    {
        //Equals determines if the token matches exactly that defined in Source.;
        bool Equals([In]IReteToken Source);

        /// <summary>
        /// While this count is above zero, the matching facts of a not pattern still block the rule
        /// from firing.
        /// </summary>
        int GetNegatedCount();

        [System.ComponentModel.BrowsableAttribute(false)]
        int NegatedCount { get; set; }

        //NegatedCount contains the number of facts that preclude activation of the parent rule.;
        void SetNegatedCount(int Value);

        /// <summary>
        /// Counts facts along the whole chain, so it can exceed one even though Fact holds only the
        /// top fact.
        /// </summary>
        int GetCount();

        [System.ComponentModel.BrowsableAttribute(false)]
        int Count { get; }

        IFact GetFact();

        [System.ComponentModel.BrowsableAttribute(false)]
        IFact Fact { get; }

        //Count contains the number of facts contained in the token.;
        //Fact contains the fact accessible through the top level of the token.;

        IFact GetFacts(int Index);

        /// <summary>
        /// Index runs from zero to Count minus one.
        /// </summary>
        [IndexerName("Facts")]
        [System.ComponentModel.BrowsableAttribute(false)]
        IFact this[int Index] 
        {
            get;
        }

        /// <summary>
        /// Leads to the tokens from earlier joins; the first token of a chain has no parent.
        /// </summary>
        IReteToken GetParent();

        [System.ComponentModel.BrowsableAttribute(false)]
        IReteToken Parent { get; }
        //Facts contains the ith fact of the token.;

        //Parent contains the parent token.;

        int GetSortCode();

        /// <summary>
        /// Derived from the whole lineage, so two tokens holding the same facts can be told apart
        /// for sorting and comparison.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        int SortCode { get; }

        /// <summary>
        /// Records what to do with the token as it moves through the network.
        /// </summary>
        TTokenAction GetTag();

        [System.ComponentModel.BrowsableAttribute(false)]
        TTokenAction Tag { get; set; }

        //SortCode contains a unique number based on the lineage of the whole token.;

        //Tag contains the action flag for the token.;
        void SetTag(TTokenAction Value);

        //ToString returns a string representation of the token.;
        new string ToString();

        [System.ComponentModel.BrowsableAttribute(false)]
        string AsString { get; }

        //ToFactsString returns a string representation of all the facts in the token.;
        string GetToFactsString();

        [System.ComponentModel.BrowsableAttribute(false)]
        string ToFactsString { get; }



        /// <summary>
        /// Kept in the range zero to one.
        /// </summary>
        float GetStrength();

        [System.ComponentModel.BrowsableAttribute(false)]
        float Strength { get; [param: In] set; }
        //Strength specifies the maturity of the rule firing (0 - 1).;
        void SetStrength([In]float Value);
    }

    /// <summary>
    /// An ordered list of engine values used for multifield and list content.
    /// </summary>
    [GuidAttribute("2D42CCE0-D296-11D3-B9BB-00C04F8EDA5F"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IValueVector : SolriRio.Common.ICloneable
    {
        int GetValueCount();

        [System.ComponentModel.BrowsableAttribute(false)]
        int ValueCount { get; }

        IIEValue Get(int Index);

        /// <summary>
        /// The setter writes over an existing slot; use Add or Insert to make the list longer.
        /// </summary>
        [IndexerName("Value")]
        [System.ComponentModel.BrowsableAttribute(false)]
        IIEValue this[int Index] 
        {
            get;
            [param: In]
            set;
        }

        void Put(int Index, [In]IIEValue Value);
        /// <summary>
        /// Compares element by element; the overload taking object redeclares the base Equals.
        /// </summary>
        bool Equals([In] IValueVector AList);
        new bool Equals(object AList);

        /// <summary>
        /// Returns the index of the new item, which is always the last one.
        /// </summary>
        int Add([In]IIEValue Item);

        void Clear();

        IIEValue First();

        int IndexOf([In]IIEValue Item);

        void Insert(int Index, [In]IIEValue Item);

        IIEValue Last();

        //ValueCount returns the number of values contained in the vector.;
        //Value returns the ith value in the vector.;

        //Adds an item to the end of the list.;
        //Index is returns the index of the added item.;

        //Removes all the items from the list.;


        //Get retrieves an object from the list.;
        //Item contains the item that retrieved.;


        //IndexOf returns the index of the specified item, or -1 if the item is not found;


        //Insert inserts an object into the list at the specified index.;


        void Delete(int Index);

        /// <summary>
        /// The items of ValueVector are added after the last item of this list.
        /// </summary>
        void Append([In]IValueVector ValueVector);

        /// <summary>
        /// Returns the index of the removed item, or -1 if it is absent; it may remove every copy.
        /// </summary>
        int Remove([In]IIEValue Item);

        //Put places an object into the list at the specified index.;
        //Item contains the item that is placed.;

        //Appends the list in ValueVector, to the end of this list.;
        //Appends ValueVector to the end of the list.;

        //Remove removes the item from the list, and returns its index, or -1 if the item is not in the list.;
        //Remove can remove all instances of an item from the list.;

        //ToString returns a string representation of the list.;
        string ToString();

        [System.ComponentModel.BrowsableAttribute(false)]
        string AsString { get; }

        //Equals compares the list with another list for equality.;
        //A returns true if the lists are identical; otherwise it returns false.;

        //HashCode contains a unique number for the list.;

        int GetHashCode();

        [System.ComponentModel.BrowsableAttribute(false)]
        int HashCode { get; }
    }

    /// <summary>
    /// A fuzzy singleton list of X and Y pairs; the two columns share one index.
    /// </summary>
    [GuidAttribute("55922F7A-97A7-43C3-8F81-D42F3E0B3994"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface ISingletonsVector : SolriRio.Common.ICloneable
    {
        int GetCount();

        [System.ComponentModel.BrowsableAttribute(false)]
        int Count { get; }

        IIEValue GetXValues(int Index);

        /// <summary>
        /// The default indexer reaches only the X column; use GetYValues or SetYValues for the Y
        /// column.
        /// </summary>
        [IndexerName("XValues")]
        [System.ComponentModel.BrowsableAttribute(false)]
        IIEValue this[int Index] 
        {
            get;
            [param: In]
            set;
        }

        void SetXValues(int Index, [In]IIEValue Value);

        IIEValue GetYValues(int Index);

        /// <summary>
        /// Property-style accessors for the Y column, alongside GetYValues and SetYValues.
        /// </summary>
        [SpecialName]
        IIEValue get_YValues(int Index);

        void SetYValues(int Index, [In]IIEValue Value);

        [SpecialName]
        void set_YValues(int Index, [In]IIEValue Value);

        //Count contains the number of singleton entries in the list.;
        //XValues contains list of values contained in the X column of the singletons.;
        //YValues contains list of values contained in the Y column of the singletons.;

        //Add adds the XY pair to the list.;
        int Add([In]IIEValue X, [In]IIEValue Y);

        //Clear remove all entries in the list.;
        void Clear();

        /// <summary>
        /// When no parser is set, ToString gives a diagnostic string instead of PrettyPrint output.
        /// </summary>
        ISingletonsParser GetParser();
        [System.ComponentModel.BrowsableAttribute(false)]
        ISingletonsParser Parser { get; [param: In] set; }

        //Parser contains any parser associated with the list. This is used by Parser when creating AsString. If Parser is nil, then a diagnostic string is created.;

        void SetParser([In]ISingletonsParser Value);

        /// <summary>
        /// Searches the X column only; IndexOfY searches the Y column.
        /// </summary>
        int IndexOfX([In]IIEValue Item);

        int IndexOfY([In]IIEValue Item);

        //SetParser sets Parser to Value.;

        //IndexOfX returns the latest index of IndexValue in the list. If IndexValue is not found in the list. The search is perfomed on XValues.;

        //IndexOfY returns the latest index of IndexValue in the list. If IndexValue is not found in the list. The search is perfomed on YValues.;

        //Insert inserts a singleton pair X, Y at Index.;

        void Insert(int Index, [In]IIEValue X, [In]IIEValue Y);

        /// <summary>
        /// Removes the X and Y together, so the two columns stay the same length.
        /// </summary>
        void Delete(int Index);

        void Append([In]ISingletonsVector Vector);

        //Delete removes the singleton pair at Index.;

        //Append appends the list in Vector, to the end of this list.;

        //ToString returns a string representation of the list using Parser to create the string. It passes this list to PrettyPrint to get the string.;
        string ToString();

        [System.ComponentModel.BrowsableAttribute(false)]
        string AsString { get; }

        int GetHashCode();

        [System.ComponentModel.BrowsableAttribute(false)]
        int HashCode { get; }

        //AsString returns PrettyPrint of this list.;

        //HashCode contains a unique number for this list.;
    }
}
