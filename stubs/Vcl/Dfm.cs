// Stand-in for Borland's form streaming (unit Classes: reading a form's view): reads the text .dfm
// embedded as "<ClassName>.dfm" in a form's or frame's assembly, base classes first, creates the
// components by class name, sets their properties, fills the root's fields of those names and binds
// the events to the root's handler methods of the names given, then calls Loaded.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
    public static class Dfm
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Loads into Root the .dfm of each class from the stand-in's down to Root's own.</summary>
        public static void Load(Component Root)
        {
            var chain = new List<Type>();
            for (var t = Root.GetType(); t != null && t.Assembly != typeof(Dfm).Assembly; t = t.BaseType) chain.Insert(0, t);
            var loaded = new List<Component>();
            var d = TComponentHelper.Of(Root);
            d.State |= TComponentState.csLoading;
            try
            {
                foreach (var t in chain)
                {
                    var text = Resource(t);
                    if (text != null) new Reader(text, Root, loaded).ReadRoot();
                }
            }
            finally { d.State &= ~TComponentState.csLoading; }
            foreach (var c in loaded) { TComponentHelper.Of(c).State &= ~TComponentState.csLoading; if (!Virtuals.Call(c, "Loaded", new object[0], out _)) TComponentHelper.Loaded(c); }
            if (!Virtuals.Call(Root, "Loaded", new object[0], out _)) TComponentHelper.Loaded(Root);
        }

        static string Resource(Type t)
        {
            // Delphi links a form's view in as a binary resource, converting text .dfm files when
            // it builds. This stub reads the text itself, from a manifest resource named after the
            // class.
            using (var s = t.Assembly.GetManifestResourceStream(t.Name + ".dfm"))
                return s == null ? null : new StreamReader(s, Encoding.Default).ReadToEnd();
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The component class of that name: registered (RegisterClass), the root's own assembly, the stand-in's, then any loaded one.</summary>
        static Type FindType(string name, Assembly home)
        {
            // Delphi's reader looks a class up among the registered classes and the root's
            // published field types, and raises EClassNotFound otherwise. This stub also falls
            // back to any non-abstract Component type of that name in the loaded assemblies.
            var reg = Units.Classes.GetClass(name);
            if (reg != null) return reg.InstanceType();
            bool Fits(Type t) => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract;
            var own = SafeTypes(home).FirstOrDefault(Fits);
            if (own != null) return own;
            lock (types)
            {
                if (types.TryGetValue(name, out var t)) return t;
                t = SafeTypes(typeof(Dfm).Assembly).FirstOrDefault(Fits)
                    ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes).FirstOrDefault(Fits);
                if (t == null) throw new EClassNotFound(Units.SysUtils.Format(Units.RTLConsts.SClassNotFound, new object[] { name }));
                types[name] = t;
                return t;
            }
        }
        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); }
        }

        class Reader
        {
            readonly string s; int p;
            readonly Component root;
            readonly List<Component> loaded;
            readonly List<Action> fixups = new List<Action>();
            public Reader(string text, Component root, List<Component> loaded) { s = text; this.root = root; this.loaded = loaded; }

            Exception Error(string msg)
            {
                int line = 1; for (int i = 0; i < p && i < s.Length; i++) if (s[i] == '\n') line++;
                return new EReadError("Error reading " + root.GetType().Name + ".dfm line " + line + ": " + msg);
            }
            void Skip() { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }
            bool At(string word)
            {
                Skip();
                if (string.Compare(s, p, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
                int e = p + word.Length;
                if (char.IsLetterOrDigit(word[word.Length - 1]) && e < s.Length && (char.IsLetterOrDigit(s[e]) || s[e] == '_')) return false;
                p = e; return true;
            }
            char Peek() { Skip(); return p < s.Length ? s[p] : '\0'; }
            void Expect(char c) { if (Peek() != c) throw Error("'" + c + "' expected"); p++; }
            string Ident()
            {
                Skip(); int b = p;
                while (p < s.Length && (char.IsLetterOrDigit(s[p]) || s[p] == '_' || s[p] == '.')) p++;
                if (b == p) throw Error("identifier expected");
                return s.Substring(b, p - b);
            }

            public void ReadRoot()
            {
                if (!At("object") && !At("inherited") && !At("inline")) throw Error("object expected");
                string name = Ident(); Expect(':'); Ident();
                if (TComponentHelper.GetName(root) == "")
                    try { TComponentHelper.SetName(root, name); } catch (EComponentError) { }
                ReadBody(root, root);
                // references to components named later in the file
                foreach (var f in fixups) f();
            }
            /// <summary>The properties and child objects of target, up to "end".</summary>
            void ReadBody(object target, Component parent)
            {
                while (true)
                {
                    if (At("end")) return;
                    bool inherited = false, inline = false;
                    if (At("object") || (inherited = At("inherited")) || (inline = At("inline"))) { ReadChild(parent, inherited, inline); continue; }
                    string name = Ident();
                    Expect('=');
                    SetProperty(target, name, ReadValue());
                }
            }
            void ReadChild(Component parent, bool inherited, bool inline)
            {
                string name = Ident(); Expect(':'); string cls = Ident();
                Component c = inherited ? FindInherited(parent, name) : null;
                if (c == null)
                {
                    var t = FindType(cls, root.GetType().Assembly);
                    c = Create(t, root);
                    TComponentHelper.Of(c).State |= TComponentState.csLoading;
                    if (!string.IsNullOrEmpty(name)) TComponentHelper.SetName(c, name);
                    loaded.Add(c);
                    if (parent != root || c is TControl) c.GetType().GetMethod("SetParentComponent", new[] { typeof(Component) })?.Invoke(c, new object[] { parent });
                }
                var f = TComponentHelper.get_Owner(c) == root ? FindField(root.GetType(), name) : null;
                if (f != null && f.FieldType.IsInstanceOfType(c)) f.SetValue(root, c);
                ReadBody(c, c);
            }
            /// <summary>The component made by its (AOwner) constructor; further optional parameters take their defaults.</summary>
            static Component Create(Type t, Component owner)
            {
                foreach (var ctor in t.GetConstructors())
                {
                    var ps = ctor.GetParameters();
                    if (ps.Length == 0 || !ps[0].ParameterType.IsInstanceOfType(owner) || ps.Skip(1).Any(x => !x.IsOptional)) continue;
                    var args = new object[ps.Length];
                    args[0] = owner;
                    for (int i = 1; i < ps.Length; i++) args[i] = ps[i].DefaultValue is DBNull || ps[i].DefaultValue == Type.Missing ? null : ps[i].DefaultValue;
                    try { return (Component)ctor.Invoke(args); }
                    catch (TargetInvocationException e) { throw Virtuals.Rethrow(e.InnerException); }
                }
                throw new EClassNotFound("No constructor (AOwner) on " + t.Name);
            }
            /// <summary>An inherited component: one the enclosing (inline frame) owns, else the root's (from an ancestor's view).</summary>
            Component FindInherited(Component parent, string name) =>
                (parent != root ? TComponentHelper.FindComponent(parent, name) : null) ?? TComponentHelper.FindComponent(root, name);
            static FieldInfo FindField(Type t, string name)
            {
                for (; t != null; t = t.BaseType)
                {
                    var f = t.GetField(name, Any | BindingFlags.DeclaredOnly | BindingFlags.IgnoreCase);
                    if (f != null) return f;
                }
                return null;
            }

            // ---- values ----
            class Ident_ { public string Name; }
            class Set_ { public List<string> Names = new List<string>(); }
            class Collection_ { public List<List<KeyValuePair<string, object>>> Items = new List<List<KeyValuePair<string, object>>>(); }
            object ReadValue()
            {
                char c = Peek();
                if (c == '\'')
                {
                    // a quoted string; a doubled quote stands for one
                    var sb = new StringBuilder();
                    p++;
                    while (true)
                    {
                        // Only one quoted run is read. Delphi's text form also builds a string
                        // from #nn character codes and from parts joined with +. Here the text
                        // after the closing quote is next read as a property name and fails with
                        // "identifier expected".
                        if (s[p] == '\'') { if (p + 1 < s.Length && s[p + 1] == '\'') { sb.Append('\''); p += 2; continue; } p++; break; }
                        sb.Append(s[p++]);
                    }
                    return sb.ToString();
                }
                // Only decimal integers are read. Floats such as 1.5 and $-prefixed hex, which
                // Delphi's text form accepts, are not read as one number here.
                if (c == '-' || char.IsDigit(c))
                {
                    int b = p; p++;
                    while (p < s.Length && char.IsDigit(s[p])) p++;
                    return long.Parse(s.Substring(b, p - b), CultureInfo.InvariantCulture);
                }
                if (c == '[')
                {
                    p++; var set = new Set_();
                    while (Peek() != ']') { set.Names.Add(Ident()); if (Peek() == ',') p++; }
                    p++; return set;
                }
                if (c == '(')
                {
                    p++; var list = new List<object>();
                    while (Peek() != ')') list.Add(ReadValue());
                    p++; return list;
                }
                if (c == '<')
                {
                    p++; var coll = new Collection_();
                    while (Peek() != '>')
                    {
                        if (!At("item")) throw Error("item expected");
                        var props = new List<KeyValuePair<string, object>>();
                        while (!At("end")) { string n = Ident(); Expect('='); props.Add(new KeyValuePair<string, object>(n, ReadValue())); }
                        coll.Items.Add(props);
                    }
                    p++; return coll;
                }
                // Delphi's text form writes binary property data, such as a picture's, as a {...}
                // hex block. That is not handled here; the brace reaches Ident and fails with
                // "identifier expected".
                return new Ident_ { Name = Ident() };
            }

            /// <summary>Sets target's property Name (a dotted path like Font.Style) to the value read.</summary>
            void SetProperty(object target, string path, object value)
            {
                var parts = path.Split('.');
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    if (target is TStrings && parts[i + 1].Equals("Strings", StringComparison.OrdinalIgnoreCase)) break;
                    var pi = target.GetType().GetProperty(parts[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                    if (pi == null) throw Error("property " + path + " does not exist on " + target.GetType().Name);
                    target = pi.GetValue(target);
                }
                string name = parts[parts.Length - 1];
                if (name.Equals("Strings", StringComparison.OrdinalIgnoreCase) && target is TStrings) { SetStrings((TStrings)target, value); return; }
                var prop = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                Type type; Action<object> set; Func<object> get;
                if (prop != null) { type = prop.PropertyType; set = v => prop.SetValue(target, v); get = () => prop.GetValue(target); }
                else
                {
                    var fld = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                    var ev = fld == null ? target.GetType().GetEvent(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase) : null;
                    if (fld != null) { type = fld.FieldType; set = v => fld.SetValue(target, v); get = () => fld.GetValue(target); }
                    else if (ev != null) { type = ev.EventHandlerType; set = v => Units.TypInfo.SetMethodProp(target, ev.Name, new TMethod { Code = v }); get = () => null; }
                    else throw Error("property " + path + " does not exist on " + target.GetType().Name);
                }
                if (value is Collection_ coll)
                {
                    var c = (TCollection)get();
                    c.BeginUpdate();
                    try { c.Clear(); foreach (var item in coll.Items) { var it = c.Add(); foreach (var kv in item) SetProperty(it, kv.Key, kv.Value); } }
                    finally { c.EndUpdate(); }
                    return;
                }
                if (value is List<object> list && typeof(TStrings).IsAssignableFrom(type)) { SetStrings((TStrings)get(), list); return; }
                if (value == null) return;
                if (value is Ident_ && !type.IsValueType && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type))
                    fixups.Add(() => set(Convert(value, type, target)));
                else set(Convert(value, type, target));
            }
            void SetStrings(TStrings target, object value)
            {
                target.BeginUpdate();
                try { target.Clear(); foreach (var v in (List<object>)value) target.Add(System.Convert.ToString(v, CultureInfo.InvariantCulture)); }
                finally { target.EndUpdate(); }
            }
            object Convert(object value, Type type, object target)
            {
                var u = Nullable.GetUnderlyingType(type) ?? type;
                if (value is Ident_ id)
                {
                    if (typeof(Delegate).IsAssignableFrom(u))
                    {
                        var m = FindMethod(root.GetType(), id.Name) ?? throw Error("handler " + id.Name + " not found in " + root.GetType().Name);
                        return m.IsStatic ? Delegate.CreateDelegate(u, m) : Delegate.CreateDelegate(u, root, m);
                    }
                    if (u == typeof(bool)) return id.Name.Equals("True", StringComparison.OrdinalIgnoreCase);
                    if (u.IsEnum)
                    {
                        var n = Enum.GetNames(u).FirstOrDefault(x => x.Equals(id.Name, StringComparison.OrdinalIgnoreCase));
                        if (n != null) return Enum.Parse(u, n);
                    }
                    // Only components found by name through the root are returned here. Delphi
                    // also resolves dotted references to components of other forms or data
                    // modules, such as DataModule1.Table1, through its global fixups.
                    var comp = TComponentHelper.FindComponent(root, id.Name);
                    if (comp != null && u.IsInstanceOfType(comp)) return comp;
                    throw Error("unknown value " + id.Name);
                }
                if (value is Set_ set)
                {
                    long r = 0;
                    foreach (var n in set.Names)
                    {
                        var name = Enum.GetNames(u).FirstOrDefault(x => x.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? throw Error("unknown set element " + n);
                        r |= System.Convert.ToInt64(Enum.Parse(u, name));
                    }
                    return Enum.ToObject(u, r);
                }
                if (value is string) return value;
                if (u.IsEnum) return Enum.ToObject(u, System.Convert.ToInt64(value));
                if (u == typeof(object)) return value;
                var conv = u.GetMethod("op_Implicit", new[] { typeof(int) });
                if (conv != null && conv.ReturnType == u) return conv.Invoke(null, new object[] { System.Convert.ToInt32(value) });
                return System.Convert.ChangeType(value, u, CultureInfo.InvariantCulture);
            }
            static MethodInfo FindMethod(Type t, string name)
            {
                for (; t != null; t = t.BaseType)
                {
                    var m = t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (m != null) return m;
                }
                return null;
            }
        }
    }
}
