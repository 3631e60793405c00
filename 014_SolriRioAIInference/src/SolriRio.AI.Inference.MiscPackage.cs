/*
 * Implements three expression functions over date-time values held as floating-point TDateTime
 * numbers: one extracts a single component, one builds a date or time from integer parts, and one
 * returns the current clock reading. Each class keeps a mode field that SetFunctionName picks by
 * comparing the new name with resource strings. The mode setter rebuilds Comment and
 * ArgumentString from the mode and the current FunctionName. Call switches on the mode at
 * evaluation time, so the name and the mode must stay in step.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;

#pragma warning disable 1030, 1591, 1634, 168
namespace SolriRio.AI.Inference
{
	[TUnitName("SolriRio.AI.Inference.MiscPackage")]
	public partial class TDecodeDateTimeFunction : TIEUserFunction
	{
		/// <summary>
		/// Selects which component Call returns; it is read back through the Decode property.
		/// </summary>
		internal TDecodeDateTimeFunctionType FDecode;
		/// <summary>
		/// Always reassigns the field and rebuilds the help text, even when the value is unchanged;
		/// an enum value outside the listed cases leaves Comment and ArgumentString as they were.
		/// </summary>
		internal void SetDecode([In]TDecodeDateTimeFunctionType Value)
		{
			FDecode = Value;
			switch (Decode)
			{
				case TDecodeDateTimeFunctionType.ddtYear:
					// Comment embeds FunctionName as it is right now, so a later rename does not
					// refresh this text unless the mode is set again.
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeYearComment), FunctionName});
					ArgumentString = " <system-date-numeric-expression>";
					break;
				case TDecodeDateTimeFunctionType.ddtMonth:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeMonthComment), FunctionName});
					ArgumentString = " <system-date-numeric-expression>";
					break;
				case TDecodeDateTimeFunctionType.ddtDay:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeDayComment), FunctionName});
					ArgumentString = " <system-date-numeric-expression>";
					break;
				case TDecodeDateTimeFunctionType.ddtHour:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeHourComment), FunctionName});
					ArgumentString = " <system-time-numeric-expression>";
					break;
				case TDecodeDateTimeFunctionType.ddtMinute:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeMinuteComment), FunctionName});
					ArgumentString = " <system-time-numeric-expression>";
					break;
				case TDecodeDateTimeFunctionType.ddtSecond:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeSecondComment), FunctionName});
					ArgumentString = " <system-time-numeric-expression>";
					break;
				case TDecodeDateTimeFunctionType.ddtMillisecond:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeMSecondComment), FunctionName});
					ArgumentString = " <system-time-numeric-expression>";
					break;
			}
		}
		
		/// <summary>
		/// Takes exactly one numeric argument, treated as a TDateTime whose integer part counts
		/// days and whose fraction is the time of day; for example 0.75 decodes to hour 18, minute
		/// 0, second 0.
		/// </summary>
		protected internal override void Call([In]IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			// The base call runs before Result is replaced, so anything it stores in Result is
			// discarded.
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue();
			double arg = FunCall[0].Resolve(Context).AsNumeric;
			// All parts start at zero because they are passed by ref; only the part matching the
			// mode is copied to Result.
			ushort Y = 0, M = 0, D = 0, H = 0, Min = 0, Sec = 0, MSec = 0;
			switch (Decode)
			{
				case TDecodeDateTimeFunctionType.ddtYear:
					SysUtils.DecodeDate((TDateTime)(arg), ref Y, ref M, ref D);
					Result.AsInteger = Y;
					break;
				case TDecodeDateTimeFunctionType.ddtMonth:
					SysUtils.DecodeDate((TDateTime)(arg), ref Y, ref M, ref D);
					Result.AsInteger = M;
					break;
				case TDecodeDateTimeFunctionType.ddtDay:
					SysUtils.DecodeDate((TDateTime)(arg), ref Y, ref M, ref D);
					Result.AsInteger = D;
					break;
				case TDecodeDateTimeFunctionType.ddtHour:
					SysUtils.DecodeTime((TDateTime)(arg), ref H, ref Min, ref Sec, ref MSec);
					Result.AsInteger = H;
					break;
				case TDecodeDateTimeFunctionType.ddtMinute:
					SysUtils.DecodeTime((TDateTime)(arg), ref H, ref Min, ref Sec, ref MSec);
					Result.AsInteger = Min;
					break;
				case TDecodeDateTimeFunctionType.ddtSecond:
					SysUtils.DecodeTime((TDateTime)(arg), ref H, ref Min, ref Sec, ref MSec);
					Result.AsInteger = Sec;
					break;
				case TDecodeDateTimeFunctionType.ddtMillisecond:
					SysUtils.DecodeTime((TDateTime)(arg), ref H, ref Min, ref Sec, ref MSec);
					Result.AsInteger = MSec;
					break;
			}
		}
		
		/// <summary>
		/// Skips all work when the name is unchanged; otherwise the base setter must run first,
		/// because the comparisons below and the Comment built in SetDecode both read FunctionName.
		/// </summary>
		protected internal override void SetFunctionName([In, TIEName]string Value)
		{
			if (FunctionName != Value)
			{
				base.SetFunctionName(Value);
				// A name that matches none of these resource strings keeps the previous mode and
				// its Comment.
				if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeYearFunctionName))
					Decode = TDecodeDateTimeFunctionType.ddtYear;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeMonthFunctionName))
					Decode = TDecodeDateTimeFunctionType.ddtMonth;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeDayFunctionName))
					Decode = TDecodeDateTimeFunctionType.ddtDay;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeHourFunctionName))
					Decode = TDecodeDateTimeFunctionType.ddtHour;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeMinFunctionName))
					Decode = TDecodeDateTimeFunctionType.ddtMinute;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeSecFunctionName))
					Decode = TDecodeDateTimeFunctionType.ddtSecond;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeMSecFunctionName))
					Decode = TDecodeDateTimeFunctionType.ddtMillisecond;
			}
		}
		
		public TDecodeDateTimeFunction() : base()
		{
			// The field is preset to the month mode, which differs from the year mode that the
			// year name selects in SetFunctionName.
			FDecode = TDecodeDateTimeFunctionType.ddtMonth;
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.DecodeYearFunctionName);
		}
		
		public override void InitMetaData()
		{
			base.InitMetaData();
			// Min and max are both 1, so every call carries exactly the one value that Call reads
			// at index 0.
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)0)]
		public TDecodeDateTimeFunctionType Decode
		{
			get
			{
				return FDecode;
			} 
			[param: In]set
			{
				SetDecode(value);
			} 
		}
		
		/// <summary>
		/// This overload sets neither the field nor the name itself; it relies on the base
		/// constructor's handling of AName.
		/// </summary>
		public TDecodeDateTimeFunction([TIEName]string AName) : base(AName)
		{
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.MiscPackage")]
	public partial class TEncodeDateTimeFunction : TIEUserFunction
	{
		/// <summary>
		/// Chooses between building a date and building a time; it also decides the maximum
		/// argument count.
		/// </summary>
		internal TEncodeDateTimeFunctionType FEncode;
		/// <summary>
		/// The maximum argument count is set here rather than in InitMetaData so that it follows
		/// the mode: 3 for a date, 4 for a time.
		/// </summary>
		internal void SetEncode([In]TEncodeDateTimeFunctionType Value)
		{
			FEncode = Value;
			switch (Encode)
			{
				case TEncodeDateTimeFunctionType.edtDate:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.EncodeDateComment), FunctionName});
					ArgumentString = " <year-integer-expression> [<month-integer-expression> [<day-integer-expression>]]";
					SetMaxArgumentCount(3);
					break;
				case TEncodeDateTimeFunctionType.edtTime:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.EncodeTimeComment), FunctionName});
					ArgumentString = " <hour-integer-expression> [<minute-integer-expression> [<second-integer-expression> [<millisecond-integer-expression>]]]";
					SetMaxArgumentCount(4);
					break;
			}
		}
		
		/// <summary>
		/// Reads the optional trailing arguments first, then the required first one, and fills any
		/// missing parts with defaults: day and month 1, minute, second and millisecond 0.
		/// </summary>
		protected internal override void Call([In]IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue();
			// These locals need no initial value, since each branch assigns every part it passes
			// to EncodeDate or EncodeTime.
			ushort Y, M, D, H, Min, Sec, MSec;
			switch (Encode)
			{
				case TEncodeDateTimeFunctionType.edtDate:
					// The checked cast raises an overflow error for a negative value or one above
					// 65535 before the encoder sees it.
					if (FunCall.ArgumentCount >= 3)
						D = checked((ushort)FunCall[2].Resolve(Context).AsInteger);
					else
						D = 1;
					if (FunCall.ArgumentCount >= 2)
						M = checked((ushort)FunCall[1].Resolve(Context).AsInteger);
					else
						M = 1;
					Y = checked((ushort)FunCall[0].Resolve(Context).AsInteger);
					// A call with only a year gives the first day of that year's first month.
					Result.AsFloat = (double)(SysUtils.EncodeDate(Y, M, D));
					break;
				case TEncodeDateTimeFunctionType.edtTime:
					// For example, arguments 6 and 30 give H=6, Min=30, Sec=0, MSec=0, and the
					// result is 390/1440 ≈ 0.2708333 of a day.
					if (FunCall.ArgumentCount >= 4)
						MSec = checked((ushort)FunCall[3].Resolve(Context).AsInteger);
					else
						MSec = 0;
					if (FunCall.ArgumentCount >= 3)
						Sec = checked((ushort)FunCall[2].Resolve(Context).AsInteger);
					else
						Sec = 0;
					if (FunCall.ArgumentCount >= 2)
						Min = checked((ushort)FunCall[1].Resolve(Context).AsInteger);
					else
						Min = 0;
					H = checked((ushort)FunCall[0].Resolve(Context).AsInteger);
					// The result holds only the time fraction, with no date part.
					Result.AsFloat = (double)(SysUtils.EncodeTime(H, Min, Sec, MSec));
					break;
			}
		}
		
		/// <summary>
		/// As with the decode function, the base setter runs before the comparisons, and an
		/// unrecognised name leaves the mode unchanged.
		/// </summary>
		protected internal override void SetFunctionName([In, TIEName]string Value)
		{
			if (Value != FunctionName)
			{
				base.SetFunctionName(Value);
				if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.EncodeDateFunctionName))
					Encode = TEncodeDateTimeFunctionType.edtDate;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.EncodeTimeFunctionName))
					Encode = TEncodeDateTimeFunctionType.edtTime;
			}
		}
		
		public TEncodeDateTimeFunction() : base()
		{
			// The field is preset to the time mode, which differs from the date mode that the date
			// name selects.
			FEncode = TEncodeDateTimeFunctionType.edtTime;
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.EncodeDateFunctionName);
		}
		
		public override void InitMetaData()
		{
			base.InitMetaData();
			// Only the minimum is set here; the maximum comes from SetEncode.
			SetMinArgumentCount(1);
		}
		
		[System.ComponentModel.DefaultValueAttribute((short)0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public TEncodeDateTimeFunctionType Encode
		{
			get
			{
				return FEncode;
			} 
			[param: In]set
			{
				SetEncode(value);
			} 
		}
		
		public TEncodeDateTimeFunction([TIEName]string AName) : base(AName)
		{
		}
	}
	
	[TUnitName("SolriRio.AI.Inference.MiscPackage")]
	public partial class TSystemDateTimeFunction : TIEUserFunction
	{
		/// <summary>
		/// Selects whether Call returns date and time together, the date only or the time only.
		/// </summary>
		internal TSystemDateTimeFunctionType FDateTimeType;
		/// <summary>
		/// Unlike the other two setters, this one changes only Comment, because all three modes
		/// take no arguments.
		/// </summary>
		internal void SetDateTimeType([In]TSystemDateTimeFunctionType Value)
		{
			FDateTimeType = Value;
			switch (DateTimeType)
			{
				case TSystemDateTimeFunctionType.sdtDateTime:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SystemDateTimeComment), FunctionName});
					break;
				case TSystemDateTimeFunctionType.sdtDate:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SystemDateComment), FunctionName});
					break;
				case TSystemDateTimeFunctionType.sdtTime:
					Comment = SysUtils.Format(IEConsts.CommentFormat, new object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SystemTimeComment), FunctionName});
					break;
			}
		}
		
		/// <summary>
		/// Each mode returns a TDateTime as a float: Now carries both the whole-day count and the
		/// time fraction, Date only the whole-day count, and Time only the fraction.
		/// </summary>
		protected internal override void Call([In]IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// A new value is built on every call, so repeated evaluations reflect the clock at
			// each call.
			Result = new TIEValue();
			switch (DateTimeType)
			{
				case TSystemDateTimeFunctionType.sdtDateTime:
					Result.AsFloat = (double)(SysUtils.Now());
					break;
				case TSystemDateTimeFunctionType.sdtDate:
					Result.AsFloat = (double)(SysUtils.Date());
					break;
				case TSystemDateTimeFunctionType.sdtTime:
					Result.AsFloat = (double)(SysUtils.Time());
					break;
			}
		}
		
		/// <summary>
		/// Matches the name against the three resource strings once the base setter has stored it;
		/// a name outside these three keeps the current mode.
		/// </summary>
		protected internal override void SetFunctionName([In, TIEName]string Value)
		{
			if (Value != FunctionName)
			{
				base.SetFunctionName(Value);
				if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SystemDateTimeFunctionName))
					DateTimeType = TSystemDateTimeFunctionType.sdtDateTime;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SystemDateFunctionName))
					DateTimeType = TSystemDateTimeFunctionType.sdtDate;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SystemTimeFunctionName))
					DateTimeType = TSystemDateTimeFunctionType.sdtTime;
			}
		}
		
		public TSystemDateTimeFunction() : base()
		{
			// The field is preset to the time mode, which differs from the date-time mode that the
			// date-time name selects.
			FDateTimeType = TSystemDateTimeFunctionType.sdtTime;
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.MiscPackage), MiscPackage.SystemDateTimeFunctionName);
		}
		
		public override void InitMetaData()
		{
			base.InitMetaData();
			// A maximum of zero means the function accepts no arguments.
			SetMaxArgumentCount(0);
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)0)]
		public TSystemDateTimeFunctionType DateTimeType
		{
			get
			{
				return FDateTimeType;
			} 
			[param: In]set
			{
				SetDateTimeType(value);
			} 
		}

		
		/// <summary>
		/// Like the other named constructors, this leaves the mode field at its default value.
		/// </summary>
		public TSystemDateTimeFunction([TIEName]string AName) : base(AName)
		{
		}
	}
}
#pragma warning restore 1030, 1591, 1634, 168
