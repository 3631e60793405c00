using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SolriRio.AI.Inference
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEValue")]
	public partial class TIEValue : TBugPersistent, SolriRio.AI.Inference.IIEValue, SolriRio.Common.ICloneable, System.IDisposable
	{
		void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
		TIEValueChangeEvent IIEValue.OnChange { get => get_OnChange(); set => set_OnChange(value); }
		internal bool Disposed_;
		internal TIEType FIEType;
		internal TIEValueNexus FNexus;
		internal TIEValueChangeEvent FOnChange;
		internal object FTag;
		internal object FValue;
		protected internal void AssignTo([In] IIEValue AValue)
		{
			switch (DType)
			{
				case TIEType.dtNone:
					AValue.Reset();
					break;
				case TIEType.dtAtom:
					AValue.AsAtom = FValue as string;
					break;
				case TIEType.dtString:
					AValue.AsString = FValue as string;
					break;
				case TIEType.dtInteger:
					AValue.AsInteger = (int) FValue;
					break;
				case TIEType.dtVariable:
					AValue.AsVariable = FValue as string;
					break;
				case TIEType.dtFactId:
					AValue.AsFactId = (int) FValue;
					break;
				case TIEType.dtFloat:
					AValue.AsFloat = (double) FValue;
					break;
				case TIEType.dtFunCall:
					AValue.AsFunCall = AsFunCall;
					break;
				case TIEType.dtFact:
					AValue.AsFact = AsFact;
					break;
				case TIEType.dtList:
					AValue.AsList = (IValueVector) AsList.Clone();
					break;
				case TIEType.dtDescriptor:
					AValue.AsDescriptor = (int) FValue;
					break;
				case TIEType.dtObject:
					if (IsOwningObject())
					{
						object Clone_;
						Clone_ = AsObject;
						if (Clone_ is System.ComponentModel.Component)
						{
							AValue.AsOwnedObject = Borland.Vcl.TComponentHelper.Create(Borland.Delphi.TObjectHelper.ClassType(Clone_), Borland.Vcl.TComponentHelper.get_Owner(Clone_ as System.ComponentModel.Component));
							Borland.Vcl.TPersistentHelper.Assign(AValue.AsOwnedObject as System.MarshalByRefObject, Clone_ as System.MarshalByRefObject);
						}
						else
							if (Clone_ is System.MarshalByRefObject)
								AValue.AsOwnedObject = SolriRio.Common.Units.HelperFunctions.ClonePersistentClass((System.MarshalByRefObject) Clone_, Borland.Delphi.TObjectHelper.ClassType(Clone_));
							else
								throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUncloneableValue), new object[] { Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.ClassType(Clone_)) });
					}
					else
					{
						AValue.AsObject = AsObject;
					}
					break;
				case TIEType.dtExternalAddress:
					AValue.AsExternalAddress = FValue;
					break;
				case TIEType.dtSingletons:
					AValue.AsSingletons = AsSingletons;
					break;
				case TIEType.dtFuzzy:
					AValue.AsFuzzy = AsFuzzy;
					break;
				case TIEType.dtMultiVariable:
					AValue.AsMultiVariable = FValue as string;
					break;
				case TIEType.dtSlot:
					AValue.AsSlot = FValue as string;
					break;
				case TIEType.dtMultiSlot:
					AValue.AsMultiSlot = FValue as string;
					break;
			}
		}
		protected internal virtual void Changing([In] TIEType NewType)
		{
			if (DType == TIEType.dtObject && IsOwningObject())
			{
				if (FNexus != null)
				{
					FNexus.Free();
					FNexus = null;
				}
				if (AsObject is System.ComponentModel.Component)
				{
					if (((int) Borland.Vcl.TComponentHelper.get_ComponentState(AsObject as System.ComponentModel.Component) & 8) == 0)
						Borland.Delphi.TObjectHelper.Free(AsObject);
				}
				else
				{
					Borland.Delphi.TObjectHelper.Free(AsObject);
				}
				FValue = null;
				FIEType = TIEType.dtNone;
			}
			if (DType >= TIEType.dtFunCall)
				if ((DType <= TIEType.dtList) || (DType >= TIEType.dtSingletons && DType <= TIEType.dtFuzzy))
				{
					FValue = Borland.Vcl.Units.Variants.Unassigned();
					FIEType = TIEType.dtNone;
				}
		}
		protected internal virtual void Changed()
		{
			if (FOnChange != null)
				FOnChange(this);
		}
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			if (object.Equals(AComponent, AsObject) && Operation == Borland.Vcl.TOperation.opRemove)
				Reset();
		}
		protected internal object Value
		{
			get
			{
				return FValue;
			}
		}
		protected internal TIEValueNexus Nexus
		{
			get
			{
				return FNexus;
			}
		}
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TIEValue)
			{
				Reset();
				if ((Source as TIEValue).IsOwningObject())
				{
					object Clone_;
					Clone_ = (Source as TIEValue).AsObject;
					if (Clone_ is System.ComponentModel.Component)
					{
						AsOwnedObject = Borland.Vcl.TComponentHelper.Create(Borland.Delphi.TObjectHelper.ClassType(Clone_), Borland.Vcl.TComponentHelper.get_Owner(Clone_ as System.ComponentModel.Component));
						Borland.Vcl.TPersistentHelper.Assign(AsOwnedObject as System.MarshalByRefObject, Clone_ as System.MarshalByRefObject);
					}
					else
						if (Clone_ is System.MarshalByRefObject)
							AsOwnedObject = SolriRio.Common.Units.HelperFunctions.ClonePersistentClass((System.MarshalByRefObject) Clone_, Borland.Delphi.TObjectHelper.ClassType(Clone_));
						else
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUncloneableValue), new object[] { Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.ClassType(Clone_)) });
				}
				else
				{
					FIEType = (Source as TIEValue).DType;
					FValue = (Source as TIEValue).Value;
				}
				FTag = (Source as TIEValue).Tag;
				Changed();
			}
			else
			{
				base.Assign(Source);
			}
		}
		public void Assign([In] [Borland.Delphi.IInterface] object AValue)
		{
			object Clone_;
			IIEValue IEV;
			IEV = (IIEValue) AValue;
			Reset();
			FIEType = IEV.DType;
			FTag = IEV.Tag;
			switch (IEV.DType)
			{
				case TIEType.dtAtom:
					FValue = IEV.AsAtom;
					break;
				case TIEType.dtString:
					FValue = IEV.AsString;
					break;
				case TIEType.dtInteger:
					FValue = IEV.AsInteger;
					break;
				case TIEType.dtVariable:
					FValue = IEV.AsVariable;
					break;
				case TIEType.dtFactId:
					FValue = IEV.AsFactId;
					break;
				case TIEType.dtFloat:
					FValue = IEV.AsFloat;
					break;
				case TIEType.dtFunCall:
					FValue = IEV.AsFunCall;
					break;
				case TIEType.dtFact:
					FValue = IEV.AsFact;
					break;
				case TIEType.dtList:
					IValueVector ClonedList;
					ClonedList = (IValueVector) IEV.AsList.Clone();
					FValue = ClonedList;
					break;
				case TIEType.dtDescriptor:
					FValue = IEV.AsDescriptor;
					break;
				case TIEType.dtObject:
					if (IEV.IsOwningObject())
					{
						FIEType = TIEType.dtNone;
						Clone_ = IEV.AsObject;
						if (Clone_ is System.ComponentModel.Component)
						{
							AsOwnedObject = Borland.Vcl.TComponentHelper.Create(Borland.Delphi.TObjectHelper.ClassType(Clone_), Borland.Vcl.TComponentHelper.get_Owner(Clone_ as System.ComponentModel.Component));
							Borland.Vcl.TPersistentHelper.Assign(AsOwnedObject as System.MarshalByRefObject, Clone_ as System.MarshalByRefObject);
						}
						else
							if (Clone_ is System.MarshalByRefObject)
								AsOwnedObject = SolriRio.Common.Units.HelperFunctions.ClonePersistentClass((System.MarshalByRefObject) Clone_, Borland.Delphi.TObjectHelper.ClassType(Clone_));
							else
								throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SUncloneableValue), new object[] { Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.ClassType(Clone_)) });
					}
					else
					{
						FValue = IEV.AsObject;
					}
					break;
				case TIEType.dtExternalAddress:
					FValue = IEV.AsExternalAddress;
					break;
				case TIEType.dtSingletons:
					FValue = IEV.AsSingletons;
					break;
				case TIEType.dtFuzzy:
					FValue = IEV.AsFuzzy;
					break;
				case TIEType.dtMultiVariable:
					FValue = IEV.AsMultiVariable;
					break;
				case TIEType.dtSlot:
					FValue = IEV.AsSlot;
					break;
				case TIEType.dtMultiSlot:
					FValue = IEV.AsMultiSlot;
					break;
				default:
					break;
			}
			Changed();
		}
		public TIEValue()
			: base()
		{
		}
		public TIEValue([In] string Value, [DefaultParameterValue(TIEType.dtAtom)] TIEType IEType)
			: base()
		{
			if ((IEType >= TIEType.dtAtom && IEType <= TIEType.dtString) || IEType == TIEType.dtVariable || (IEType >= TIEType.dtMultiVariable && IEType <= TIEType.dtMultiSlot))
			{
				FIEType = IEType;
				FValue = Value;
			}
			else
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SInvalidValueType));
		}
		public TIEValue([In] int Value, [DefaultParameterValue(TIEType.dtInteger)] TIEType IEType)
			: base()
		{
			switch (IEType)
			{
				case TIEType.dtInteger:
				case TIEType.dtFactId:
				case TIEType.dtDescriptor:
					FIEType = IEType;
					FValue = Value;
					return;
				default:
					break;
			}
			throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SInvalidValueType));
		}
		public TIEValue([In] object Value, bool Owned)
			: base()
		{
			if (Owned)
				AsOwnedObject = Value;
			else
			{
				FIEType = TIEType.dtObject;
				FValue = Value;
			}
		}
		public TIEValue([In][Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))] Borland.Delphi.TClass Value)
			: base()
		{
			FIEType = TIEType.dtClass;
			FValue = Value;
		}
		public TIEValue([In] double Value)
			: base()
		{
			FIEType = TIEType.dtFloat;
			FValue = Value;
		}
		public TIEValue([In] IFact Value)
			: base()
		{
			FIEType = TIEType.dtFact;
			FValue = Value;
		}
		public TIEValue([In] IFunCall Value)
			: base()
		{
			FIEType = TIEType.dtFunCall;
			FValue = Value;
		}
		public TIEValue([In] SolriRio.AI.FuzzyLogic.IFuzzySet Value)
			: base()
		{
			FIEType = TIEType.dtFuzzy;
			FValue = Value;
		}
		public TIEValue([In] IValueVector Value)
			: base()
		{
			FIEType = TIEType.dtList;
			FValue = Value;
		}
		public TIEValue([In] ISingletonsVector Value)
			: base()
		{
			FIEType = TIEType.dtSingletons;
			FValue = Value;
		}
		public TIEValue([In] IIEValue Value)
			: base()
		{
			Assign((object) Value);
		}
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FOnChange = null;
				Reset();
				FNexus.Free();
				FNexus = null;
				Disposed_ = true;
			}
		}
		[return: Borland.Delphi.IInterface]
		public virtual object Clone()
		{
			return HelperFunctions.ClonePersistentClass(this, this.ClassType()) as TIEValue;
		}
		public bool Equals([In] [Borland.Delphi.IInterface] object AValue)
		{
			object ValueIntf;
			if (Borland.Vcl.Units.SysUtils.Supports(AValue, typeof(SolriRio.AI.Inference.IIEValue).TypeHandle, out ValueIntf))
				return Equals(ValueIntf as IIEValue);
			else
				return false;
		}
		public virtual bool Equals([In] IIEValue AValue)
		{
			if ((object) this == (object) AValue)
				return true;
			if (AValue == null)
				return false;
			if (DType != AValue.DType && DType != TIEType.dtFuzzy)
			{
				if (AValue.DType == TIEType.dtFuzzy)
					return AValue.Equals(this);
				return false;
			}
			switch (DType)
			{
				case TIEType.dtNone:
					return true;
				case TIEType.dtInteger:
				case TIEType.dtFactId:
				case TIEType.dtDescriptor:
					return AsInteger == AValue.AsInteger;
				case TIEType.dtFloat:
					return AsFloat == AValue.AsFloat;
				case TIEType.dtAtom:
				case TIEType.dtString:
				case TIEType.dtVariable:
				case TIEType.dtMultiVariable:
				case TIEType.dtSlot:
				case TIEType.dtMultiSlot:
					return Borland.Delphi.Units.System.CompareStr(AsString, AValue.AsString) == 0;
				case TIEType.dtFunCall:
					return AsFunCall.Equals(AValue.AsFunCall);
				case TIEType.dtFact:
					return AsFact.Equals((object) AValue.AsFact);
				case TIEType.dtList:
					return AsList.Equals(AValue.AsList);
				case TIEType.dtObject:
					return object.Equals(AsObject, AValue.AsObject);
				case TIEType.dtExternalAddress:
					return object.Equals(AsExternalAddress, AValue.AsExternalAddress);
				case TIEType.dtSingletons:
					return AsSingletons.Equals((object) AValue);
				case TIEType.dtFuzzy:
					return ((SolriRio.Common.ICloneable) AsFuzzy).Equals((object) AValue);
				default:
					break;
			}
			return false;
		}
		public virtual bool EqualsStar([In] IIEValue AValue)
		{
			if (DType != TIEType.dtFunCall || AValue.DType == TIEType.dtFunCall)
				if (DType != TIEType.dtFuzzy && AValue.DType == TIEType.dtFuzzy)
					return AValue.EqualsStar(this);
				else
				{
					switch (DType)
					{
						case TIEType.dtNone:
							return true;
						case TIEType.dtInteger:
						case TIEType.dtFactId:
						case TIEType.dtDescriptor:
							return AsInteger == AValue.AsInteger;
						case TIEType.dtFloat:
							return AsFloat == AValue.AsFloat;
						case TIEType.dtAtom:
						case TIEType.dtString:
						case TIEType.dtVariable:
						case TIEType.dtMultiVariable:
						case TIEType.dtSlot:
						case TIEType.dtMultiSlot:
							return Borland.Delphi.Units.System.CompareStr(AsString, AValue.AsString) == 0;
						case TIEType.dtFunCall:
							return AsFunCall.Equals(AValue.AsFunCall);
						case TIEType.dtFact:
							return AsFact.Equals((object) AValue.AsFact);
						case TIEType.dtList:
							return AsList.Equals(AValue.AsList);
						case TIEType.dtObject:
							return object.Equals(AsObject, AValue.AsObject);
						case TIEType.dtExternalAddress:
							return object.Equals(AsExternalAddress, AValue.AsExternalAddress);
						case TIEType.dtSingletons:
							return AsSingletons.Equals((object) AValue);
						case TIEType.dtFuzzy:
							return ((SolriRio.Common.ICloneable) AsFuzzy).Equals((object) AValue);
						default:
							break;
					}
				}
			return false;
		}
		public override int GetHashCode()
		{
			switch (DType)
			{
				case TIEType.dtInteger:
				case TIEType.dtFactId:
				case TIEType.dtFloat:
				case TIEType.dtDescriptor:
				case TIEType.dtExternalAddress:
					return AsInteger;
				case TIEType.dtAtom:
				case TIEType.dtString:
				case TIEType.dtVariable:
				case TIEType.dtFuzzy:
				case TIEType.dtMultiVariable:
				case TIEType.dtSlot:
				case TIEType.dtMultiSlot:
					return (int) SolriRio.AI.Inference.Units.IEHelperFunctions.CalculateHash(AsString);
				case TIEType.dtFact:
					return AsFact.HashCode;
				case TIEType.dtFunCall:
					return AsFunCall.HashCode;
				case TIEType.dtList:
					return AsList.HashCode;
				case TIEType.dtSingletons:
					return AsSingletons.HashCode;
				case TIEType.dtObject:
				case TIEType.dtClass:
					return Value.GetHashCode();
				case TIEType.dtNone:
					break;
			}
			return 0;
		}
		public string GetAsAtom()
		{
			return AsString;
		}
		public int GetAsDescriptor()
		{
			if (DType != TIEType.dtDescriptor)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "descriptor", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return (int) Value;
		}
		public object GetAsExternalAddress()
		{
			switch (DType)
			{
				case TIEType.dtObject:
				case TIEType.dtExternalAddress:
					return Value;
			}
			throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "External Address", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
		}
		public int GetAsFactId()
		{
			if (((int) SolriRio.AI.Inference.Units.IEConsts.IEFactTypes & (1 << (int) DType)) == 0)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "fact id", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return (int) Value;
		}
		public double GetAsFloat()
		{
			return AsNumeric;
		}
		public IFunCall GetAsFunCall()
		{
			if (DType != TIEType.dtFunCall)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "function call", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return (IFunCall) Value;
		}
		public SolriRio.AI.FuzzyLogic.IFuzzySet GetAsFuzzy()
		{
			if (DType != TIEType.dtFuzzy)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "fuzzy value", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return (SolriRio.AI.FuzzyLogic.IFuzzySet) Value;
		}
		public object GetAsOwnedObject()
		{
			if (DType != TIEType.dtObject)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "object", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return Value;
		}
		public int GetAsInteger()
		{
			int Result_ = default;
			double Val_;
			int Code_ = default;
			long Temp_;
			switch (DType)
			{
				case TIEType.dtFloat:
					Temp_ = Borland.Delphi.Units.System.Round((double) Value);
					if (Temp_ < int.MinValue || Temp_ > int.MaxValue)
						throw (System.Exception) Borland.Delphi.Units.System.CreateRangeError();
					Result_ = (int) Temp_;
					break;
				case TIEType.dtInteger:
				case TIEType.dtFactId:
				case TIEType.dtDescriptor:
				case TIEType.dtExternalAddress:
					Result_ = (int) Value;
					break;
				case TIEType.dtAtom:
				case TIEType.dtString:
					Result_ = Borland.Delphi.Units.System.StrToInt(AsString, ref Code_);
					if (Code_ != 0)
					{
						Val_ = Borland.Delphi.Units.System.StrToFloat(AsString, ref Code_);
						if (Code_ != 0)
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "integer", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
						Temp_ = Borland.Delphi.Units.System.Round(Val_);
						if (Temp_ < int.MinValue || Temp_ > int.MaxValue)
							throw (System.Exception) Borland.Delphi.Units.System.CreateRangeError();
						Result_ = (int) Temp_;
					}
					break;
				case TIEType.dtFuzzy:
					Temp_ = checked((long) System.Math.Round(AsFuzzy.Defuzzify()));
					if (Temp_ < int.MinValue || Temp_ > int.MaxValue)
						throw (System.Exception) Borland.Delphi.Units.System.CreateRangeError();
					Result_ = (int) Temp_;
					break;
				case TIEType.dtNone:
				default:
					throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "integer", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			}
			return Result_;
		}
		public IValueVector GetAsList()
		{
			if (DType != TIEType.dtList)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "list", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return (IValueVector) Value;
		}
		public string GetAsMultiSlot()
		{
			return AsString;
		}
		public string GetAsMultiVariable()
		{
			return AsString;
		}
		public string GetAsSlot()
		{
			return AsString;
		}
		public string GetAsString()
		{
			if (((int) SolriRio.AI.Inference.Units.IEConsts.IEStringTypes & (1 << (int) DType)) != 0)
				return Value as string;
			else if (DType == TIEType.dtInteger)
				return Borland.Vcl.Units.SysUtils.IntToStr((int) Value);
			else if (DType == TIEType.dtFloat)
				return Borland.Vcl.Units.SysUtils.Format("%.4f", new object[] { (double) Value });
			else if (DType == TIEType.dtFuzzy)
				return AsFuzzy.ToString();
			else
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "string", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
		}
		public string GetAsVariable()
		{
			return AsString;
		}
		public IFact GetAsFact()
		{
			if (DType != TIEType.dtFact)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "fact", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return (IFact) Value;
		}
		public double GetAsNumeric()
		{
			double Result_ = default;
			int Code_ = default;
			switch (DType)
			{
				case TIEType.dtFloat:
					Result_ = (double) Value;
					break;
				case TIEType.dtInteger:
				case TIEType.dtFactId:
				case TIEType.dtDescriptor:
					Result_ = (int) Value;
					break;
				case TIEType.dtAtom:
				case TIEType.dtString:
					if ((object) this == (object) SolriRio.AI.Inference.Units.IEValue.FCNil)
						Result_ = 0;
					else
					{
						Result_ = Borland.Delphi.Units.System.StrToFloat(AsString, ref Code_);
						if (Code_ != 0)
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "numeric", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
					}
					break;
				case TIEType.dtFuzzy:
					Result_ = AsFuzzy.Defuzzify();
					break;
				case TIEType.dtNone:
				case TIEType.dtVariable:
				case TIEType.dtFunCall:
				case TIEType.dtList:
				case TIEType.dtObject:
				case TIEType.dtExternalAddress:
				case TIEType.dtSingletons:
				default:
					throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "numeric", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			}
			return Result_;
		}
		public object GetAsObject()
		{
			if (DType != TIEType.dtObject)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "object", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return FValue;
		}
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass GetAsClass()
		{
			if (DType != TIEType.dtClass)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "class", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return Borland.Delphi.Units.System.ClassType(Value);
		}
		public ISingletonsVector GetAsSingletons()
		{
			if (DType != TIEType.dtSingletons)
				throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNotCorrectType), new object[] { "singletons", ToString, SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
			return (ISingletonsVector) Value;
		}
		public virtual string GetToString()
		{
			string Result_ = default;
			Result_ = "<UNKNOWN>";
			switch (DType)
			{
				case TIEType.dtNone:
					return SolriRio.AI.Inference.Units.IEValue.FCNil.ToString;
				case TIEType.dtClass:
					return Borland.Delphi.TObjectHelper.ClassName(AsClass);
				case TIEType.dtString:
					Result_ = Borland.Vcl.Units.SysUtils.StringReplace(AsString, "\\", "\\\\", Borland.Vcl.TReplaceFlags.rfReplaceAll);
					// Then add quotes around the string
					Result_ = "\"" + Borland.Vcl.Units.SysUtils.StringReplace(Result_, "\"", "\\\"", Borland.Vcl.TReplaceFlags.rfReplaceAll) + "\"";
					break;
				case TIEType.dtInteger:
					Result_ = SysUtils.IntToStr(AsInteger);
					break;
				case TIEType.dtVariable:
					Result_ = "?" + AsVariable;
					break;
				case TIEType.dtFactId:
					Result_ = "<Fact-" + SysUtils.IntToStr(AsFactId) + ">";
					break;
				case TIEType.dtFloat:
					Result_ = SysUtils.Format("%.4f", new object[] { AsFloat });
					break;
				case TIEType.dtFunCall:
					Result_ = AsFunCall.ToString();
					break;
				case TIEType.dtFact:
					Result_ = AsFact.ToString();
					break;
				case TIEType.dtList:
					Result_ = AsList.ToString();
					break;
				case TIEType.dtObject:
					if (AsObject == null)
					{
						Result_ = "";
					}
					else
						if (AsObject is SolriRio.AI.Inference.TBindingInfo)
							Result_ = "<" + Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.ClassType(AsObject)) + ": " + (AsObject as TBindingInfo).ToString() + ">";
						else
							Result_ = "<Object: " + Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.ClassType(AsObject)) + ">";
					break;
				case TIEType.dtExternalAddress:
					Result_ = "<External-Address: " + Borland.Vcl.Units.SysUtils.IntToStr((int) AsExternalAddress) + ">";
					break;
				case TIEType.dtSingletons:
					Result_ = AsSingletons.ToString();
					break;
				case TIEType.dtFuzzy:
					Result_ = AsFuzzy.ToString();
					break;
				case TIEType.dtMultiVariable:
					Result_ = "$?" + AsMultiVariable;
					break;
				case TIEType.dtAtom:
				case TIEType.dtSlot:
				case TIEType.dtMultiSlot:
					Result_ = AsAtom;
					break;
				default:
					break;
			}
			return Result_;
		}
		public TIEType GetDType()
		{
			return FIEType;
		}
		public TIEValueChangeEvent GetOnChange()
		{
			return FOnChange;
		}
		public void SetOnChange([In] TIEValueChangeEvent Value)
		{
			FOnChange = Value;
		}
		public virtual void SetAsAtom([In] string Value)
		{
			Changing(TIEType.dtAtom);
			FIEType = TIEType.dtAtom;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsClass([In][Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))] Borland.Delphi.TClass Value)
		{
			Changing(TIEType.dtClass);
			FIEType = TIEType.dtClass;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsDescriptor([In] int Value)
		{
			Changing(TIEType.dtDescriptor);
			FIEType = TIEType.dtDescriptor;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsExternalAddress([In] object Value)
		{
			Changing(TIEType.dtExternalAddress);
			FIEType = TIEType.dtExternalAddress;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsFactId([In] int Value)
		{
			Changing(TIEType.dtFactId);
			FIEType = TIEType.dtFactId;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsFact([In] IFact Value)
		{
			Changing(TIEType.dtFact);
			FValue = Value;
			FIEType = TIEType.dtFact;
			Changed();
		}
		public virtual void SetAsFloat([In] double Value)
		{
			Changing(TIEType.dtFloat);
			FIEType = TIEType.dtFloat;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsFunCall([In] IFunCall Value)
		{
			Changing(TIEType.dtFunCall);
			FIEType = TIEType.dtFunCall;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsFuzzy([In] SolriRio.AI.FuzzyLogic.IFuzzySet Value)
		{
			Changing(TIEType.dtFuzzy);
			FIEType = TIEType.dtFuzzy;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsInteger([In] int Value)
		{
			Changing(TIEType.dtInteger);
			FIEType = TIEType.dtInteger;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsList([In] IValueVector Value)
		{
			Changing(TIEType.dtList);
			FIEType = TIEType.dtList;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsMultiSlot([In] string Value)
		{
			Changing(TIEType.dtMultiSlot);
			FIEType = TIEType.dtMultiSlot;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsMultiVariable([In] string Value)
		{
			Changing(TIEType.dtMultiVariable);
			FIEType = TIEType.dtMultiVariable;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsObject([In] object Value)
		{
			Changing(TIEType.dtObject);
			FIEType = TIEType.dtObject;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsSlot([In] string Value)
		{
			Changing(TIEType.dtSlot);
			FIEType = TIEType.dtSlot;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsSingletons([In] ISingletonsVector Value)
		{
			Changing(TIEType.dtSingletons);
			FIEType = TIEType.dtSingletons;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsString([In] string Value)
		{
			Changing(TIEType.dtString);
			FIEType = TIEType.dtString;
			FValue = Value;
			Changed();
		}
		public virtual void SetAsOwnedObject([In] object Value)
		{
			Changing(TIEType.dtObject);
			FIEType = TIEType.dtObject;
			FValue = Value;
			if (Value is System.ComponentModel.Component)
			{
				FNexus = new TIEValueNexus(this);
				Borland.Vcl.TComponentHelper.FreeNotification(Value as System.ComponentModel.Component, (System.ComponentModel.Component) FNexus);
			}
			else
				FNexus = null;
			Changed();
		}
		public virtual void SetAsVariable([In] string Value)
		{
			Changing(TIEType.dtVariable);
			FIEType = TIEType.dtVariable;
			FValue = Value;
			Changed();
		}
		[return: Borland.Vcl.Variant]
		public object GetTag()
		{
			return FTag;
		}
		public virtual void SetTag([In] [Borland.Vcl.Variant] object Value)
		{
			FTag = Value;
		}
		public bool IsOwningObject()
		{
			if (DType == TIEType.dtObject && FNexus != null)
				return true;
			else
				return false;
		}
		public virtual void Reset()
		{
			Changing(TIEType.dtNone);
			FValue = Borland.Vcl.Units.Variants.Unassigned();
			FIEType = TIEType.dtNone;
		}
		[Browsable(false)]
		public object AsExternalAddress
		{
			get
			{
				return GetAsExternalAddress();
			}
			[param: In]
			set
			{
				SetAsExternalAddress(value);
			}
		}
		[Browsable(false)]
		public string ToString
		{
			get
			{
				return GetToString();
			}
		}
		[Browsable(false)]
		public int HashCode
		{
			get
			{
				return GetHashCode();
			}
		}
		public virtual IIEValue Resolve(object Context)
		{
			IIEValue Result_ = default;
			TBinding BoundValue;
			TBindingInfo BindInfo;
			IFact BoundFact;
			SolriRio.AI.FuzzyLogic.IFuzzyParser Parser;
			ISingletonsVector Singletons;
			object ParserIntf;
			bool HasParser;
			switch (DType)
			{
				case TIEType.dtVariable:
					{
						if (Context is TIEContext == false)
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNoContext), new object[] { SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
						BoundValue = (Context as TIEContext).FindBinding(Value as string);
						if (BoundValue == null || BoundValue.Value == null)
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SCorruptedVariable), new object[] { Value as string });
						Result_ = BoundValue.Value;
					}
					break;
				case TIEType.dtFunCall:
					Result_ = ((IFunCall) Value).Execute(Context);
					break;
				case TIEType.dtObject:
					if (AsObject is TBindingInfo)
					{
						if (Context is TIEContext == false)
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNoContext), new object[] { SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
						BindInfo = AsObject as TBindingInfo;
						if (BindInfo.FactIndex == (Context as TIEContext).Token.Count && (Context as TIEContext).Fact != null)
							BoundFact = (Context as TIEContext).Fact;
						else
							BoundFact = (Context as TIEContext).Token[BindInfo.FactIndex];
						if (Borland.Delphi.Units.System.CompareStr(BindInfo.SlotIndex, SolriRio.AI.Inference.Units.IEConsts.SPatternBinding) == 0)
							Result_ = new TIEValue(BoundFact.ID, TIEType.dtFactId);
						else
							if (BindInfo.SubIndex == -1)
								Result_ = BoundFact[BindInfo.SlotIndex];
							else
								Result_ = BoundFact[BindInfo.SlotIndex].AsList[BindInfo.SubIndex];
					}
					else
						Result_ = this;
					break;
				case TIEType.dtSingletons:
					Result_ = new TIEValue((SolriRio.AI.FuzzyLogic.IFuzzySet) new TIEFuzzySet(null, ""));
					Singletons = AsSingletons;
					HasParser = Borland.Vcl.Units.SysUtils.Supports((object) Singletons.Parser, typeof(SolriRio.AI.FuzzyLogic.IFuzzyParser).TypeHandle, out ParserIntf);
					Parser = ParserIntf as SolriRio.AI.FuzzyLogic.IFuzzyParser;
					if (HasParser)
					{
						Result_.AsFuzzy.Parser = Parser;
					}
					Result_.AsFuzzy.BeginUpdate();
					try
					{
						int LastIndex = Singletons.Count - 1;
						for (int I = 0; I <= LastIndex; I++)
						{
							Result_.AsFuzzy.Add(Singletons[I].Resolve(Context).AsNumeric, Singletons.get_YValues(I).Resolve(Context).AsNumeric);
						}
						Result_.AsFuzzy.Name = Result_.AsFuzzy.ValuesToString;
					}
					finally
					{
						Result_.AsFuzzy.EndUpdate();
					}
					break;
				case TIEType.dtMultiVariable:
					{
						if (Context is TIEContext == false)
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SNoContext), new object[] { SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(DType) });
						BoundValue = (Context as TIEContext).FindBinding(Value as string);
						if (BoundValue == null || BoundValue.Value == null)
							throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), SolriRio.AI.Inference.Units.IEConsts.SCorruptedVariable), new object[] { Value as string });
						Result_ = BoundValue.Value;
					}
					break;
				default:
					Result_ = this;
					break;
			}
			return Result_;
		}
		[Browsable(true)]
		public TIEType DType
		{
			get
			{
				return FIEType;
			}
		}
		[Browsable(true)]
		public string AsAtom
		{
			get
			{
				return GetAsAtom();
			}
			[param: In]
			set
			{
				SetAsAtom(value);
			}
		}
		[Browsable(true)]
		[Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass AsClass
		{
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
			get
			{
				return GetAsClass();
			}
			[param: In]
			[param: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
			set
			{
				SetAsClass(value);
			}
		}
		[Browsable(true)]
		public string AsString
		{
			get
			{
				return GetAsString();
			}
			[param: In]
			set
			{
				SetAsString(value);
			}
		}
		[Browsable(true)]
		public int AsInteger
		{
			get
			{
				return GetAsInteger();
			}
			[param: In]
			set
			{
				SetAsInteger(value);
			}
		}
		[Browsable(true)]
		public string AsVariable
		{
			get
			{
				return GetAsVariable();
			}
			[param: In]
			set
			{
				SetAsVariable(value);
			}
		}
		[Browsable(true)]
		public int AsFactId
		{
			get
			{
				return GetAsFactId();
			}
			[param: In]
			set
			{
				SetAsFactId(value);
			}
		}
		[Browsable(true)]
		public double AsFloat
		{
			get
			{
				return GetAsFloat();
			}
			[param: In]
			set
			{
				SetAsFloat(value);
			}
		}
		[Browsable(true)]
		public IFunCall AsFunCall
		{
			get
			{
				return GetAsFunCall();
			}
			[param: In]
			set
			{
				SetAsFunCall(value);
			}
		}
		[Browsable(true)]
		public SolriRio.AI.FuzzyLogic.IFuzzySet AsFuzzy
		{
			get
			{
				return GetAsFuzzy();
			}
			[param: In]
			set
			{
				SetAsFuzzy(value);
			}
		}
		[Browsable(true)]
		public double AsNumeric
		{
			get
			{
				return GetAsNumeric();
			}
		}
		[Browsable(true)]
		public IFact AsFact
		{
			get
			{
				return GetAsFact();
			}
			[param: In]
			set
			{
				SetAsFact(value);
			}
		}
		[Browsable(true)]
		public object AsObject
		{
			get
			{
				return GetAsObject();
			}
			[param: In]
			set
			{
				SetAsObject(value);
			}
		}
		[Browsable(true)]
		public object AsOwnedObject
		{
			get
			{
				return GetAsOwnedObject();
			}
			[param: In]
			set
			{
				SetAsOwnedObject(value);
			}
		}
		[Browsable(true)]
		public IValueVector AsList
		{
			get
			{
				return GetAsList();
			}
			[param: In]
			set
			{
				SetAsList(value);
			}
		}
		[Browsable(true)]
		public int AsDescriptor
		{
			get
			{
				return GetAsDescriptor();
			}
			[param: In]
			set
			{
				SetAsDescriptor(value);
			}
		}
		[Browsable(true)]
		public string AsMultiVariable
		{
			get
			{
				return GetAsMultiVariable();
			}
			[param: In]
			set
			{
				SetAsMultiVariable(value);
			}
		}
		[Browsable(true)]
		public ISingletonsVector AsSingletons
		{
			get
			{
				return GetAsSingletons();
			}
			[param: In]
			set
			{
				SetAsSingletons(value);
			}
		}
		[Browsable(true)]
		public string AsSlot
		{
			get
			{
				return GetAsSlot();
			}
			[param: In]
			set
			{
				SetAsSlot(value);
			}
		}
		[Browsable(true)]
		public string AsMultiSlot
		{
			get
			{
				return GetAsMultiSlot();
			}
			[param: In]
			set
			{
				SetAsMultiSlot(value);
			}
		}
		public event TIEValueChangeEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object) get_OnChange() == (object) value)
					set_OnChange(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIEValueChangeEvent get_OnChange()
		{
			return FOnChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TIEValueChangeEvent Value)
		{
			FOnChange = Value;
		}
		[Browsable(true)]
		[Borland.Vcl.Variant]
		public object Tag
		{
			[return: Borland.Vcl.Variant]
			get
			{
				return FTag;
			}
			[param: In]
			[param: Borland.Vcl.Variant]
			set
			{
				SetTag(value);
			}
		}
		static TIEValue()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEValue).TypeHandle);
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIEValueMeta : TBugPersistent.TBugPersistentMeta
		{
			public static TIEValue.TIEValueMeta Instance;
			public TIEValueMeta()
				: base()
			{
				FInstanceTypeHandle = typeof(TIEValue).TypeHandle;
				FClassParent = TBugPersistent.TBugPersistentMeta.Instance;
			}
			static TIEValueMeta()
			{
				Instance = new TIEValue.TIEValueMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIEValue).TypeHandle);
			}
			public override object Create()
			{
				return new TIEValue();
			}
			public virtual object Create([In] string Value, [DefaultParameterValue(TIEType.dtAtom)] TIEType IEType)
			{
				return new TIEValue(Value, IEType);
			}
			public virtual object Create([In] int Value, [DefaultParameterValue(TIEType.dtInteger)] TIEType IEType)
			{
				return new TIEValue(Value, IEType);
			}
			public virtual object Create([In] object Value, bool Owned)
			{
				return new TIEValue(Value, Owned);
			}
			public virtual object Create([In][Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))] Borland.Delphi.TClass Value)
			{
				return new TIEValue(Value);
			}
			public virtual object Create([In] double Value)
			{
				return new TIEValue(Value);
			}
			public virtual object Create([In] IFact Value)
			{
				return new TIEValue(Value);
			}
			public virtual object Create([In] IFunCall Value)
			{
				return new TIEValue(Value);
			}
			public virtual object Create([In] SolriRio.AI.FuzzyLogic.IFuzzySet Value)
			{
				return new TIEValue(Value);
			}
			public virtual object Create([In] IValueVector Value)
			{
				return new TIEValue(Value);
			}
			public virtual object Create([In] ISingletonsVector Value)
			{
				return new TIEValue(Value);
			}
			public virtual object Create([In] IIEValue Value)
			{
				return new TIEValue(Value);
			}
		}
	}
}
