namespace SolriRio.AI.Inference
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Vcl.Units;
    using SolriRio.AI.Inference.Units;

    /// <summary>
    /// A slot of a fact template: its name, the types its values may take, an optional defined
    /// type and its default. Name, default and type changes go through the template first, which
    /// keeps its slot table and cached answers in step (a slot made for a template joins it when
    /// it gets its name).
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEFacts")]
    public class TFactSlot : MarshalByRefObject, IFactSlot
    {
        internal TFactTemplate FTemplate;
        internal string FName;
        internal TIETypes FSlotType = IEConsts.IESlotTypes;
        internal IIEValue FSlotDefault;
        internal IIEDefinedType FExtendedTypeInfo;
        internal bool FDefaultDynamic;
        internal object FTag;

        public TFactSlot(TFactTemplate Template)
        {
            FTemplate = Template;
        }

        public bool GetDefaultDynamic() => FDefaultDynamic;
        public void SetDefaultDynamic([In] bool Value) => FDefaultDynamic = Value;
        public bool DefaultDynamic { get => FDefaultDynamic; set => FDefaultDynamic = value; }

        public IIEDefinedType GetExtendedTypeInfo() => FExtendedTypeInfo;
        public void SetExtendedTypeInfo([In] IIEDefinedType Value) => FExtendedTypeInfo = Value;
        public IIEDefinedType ExtendedTypeInfo { get => FExtendedTypeInfo; set => FExtendedTypeInfo = value; }

        public string GetName() => FName;
        public void SetName([TIEName] string Value)
        {
            if (FTemplate != null)
                FTemplate.NewSlotName(this, ref Value);
            FName = Value;
        }
        public string Name { get => FName; set => SetName(value); }

        public IIEValue GetSlotDefault() => FSlotDefault;
        public void SetSlotDefault([In] IIEValue Value)
        {
            if (FTemplate != null)
                FTemplate.NewSlotDefault(this, ref Value);
            FSlotDefault = Value;
        }
        public IIEValue SlotDefault { get => FSlotDefault; set => SetSlotDefault(value); }

        public TIETypes GetSlotType() => FSlotType;
        public void SetSlotType(TIETypes Value)
        {
            if (FTemplate != null)
                FTemplate.NewSlotType(this, ref Value);
            FSlotType = Value;
        }
        public TIETypes SlotType { get => FSlotType; set => SetSlotType(value); }

        [return: TIEName]
        public string GetTemplateName() => FTemplate == null ? "" : FTemplate.TemplateName;

        /// <summary>
        /// A slot is fuzzy when its values are fuzzy sets, by its own types or by its defined type.
        /// </summary>
        public bool IsFuzzy() => (FSlotType & TIETypes.dtFuzzy) != 0 || (FExtendedTypeInfo != null && (FExtendedTypeInfo.BaseTypes & TIETypes.dtFuzzy) != 0);
        public bool Fuzzy => IsFuzzy();

        /// <summary>
        /// A value is valid when its type is one the slot takes (a list: each of its values) and
        /// the slot's defined type, if any, accepts it.
        /// </summary>
        public bool IsValid([In] IIEValue Value)
        {
            if (Value.DType == TIEType.dtList && (FSlotType & IEConsts.IEMultiSlotTypes) != 0)
            {
                for (int I = 0; I < Value.AsList.ValueCount; I++)
                    if (((uint)(FSlotType | IEConsts.IEAlwaysValidTypes) & (1u << (int)Value.AsList[I].DType)) == 0)
                        return false;
            }
            else if (((uint)(FSlotType | IEConsts.IEAlwaysValidTypes) & (1u << (int)Value.DType)) == 0)
                return false;
            return FExtendedTypeInfo == null || FExtendedTypeInfo.IsValid(Value);
        }

        public string GetInvalidValueString([In] IIEValue Value)
        {
            if (FExtendedTypeInfo != null && !FExtendedTypeInfo.IsValid(Value))
                return FExtendedTypeInfo.GetInvalidValueString(Value);
            return SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), IEConsts.SInvalidValue), new object[] { Value.AsString, GetTemplateName() + "." + FName });
        }

        public IIEValue CreateValidDefault([DefaultParameterValue(false)] bool Aslist)
        {
            if (FExtendedTypeInfo != null)
                return FExtendedTypeInfo.CreateValidDefault(Aslist);
            return Aslist ? new TIEValue((IValueVector)new TValueVector()) : (IIEValue)new TIEValue();
        }

        public override string ToString() => FTemplate != null ? FTemplate.SlotToString(this) : IEClipsParser.PrettyPrint((IFactSlot)this);
        public string AsString => ToString();

        #region ICloneable
        public void Assign([In] object AValue)
        {
            if (AValue is IFactSlot Source)
            {
                SlotType = Source.SlotType;
                ExtendedTypeInfo = Source.ExtendedTypeInfo;
                DefaultDynamic = Source.DefaultDynamic;
                SlotDefault = Source.SlotDefault;
                Name = Source.Name;
            }
        }
        public void Assign(MarshalByRefObject Source) => Assign((object)Source);
        public void AssignTo(MarshalByRefObject Dest)
        {
            if (Dest is IFactSlot Slot)
                Slot.Assign(this);
        }
        /// <summary>
        /// The copy belongs to no template, so it does not join this slot's template.
        /// </summary>
        public object Clone()
        {
            TFactSlot Result = new TFactSlot(null);
            Result.Assign(this);
            return Result;
        }
        /// <summary>
        /// Types and defaults compare as the template's text gives them back (a nil or empty default
        /// writes none; the types come back as the parser reads them, a defined type's from it):
        /// an engine copies its templates through that text.
        /// </summary>
        public override bool Equals([In] object AValue)
        {
            IFactSlot Slot = AValue as IFactSlot;
            return Slot != null && string.Equals(Slot.Name, FName, StringComparison.OrdinalIgnoreCase) && TextTypes(Slot) == TextTypes(this)
                && DefaultText(Slot) == DefaultText(this);
        }
        static TIETypes TextTypes(IFactSlot Slot) => TIEClipsParser.BaseTypes(Slot.ExtendedTypeInfo != null ? Slot.ExtendedTypeInfo.BaseTypes : Slot.SlotType & ~IEConsts.IEMultiSlotTypes) | (Slot.SlotType & IEConsts.IEMultiSlotTypes);
        static string DefaultText(IFactSlot Slot)
        {
            IEClipsParser.TSlotContext Context = new IEClipsParser.TSlotContext { FactSlot = Slot };
            return IEClipsParser.GetDefaultString(ref Context) ?? "";
        }
        public override int GetHashCode() => (FName ?? "").ToUpperInvariant().GetHashCode();
        public object GetTag() => FTag;
        public void SetTag([In] object Value) => FTag = Value;
        public object Tag { get => FTag; set => FTag = value; }
        #endregion
    }
}
