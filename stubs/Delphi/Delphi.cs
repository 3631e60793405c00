// Stand-in for Borland's Delphi for .NET runtime core (namespace Borland.Delphi): the metaclass TClass,
// TObjectHelper, the attributes the compiler put on the code, and the Delphi base types. Written from
// the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Borland.Delphi.System
{
    /// <summary>The namespace the parts name in `using` lines; what they use of it is in Borland.Delphi.</summary>
    internal static class Unit { }
}

namespace Borland.Delphi
{
    // ---- attributes the Delphi compiler wrote into the code; they only carry names ----
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TUnitNameAttribute : Attribute { public string UnitName; public TUnitNameAttribute(string unitName) { UnitName = unitName; } }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TResourceKeyStringAttribute : Attribute { }
    public enum MethodKind : uint { ClassMethodStatic = 4 }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TMethodAttribute : Attribute
    {
        public uint Kind;
        public TMethodAttribute(uint kind) { Kind = kind; }
        public TMethodAttribute(MethodKind kind) { Kind = (uint)kind; }
    }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TAliasTypeAttribute : Attribute { public Type AliasType; public TAliasTypeAttribute(Type t) { AliasType = t; } }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TSetElementTypeAttribute : Attribute { public Type ElementType; public TSetElementTypeAttribute(Type t) { ElementType = t; } }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TIdentifierAttribute : Attribute { public string Name; public TIdentifierAttribute(string name) { Name = name; } }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class IInterfaceAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ExtendedAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TSubrangeAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TInt32SubrangeAttribute : Attribute { public TInt32SubrangeAttribute(int Low, int High, Type BaseType) { } }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TUInt32SubrangeAttribute : Attribute { public TUInt32SubrangeAttribute(uint Low, uint High, Type BaseType) { } }
    /// <summary>Base of the attributes that mark a type declared as `type X = type Y`.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TUniqueTypeModifier : Attribute { }
    /// <summary>Base of the attributes that mark a class-reference type alias.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TAliasTypeBase : Attribute { }

    /// <summary>A Delphi AnsiChar: one byte.</summary>
    public enum AnsiChar : byte { }

    /// <summary>A Delphi AnsiString: its bytes (a value; default is the empty string).</summary>
    public struct AnsiString
    {
        public byte[] Data;
        public AnsiString(byte[] data) { Data = data; }
        public static implicit operator AnsiString(string s) => new AnsiString(Units.System.__nb13b4484d67b9c3774c37499(s));
        public static implicit operator string(AnsiString a) => Units.System.__n295aa26e710f203661a48328(a.Data);
        public override string ToString() => this;
    }
    /// <summary>A set of up to 8 elements, as a byte.</summary>
    [Flags] public enum TByteSet : byte { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TAliasAttribute : Attribute { public Type AliasOf; public TAliasAttribute(Type t) { AliasOf = t; } }
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TClassRefAttribute : Attribute { public Type ClassType; public TClassRefAttribute(Type t) { ClassType = t; } }
    public class EConvertError : Exception { public EConvertError(string Msg) : base(Msg) { } }

    /// <summary>A Windows BOOL: nonzero is true.</summary>
    public struct LongBool
    {
        public int Value;
        public LongBool(bool b) { Value = b ? 1 : 0; }
        public static implicit operator bool(LongBool b) => b.Value != 0;
        public static implicit operator LongBool(bool b) => new LongBool(b);
        public static explicit operator LongBool(int i) => new LongBool { Value = i };
    }

    /// <summary>Delphi's TDateTime: days since 30 Dec 1899, time as the fraction.</summary>
    public struct TDateTime : IComparable
    {
        public double Value;
        public TDateTime(double v) { Value = v; }
        public static implicit operator double(TDateTime d) => d.Value;
        public static implicit operator TDateTime(double d) => new TDateTime(d);
        public static implicit operator DateTime(TDateTime d) => DateTime.FromOADate(d.Value);
        public static implicit operator TDateTime(DateTime d) => new TDateTime(d.ToOADate());
        public int CompareTo(object o) => Value.CompareTo(o is TDateTime t ? t.Value : Convert.ToDouble(o));
        public override string ToString() => ((DateTime)this).ToString();
    }

    /// <summary>
    /// Delphi's class reference ("class of TObject"), as TMetaClass: names the class whose instances it
    /// makes (FInstanceTypeHandle), its parent class, and the virtual constructor. Every class reference is
    /// one, whichever of its names (TMetaClass, TClass, __na21253...) the parts derive theirs from.
    /// </summary>
    public class TMetaClass
    {
        public RuntimeTypeHandle FInstanceTypeHandle;
        public TClass FClassParent;
        public TMetaClass() { }
        public TMetaClass(Type t) { FInstanceTypeHandle = t.TypeHandle; }
        public Type InstanceType() => Type.GetTypeFromHandle(FInstanceTypeHandle);

        /// <summary>The virtual constructor.</summary>
        public virtual object __n44d8890f883820620ec58307() => Activator.CreateInstance(InstanceType(), true);
        public virtual object __n44d8890f883820620ec58307(global::System.ComponentModel.Component AOwner) =>
            Activator.CreateInstance(InstanceType(), new object[] { AOwner });
        public object Create() => __n44d8890f883820620ec58307();
        public object Create(global::System.ComponentModel.Component AOwner) => __n44d8890f883820620ec58307(AOwner);
        public string ClassName() => InstanceType().Name;
        public override string ToString() => ClassName();
    }

    /// <summary>The class reference under the name TClass.</summary>
    public class TClass : TMetaClass
    {
        public TClass() { }
        public TClass(Type t) : base(t) { }

        static readonly Dictionary<Type, TClass> classes = new Dictionary<Type, TClass>();
        /// <summary>A class reference as a TClass (one of another name is wrapped).</summary>
        public static TClass From(TMetaClass c) => c == null ? null : c as TClass ?? new __na21253d601aa31a4612b438b(c.InstanceType());

        /// <summary>
        /// The class reference of a type: its own nested metaclass where it has one (its static
        /// instance), else a plain one.
        /// </summary>
        public static TClass Of(Type t)
        {
            if (t == null) return null;
            lock (classes)
                if (classes.TryGetValue(t, out var c)) return c;
            TMetaClass found = null;
            foreach (var nt in t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!typeof(TMetaClass).IsAssignableFrom(nt) || nt.IsAbstract || nt.ContainsGenericParameters) continue;
                foreach (var f in nt.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (typeof(TMetaClass).IsAssignableFrom(f.FieldType) && f.GetValue(null) is TMetaClass m && m.InstanceType() == t)
                    { found = m; break; }
                if (found == null && nt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                {
                    try { var m = (TMetaClass)Activator.CreateInstance(nt, true); if (m.InstanceType() == t) found = m; } catch { }
                }
                if (found != null) break;
            }
            var r = found as TClass ?? new __na21253d601aa31a4612b438b(t);
            lock (classes)
            {
                if (classes.TryGetValue(t, out var c)) return c;
                classes[t] = r;
            }
            return r;
        }
    }

    /// <summary>TClass under its compiled name; the class references of the parts derive from either.</summary>
    public class __na21253d601aa31a4612b438b : TClass
    {
        public __na21253d601aa31a4612b438b() { }
        public __na21253d601aa31a4612b438b(Type t) : base(t) { }
    }


    /// <summary>Marks a message handler: the method Dispatch calls for message Id.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MessageMethodAttribute : Attribute { public int Id; public MessageMethodAttribute(int id) { Id = id; } }

    /// <summary>What every Delphi object can do (TObject's methods), for any .NET object.</summary>
    public static class TObjectHelper
    {
        public static __na21253d601aa31a4612b438b ClassType(this object Self)
        {
            if (Self is TMetaClass c) return c as __na21253d601aa31a4612b438b ?? new __na21253d601aa31a4612b438b(c.InstanceType());
            var m = TClass.Of(Self.GetType());
            return m as __na21253d601aa31a4612b438b ?? new __na21253d601aa31a4612b438b(Self.GetType());
        }
        public static string ClassName(TMetaClass Self) => Self.InstanceType().Name;
        public static string ClassName(object Self) => Self is TMetaClass c ? c.InstanceType().Name : Self.GetType().Name;
        public static bool ClassNameIs(TMetaClass Self, string Name) => string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
        public static bool ClassNameIs(object Self, string Name) => string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
        public static __na21253d601aa31a4612b438b ClassParent(TMetaClass Self)
        {
            var p = Self.FClassParent ?? TClass.Of(Self.InstanceType().BaseType);
            return p == null ? null : p as __na21253d601aa31a4612b438b ?? new __na21253d601aa31a4612b438b(p.InstanceType());
        }
        public static Type ClassInfo(TMetaClass Self) => Self.InstanceType();
        public static Type ClassInfo(object Self) => Self is TMetaClass c ? c.InstanceType() : Self.GetType();
        public static bool InheritsFrom(TMetaClass Self, TMetaClass AClass) =>
            Self != null && AClass != null && AClass.InstanceType().IsAssignableFrom(Self.InstanceType());
        public static MemberInfo MethodAddress(TMetaClass Self, string AName) =>
            Self.InstanceType().GetMethod(AName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
        public static string MethodName(TMetaClass Self, MemberInfo ACode) => ACode?.Name ?? "";
        public static object FieldAddress(object Self, string AName) =>
            Self.GetType().GetField(AName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase)?.GetValue(Self);
        public static void Free(object Self) { (Self as IDisposable)?.Dispose(); }

        /// <summary>
        /// Calls the most derived method marked [MessageMethod(Msg)] for the message's Msg (the message
        /// converted to the record type the handler takes), else DefaultHandler.
        /// </summary>
        public static void Dispatch(object Self, ref object Message)
        {
            var f = Message?.GetType().GetField("Msg");
            if (f != null)
            {
                int id = global::System.Convert.ToInt32(f.GetValue(Message));
                for (var t = Self.GetType(); t != null; t = t.BaseType)
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var a = m.GetCustomAttribute<MessageMethodAttribute>();
                        if (a == null || a.Id != id || m.GetParameters().Length != 1) continue;
                        var pt = m.GetParameters()[0].ParameterType.GetElementType() ?? m.GetParameters()[0].ParameterType;
                        var args = new object[] { Convert(Message, pt) };
                        Invoke(m, Self, args);
                        Message = Convert(args[0], Message.GetType());
                        return;
                    }
            }
            var dh = Self.GetType().GetMethod("DefaultHandler", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(object).MakeByRefType() }, null);
            if (dh != null)
            {
                var args = new object[] { Message };
                Invoke(dh, Self, args);
                Message = args[0];
            }
        }
        /// <summary>A message record as another record type, by that type's conversion operator.</summary>
        static object Convert(object Message, Type to)
        {
            if (Message == null || to.IsInstanceOfType(Message)) return Message;
            foreach (var t in new[] { to, Message.GetType() })
                foreach (var m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == to && m.GetParameters()[0].ParameterType == Message.GetType())
                        return m.Invoke(null, new[] { Message });
            return Message;
        }
        static void Invoke(MethodInfo m, object Self, object[] args)
        {
            try { m.Invoke(Self, args); }
            catch (TargetInvocationException e) { global::System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
