/*
 * Two design-time property editors let the VCL Object Inspector pick a referenced collection item
 * from a drop-down of names instead of typing it. Each editor reads the stored object reference
 * through GetOrdValue to show a name, offers candidate names through GetValues, and in SetValue
 * maps the chosen name back to an item with IndexOf before storing it through SetOrdValue. The
 * slot editor takes its candidates from the template of the edited fact slot's collection. The
 * structure editor first walks from the edited component up to its domain, then uses the
 * property's name to choose between defined types and fact templates.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Design;
using Borland.Vcl.XmlDoc;
using SolriRio.AI.Inference.Wizards.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference.Wizards
{
    [TUnitName("SolriRio.AI.Inference.Wizards.IEWizPropertyEditors")]
    public class TSlotItemProperty : TPropertyEditor
    {
        /// <summary>The class reference of TSlotItemProperty.</summary>
        public class TSlotItemPropertyMeta : Borland.Delphi.TMetaClass
        {
            public static TSlotItemPropertyMeta Instance = new TSlotItemPropertyMeta();
            /// <summary>
            /// Class reference whose type handle is set to the editor class, so the editor type can
            /// be passed around as a metaclass value.
            /// </summary>
            public TSlotItemPropertyMeta() { FInstanceTypeHandle = typeof(TSlotItemProperty).TypeHandle; }
        }
        static TSlotItemProperty()
        {
            // Running the unit class's static constructor here means the unit's initialization has
            // completed before any editor of this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(IEWizPropertyEditors).TypeHandle);
        }

        public TSlotItemProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
        {
        }

        public override TPropertyAttributes GetAttributes()
        {
            // paValueList makes the inspector show a drop-down filled by GetValues, paSortList
            // sorts that list, and paMultiSelect keeps the editor available when several
            // components are selected.
            return TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSortList;
        }

        public override string GetValue()
        {
            // A null reference, or one that is not a template slot, is shown as an empty string
            // instead of failing on the cast.
            if (!(GetOrdValue() is TIEESTemplateSlotItem))
                return "";
            return (GetOrdValue() as TIEESTemplateSlotItem).Name;
        }

        public override void GetValues(TGetStrProc Proc)
        {
            int i;
            // The list is built from the first selected component only, even under multi-select,
            // and the direct cast throws if that component is not a fact slot item.
            TIEESFactSlotItem Slot = (TIEESFactSlotItem)GetComponent(0);

            // A slot with no owning collection, or a collection with no template, offers no
            // choices.
            if (Slot.Collection != null && Slot.Collection.Template != null)
            {
                for (
                    i = 0;
                    i <= Slot.Collection.Template.Slots.Count - 1;
                    i++
                )
                    Proc(Slot.Collection.Template.Slots[i].Name);
            }
        }

        public override void SetValue([In] string Value)
        {
            int Index;
            TIEESFactSlotItem Slot = (TIEESFactSlotItem)GetComponent(0);

            if (Slot.Collection != null && Slot.Collection.Template != null)
            {
                // Example: if the template's slots are named Age and Name, choosing Name gives
                // index 1 and that slot item is stored; a name that is not found gives -1 and
                // leaves the property unchanged.
                Index = Slot.Collection.Template.Slots.IndexOf(Value);
                if (Index > -1)
                    SetOrdValue(Slot.Collection.Template.Slots[Index]);
            }
        }
    };

    [TUnitName("SolriRio.AI.Inference.Wizards.IEWizPropertyEditors")]
    public class TStructureItemProperty : TPropertyEditor
    {
        /// <summary>The class reference of TStructureItemProperty.</summary>
        public class TStructureItemPropertyMeta : Borland.Delphi.TMetaClass
        {
            public static TStructureItemPropertyMeta Instance = new TStructureItemPropertyMeta();
            public TStructureItemPropertyMeta() { FInstanceTypeHandle = typeof(TStructureItemProperty).TypeHandle; }
        }
        static TStructureItemProperty()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEWizPropertyEditors).TypeHandle);
        }

        public TStructureItemProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
        {
        }

        /// <summary>
        /// Returns null when the first component is null, is a collection item detached from any
        /// collection, or is of a type not listed below. Rule pattern items reach the domain
        /// through their rule. Template slot items reach it through their collection's Structure,
        /// and only when that structure is a fact template that still sits in a collection.
        /// </summary>
        protected internal TIEESDomain GetDomain()
        {
            TIEESDomain Result;
            MarshalByRefObject Temp;

            Result = null;
            Temp = GetComponent(0);
            if (Temp != null)
                if (Temp is TIEESDomain)
                    Result = Temp as TIEESDomain;
                else if (
                    !(Temp is Common.TGCollectionItem)
                    || ((Temp as Common.TGCollectionItem) as TCollectionItem).Collection != null
                )
                    if (Temp is TIEESFactItem)
                        Result = (Temp as TIEESFactItem).Collection.Domain;
                    else if (Temp is TIEESRulePatternItem)
                        Result = (Temp as TIEESRulePatternItem).Collection.Rule.Domain;
                    else if (Temp is TIEESFactTemplateItem)
                        Result = (Temp as TIEESFactTemplateItem).Collection.Domain;
                    else if (Temp is TIEESTypeItem)
                        Result = (Temp as TIEESTypeItem).Collection.Domain;
                    else if (Temp is TIEESRuleItem)
                        Result = (Temp as TIEESRuleItem).Collection.Domain;
                    else if (Temp is TIEESTemplateSlotItem)
                        if (
                            !(
                                (Temp = (Temp as TIEESTemplateSlotItem).Collection.Structure)
                                    is Common.TGCollectionItem
                            )
                            || ((Temp as Common.TGCollectionItem) as TCollectionItem).Collection
                                != null
                        )
                            if (Temp is TIEESFactTemplateItem)
                                Result =
                                    (Temp as TIEESFactTemplateItem).Collection.Domain;
            return Result;
        }

        public override TPropertyAttributes GetAttributes()
        {
            return TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSortList;
        }

        public override string GetValue()
        {
            if (!(GetOrdValue() is Common.TGCollectionItem))
                return "";
            // DisplayName is used so that any collection item, whether a type or a template, can
            // be shown; a null or non-item reference shows as empty.
            return ((GetOrdValue() as Common.TGCollectionItem) as TCollectionItem).DisplayName;
        }

        public override void GetValues(TGetStrProc Proc)
        {
            int i;
            TIEESDomain Domain;

            // The property name picks the source: OrderedType and SlotType list the domain's
            // DefTypes, Template lists its FactTemplates. Any other name, or no domain, gives an
            // empty list.
            if ((Domain = GetDomain()) != null)
                if (GetName() == "OrderedType" || GetName() == "SlotType")
                {
                    for (
                        i = 0;
                        i <= Domain.DefTypes.Count - 1;
                        i++
                    )
                        Proc((Domain.DefTypes[i] as TCollectionItem).DisplayName);
                }
                else if (GetName() == "Template")
                {
                    // Fact templates are listed by Name, whereas defined types above are listed by
                    // DisplayName.
                    for (
                        i = 0;
                        i <= Domain.FactTemplates.Count - 1;
                        i++
                    )
                        Proc(Domain.FactTemplates[i].Name);
                }
        }

        public override void SetValue([In] string Value)
        {
            TIEESDomain Domain;
            int Index;

            if ((Domain = GetDomain()) != null)
                if (GetName() == "OrderedType" || GetName() == "SlotType")
                {
                    // Follows the same name-based choice as GetValues; a value that is not found
                    // leaves the property unchanged.
                    Index = Domain.DefTypes.IndexOf(Value);
                    if (Index > -1)
                        SetOrdValue(Domain.DefTypes[Index]);
                }
                else if (GetName() == "Template")
                {
                    Index = Domain.FactTemplates.IndexOf(Value);
                    if (Index > -1)
                        SetOrdValue(Domain.FactTemplates[Index]);
                }
        }
    };
}
