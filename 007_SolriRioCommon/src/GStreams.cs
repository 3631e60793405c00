/*
 * Defines a token value that holds a kind code, line number, numeric value, text, whitespace and a
 * tag, and a list type that stores these tokens behind IBaseStreamToken.
 * TBaseStreamTokenPersistent hands its persistence and class queries to TPersistentHelper and
 * TObjectHelper. Tokens compare by value and copy field by field. The list copies by cloning each
 * token but shares tokens when appending, and compares element by element using token equality.
 * Each class's static constructor first runs the GStreams class constructor, and each nested
 * MetaClass keeps one Instance, linked to its parent's metaclass, that can create new objects of
 * its class.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
	/// <remarks>
	/// Unit SolriRio.Common.GStreams
	/// </remarks>
	public partial class TBaseStreamTokenPersistent : MarshalByRefObject, Borland.Vcl.__n529e580687b6b2426e710764
	{
		/// <summary>
		/// These virtual hooks delegate to TPersistentHelper. The explicit interface members next
		/// to them forward here, so an override in a subclass, such as TBaseStreamToken.AssignTo,
		/// is also reached when the call comes through the interface.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo((MarshalByRefObject)this, Dest);
		}

		void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties((MarshalByRefObject)this, Filer);
		}

		void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner((MarshalByRefObject)this);
		}

		MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner()
		{
			return this.GetOwner();
		}

		/// <summary>
		/// Runs TPersistentHelper.Create on the new object. The subclass constructors have empty
		/// bodies and reach this through the implicit base-constructor call.
		/// </summary>
		public TBaseStreamTokenPersistent()
		{
			TPersistentHelper.Create((MarshalByRefObject)this);
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign((MarshalByRefObject)this, Source);
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath((MarshalByRefObject)this);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner((MarshalByRefObject)this);
		}

		public void Free()
		{
			TObjectHelper.Free((object)this);
		}

		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType((object)this);
		}

		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self,
		[In] string Name)
		{
			return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
		}

		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
		}

		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self,
		[In] string AName)
		{
			return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
		}

		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(MetaClass Self,
		System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
		}
		public object FieldAddress(
		[In] string AName)
		{
			return TObjectHelper.FieldAddress((object)this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch((object)this, ref Message);
		}

		/// <summary>
		/// Forces the GStreams class constructor to run before this type is first used, so
		/// unit-level initialization is in place; the other classes here do the same.
		/// </summary>
		static TBaseStreamTokenPersistent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GStreams).TypeHandle);

		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaClass : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Shared metaclass object, created once in the static constructor below and used as
			/// FClassParent by the TBaseStreamToken metaclass.
			/// </summary>
			public static MetaClass Instance;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TBaseStreamTokenPersistent).TypeHandle;
			}

			static MetaClass()
			{
				// Instance is assigned before the outer type's class constructor is run, so code
				// reached from that constructor already sees a non-null Instance.
				Instance = new TBaseStreamTokenPersistent.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamTokenPersistent).TypeHandle);
			}

			/// <summary>
			/// Creates a plain TBaseStreamTokenPersistent. Subclass metaclasses override this to
			/// create their own type, so a caller holding only a metaclass gets an object of the
			/// matching class.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object result = new TBaseStreamTokenPersistent();

				return result;
			}
		}
	}

	public partial class TBaseStreamToken : TBaseStreamTokenPersistent, IBaseStreamToken, ICloneable
	{
		internal int FDataType;
		internal int FLineNumber;
		internal double FNumber;
		internal object FTag;
		internal string FText;
		internal string FWhitespace;

		public virtual bool Equals(MarshalByRefObject AValue)
		{
			// Accepts any object that supports IBaseStreamToken and defers to the interface-based
			// Equals overload below; anything else gives false.
			MarshalByRefObject @as = AValue;
			bool result;
			if (SysUtils.Supports(@as, typeof(IBaseStreamToken).TypeHandle, out object s))
			{
				IBaseStreamToken r = s as IBaseStreamToken;
				result = this.Equals((object)r);
			}
			else
			{
				result = false;
			}

			return result;
		}

		public void Assign([In][IInterface] object AValue)
		{
			// The hard cast throws InvalidCastException when AValue does not implement
			// IBaseStreamToken. Whitespace is not copied, so the target keeps its own.
			IBaseStreamToken b = (IBaseStreamToken)AValue;
			FDataType = b.DataType;
			FLineNumber = b.LineNumber;
			FNumber = b.Number;
			FText = b.Text;
			FTag = b.Tag;
		}

		[return: IInterface]
		public object Clone()
		{
			// ClonePersistentClass is given the runtime class, so a subclass instance yields a
			// copy of the subclass. The as cast makes the result null if the helper returns
			// anything that is not a TBaseStreamToken.
			object result = HelperFunctions.ClonePersistentClass(this, this.ClassType()) as TBaseStreamToken;

			return result;
		}

		/// <summary>
		/// Tokens are equal when kind, line number, number and text match. Tag and whitespace are
		/// not compared.
		/// </summary>
		public bool Equals([In][IInterface] object AValue)
		{
			object @as = AValue;
			// r is only read when Supports succeeded; otherwise false is returned. Number is
			// compared exactly, so 0.1+0.2 and 0.3 differ, and text goes through case-sensitive
			// CompareStr.
			bool result = SysUtils.Supports(@as, typeof(IBaseStreamToken).TypeHandle, out object s);
			IBaseStreamToken r = s as IBaseStreamToken;
			if (result)
			{
				result = (FDataType == r.DataType && FLineNumber == r.LineNumber && FNumber == r.Number && SysUtils.CompareStr(FText, r.Text) == 0 ? 1 : 0) != 0;
			}

			return result;
		}

		[return: Variant]
		public object GetTag()
		{
			object result = FTag;

			return result;
		}

		public void SetTag([In][Variant] Object Value)
		{
			FTag = Value;
		}

		public int GetDataType()
		{
			int result = FDataType;

			return result;
		}

		public int GetLineNumber()
		{
			int result = FLineNumber;

			return result;
		}

		public double GetNumber()
		{
			double result = FNumber;

			return result;
		}

		public string GetText()
		{
			string result = FText;

			return result;
		}

		public override string ToString()
		{
			string result;
			// The kind code picks the format. For example, kind 3 with Number 3.7 gives "4", kind
			// 4 prints Number with four decimals, and kind 5 with Text "x" gives "?x". A null Text
			// is treated as an empty string in kinds 2 and 5.
			switch (DataType)
			{
				case 2:
					result = "\\\"" + (Text ?? "") + "\"" + "\\";
					break;
				case 3:
					result = SysUtils.IntToStr(Borland.Delphi.Units.System.Round(Number));
					break;
				case 4:
					result = SysUtils.Format("%.4f", new object[] { Number });
					break;
				case 5:
					result = "?" + (Text ?? "");
					break;
				default:
					// Other kinds print Text when its comparison with the empty string is nonzero.
					// Otherwise they fall back to __n52585a4b315c98648166f32b applied to the kind
					// code read as a char.
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, "") != 0)
					{
						result = Text;
					}
					else
					{
						result = Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)DataType);
					}
					break;
			}

			return result;
		}

		public string GetWhitespace()
		{
			string result = FWhitespace;

			return result;
		}

		public void SetWhitespace([In] string Value)
		{
			FWhitespace = Value;
		}

		public void SetDataType([In] int Value)
		{
			FDataType = Value;
		}

		public void SetLineNumber([In] int Value)
		{
			FLineNumber = Value;
		}

		public void SetNumber([In] double Value)
		{
			FNumber = Value;
		}

		public void SetText([In] string Value)
		{
			FText = Value;
		}

		public override void Assign(MarshalByRefObject Source)
		{
			// Only a TBaseStreamToken source is copied field by field, with Whitespace again left
			// out. Any other source goes to the inherited TPersistentHelper.Assign.
			if ((object)Source is TBaseStreamToken)
			{
				FDataType = ((object)Source as TBaseStreamToken).DataType;
				FLineNumber = ((object)Source as TBaseStreamToken).LineNumber;
				FNumber = ((object)Source as TBaseStreamToken).Number;
				FText = ((object)Source as TBaseStreamToken).Text;
				FTag = ((object)Source as TBaseStreamToken).Tag;
			}
			else
			{
				base.Assign(Source);
			}
		}

		[Browsable(false)]
		public string AsString
		{
			get
			{
				string result = this.ToString();

				return result;
			}
		}

		[Browsable(true)]
		public int DataType
		{
			get
			{
				int result = FDataType;

				return result;
			}
			set
			{
				SetDataType(value);
			}
		}

		[Browsable(true)]
		public int LineNumber
		{
			get
			{
				int result = FLineNumber;

				return result;
			}
			set
			{
				FLineNumber = value;
			}
		}

		[Browsable(true)]
		public string Text
		{
			get
			{
				string result = FText;

				return result;
			}
			set
			{
				FText = value;
			}
		}

		[Browsable(true)]
		public double Number
		{
			get
			{
				double result = FNumber;

				return result;
			}
			set
			{
				SetNumber(value);
			}
		}

		[Variant]
		[Browsable(true)]
		public object Tag
		{
			[return: Variant]
			get
			{
				object result = GetTag();

				return result;
			}
			[param: Variant]
			set
			{
				FTag = value;
			}
		}

		[Browsable(true)]
		public string WhiteSpace
		{
			get
			{
				string result = FWhitespace;

				return result;
			}
			set
			{
				SetWhitespace(value);
			}
		}
		/// <summary>
		/// The interface spells this member Whitespace. This explicit implementation maps it onto
		/// the WhiteSpace property, so both names share FWhitespace.
		/// </summary>
		string IBaseStreamToken.Whitespace { get { return WhiteSpace; } set { WhiteSpace = value; } }

		static TBaseStreamToken()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GStreams).TypeHandle);
		}

		public TBaseStreamToken()
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaClass : TBaseStreamTokenPersistent.MetaClass
		{
			public static MetaClass Instance;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TBaseStreamToken).TypeHandle;
				// The parent link lets class-parent queries walk from the token class up to
				// TBaseStreamTokenPersistent.
				FClassParent = TBaseStreamTokenPersistent.MetaClass.Instance;
			}

			static MetaClass()
			{
				Instance = new TBaseStreamToken.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamToken).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				object result = new TBaseStreamToken();

				return result;
			}
		}

		void ICloneable.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
		/// <summary>
		/// Adds nothing over the base and ends in TPersistentHelper.AssignTo; the explicit
		/// ICloneable member above reaches it.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			base.AssignTo(Dest);
		}
	}

	public partial class TBaseStreamTokenList : TIList, IBaseStreamTokenList, ICloneable
	{
		/// <summary>
		/// The list's own tag, copied by Assign(object) and kept apart from the tags of its tokens.
		/// </summary>
		internal object FTag;
		protected internal int GetValueCount()
		{
			int result = base.Count;

			return result;
		}

		int IBaseStreamTokenList.GetValueCount()
		{
			return this.GetValueCount();
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			// Assigning from a generic persistent source is not supported. This always throws,
			// passing the class names of this list and of Source as format arguments.
			throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), "Error assigning list",
				new object[] { TIFixedList.ClassName((object)Borland.Delphi.Units.System.GetMetaFromObject((object)this) as MetaClass),
				TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromObject((object)Source)) });
		}

		public void Assign([In][IInterface] object AValue)
		{
			IBaseStreamTokenList r = (IBaseStreamTokenList)AValue;
			// Replaces the contents with a Clone of each source token rather than the token
			// itself, then copies the tag last. With ValueCount 3, b becomes 2, then 3, and g
			// visits 0, 1 and 2; with ValueCount 0, b is -1 and the loop is skipped.
			base.Clear();
			int s = 0;
			int b = checked(r.ValueCount - 1);
			int g = s;
			if (b >= g)
			{
				b++;
				do
				{
					base.Add((IBaseStreamToken)r[g].Clone());
					g++;
				} while (g != b);
			}

			FTag = r.Tag;
		}

		public void Append([In] IBaseStreamTokenList List)
		{
			// Unlike Assign, this adds the same token objects without cloning, so both lists share
			// them; existing items and Tag are kept.
			int r = 0;
			int b = checked(List.ValueCount - 1);
			int g = r;
			if (b >= g)
			{
				b++;
				do
				{
					base.Add(List[g]);
					g++;
				} while (g != b);
			}
		}

		[return: IInterface]
		public new object Clone()
		{
			// Builds a TBaseStreamTokenList directly instead of through the metaclass factory
			// TIList.Clone uses, then fills it through the cloning Assign(object). A subclass
			// instance therefore clones to the base list type.
			TBaseStreamTokenList b = new TBaseStreamTokenList();
			object g = b;
			b.Assign((object)this);

			return g;
		}

		public IBaseStreamToken Get(int Index)
		{
			// Throws InvalidCastException if the stored item does not implement IBaseStreamToken;
			// a null item comes back as null.
			IBaseStreamToken b = (IBaseStreamToken)base.Get(Index);

			return b;
		}


		public void Put(int Index, [In] IBaseStreamToken Value)
		{
			base.Put(Index, Value);
		}

		bool IBaseStreamTokenList.Equals([In][IInterface] object AValue)
		{
			object @as = AValue;
			// Only lists that support IBaseStreamTokenList go on to the element-wise overload
			// below; others give false.
			bool b = SysUtils.Supports(@as, typeof(IBaseStreamTokenList).TypeHandle, out object s);
			IBaseStreamTokenList r = s as IBaseStreamTokenList;
			if (b)
			{
				b = this.Equals(r);
			}

			return b;
		}

		public virtual bool Equals([In] IBaseStreamTokenList AList)
		{
			// Lists are equal when their counts match and each position holds either null in both
			// or tokens equal by the token rules. For example, [a, null] equals [a2, null] when a
			// and a2 match, but not [a, a2]. Two empty lists are equal, and a null AList throws
			// NullReferenceException.
			bool result = false;
			if (ValueCount == AList.ValueCount)
			{
				result = true;
				int s = 0;
				int g = checked(AList.ValueCount - 1);
				int b = s;
				if (g >= b)

				{
					g++;
					do
					{
						if (AList[b] != null)
						{
							// The element comparison goes through the token's interface Equals, so
							// it follows the token rules of kind, line number, number and text.
							if (this[b] == null || !((ICloneable)this[b]).Equals(AList[b]))
							{
								result = false;
								break;
							}
						}
						else if (this[b] != null)
						{
							result = false;
							break;
						}

						b++;
					} while (b != g);
				}
			}

			return result;
		}

		public override bool Equals(object AList)
		{
			// Reference equality settles the same-object case first. Otherwise only a
			// TInterfaceList is compared, by Count and then item by item, and each non-null item
			// must support IBaseStreamToken and equal the token at the same position here. Any
			// other object, including null, gives false.
			bool result = object.ReferenceEquals(AList, (object)this);
			if (!result)
			{
				if (AList is TInterfaceList)
				{
					TInterfaceList r = AList as TInterfaceList;
					result = false;
					if (ValueCount == r.Count)
					{
						result = true;
						int dx = 0;
						int g = checked(ValueCount - 1);
						int b = dx;
						if (g >= b)
						{
							g++;
							do
							{
								if ((object)r.get_Items(b) != null)
								{
									if (this[b] == null)
									{
										result = false;
										break;
									}
									object dy = r.get_Items(b);
									bool supported = SysUtils.Supports(dy, typeof(IBaseStreamToken).TypeHandle, out object by);
									IBaseStreamToken @as = by as IBaseStreamToken;
									if (!supported || !((ICloneable)this[b]).Equals(@as))
									{
										result = false;
										break;
									}
								}
								else if (this[b] != null)
								{
									result = false;
									break;
								}
								b++;
							} while (b != g);
						}
					}
				}
				else
				{
					result = false;
				}
			}

			return result;
		}

		[return: Variant]
		public object GetTag()
		{
			object result = FTag;
			return result;
		}

		public virtual void SetTag([In][Variant] Object Value)
		{
			FTag = Value;
		}

		public override string ToString()
		{
			// Appends each token's AsString followed by a space, so tokens "a" and "b" give "a b "
			// and an empty list gives "". A null item throws NullReferenceException.
			string result = "";
			int s = 0;
			int b = checked(base.Count - 1);
			int g = s;
			if (b >= g)
			{
				b++;
				do
				{
					result = result + this[g].AsString + " ";
					g++;
				} while (g != b);
			}

			return result;
		}

		public int Add([In] IBaseStreamToken Item)
		{
			int result = base.Add((object)Item);

			return result;
		}

		public new IBaseStreamToken First()
		{
			IBaseStreamToken result = (IBaseStreamToken)base.First();

			return result;
		}

		public int IndexOf([In] IBaseStreamToken Item)
		{
			int result = base.IndexOf((object)Item);

			return result;
		}

		public void Insert(int Index, [In] IBaseStreamToken Item)
		{
			base.Insert(Index, (object)Item);
		}

		public new IBaseStreamToken Last()
		{
			IBaseStreamToken result = (IBaseStreamToken)base.Last();

			return result;
		}

		public int Remove([In] IBaseStreamToken Item)
		{
			int result = base.Remove((object)Item);

			return result;
		}

		/// <summary>
		/// IndexerName exposes the indexer as Value. It goes through Get and Put, so reads carry
		/// the IBaseStreamToken cast.
		/// </summary>
		[IndexerName("Value")]
		[Browsable(false)]
		public IBaseStreamToken this[int Index]
		{
			get
			{
				IBaseStreamToken result = this.Get(Index);
				return result;
			}
			[param: In]
			set
			{
				this.Put(Index, value);
			}
		}

		[Browsable(false)]
		public int ValueCount
		{
			get
			{
				int result = this.GetValueCount();
				return result;
			}
		}
		[Browsable(false)]
		public string AsString
		{
			get
			{
				string result = this.ToString();

				return result;
			}
		}

		[Browsable(true)]
		[Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				object result = GetTag();
				return result;
			}
			[param: In]
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}

		static TBaseStreamTokenList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GStreams).TypeHandle);
		}

		public TBaseStreamTokenList()
		{
		}

		public TBaseStreamTokenList([In] object[] Heap, [In] int Size) : base(Heap, Size)
		{
		}

		public override void Clear()
		{
			base.Clear();
		}

		public void Delete(int Index)
		{
			base.Delete(Index);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaClass : TIList.MetaClass
		{
			public static MetaClass Instance;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TBaseStreamTokenList).TypeHandle;
				// The parent link lets class-parent queries climb from this list to the TIList
				// level.
				FClassParent = TIList.MetaClass.Instance;
			}

			static MetaClass()
			{
				Instance = new TBaseStreamTokenList.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamTokenList).TypeHandle);
			}

			/// <summary>
			/// Overridden so creation through this metaclass yields a TBaseStreamTokenList.
			/// </summary>
			public override object __n44d8890f883820620ec58307()
			{
				object result = new TBaseStreamTokenList();

				return result;
			}
		}

		void ICloneable.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			base.AssignTo(Dest);
		}
	}
}
