/*
 * Models a call to a named inference-engine function with an ordered, owned list of argument
 * values, plus the persistence base class it derives from. Typed AddArgument overloads wrap raw
 * numbers, strings, facts, nested calls or vectors in new value objects, and Assign and Clone
 * deep-copy a call by cloning each argument. Execute looks up the user function by name through
 * the reasoner on first use and caches it, which also renames the call to that function's own
 * name. SimpleExecute instead needs the function to be set already and wraps any failure. Equality
 * compares the name and the arguments position by position, and the hash adds argument hashes to
 * the name hash. Each type keeps a singleton metaclass that serves as its factory.
 */
using SolriRio.AI.Inference;
using System;

namespace SolriRio.AI.Inference
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEPackages")]
	public partial class TFunctionCall : SolriRio.AI.Inference.TFunctionCallPersistent, SolriRio.AI.Inference.IFunCall, SolriRio.Common.ICloneable, System.IDisposable
	{
		void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
		/// <summary>
		/// Set once Dispose has run, so a second Dispose does nothing.
		/// </summary>
		internal bool Disposed_;
		/// <summary>
		/// Argument values in call order. Both constructors create the list, and Dispose frees it
		/// and sets it to null.
		/// </summary>
		internal SolriRio.Common.TIList FArguments;
		internal string FComment;
		internal string FName;
		/// <summary>
		/// Used by Execute to look up user functions and by ToString to pretty-print. It may be
		/// null, and ToString handles that case.
		/// </summary>
		internal IReasoner FReasoner;
		internal object FTag;
		/// <summary>
		/// The function that performs the call. When it is set through SetUserFunction, it also
		/// decides FName.
		/// </summary>
		internal IUserFunction FUserFunction;
		/// <summary>
		/// Runs the call with an already-resolved user function and does no lookup. A missing
		/// function raises the no-such-function error with the call's name. Any exception from the
		/// function is rethrown as an engine exception whose text carries the call name and the
		/// original message, so callers never see the original exception type.
		/// </summary>
		protected internal virtual SolriRio.AI.Inference.IIEValue SimpleExecute(SolriRio.AI.Inference.TIEContext AContext)
		{
			SolriRio.AI.Inference.IIEValue Result = default(SolriRio.AI.Inference.IIEValue);
			if (this.UserFunction == null)
			{
				SolriRio.AI.Inference.EIEException.MetaClass ExceptionClass = SolriRio.AI.Inference.EIEException.MetaClass.Instance;
				string Msg = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SNoSuchFunction");
				object[] Args = new object[1];
				Args[0] = this.Name;
				throw SolriRio.Common.ERSException.CreateFmt(ExceptionClass, Msg, Args);
			}
			try
			{
				// Result is passed by reference for the user function to fill. It stays at its
				// default if the function leaves it untouched.
				this.UserFunction.Call(this, AContext, ref Result);
			}
			catch (System.Exception E)
			{
				SolriRio.AI.Inference.EIEException.MetaClass ErrorClass = SolriRio.AI.Inference.EIEException.MetaClass.Instance;
				string ErrorMsg = SolriRio.AI.Inference.Units.IEConsts.SFunctionError;
				object[] ErrorArgs = new object[2];
				ErrorArgs[0] = this.Name;
				ErrorArgs[1] = E.Message;
				throw SolriRio.Common.ERSException.CreateFmt(ErrorClass, ErrorMsg, ErrorArgs);
			}
			return Result;
		}
		
		protected internal SolriRio.Common.TIList Arguments
		{
			get
			{
				return this.FArguments;
			}
		}
		
		/// <summary>
		/// Takes the name, comment, tag and a clone of each argument from another function call,
		/// replacing the current arguments. The reasoner and user function are left as they were.
		/// Any other kind of source goes to the persistence helper through the base class.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source as SolriRio.AI.Inference.TFunctionCall != null)
			{
				this.FName = (Source as SolriRio.AI.Inference.TFunctionCall).Name;
				this.FComment = (Source as SolriRio.AI.Inference.TFunctionCall).Comment;
				this.FTag = (Source as SolriRio.AI.Inference.TFunctionCall).Tag;
				// Clearing before the loop makes the argument list mirror the source's list
				// instead of appending to it.
				this.Arguments.Clear();
				for (int I = 0, Last = (Source as SolriRio.AI.Inference.TFunctionCall).ArgumentCount - 1; Last >= I; I++)
				{
					// Each argument is cloned, so later edits to the source's values do not show
					// up in this call.
					SolriRio.AI.Inference.IIEValue Argument = (SolriRio.AI.Inference.IIEValue)(Source as SolriRio.AI.Inference.TFunctionCall)[I].Clone();
					this.FArguments.Add(Argument);
				}
			}
			else
			{
				base.Assign(Source);
			}
			return;
		}
		
		/// <summary>
		/// Does the same copy as the other Assign, but from any object implementing IFunCall. The
		/// cast throws InvalidCastException if AValue does not implement it.
		/// </summary>
		public void Assign([System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object AValue)
		{
			SolriRio.AI.Inference.IFunCall FunCall = (SolriRio.AI.Inference.IFunCall)AValue;
			this.FName = FunCall.Name;
			this.FTag = FunCall.Tag;
			this.Arguments.Clear();
			this.Comment = FunCall.Comment;
			for (int I = 0, Last = FunCall.ArgumentCount - 1; Last >= I; I++)
			{
				SolriRio.AI.Inference.IIEValue Argument = (SolriRio.AI.Inference.IIEValue)FunCall[I].Clone();
				this.FArguments.Add(Argument);
			}
			return;
		}
		
		[return: Borland.Delphi.IInterface()]
		public virtual object Clone()
		{
			// The copy gets the same reasoner through the constructor, because Assign does not
			// transfer it. Assign then supplies the comment, tag and cloned arguments. The user
			// function is not carried over, so the copy looks it up again in Execute.
			SolriRio.AI.Inference.TFunctionCall Copy = new SolriRio.AI.Inference.TFunctionCall(this.Reasoner, this.Name);
			Copy.Assign(this);
			return Copy;
		}
		
		/// <summary>
		/// Used by the metaclass factory. It leaves the name, reasoner and user function unset.
		/// </summary>
		public TFunctionCall() : base()
		{
			this.FArguments = new SolriRio.Common.TIList();
		}
		
		public TFunctionCall([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReasoner AReasoner, [TIEName()] string AName) : base()
		{
			this.FArguments = new SolriRio.Common.TIList();
			this.FName = AName;
			this.FReasoner = AReasoner;
		}
		
		/// <summary>
		/// Drops the reasoner reference and frees the argument list only once. Disposed_ turns any
		/// later call into a no-op.
		/// </summary>
		public virtual void Dispose()
		{
			if (this.Disposed_ == false)
			{
				this.FReasoner = null;
				this.FArguments.Free();
				this.FArguments = null;
				this.Disposed_ = true;
			}
			return;
		}
		
		/// <summary>
		/// Each AddArgument overload returns the position reported by the list's Add. The indexer
		/// accepts that position.
		/// </summary>
		public int AddArgument([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IIEValue Value)
		{
			return this.FArguments.Add(Value);
		}
		
		/// <summary>
		/// Wraps a floating value as an integer or float argument. For dtInteger the value is
		/// rounded and must fit a 32-bit signed int: 3.6 becomes 4, while 3e9 rounds outside that
		/// range and raises an exception. Any other kind raises a wrong-type error that shows the
		/// value with four decimals and the kind's enum name.
		/// </summary>
		public int AddArgument(double Value, SolriRio.AI.Inference.TIEType Kind)
		{
			SolriRio.AI.Inference.IIEValue NewValue = new SolriRio.AI.Inference.TIEValue();
			switch (Kind)
			{
				case SolriRio.AI.Inference.TIEType.dtInteger:
					SolriRio.AI.Inference.IIEValue Target = NewValue;
					long Rounded = Borland.Delphi.Units.System.Round(Value);
					// Adding 2^31 maps the valid range -2147483648..2147483647 onto 0..4294967295,
					// so one unsigned comparison catches both ends. For example, -2147483649
					// shifts to -1, which becomes a huge ulong and fails the check.
					if ((ulong)(Rounded + 2147483648L) > 4294967295ul)
					{
						throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
					}
					Target.AsInteger = (int)Rounded;
					break;
				case SolriRio.AI.Inference.TIEType.dtFloat:
					NewValue.AsFloat = Value;
					break;
				default:
					SolriRio.AI.Inference.EIEException.MetaClass ExceptionClass = SolriRio.AI.Inference.EIEException.MetaClass.Instance;
					string Msg = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SNotCorrectType");
					object[] Args = new object[3];
					Args[0] = "Float";
					Args[1] = Borland.Vcl.Units.SysUtils.FormatFloat("0.0000", Value);
					Args[2] = Borland.Vcl.Units.TypInfo.GetEnumName(typeof(SolriRio.AI.Inference.TIEType), (byte)Kind);
					throw SolriRio.Common.ERSException.CreateFmt(ExceptionClass, Msg, Args);
			}
			return this.FArguments.Add(NewValue);
		}
		
		/// <summary>
		/// The integer counterpart of the overload above. dtFloat stores the int as a float value,
		/// and the error message formats the value with IntToStr.
		/// </summary>
		public int AddArgument(int Value, SolriRio.AI.Inference.TIEType Kind)
		{
			SolriRio.AI.Inference.IIEValue NewValue = new SolriRio.AI.Inference.TIEValue();
			switch (Kind)
			{
				case SolriRio.AI.Inference.TIEType.dtInteger:
					NewValue.AsInteger = Value;
					break;
				case SolriRio.AI.Inference.TIEType.dtFloat:
					NewValue.AsFloat = Value;
					break;
				default:
					SolriRio.AI.Inference.EIEException.MetaClass ExceptionClass = SolriRio.AI.Inference.EIEException.MetaClass.Instance;
					string Msg = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SNotCorrectType");
					object[] Args = new object[3];
					Args[0] = "Integer";
					Args[1] = Borland.Vcl.Units.SysUtils.IntToStr(Value);
					Args[2] = Borland.Vcl.Units.TypInfo.GetEnumName(typeof(SolriRio.AI.Inference.TIEType), (byte)Kind);
					throw SolriRio.Common.ERSException.CreateFmt(ExceptionClass, Msg, Args);
			}
			return this.FArguments.Add(NewValue);
		}
		
		/// <summary>
		/// Depending on Kind, the same text becomes an atom, string, variable, multi-variable, slot
		/// or multi-slot value. Numeric kinds are rejected, with the text itself shown in the
		/// message.
		/// </summary>
		public int AddArgument([System.Runtime.InteropServices.InAttribute()] string Value, SolriRio.AI.Inference.TIEType Kind)
		{
			SolriRio.AI.Inference.IIEValue NewValue = new SolriRio.AI.Inference.TIEValue();
			switch (Kind)
			{
				case SolriRio.AI.Inference.TIEType.dtAtom:
					NewValue.AsAtom = Value;
					break;
				case SolriRio.AI.Inference.TIEType.dtString:
					NewValue.AsString = Value;
					break;
				case SolriRio.AI.Inference.TIEType.dtVariable:
					NewValue.AsVariable = Value;
					break;
				case SolriRio.AI.Inference.TIEType.dtMultiVariable:
					NewValue.AsMultiVariable = Value;
					break;
				case SolriRio.AI.Inference.TIEType.dtSlot:
					NewValue.AsSlot = Value;
					break;
				case SolriRio.AI.Inference.TIEType.dtMultiSlot:
					NewValue.AsMultiSlot = Value;
					break;
				default:
					SolriRio.AI.Inference.EIEException.MetaClass ExceptionClass = SolriRio.AI.Inference.EIEException.MetaClass.Instance;
					string Msg = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SNotCorrectType");
					object[] Args = new object[3];
					Args[0] = "String";
					Args[1] = Value;
					Args[2] = Borland.Vcl.Units.TypInfo.GetEnumName(typeof(SolriRio.AI.Inference.TIEType), (byte)Kind);
					throw SolriRio.Common.ERSException.CreateFmt(ExceptionClass, Msg, Args);
			}
			return this.FArguments.Add(NewValue);
		}
		
		/// <summary>
		/// Fact, nested-call and vector arguments are wrapped directly by the value's own
		/// constructors, with no kind check.
		/// </summary>
		public int AddArgument([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IFact Fact)
		{
			SolriRio.AI.Inference.IIEValue NewValue = new SolriRio.AI.Inference.TIEValue(Fact);
			return this.FArguments.Add(NewValue);
		}
		
		public int AddArgument([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IFunCall Value)
		{
			SolriRio.AI.Inference.IIEValue NewValue = new SolriRio.AI.Inference.TIEValue(Value);
			return this.FArguments.Add(NewValue);
		}
		
		public int AddArgument([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IValueVector Value)
		{
			SolriRio.AI.Inference.IIEValue NewValue = new SolriRio.AI.Inference.TIEValue(Value);
			return this.FArguments.Add(NewValue);
		}
		
		/// <summary>
		/// Checks whether AValue exposes IFunCall. If not, the result is false; otherwise the typed
		/// overload does the comparison.
		/// </summary>
		public virtual bool Equals([System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object AValue)
		{
			object Source = AValue;
			bool Result, Supported;
			SolriRio.AI.Inference.IFunCall FunCall;
			object Intf;
			Supported = Borland.Vcl.Units.SysUtils.Supports(Source, typeof(SolriRio.AI.Inference.IFunCall).TypeHandle, out Intf);
			FunCall = Intf as SolriRio.AI.Inference.IFunCall;
			Result = Supported;
			if (Result)
			{
				Result = this.Equals(FunCall);
			}
			return Result;
		}
		
		/// <summary>
		/// Two calls are equal when the name comparison helper returns zero, the argument counts
		/// match, and each argument equals the one at the same position. The loop stops at the
		/// first mismatch.
		/// </summary>
		public bool Equals([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IFunCall Value)
		{
			int Same;
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Name, Value.Name) != 0 || this.ArgumentCount != Value.ArgumentCount)
			{
				Same = 0;
			}
			else
			{
				Same = 1;
			}
			int I, Last;
			bool Result = Same != 0;
			if (Result)
			{
				for (I = 0, Last = this.Arguments.Count - 1; Last >= I; I++)
				{
					if (((SolriRio.AI.Inference.IIEValue)this.FArguments[I]).Equals(Value[I]) == false)
					{
						Result = false;
						break;
					}
				}
			}
			return Result;
		}
		
		public int GetArgumentCount()
		{
			return this.Arguments.Count;
		}
		
		public SolriRio.AI.Inference.IReasoner GetReasoner()
		{
			return this.FReasoner;
		}
		
		public string GetComment()
		{
			return this.FComment;
		}
		
		[return: Borland.Vcl.Variant()]
		public object GetTag()
		{
			return this.FTag;
		}
		
		public void SetTag([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.Variant()] object Value)
		{
			this.FTag = Value;
			return;
		}
		
		/// <summary>
		/// Adds each argument's hash to the name hash: a name hash of 10 with argument hashes 5 and
		/// 7 gives 22. Because it is a sum, calls whose arguments differ only in order share a
		/// hash, and Equals tells them apart.
		/// </summary>
		public override int GetHashCode()
		{
			int I, Last, Result;
			uint NameHash = SolriRio.AI.Inference.Units.IEHelperFunctions.CalculateHash(this.Name);
			// A name hash with its top bit set would be negative as an int, so it raises an
			// exception instead of being used.
			if ((int)NameHash < 0)
			{
				throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
			}
			Result = (int)NameHash;
			for (I = 0, Last = this.ArgumentCount - 1; Last >= I; I++)
			{
				// Unchecked addition, so a sum past int range wraps around and never
				// throws.
				Result = unchecked(Result + this[I].HashCode);
			}
			return Result;
		}
		
		public SolriRio.AI.Inference.IIEValue GetArgument(int Index)
		{
			return (SolriRio.AI.Inference.IIEValue)this.FArguments[Index];
		}
		
		/// <summary>
		/// Stores the given value object itself, with no clone, unlike Assign.
		/// </summary>
		public void SetArgument(int Index, [System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IIEValue Value)
		{
			this.FArguments[Index] = Value;
			return;
		}
		
		[return: TIEName()]
		public string GetName()
		{
			return this.FName;
		}
		
		public SolriRio.AI.Inference.IUserFunction GetUserFunction()
		{
			return this.FUserFunction;
		}
		
		public void SetComment([System.Runtime.InteropServices.InAttribute()] string Value)
		{
			this.FComment = Value;
			return;
		}
		
		/// <summary>
		/// Acts only when the function actually changes. The call's name then follows the new
		/// function's FunctionName, or becomes empty when the function is cleared, so setting a
		/// function can rename the call.
		/// </summary>
		public void SetUserFunction([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IUserFunction Value)
		{
			if (this.FUserFunction != Value)
			{
				this.FUserFunction = Value;
				if (this.UserFunction != null)
				{
					this.FName = this.UserFunction.FunctionName;
				}
				else
				{
					this.FName = "";
				}
			}
			return;
		}
		
		/// <summary>
		/// Uses the reasoner's pretty printer when a reasoner is present, and otherwise the parser
		/// unit's printer.
		/// </summary>
		public override string ToString()
		{
			if (this.Reasoner != null)
			{
				return this.Reasoner.PrettyPrint((SolriRio.AI.Inference.IFunCall)this);
			}
			else
			{
				return SolriRio.AI.Inference.Units.IEClipsParser.PrettyPrint((SolriRio.AI.Inference.IFunCall)this, false);
			}
		}
		
		/// <summary>
		/// Looks up the user function lazily. When none is set and a reasoner is present, the name
		/// is looked up in the reasoner and the match is cached through UserFunction, which also
		/// resets Name to the function's own name. Unlike SimpleExecute, exceptions from the
		/// function pass through unwrapped. The context object is cast to TIEContext.
		/// </summary>
		public virtual SolriRio.AI.Inference.IIEValue Execute(object AContext)
		{
			SolriRio.AI.Inference.IIEValue Result = default(SolriRio.AI.Inference.IIEValue);
			SolriRio.AI.Inference.IUserFunction Found = default(SolriRio.AI.Inference.IUserFunction);
			if (this.UserFunction == null && this.Reasoner != null)
			{
				if (this.Reasoner.ContainsUserFunction(this.Name, ref Found) == false)
				{
					SolriRio.AI.Inference.EIEException.MetaClass ExceptionClass = SolriRio.AI.Inference.EIEException.MetaClass.Instance;
					string Msg = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SNoSuchFunction");
					object[] Args = new object[1];
					Args[0] = this.Name;
					throw SolriRio.Common.ERSException.CreateFmt(ExceptionClass, Msg, Args);
				}
				this.UserFunction = Found;
			}
			this.UserFunction.Call(this, (SolriRio.AI.Inference.TIEContext)AContext, ref Result);
			return Result;
		}
		
		/// <summary>
		/// Removes the arguments but keeps the list itself, unlike Dispose.
		/// </summary>
		public virtual void ClearArguments()
		{
			this.FArguments.Clear();
			return;
		}
		
		public virtual void DeleteArgument(int Index)
		{
			this.FArguments.Delete(Index);
			return;
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public int ArgumentCount
		{
			get
			{
				return this.GetArgumentCount();
			}
		}
		
		[System.Runtime.CompilerServices.IndexerName("Argument")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public SolriRio.AI.Inference.IIEValue this[int Index]
		{
			get
			{
				return this.GetArgument(Index);
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetArgument(Index, value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public SolriRio.AI.Inference.IUserFunction UserFunction
		{
			get
			{
				return this.FUserFunction;
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetUserFunction(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string Name
		{
			get
			{
				return this.FName;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public int HashCode
		{
			get
			{
				return this.GetHashCode();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public SolriRio.AI.Inference.IReasoner Reasoner
		{
			get
			{
				return this.FReasoner;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string AsString
		{
			get
			{
				return this.ToString();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[Borland.Vcl.Variant()]
		public object Tag
		{
			[return: Borland.Vcl.Variant()]
			get
			{
				return this.FTag;
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: Borland.Vcl.Variant()]
			set
			{
				this.SetTag(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public string Comment
		{
			get
			{
				return this.FComment;
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetComment(value);
			}
		}
		
		/// <summary>
		/// Running the IEPackages unit's class constructor first makes sure that unit is
		/// initialized before this type is used.
		/// </summary>
		static TFunctionCall()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
			return;
		}
		
		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			base.AssignTo(Dest);
			return;
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class MetaClass : SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass
		{
			public static TFunctionCall.MetaClass Instance;
			/// <summary>
			/// Records the instance type and the parent metaclass, forming a chain that mirrors the
			/// class hierarchy.
			/// </summary>
			public MetaClass() : base()
			{
				this.FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TFunctionCall).TypeHandle;
				this.FClassParent = SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass.Instance;
			}
			
			/// <summary>
			/// The singleton is created the first time the metaclass type is touched, and then the
			/// instance class's static constructor is forced to run.
			/// </summary>
			static MetaClass()
			{
				SolriRio.AI.Inference.TFunctionCall.MetaClass.Instance = new SolriRio.AI.Inference.TFunctionCall.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TFunctionCall).TypeHandle);
				return;
			}
			
			public override object __n44d8890f883820620ec58307()
			{
				return new SolriRio.AI.Inference.TFunctionCall();
			}
			
			/// <summary>
			/// The factory overloads build instances from either the default constructor or a
			/// reasoner and a name.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.InAttribute()] SolriRio.AI.Inference.IReasoner AReasoner, [TIEName()] string AName)
			{
				return new SolriRio.AI.Inference.TFunctionCall(AReasoner, AName);
			}
		}

	}
	
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEPackages")]
	public partial class TFunctionCallPersistent : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Every persistence method in this class forwards to TPersistentHelper or TObjectHelper.
		/// The explicit interface versions route to the virtual ones, so overrides in TFunctionCall
		/// are also reached through the interface.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
			return;
		}
		
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
			return;
		}
		
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TPersistentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}
		
		public TFunctionCallPersistent() : base()
		{
			// Runs the persistence helper's creation step on the new object.
			Borland.Vcl.TPersistentHelper.Create(this);
			return;
		}
		
		/// <summary>
		/// The fallback that TFunctionCall.Assign reaches for sources that are not function calls.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
			return;
		}
		
		public virtual string GetNamePath()
		{
			return Borland.Vcl.TPersistentHelper.GetNamePath(this);
		}
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
			return;
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// These class-level methods take the metaclass as Self instead of an instance.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			return;
		}
		
		static TFunctionCallPersistent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
			return;
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static TFunctionCallPersistent.MetaClass Instance;
			public MetaClass() : base()
			{
				this.FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TFunctionCallPersistent).TypeHandle;
			}
			
			static MetaClass()
			{
				// Creates the singleton and then forces the class's own static constructor, the
				// same pattern as the derived metaclass.
				SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass.Instance = new SolriRio.AI.Inference.TFunctionCallPersistent.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TFunctionCallPersistent).TypeHandle);
				return;
			}
			
			public virtual object __n44d8890f883820620ec58307()
			{
				return new SolriRio.AI.Inference.TFunctionCallPersistent();
			}
		}

	}

}
