// Stand-in for Borland's units TypInfo and Variants (Borland.Vcl.Units.TypInfo/Variants): run-time
// type information over .NET reflection; a published property is a public instance property.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <summary>A method pointer: the handler (a delegate) in Code, its object in Data.</summary>
    public struct TMethod
    {
        public object Code;
        public object Data;
    }
}

namespace Borland.Vcl
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VariantAttribute : Attribute { }

    public enum TTypeKind
    {
        tkUnknown, tkInteger, tkChar, tkEnumeration, tkFloat, tkString, tkSet, tkClass, tkMethod, tkWChar,
        tkLString, tkWString, tkVariant, tkArray, tkRecord, tkInterface, tkInt64, tkDynArray
    }
    [Flags] public enum TTypeKinds { tkMethod = 1 << TTypeKind.tkMethod }
    /// <summary>What GetTypeData tells of a class.</summary>
    public class TTypeData { public Type ClassType; public TTypeData(Type t) { ClassType = t; } }
}

namespace Borland.Vcl.Units
{
    public class TypInfo
    {
        const BindingFlags Published = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;
        /// <summary>
        /// An unknown name raises EPropertyError with the invalid-value text and the name, where
        /// Delphi's TypInfo raises it with its unknown-property message.
        /// </summary>
        static PropertyInfo Prop(object Instance, string PropName) =>
            Instance.GetType().GetProperty(PropName, Published) ?? throw new EPropertyError(SysUtils.Format(RTLConsts.SInvalidPropertyValue, new object[0]) + ": " + PropName);

        public static string GetEnumName(Type TypeInfo, int Value) => Enum.GetName(TypeInfo, Enum.ToObject(TypeInfo, Value)) ?? Value.ToString();
        /// <summary>The ordinal of the named value (any case), -1 when there is none.</summary>
        public static int GetEnumValue(Type TypeInfo, string Name)
        {
            foreach (var n in Enum.GetNames(TypeInfo))
                if (string.Equals(n, Name, StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(Enum.Parse(TypeInfo, n));
            return -1;
        }
        /// <summary>The names of the elements in the set (bit i = element i), comma separated.</summary>
        public static string GetSetNames(Type TypeInfo, int Value, bool Brackets)
        {
            var names = new List<string>();
            for (int i = 0; i < 32; i++) if ((Value & (1 << i)) != 0) names.Add(GetEnumName(TypeInfo, i));
            var s = string.Join(",", names);
            return Brackets ? "[" + s + "]" : s;
        }
        static int SetValue(Type elem, string s)
        {
            int r = 0;
            foreach (var p in s.Trim().TrimStart('[').TrimEnd(']').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = GetEnumValue(elem, p.Trim());
                if (i < 0) throw new EPropertyError(RTLConsts.SInvalidPropertyValue);
                r |= 1 << i;
            }
            return r;
        }
        static bool IsSet(Type t) => t.IsEnum && t.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0;

        public static TTypeKind KindOf(Type t)
        {
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(ushort) || t == typeof(uint)) return TTypeKind.tkInteger;
            if (t == typeof(long) || t == typeof(ulong)) return TTypeKind.tkInt64;
            if (t == typeof(char)) return TTypeKind.tkWChar;
            if (t == typeof(bool)) return TTypeKind.tkEnumeration;
            if (t.IsEnum) return IsSet(t) ? TTypeKind.tkSet : TTypeKind.tkEnumeration;
            if (t == typeof(double) || t == typeof(float) || t == typeof(decimal) || t == typeof(TDateTime)) return TTypeKind.tkFloat;
            if (t == typeof(string)) return TTypeKind.tkWString;
            if (typeof(Delegate).IsAssignableFrom(t)) return TTypeKind.tkMethod;
            if (t.IsInterface) return TTypeKind.tkInterface;
            if (t.IsArray) return TTypeKind.tkDynArray;
            if (t.IsValueType) return TTypeKind.tkRecord;
            return TTypeKind.tkClass;
        }
        static IEnumerable<PropertyInfo> Props(Type t) =>
            t.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.GetIndexParameters().Length == 0);
        public static bool IsPublishedProp(object Instance, string PropName) =>
            Instance != null && (Instance.GetType().GetProperty(PropName, Published) != null || Instance.GetType().GetEvent(PropName, Published) != null);
        public static TTypeKind PropType(object Instance, string PropName) => KindOf(Prop(Instance, PropName).PropertyType);
        /// <summary>
        /// Only properties are listed here, so events are left out, while Delphi's GetPropList on
        /// an object also lists the event properties; the overload taking TTypeKinds adds them.
        /// </summary>
        public static MemberInfo[] GetPropList(object AObject) => Props(AObject.GetType()).Cast<MemberInfo>().ToArray();
        /// <summary>The published properties of the kinds asked for; method kinds take the events too.</summary>
        public static MemberInfo[] GetPropList(Type TypeInfo, TTypeKinds TypeKinds, bool SortList)
        {
            var l = Props(TypeInfo).Where(p => ((int)TypeKinds & (1 << (int)KindOf(p.PropertyType))) != 0).Cast<MemberInfo>();
            if (((int)TypeKinds & (1 << (int)TTypeKind.tkMethod)) != 0) l = l.Concat(TypeInfo.GetEvents(BindingFlags.Instance | BindingFlags.Public));
            return (SortList ? l.OrderBy(p => p.Name, StringComparer.OrdinalIgnoreCase) : l).ToArray();
        }
        /// <summary>
        /// Only the class type is carried; Delphi's TTypeData also tells ordinal ranges,
        /// enumeration names, parent class and property counts.
        /// </summary>
        public static TTypeData GetTypeData(Type TypeInfo) => new TTypeData(TypeInfo);

        public static object GetPropValue(object Instance, string PropName) => Prop(Instance, PropName).GetValue(Instance);
        public static int GetOrdProp(object Instance, string PropName)
        {
            var v = GetPropValue(Instance, PropName);
            return v == null ? 0 : v is bool b ? (b ? 1 : 0) : v.GetType().IsPrimitive || v is Enum ? Convert.ToInt32(v) : v.GetHashCode();
        }
        public static object GetObjectProp(object Instance, string PropName) => GetPropValue(Instance, PropName);
        public static void SetObjectProp(object Instance, string PropName, object Value) => Prop(Instance, PropName).SetValue(Instance, Value);
        public static string GetEnumProp(object Instance, string PropName) => Convert.ToString(GetPropValue(Instance, PropName));
        public static string GetSetProp(object Instance, string PropName, bool Brackets)
        {
            var p = Prop(Instance, PropName);
            return GetSetNames(p.PropertyType, Convert.ToInt32(p.GetValue(Instance)), Brackets);
        }
        public static string GetStrProp(object Instance, string PropName) => Convert.ToString(GetPropValue(Instance, PropName));
        public static double GetFloatProp(object Instance, string PropName) => Convert.ToDouble(GetPropValue(Instance, PropName));
        public static void SetOrdProp(object Instance, string PropName, int Value)
        {
            var p = Prop(Instance, PropName);
            p.SetValue(Instance, p.PropertyType.IsEnum ? Enum.ToObject(p.PropertyType, Value) : Convert.ChangeType(Value, p.PropertyType));
        }
        /// <summary>Sets the property from a value of any kind: enumerations and sets by name, numbers and strings converted.</summary>
        public static void SetPropValue(object Instance, string PropName, object Value)
        {
            var p = Prop(Instance, PropName);
            var t = p.PropertyType;
            object v;
            if (t.IsEnum && Value is string s)
                v = Enum.ToObject(t, IsSet(t) ? SetValue(t, s) : GetEnumValue(t, s) is int i && i >= 0 ? i : throw new EPropertyError(RTLConsts.SInvalidPropertyValue));
            else if (t.IsEnum) v = Enum.ToObject(t, Convert.ToInt64(Value));
            else if (t == typeof(TDateTime)) v = new TDateTime(Convert.ToDouble(Value));
            else if (t == typeof(object) || Value == null || t.IsInstanceOfType(Value)) v = Value;
            else v = Convert.ChangeType(Value, t, SysUtils.Inv);
            p.SetValue(Instance, v);
        }
        /// <summary>The handler of an event property: a property of a delegate type, or an event read through its get_ method.</summary>
        public static TMethod GetMethodProp(object Instance, string PropName)
        {
            var t = Instance.GetType();
            var d = (t.GetProperty(PropName, Published) != null ? GetPropValue(Instance, PropName)
                    : t.GetMethod("get_" + PropName, Published, null, Type.EmptyTypes, null)?.Invoke(Instance, null)) as Delegate;
            return new TMethod { Code = d, Data = d?.Target };
        }
        /// <summary>Sets the handler: the property, the event's set_ method, or else the event's handler list.</summary>
        public static void SetMethodProp(object Instance, string PropName, TMethod Value)
        {
            var t = Instance.GetType();
            if (t.GetProperty(PropName, Published) != null) { Prop(Instance, PropName).SetValue(Instance, Value.Code); return; }
            var e = t.GetEvent(PropName, Published) ?? throw new EPropertyError(RTLConsts.SInvalidPropertyValue + ": " + PropName);
            var set = t.GetMethod("set_" + PropName, Published, null, new[] { e.EventHandlerType }, null);
            // When the event has no set_ method the handler is added to the event's list, so
            // handlers set before it stay; Delphi's SetMethodProp replaces the one handler.
            if (set != null) set.Invoke(Instance, new[] { Value.Code });
            else if (Value.Code is Delegate d) e.AddEventHandler(Instance, d);
        }
    }
    public class EPropertyError : Exception { public EPropertyError(string Msg) : base(Msg) { } }

    public class Variants
    {
        /// <summary>The unassigned variant.</summary>
        public static object Unassigned() => null;
        /// <summary>
        /// Only the types in this table have codes: a value of any other type gets -1 and matches
        /// no code, whereas Delphi's VarIsType knows every variant type, arrays and objects
        /// included.
        /// </summary>
        static readonly Dictionary<Type, int> codes = new Dictionary<Type, int> {
            { typeof(short), 2 }, { typeof(int), 3 }, { typeof(float), 4 }, { typeof(double), 5 }, { typeof(TDateTime), 7 },
            { typeof(bool), 11 }, { typeof(sbyte), 16 }, { typeof(byte), 17 }, { typeof(ushort), 18 }, { typeof(uint), 19 },
            { typeof(long), 20 }, { typeof(ulong), 21 }, { typeof(char), 22 }, { typeof(string), 256 } };
        /// <summary>Whether V holds a value of the variant type code (0 for none, then one code per simple type).</summary>
        public static bool VarIsType(object V, int AVarType) => (V == null ? 0 : codes.TryGetValue(V.GetType(), out var c) ? c : -1) == AVarType;
    }
}
