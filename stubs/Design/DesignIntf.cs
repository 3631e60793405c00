// Stand-in for Borland's design-time units DesignIntf, DesignEditors and StrEdit (Borland.Vcl.Design;
// unit classes in Borland.Vcl.Design.Units): what a design package registers (components, component
// editors, property editors) is recorded; a host (the design example) looks the editors up and runs
// them on a component, with its own IDesigner.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;

namespace Borland.Vcl.Design
{
    [Flags]
    public enum TPropertyAttributes
    {
        paValueList = 1, paSubProperties = 2, paDialog = 4, paMultiSelect = 8, paSortList = 32, paReadOnly = 64, paRevertable = 128
    }

    /// <summary>The form designer as an editor sees it: told of changes, names the components it holds.</summary>
    public interface IDesigner
    {
        void Modified();
        void GetComponentNames(TTypeData TypeData, TGetStrProc Proc);
        Component GetRoot();
    }

    /// <summary>Edits one property of the selected components (the Object Inspector's row).</summary>
    public class TPropertyEditor : TPersistentObject
    {
        readonly IDesigner FDesigner;
        readonly MarshalByRefObject[] FComponents;
        PropertyInfo FProp;
        public TPropertyEditor(IDesigner ADesigner, int APropCount) { FDesigner = ADesigner; FComponents = new MarshalByRefObject[Math.Max(1, APropCount)]; }
        /// <summary>What the host sets before using the editor: the edited object and its property.</summary>
        public void SetProperty(int Index, MarshalByRefObject Instance, PropertyInfo Prop) { FComponents[Index] = Instance; FProp = Prop; }
        public IDesigner Designer => FDesigner;
        public MarshalByRefObject GetComponent(int Index) => FComponents[Index];
        public virtual string GetName() => FProp?.Name ?? "";
        public Type GetPropType() => FProp?.PropertyType;
        public virtual TPropertyAttributes GetAttributes() => TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable;
        object Get() => FProp.GetValue(FComponents[0]);
        void SetAll(object v) { foreach (var c in FComponents) if (c != null) FProp.SetValue(c, v); Modified(); }
        public object GetOrdValue() => Get();
        public void SetOrdValue(object Value) => SetAll(Value);
        public object GetObjValue() => Get();
        public void SetObjValue(object Value) => SetAll(Value);
        public virtual string GetValue() => Convert.ToString(Get()) ?? "";
        public virtual void SetValue(string Value) => Borland.Vcl.Units.TypInfo.SetPropValue(FComponents[0], FProp.Name, Value);
        public virtual void GetValues(TGetStrProc Proc) { }
        public virtual void Edit() { }
        public void Modified() => FDesigner?.Modified();
    }
    /// <summary>A property holding an object: shown by class, its own properties below.</summary>
    public class TClassProperty : TPropertyEditor
    {
        public TClassProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
        public override TPropertyAttributes GetAttributes() => TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSubProperties | TPropertyAttributes.paReadOnly;
        public override string GetValue() => "(" + (GetOrdValue() == null ? "" : TObjectHelper.ClassName(GetOrdValue())) + ")";
    }
    /// <summary>A property holding a component: shown by name, chosen from the designer's components.</summary>
    public class TComponentProperty : TPropertyEditor
    {
        public TComponentProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
        public override TPropertyAttributes GetAttributes() => TPropertyAttributes.paMultiSelect | TPropertyAttributes.paValueList | TPropertyAttributes.paSortList;
        public override string GetValue() => GetOrdValue() is Component c ? TComponentHelper.GetName(c) : "";
        public override void GetValues(TGetStrProc Proc) => Designer.GetComponentNames(new TTypeData(GetPropType()), Proc);
        public override void SetValue(string Value)
        {
            var root = Designer?.GetRoot();
            SetOrdValue(string.IsNullOrEmpty(Value) || root == null ? null : TComponentHelper.FindComponent(root, Value));
        }
    }

    /// <summary>Edits a component (the verbs of its context menu in the form designer).</summary>
    public class TComponentEditor : TPersistentObject
    {
        readonly Component FComponent;
        readonly IDesigner FDesigner;
        public TComponentEditor(Component AComponent, IDesigner ADesigner) { FComponent = AComponent; FDesigner = ADesigner; }
        public Component Component => FComponent;
        public IDesigner GetDesigner() => FDesigner;
        public virtual int GetVerbCount() => 0;
        public virtual string GetVerb(int Index) => "";
        public virtual void ExecuteVerb(int Index) { }
        /// <summary>A double click runs the first verb.</summary>
        public virtual void Edit() { if (GetVerbCount() > 0) ExecuteVerb(0); }
        public virtual void Copy() { }
    }
}

namespace Borland.Vcl.Design.Units
{
    public class DesignIntf
    {
        /// <summary>What RegisterComponentEditor recorded: component class, editor class.</summary>
        public static readonly List<KeyValuePair<TMetaClass, TMetaClass>> ComponentEditors = new List<KeyValuePair<TMetaClass, TMetaClass>>();
        /// <summary>A property editor registration.</summary>
        public class TPropertyEditorEntry { public Type PropertyType; public TMetaClass ComponentClass; public string PropertyName; public TMetaClass EditorClass; }
        public static readonly List<TPropertyEditorEntry> PropertyEditors = new List<TPropertyEditorEntry>();

        public static void RegisterComponentEditor(TMetaClass ComponentClass, TMetaClass ComponentEditor) =>
            ComponentEditors.Add(new KeyValuePair<TMetaClass, TMetaClass>(ComponentClass, ComponentEditor));
        public static void RegisterPropertyEditor(Type PropertyType, TMetaClass ComponentClass, string PropertyName, TMetaClass EditorClass) =>
            PropertyEditors.Add(new TPropertyEditorEntry { PropertyType = PropertyType, ComponentClass = ComponentClass, PropertyName = PropertyName ?? "", EditorClass = EditorClass });

        /// <summary>The component editor registered last for the component's class or its nearest ancestor, made for Component.</summary>
        public static TComponentEditor GetComponentEditor(Component Component, IDesigner Designer)
        {
            for (var t = Component.GetType(); t != null; t = t.BaseType)
                for (int i = ComponentEditors.Count - 1; i >= 0; i--)
                    if (ComponentEditors[i].Key.InstanceType() == t)
                        return (TComponentEditor)Activator.CreateInstance(ComponentEditors[i].Value.InstanceType(), new object[] { Component, Designer });
            return new TComponentEditor(Component, Designer);
        }
        /// <summary>
        /// The property editor for Instance's property PropName: the last registration whose property type
        /// fits, whose component class is Instance's (or an ancestor, or none), and whose name is the
        /// property's (or empty); null when nothing is registered for it.
        /// </summary>
        public static TPropertyEditor GetPropertyEditor(MarshalByRefObject Instance, string PropName, IDesigner Designer)
        {
            var prop = Instance.GetType().GetProperty(PropName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
            if (prop == null) return null;
            for (int i = PropertyEditors.Count - 1; i >= 0; i--)
            {
                var e = PropertyEditors[i];
                if (!e.PropertyType.IsAssignableFrom(prop.PropertyType)) continue;
                if (e.ComponentClass != null && !e.ComponentClass.InstanceType().IsInstanceOfType(Instance)) continue;
                if (e.PropertyName.Length > 0 && !string.Equals(e.PropertyName, prop.Name, StringComparison.OrdinalIgnoreCase)) continue;
                var ed = (TPropertyEditor)Activator.CreateInstance(e.EditorClass.InstanceType(), new object[] { Designer, 1 });
                ed.SetProperty(0, Instance, prop);
                return ed;
            }
            return null;
        }
    }
    public class DesignEditors { }
    public class StrEdit { }
}
