/*
 * Checks during rule matching that a slot value from one fact of the partial match equals a slot
 * value of the fact under test, or differs from it when the test type is not-equals. A test is
 * either a single-slot comparison or a multislot comparison that can pick one list element on each
 * side by sub-index, where -1 means the whole slot; the constructor used decides which. Assign,
 * Equals and ToString handle the join-specific fields on top of the base slot test. A singleton
 * metaclass supplies factory overloads that match the constructors.
 */
using SolriRio.AI.Inference;
using System;

namespace SolriRio.AI.Inference
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IESlotTest")]
	public partial class TIEJoinTest : SolriRio.AI.Inference.TIESlotTest
	{
		/// <summary>
		/// Chooses between slot and multislot comparison in PerformTest and ToString.
		/// </summary>
		internal TTemplateSlotType FJoinTestType;
		/// <summary>
		/// Slot name read from the token fact, which gives the left side of the comparison.
		/// </summary>
		internal string FLeftIndex;
		/// <summary>
		/// Element position in the left slot's list, or -1 for the whole slot. The right sub-index
		/// follows the same rule.
		/// </summary>
		internal int FLeftSubIndex;
		internal string FRightIndex;
		internal int FRightSubIndex;
		internal TSlotTestType FSlotTestType;
		/// <summary>
		/// Selects which fact of the context's token supplies the left value.
		/// </summary>
		internal int FTokenIndex;
		/// <summary>
		/// Copies the join-specific fields only when the source is another join test, then always
		/// lets the base copy its own fields.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source as SolriRio.AI.Inference.TIEJoinTest != null)
			{
				this.FLeftIndex = (Source as SolriRio.AI.Inference.TIEJoinTest).LeftIndex;
				this.FLeftSubIndex = (Source as SolriRio.AI.Inference.TIEJoinTest).LeftSubIndex;
				this.FRightIndex = (Source as SolriRio.AI.Inference.TIEJoinTest).RightIndex;
				this.FRightSubIndex = (Source as SolriRio.AI.Inference.TIEJoinTest).RightSubIndex;
				this.FTokenIndex = (Source as SolriRio.AI.Inference.TIEJoinTest).TokenIndex;
				this.FJoinTestType = (Source as SolriRio.AI.Inference.TIEJoinTest).JoinTestType;
			}
			base.Assign(Source);
			return;
		}
		
		/// <summary>
		/// The multislot form. Sub-indices are kept as given, so -1 still selects the whole slot.
		/// </summary>
		public TIEJoinTest(SolriRio.AI.Inference.TSlotTestType SlotTestType, [System.Runtime.InteropServices.InAttribute()] string LeftIndex, int LeftSubIndex, [System.Runtime.InteropServices.InAttribute()] string RightIndex, int RightSubIndex, int TokenIndex) : base()
		{
			this.JoinTestType = SolriRio.AI.Inference.TTemplateSlotType.tstMultiSlot;
			this.FLeftIndex = LeftIndex;
			this.FLeftSubIndex = LeftSubIndex;
			this.FRightIndex = RightIndex;
			this.FRightSubIndex = RightSubIndex;
			this.FTokenIndex = TokenIndex;
			this.FSlotTestType = SlotTestType;
			return;
		}
		
		/// <summary>
		/// The single-slot form. Sub-indices are fixed at -1, and PerformTest does not read them
		/// for this type.
		/// </summary>
		public TIEJoinTest(SolriRio.AI.Inference.TSlotTestType SlotTestType, [System.Runtime.InteropServices.InAttribute()] string LeftIndex, [System.Runtime.InteropServices.InAttribute()] string RightIndex, int TokenIndex) : base()
		{
			this.JoinTestType = SolriRio.AI.Inference.TTemplateSlotType.tstSlot;
			this.FLeftIndex = LeftIndex;
			this.FLeftSubIndex = -1;
			this.FRightIndex = RightIndex;
			this.FRightSubIndex = -1;
			this.FTokenIndex = TokenIndex;
			this.FSlotTestType = SlotTestType;
			return;
		}
		
		/// <summary>
		/// The base comparison must pass first. Only then are the join type, both slot names and
		/// sub-indices, and the token index compared.
		/// </summary>
		public override bool Equals(SolriRio.AI.Inference.TIESlotTest ATest)
		{
			bool Result = base.Equals(ATest);
			if (Result)
			{
				int Same;
				if (this.FJoinTestType != (ATest as SolriRio.AI.Inference.TIEJoinTest).JoinTestType || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FLeftIndex, (ATest as SolriRio.AI.Inference.TIEJoinTest).LeftIndex) != 0 || this.FLeftSubIndex != (ATest as SolriRio.AI.Inference.TIEJoinTest).LeftSubIndex || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FRightIndex, (ATest as SolriRio.AI.Inference.TIEJoinTest).RightIndex) != 0 || this.FRightSubIndex != (ATest as SolriRio.AI.Inference.TIEJoinTest).RightSubIndex || this.FTokenIndex != (ATest as SolriRio.AI.Inference.TIEJoinTest).TokenIndex)
				{
					Same = 0;
				}
				else
				{
					Same = 1;
				}
				Result = Same != 0;
			}
			return Result;
		}
		
		/// <summary>
		/// The left value comes from fact TokenIndex of the context's token, and the right value
		/// from the context's current fact.
		/// </summary>
		public override bool PerformTest(SolriRio.AI.Inference.TIEContext AContext)
		{
			bool Result = false;
			switch (this.JoinTestType)
			{
				case SolriRio.AI.Inference.TTemplateSlotType.tstSlot:
					Result = AContext.Token[this.TokenIndex][this.LeftIndex].Equals(AContext.Fact[this.RightIndex]);
					break;
				case SolriRio.AI.Inference.TTemplateSlotType.tstMultiSlot:
					SolriRio.AI.Inference.IFact TokenFact = AContext.Token[this.TokenIndex];
					// A missing token fact returns true straight away, skipping the not-equals
					// inversion below.
					if (TokenFact == null)
					{
						return true;
					}
					SolriRio.AI.Inference.IIEValue LeftValue;
					// A sub-index of -1 compares the whole slot; any other value compares one
					// element of the slot's list, so LeftSubIndex 2 picks the third element.
					if (this.LeftSubIndex != -1)
					{
						LeftValue = TokenFact[this.LeftIndex].AsList[this.LeftSubIndex];
					}
					else
					{
						LeftValue = TokenFact[this.LeftIndex];
					}
					if (this.RightSubIndex != -1)
					{
						Result = LeftValue.Equals(AContext.Fact[this.RightIndex].AsList[this.RightSubIndex]);
					}
					else
					{
						Result = LeftValue.Equals(AContext.Fact[this.RightIndex]);
					}
					break;
			}
			// Not-equals flips the outcome: equal values give true here, and the test then returns
			// false.
			if (this.SlotTestType == SolriRio.AI.Inference.TSlotTestType.sttNotEquals)
			{
				Result = Result == false;
			}
			return Result;
		}
		
		/// <summary>
		/// Single-slot tests print only the slot names; any other type also prints both
		/// sub-indices.
		/// </summary>
		public override string ToString()
		{
			string Result = base.ToString() + " " + Borland.Vcl.Units.TypInfo.GetEnumName(typeof(SolriRio.AI.Inference.TJoinTestType), (byte)this.JoinTestType);
			Result = Result + " TokenIdx: " + Borland.Vcl.Units.SysUtils.IntToStr(this.TokenIndex);
			switch (this.JoinTestType)
			{
				case SolriRio.AI.Inference.TTemplateSlotType.tstSlot:
					Result = Result + " Left: " + this.LeftIndex;
					Result = Result + " Right: " + this.RightIndex;
					break;
				default:
					Result = Result + " Left: " + this.LeftIndex + " " + Borland.Vcl.Units.SysUtils.IntToStr(this.LeftSubIndex);
					Result = Result + " Right: " + this.RightIndex + " " + Borland.Vcl.Units.SysUtils.IntToStr(this.RightSubIndex);
					break;
			}
			return Result;
		}
		
		static TIEJoinTest()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IESlotTest).TypeHandle);
			return;
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public string LeftIndex
		{
			get
			{
				return this.FLeftIndex;
			}
			set
			{
				this.FLeftIndex = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public int LeftSubIndex
		{
			get
			{
				return this.FLeftSubIndex;
			}
			set
			{
				this.FLeftSubIndex = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public string RightIndex
		{
			get
			{
				return this.FRightIndex;
			}
			set
			{
				this.FRightIndex = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public int RightSubIndex
		{
			get
			{
				return this.FRightSubIndex;
			}
			set
			{
				this.FRightSubIndex = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public int TokenIndex
		{
			get
			{
				return this.FTokenIndex;
			}
			set
			{
				this.FTokenIndex = value;
			}
		}
		
		[SolriRio.AI.Inference.TJoinTestType()]
		[System.ComponentModel.BrowsableAttribute(true)]
		public SolriRio.AI.Inference.TTemplateSlotType JoinTestType
		{
			[return: SolriRio.AI.Inference.TJoinTestType()]
			get
			{
				return this.FJoinTestType;
			}
			[param: SolriRio.AI.Inference.TJoinTestType()]
			set
			{
				this.FJoinTestType = value;
			}
		}

		public TIEJoinTest() : base()
		{
			return;
		}

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class MetaClass : SolriRio.AI.Inference.TIESlotTest.TIESlotTestClass
		{
			public static TIEJoinTest.MetaClass Instance;
			public MetaClass() : base()
			{
				this.FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TIEJoinTest).TypeHandle;
				this.FClassParent = SolriRio.AI.Inference.TIESlotTest.TIESlotTestClass.Instance;
			}
			
			static MetaClass()
			{
				SolriRio.AI.Inference.TIEJoinTest.MetaClass.Instance = new SolriRio.AI.Inference.TIEJoinTest.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TIEJoinTest).TypeHandle);
				return;
			}
			
			public virtual object __n44d8890f883820620ec58307(SolriRio.AI.Inference.TSlotTestType SlotTestType, [System.Runtime.InteropServices.InAttribute()] string LeftIndex, int LeftSubIndex, [System.Runtime.InteropServices.InAttribute()] string RightIndex, int RightSubIndex, int TokenIndex)
			{
				return new SolriRio.AI.Inference.TIEJoinTest(SlotTestType, LeftIndex, LeftSubIndex, RightIndex, RightSubIndex, TokenIndex);
			}
			
			public virtual object __n44d8890f883820620ec58307(SolriRio.AI.Inference.TSlotTestType SlotTestType, [System.Runtime.InteropServices.InAttribute()] string LeftIndex, [System.Runtime.InteropServices.InAttribute()] string RightIndex, int TokenIndex)
			{
				return new SolriRio.AI.Inference.TIEJoinTest(SlotTestType, LeftIndex, RightIndex, TokenIndex);
			}
			
			public override object __n44d8890f883820620ec58307()
			{
				return new SolriRio.AI.Inference.TIEJoinTest();
			}
		}

	}

}
