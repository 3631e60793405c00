/*
 * Holds one stream token: a numeric kind code in DataType, its Text, a Number, a LineNumber, a Tag
 * and the whitespace that came with it. Value turns the kind and payload into an IIEValue,
 * resolving variables through a TIEContext when one is given, and SetValue does the reverse,
 * writing either Text or Number according to the value's type. Assign, Clone and Equals copy and
 * compare tokens, and ToString renders a token back as text according to its kind.
 * TIEStreamTokenPersistent supplies persistence and class-handle members by forwarding to the
 * Borland helper classes, and each class keeps a static MetaClass handle chained to its parent's.
 */
namespace SolriRio.AI.Inference {
    using SolriRio.AI.Inference.Units;
    using System.Runtime;
    using Borland.Delphi;
    using Borland.Vcl;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using Inference = SolriRio.AI.Inference;
    
    
    [TUnitNameAttribute("SolriRio.AI.Inference.IEParser")]
    public partial class TIEStreamToken : TIEStreamTokenPersistent, IStreamToken, SolriRio.Common.ICloneable {
        /// <summary>
        /// The explicit ICloneable entry routes to the protected virtual AssignTo, so an override
        /// lower in the hierarchy is what actually runs.
        /// </summary>
        void SolriRio.Common.ICloneable.AssignTo(System.MarshalByRefObject Dest) => AssignTo(Dest);
        /// <summary>
        /// Kind code, read as a raw int in ToString (2, 3, 4, 6, 16, 0, 1) and as a TIEType member
        /// in Value and SetValue.
        /// </summary>
        internal int FDataType;
        internal int FLineNumber;
        /// <summary>
        /// Payload for numeric kinds; integer-like kinds are held as doubles and rounded back when
        /// Value converts them.
        /// </summary>
        internal double FNumber;
        /// <summary>
        /// Extra data attached by callers; Assign copies it, but Equals ignores it.
        /// </summary>
        internal object FTag;
        internal string FText;
        /// <summary>
        /// Assign does not copy this, and Equals does not compare it.
        /// </summary>
        internal string FWhitespace;
        /// <summary>
        /// Runs the static initialization of Units.IEParser before the token class is first used.
        /// </summary>
        static TIEStreamToken() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEParser).TypeHandle);
        }
        
        /// <summary>
        /// Returns false for anything Supports cannot view as IStreamToken; otherwise it calls the
        /// object overload below, so both overloads compare the same fields.
        /// </summary>
        public virtual bool Equals(System.MarshalByRefObject AValue) {
            object token;
            if (Borland.Vcl.Units.SysUtils.Supports(AValue, typeof(IStreamToken).TypeHandle, out token))
                return Equals(token as IStreamToken);
            else
                return false;
        }
        
        /// <summary>
        /// The hard cast throws InvalidCastException for a non-token argument. DataType,
        /// LineNumber, Number, Text and Tag are copied, while this token's whitespace is left as it
        /// was.
        /// </summary>
        public void Assign([Borland.Delphi.IInterface] object AValue) {
            IStreamToken token = (IStreamToken)AValue;
            FDataType = token.DataType;
            FLineNumber = token.LineNumber;
            FNumber = token.Number;
            FText = token.Text;
            FTag = token.Tag;
        }
        
        [return: Borland.Delphi.IInterface]
        public object Clone() {
            return ((object)(SolriRio.Common.Units.HelperFunctions.ClonePersistentClass(this, ClassType()) as TIEStreamToken));
        }
        
        /// <summary>
        /// Tokens are equal when DataType, LineNumber and Number all match exactly. Text and Tag
        /// play no part, so two atom tokens on the same line with different Text but equal Number
        /// compare equal.
        /// </summary>
        public bool Equals([Borland.Delphi.IInterface] object AValue) {
            object token;
            if (Borland.Vcl.Units.SysUtils.Supports(AValue, typeof(IStreamToken).TypeHandle, out token)) {
                IStreamToken value = token as IStreamToken;
                return (this.DataType == value.DataType) && (this.LineNumber == value.LineNumber) && (this.Number == value.Number);
            }
            else
                return false;
        }
        
        /// <summary>
        /// The Get and Set methods from here down forward to the properties near the end of the
        /// class, which read and write the backing fields with no checks.
        /// </summary>
        [return: Borland.Vcl.Variant()]
        public object GetTag() {
                    return Tag;
        }
        
        public void SetTag([Borland.Vcl.Variant()] object Value) {
                    Tag = Value;
        }
        
        public int GetDataType() {
                    return DataType;
        }
        
        public int GetLineNumber() {
                    return LineNumber;
        }
        
        public double GetNumber() {
                    return Number;
        }
        
        public string GetText() {
                    return Text;
        }
        
        /// <summary>
        /// Picks a textual form by the raw kind code; the cases below cover the listed codes, and
        /// all other codes use the rule after the switch.
        /// </summary>
        public override string ToString() {
            switch (DataType) {
                // Kind 2 wraps Text in backslash-escaped quotes, so Text abc becomes \"abc\".
                case 2:
                    return (("\\\"" + Text) 
                                + ("\\" + "\""));
                // Kind 3 prints Number rounded to a whole value, so 4.7 gives 5.
                case 3:
                    return Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Round(Number));
                // Kind 4 prefixes Text with ?, and kind 16 below prefixes it with $?.
                case 4:
                    return ("?" + Text);
                // Kind 6 formats Number with four decimals through SysUtils.Format, so 1.23456
                // gives 1.2346.
                case 6:
                    string a = "%.4f";
                    object[]  argv = new object[0+1];
                    argv[0] = Number;
                    return Borland.Vcl.Units.SysUtils.Format(a, argv);
                case 16:
                    return ("$?" + Text);
                // Kinds 0 and 1, and every code not listed above, fall through to the
                // text-or-character rule below.
                case 0:
                case 1:
                    break;
            }
            // A nonzero result from comparing Text with the empty literal returns Text as is;
            // otherwise DataType is cast to a char and passed to __n52585a4b315c98648166f32b.
            if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, "") != 0)) {
                return Text;
            }
            else {
                return Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(((char)(int)(DataType)));
            }
        }
        
        /// <summary>
        /// Reads and writes the same backing field as the IStreamToken.Whitespace member.
        /// </summary>
        public string GetWhitespace() {
                    return WhiteSpace;
        }
        
        public void SetWhitespace(string Value) {
                    WhiteSpace = Value;
        }
        
        public void SetDataType(int Value) {
                    DataType = Value;
        }
        
        public void SetLineNumber(int Value) {
                    LineNumber = Value;
        }
        
        public void SetNumber(double Value) {
                    Number = Value;
        }
        
        public void SetText(string Value) {
                    Text = Value;
        }
        
        /// <summary>
        /// When Source is a TIEStreamToken or a subclass, this copies the same five fields as the
        /// interface overload; any other source goes to the base, which forwards to
        /// TPersistentHelper.Assign.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source) {
            if (Source is TIEStreamToken) {
                TIEStreamToken token = Source as TIEStreamToken;
                FDataType = token.DataType;
                FLineNumber = token.LineNumber;
                FNumber = token.Number;
                FText = token.Text;
                FTag = token.Tag;
            }
            else {
                base.Assign(Source);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string AsString {
            get { return ToString(); }
        }
        
        /// <summary>
        /// Starts with a fresh TIEValue and fills the member that matches DataType. For atoms that
        /// spell the true, false or nil constants, the shared IEValue instances are returned in
        /// place of the fresh one.
        /// </summary>
        public IIEValue Value() {
            IIEValue result = new TIEValue();
            switch ((TIEType)DataType) {
                case TIEType.dtAtom:
                    // True and false are matched against each constant's atom text. The nil test
                    // lowercases Text first, so NIL and Nil also map to FCNil.
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, IEValue.FCTrue.AsAtom) == 0)
                        result = IEValue.FCTrue;
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, IEValue.FCFalse.AsAtom) == 0)
                        result = IEValue.FCFalse;
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.LowerCase(Text), "nil") == 0)
                        result = IEValue.FCNil;
                    else
                        result.AsAtom = Text;
                    break;
                case TIEType.dtString:
                    result.AsString = Text;
                    break;
                // Integer, fact-id and descriptor kinds go through RoundToInteger, which throws
                // when the rounded value does not fit in an int.
                case TIEType.dtInteger:
                    result.AsInteger = RoundToInteger(Number);
                    break;
                case TIEType.dtVariable:
                    result.AsVariable = Text;
                    break;
                case TIEType.dtFactId:
                    result.AsFactId = RoundToInteger(Number);
                    break;
                case TIEType.dtFloat:
                    result.AsFloat = Number;
                    break;
                case TIEType.dtDescriptor:
                    result.AsDescriptor = RoundToInteger(Number);
                    break;
                // Object and external-address kinds take Round's result directly, without the int
                // range check.
                case TIEType.dtObject:
                    result.AsObject = Borland.Delphi.Units.System.Round(Number);
                    break;
                case TIEType.dtExternalAddress:
                    result.AsExternalAddress = Borland.Delphi.Units.System.Round(Number);
                    break;
                case TIEType.dtMultiVariable:
                    result.AsMultiVariable = Text;
                    break;
                case TIEType.dtSlot:
                    result.AsSlot = Text;
                    break;
                case TIEType.dtMultiSlot:
                    result.AsMultiSlot = Text;
                    break;
                // Kind 0 with Text EOF maps to the shared FCEOF value. Any other unlisted kind
                // becomes a string of its number, e.g. DataType 40 gives "40".
                default:
                    if ((DataType == 0) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, "EOF") == 0))
                        result = IEValue.FCEOF;
                    else
                        result.AsString = Borland.Vcl.Units.SysUtils.IntToStr(DataType);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Rounds to a long first, then throws the exception returned by
        /// __na1153d6ed83f190856326b55 if the result is outside int. For example, 2.7 gives 3,
        /// while 3e9 rounds to 3000000000, which is above int.MaxValue (2147483647), so it throws.
        /// </summary>
        private static int RoundToInteger(double AValue) {
            long rounded = Borland.Delphi.Units.System.Round(AValue);
            if ((rounded < int.MinValue) || (rounded > int.MaxValue))
                throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
            return (int)rounded;
        }
        
        /// <summary>
        /// The cast throws InvalidCastException for a non-null Context of any other type; null
        /// passes through to the overload below.
        /// </summary>
        public IIEValue Value(object Context) {
            return Value((TIEContext)Context);
        }
        
        /// <summary>
        /// Only variable and multivariable tokens consult the context, and they return the bound
        /// value instead of a value built from the token.
        /// </summary>
        public IIEValue Value(TIEContext Context) {
            if (Context != null) {
                TIEType dataType = (TIEType)DataType;
                if ((dataType == TIEType.dtVariable) || (dataType == TIEType.dtMultiVariable)) {
                    TBinding binding = Context.FindBinding(Text);
                    // An unbound name raises EIEException, built from the SUnknownVariable
                    // resource with Text as its one format argument.
                    if (binding == null) {
                        string a = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SUnknownVariable");
                        object[] argv = new object[1];
                        argv[0] = Text;
                        throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, a, argv);
                    }
                    return binding.Value;
                }
            }
            // With no context, or for any other kind, the plain conversion applies, so a variable
            // token yields a value that holds its name through AsVariable.
            return Value();
        }
        
        /// <summary>
        /// Sets the kind from Value.DType, then writes only Text or only Number. The other field
        /// keeps what it held, so a token switched from a string to an integer still carries its
        /// old Text.
        /// </summary>
        public void SetValue(IIEValue Value) {
            FDataType = (int)Value.DType;
            switch (Value.DType) {
                case TIEType.dtAtom:
                    FText = Value.AsAtom;
                    break;
                case TIEType.dtString:
                    FText = Value.AsString;
                    break;
                case TIEType.dtInteger:
                    FNumber = Value.AsInteger;
                    break;
                case TIEType.dtVariable:
                    FText = Value.AsVariable;
                    break;
                case TIEType.dtFactId:
                    FNumber = Value.AsFactId;
                    break;
                case TIEType.dtFloat:
                    FNumber = Value.AsFloat;
                    break;
                case TIEType.dtDescriptor:
                    FNumber = Value.AsDescriptor;
                    break;
                case TIEType.dtObject:
                    // Object and external-address values are cast to int before being stored in
                    // the double field.
                    FNumber = (int)Value.AsObject;
                    break;
                case TIEType.dtExternalAddress:
                    FNumber = (int)Value.AsExternalAddress;
                    break;
                case TIEType.dtMultiVariable:
                    FText = Value.AsMultiVariable;
                    break;
                case TIEType.dtSlot:
                    FText = Value.AsSlot;
                    break;
                case TIEType.dtMultiSlot:
                    FText = Value.AsMultiSlot;
                    break;
                // For dtNone, and for any DType not listed, only the kind code changes.
                case TIEType.dtNone:
                    break;
            }
        }
        
        /// <summary>
        /// Both interface setters route to the same SetValue, so they behave identically.
        /// </summary>
        void IStreamToken.SetValue(IIEValue Value) {
            this.SetValue(Value);
        }
        
        void IStreamToken.set_Value(IIEValue Value) {
            this.SetValue(Value);
        }

        /// <summary>
        /// Interface view of the backing field that WhiteSpace also uses.
        /// </summary>
        string IStreamToken.Whitespace {
            get { return FWhitespace; }
            set { FWhitespace = value; }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public int DataType {
            get { return FDataType; }
            set { FDataType = value; }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public int LineNumber {
            get { return FLineNumber; }
            set { FLineNumber = value; }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string Text {
            get { return FText; }
            set { FText = value; }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public double Number {
            get { return FNumber; }
            set { FNumber = value; }
        }
        
        [Borland.Vcl.Variant()]
        [System.ComponentModel.BrowsableAttribute(true)]
        public object Tag {
            get { return FTag; }
            set { FTag = value; }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string WhiteSpace {
            get { return FWhitespace; }
            set { FWhitespace = value; }
        }
        
        public TIEStreamToken() {
        }

        /// <summary>
        /// Adds nothing to the base; the ICloneable entry at the top of the class routes here.
        /// </summary>
        protected internal override void AssignTo(System.MarshalByRefObject Dest) {
            base.AssignTo(Dest);
        }
        
        /// <summary>
        ///Class handle for TIEStreamToken</summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaClass : TIEStreamTokenPersistent.MetaClass {
            /// <summary>
            /// The one shared handle, assigned by the static constructor below.
            /// </summary>
            public static TIEStreamToken.MetaClass Instance;
            /// <summary>
            /// Reading the parent's Instance runs the persistent handle's static initialization if
            /// needed, which links this handle to TIEStreamTokenPersistent's.
            /// </summary>
            public MetaClass() {
                        FInstanceTypeHandle = typeof(TIEStreamToken).TypeHandle;
                        FClassParent = TIEStreamTokenPersistent.MetaClass.Instance;
            }
            
            /// <summary>
            /// Returns a new token whose fields keep their defaults: kind 0, Number 0, and null
            /// Text, Tag and whitespace.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new TIEStreamToken();
            }
            
            /// <summary>
            /// Stores the single handle instance in Instance, then forces the token class constructor to
            /// run.
            /// </summary>
            static MetaClass() {
                Instance = new TIEStreamToken.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIEStreamToken).TypeHandle);
            }
        }
    }
    
    [TUnitNameAttribute("SolriRio.AI.Inference.IEParser")]
    public partial class TIEStreamTokenPersistent : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e {
        
        /// <summary>
        /// Runs the static initialization of Units.IEParser before the base class is first used.
        /// </summary>
        static TIEStreamTokenPersistent() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEParser).TypeHandle);
        }
        
        /// <summary>
        /// Class-level members take a handle as Self and forward to TObjectHelper; the instance
        /// members further down forward to TObjectHelper or TPersistentHelper with this.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(TIEStreamTokenPersistent.MetaClass Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(TIEStreamTokenPersistent.MetaClass Self, string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TIEStreamTokenPersistent.MetaClass Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(TIEStreamTokenPersistent.MetaClass Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(TIEStreamTokenPersistent.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(TIEStreamTokenPersistent.MetaClass Self, string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(TIEStreamTokenPersistent.MetaClass Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress(string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Hands the new object to TPersistentHelper.Create.
        /// </summary>
        public TIEStreamTokenPersistent() {
            Borland.Vcl.TPersistentHelper.Create(this);
        }
        
        /// <summary>
        /// Default copy path; TIEStreamToken overrides it and falls back here only for non-token
        /// sources.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source) {
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
        
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }
        
        protected internal virtual System.MarshalByRefObject GetOwner() {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }
        
        public virtual string GetNamePath() {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }
        
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// The explicit interface members route to the protected virtuals, so overrides such as
        /// TIEStreamToken.AssignTo are reached through the interface.
        /// </summary>
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }
        
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer) {
            this.DefineProperties(Filer);
        }
        
        System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
            return this.GetOwner();
        }
        
        /// <summary>
        ///Class handle for TIEStreamTokenPersistent</summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
            public static TIEStreamTokenPersistent.MetaClass Instance;
            /// <summary>
            /// Unlike the token handle, this one sets no FClassParent.
            /// </summary>
            public MetaClass() {
                        FInstanceTypeHandle = typeof(TIEStreamTokenPersistent).TypeHandle;
            }
            
            /// <summary>
            /// Returns a new TIEStreamTokenPersistent on each call.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new TIEStreamTokenPersistent();
            }
            
            /// <summary>
            /// Stores the single handle instance in Instance; the token handle uses it as its parent.
            /// </summary>
            static MetaClass() {
                Instance = new TIEStreamTokenPersistent.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIEStreamTokenPersistent).TypeHandle);
            }
        }
    }
}
