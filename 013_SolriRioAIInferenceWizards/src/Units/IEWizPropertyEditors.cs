/*
 * Registers the wizard's design-time editors with the designer: TIEWizardEditor as the component
 * editor for TIEExpertSystemWizard, TSlotItemProperty for slot-item properties, and
 * TStructureItemProperty for structure-item references. Each editor is given to the designer
 * through its Meta Instance.
 */
namespace SolriRio.AI.Inference.Wizards.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Design.Units;
    using Borland.Vcl.Units;
    using SolriRio.AI.Inference;
    using SolriRio.AI.Inference.Units;
    using SolriRio.AI.Inference.Wizards;
    using SolriRio.Common;
    using SolriRio.Common.Units;
    using System.Runtime.CompilerServices;


    public sealed class IEWizPropertyEditors
    {
		public static void Register()
		{
			DesignIntf.RegisterComponentEditor(TIEExpertSystemWizard.TIEExpertSystemWizardMeta.Instance, TIEWizardEditor.TIEWizardEditorMeta.Instance);
			// An empty property name applies the editor to every property of that type on the
			// class; the named registrations below cover only SlotType or Template.
			DesignIntf.RegisterPropertyEditor(typeof(TIEESTemplateSlotItem), TIEESFactSlotItem.TIEESFactSlotItemMeta.Instance, "", TSlotItemProperty.TSlotItemPropertyMeta.Instance);
			DesignIntf.RegisterPropertyEditor(typeof(TGCollectionItem), TIEESStructureItem.TIEESStructureItemMeta.Instance, "", TStructureItemProperty.TStructureItemPropertyMeta.Instance);
			DesignIntf.RegisterPropertyEditor(typeof(TGCollectionItem), TIEESTemplateSlotItem.TIEESTemplateSlotItemMeta.Instance, "SlotType", TStructureItemProperty.TStructureItemPropertyMeta.Instance);
			DesignIntf.RegisterPropertyEditor(typeof(TGCollectionItem), TIEESRulePatternItem.TIEESRulePatternItemMeta.Instance, "Template", TStructureItemProperty.TStructureItemPropertyMeta.Instance);
		}

        /// <summary>
        /// Makes sure the wizard unit and the designer units are initialized before Register can
        /// run.
        /// </summary>
        static IEWizPropertyEditors()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEExpertSystemWizard).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Structures).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DesignIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DesignEditors).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            Initialization();
        }

		public static void Initialization()
		{
		}

    }

}
