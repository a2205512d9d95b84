// Stand-in part of Android's resource system: the installed app's resources, read from the embedded
// "Resources/<type>/<file>" XML of its assemblies, and ids by name from their Resource designer classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Util;

namespace Android.Content.Res
{
    internal sealed partial class ResourceTable
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        private static readonly Dictionary<string, string> KindOfClass = new Dictionary<string, string>
        {
            ["Id"] = "id", ["Layout"] = "layout", ["String"] = "string", ["Dimension"] = "dimen", ["Color"] = "color",
            ["Drawable"] = "drawable", ["Integer"] = "integer", ["Boolean"] = "bool", ["Array"] = "array",
            ["Menu"] = "menu", ["Xml"] = "xml", ["Animation"] = "anim", ["Animator"] = "animator", ["Attribute"] = "attr",
            ["Style"] = "style", ["Mipmap"] = "mipmap", ["Transition"] = "transition", ["Raw"] = "raw", ["Font"] = "font",
        };

        // framework values the project asks for by name ("android" package)
        private static readonly Dictionary<string, (int Id, string Value)> FrameworkDimens = new Dictionary<string, (int, string)>
        {
            // Fixed values, unlike Android, where the framework gives these heights for each
            // device and screen.
            ["status_bar_height"] = (0x01050050, "24dp"),
            ["navigation_bar_height"] = (0x01050051, "48dp"),
        };

        internal readonly List<Assembly> Assemblies;
        private readonly Dictionary<string, Dictionary<string, int>> _numbers = new Dictionary<string, Dictionary<string, int>>();
        private readonly Dictionary<string, Dictionary<int, string>> _names = new Dictionary<string, Dictionary<int, string>>();
        private readonly Dictionary<string, (Assembly Assembly, string Name)> _files = new Dictionary<string, (Assembly, string)>();
        private readonly Dictionary<string, Dictionary<string, XElement>> _values = new Dictionary<string, Dictionary<string, XElement>>();
        private readonly Dictionary<string, Dictionary<string, int>> _attrEnums = new Dictionary<string, Dictionary<string, int>>();
        private readonly List<(int[] Array, Type Styleable, string Name)> _styleables = new List<(int[], Type, string)>();
        private int _next = 0x7f3f0000;

        internal ResourceTable(IEnumerable<Assembly> assemblies)
        {
            Assemblies = assemblies.ToList();
            Register("id", "content", global::Android.Resource.Id.Content);
            Register("id", "button1", 0x01020019);
            Register("id", "button2", 0x0102001a);
            Register("id", "button3", 0x0102001b);
            Register("id", "message", 0x0102000b);
            foreach (var d in FrameworkDimens)
                Register("android:dimen", d.Key, d.Value.Id);
            foreach (var asm in Assemblies)
            {
                foreach (var type in SafeTypes(asm).Where(t => t.Name == "Resource" && t.DeclaringType == null))
                    foreach (var nested in type.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                        ReadDesignerClass(nested);
                foreach (var name in asm.GetManifestResourceNames().Where(n => n.StartsWith("Resources/")))
                {
                    var parts = name.Split('/');
                    if (parts.Length != 3)
                        continue;
                    string folder = parts[1], file = Path.GetFileNameWithoutExtension(parts[2]);
                    // Only the folder named exactly values is read as values; a values-night or
                    // values-de folder falls to the branch below and is never read as values,
                    // unlike Android, which merges the best match for the device.
                    if (folder == "values")
                        ReadValues(asm, name);
                    else
                    {
                        string kind = folder.Split('-')[0];
                        // Qualifiers are not matched against a device configuration as Android
                        // does: the unqualified folder always wins, and otherwise the first
                        // qualified one found stays, so layout-land/main is used only when there
                        // is no layout/main.
                        if (folder == kind || !_files.ContainsKey(kind + "/" + file))
                            _files[kind + "/" + file] = (asm, name);
                    }
                }
            }
        }

        private static IEnumerable<Type> SafeTypes(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        private void ReadDesignerClass(Type nested)
        {
            if (nested.Name == "Styleable")
            {
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                    if (f.FieldType == typeof(int[]))
                        _styleables.Add(((int[])f.GetValue(null), nested, f.Name));
                return;
            }
            if (!KindOfClass.TryGetValue(nested.Name, out var kind))
                return;
            foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                if (f.FieldType == typeof(int))
                    Register(kind, f.Name, (int)f.GetValue(null));
        }

        private void Register(string kind, string name, int number)
        {
            if (!_numbers.TryGetValue(kind, out var byName))
            {
                _numbers[kind] = byName = new Dictionary<string, int>();
                _names[kind] = new Dictionary<int, string>();
            }
            if (!byName.ContainsKey(name))
                byName[name] = number;
            if (!_names[kind].ContainsKey(number))
                _names[kind][number] = name;
        }

        private void ReadValues(Assembly asm, string resourceName)
        {
            XDocument doc;
            using (var s = asm.GetManifestResourceStream(resourceName))
                doc = XDocument.Load(s);
            foreach (var e in doc.Root.Elements())
            {
                string name = (string)e.Attribute("name");
                if (name == null)
                    continue;
                string kind = e.Name.LocalName;
                switch (kind)
                {
                    case "item": kind = (string)e.Attribute("type") ?? "item"; break;
                    case "string-array": case "integer-array": kind = "array"; break;
                    case "declare-styleable":
                        foreach (var attr in e.Elements("attr"))
                            ReadAttr(attr);
                        continue;
                    case "attr":
                        ReadAttr(e);
                        continue;
                }
                if (!_values.TryGetValue(kind, out var byName))
                    _values[kind] = byName = new Dictionary<string, XElement>();
                byName[name] = e;
                if (kind == "id")
                    Number("id", name);
            }
        }

        private void ReadAttr(XElement attr)
        {
            var values = attr.Elements().Where(x => x.Name.LocalName == "enum" || x.Name.LocalName == "flag").ToList();
            if (values.Count == 0)
                return;
            _attrEnums[(string)attr.Attribute("name")] = values.ToDictionary(x => (string)x.Attribute("name"), x => ParseInt((string)x.Attribute("value")));
        }

        // The number of a resource name: from the Resource classes, or a fresh one.
        internal int Number(string kind, string name)
        {
            if (_numbers.TryGetValue(kind, out var byName) && byName.TryGetValue(name, out int n))
                return n;
            // A name the Resource classes lack gets the next number counting up from 0x7f3f0000
            // instead of failing, while Android fixes every id at build time.
            n = _next++;
            Register(kind, name, n);
            return n;
        }

        internal int Identifier(string name, string kind, string package)
        {
            if (package == "android")
                kind = "android:" + kind;
            return _numbers.TryGetValue(kind, out var byName) && byName.TryGetValue(name, out int n) ? n : 0;
        }

        internal string Name(string kind, int number)
        {
            return _names.TryGetValue(kind, out var byNumber) && byNumber.TryGetValue(number, out var name) ? name : null;
        }

        internal string NameOfAny(int number)
        {
            return Name("id", number) ?? _names.Values.Select(m => m.TryGetValue(number, out var n) ? n : null).FirstOrDefault(n => n != null);
        }

        // "@+id/x", "@id/x", "@android:id/x" -> number
        internal int IdOf(string reference)
        {
            int slash = reference.IndexOf('/');
            string name = reference.Substring(slash + 1);
            if (reference.StartsWith("@android:"))
                return name == "content" ? global::Android.Resource.Id.Content : Number("android:id", name);
            return Number("id", name);
        }

        internal XDocument File(string kind, int number)
        {
            string name = Name(kind, number) ?? throw new Resources.NotFoundException($"{kind} resource 0x{number:x8}");
            return File(kind, name);
        }

        internal XDocument File(string kind, string name)
        {
            if (!_files.TryGetValue(kind + "/" + name, out var f))
                throw new Resources.NotFoundException($"{kind}/{name} is not embedded in any app assembly");
            using (var s = f.Assembly.GetManifestResourceStream(f.Name))
                return XDocument.Load(s, LoadOptions.SetLineInfo);
        }

        // The embedded file of a resource (layout, drawable, menu...) and its file name.
        internal Stream Open(string kind, int number, out string fileName)
        {
            string name = Name(kind, number) ?? throw new Resources.NotFoundException($"{kind} resource 0x{number:x8}");
            if (!_files.TryGetValue(kind + "/" + name, out var f))
                throw new Resources.NotFoundException($"{kind}/{name} is not embedded in any app assembly");
            fileName = f.Name;
            return f.Assembly.GetManifestResourceStream(f.Name);
        }

        internal XElement Value(string kind, int number)
        {
            if (kind == "dimen" && Name("android:dimen", number) is string fw)
                return new XElement("dimen", FrameworkDimens[fw].Value);
            string name = Name(kind, number) ?? throw new Resources.NotFoundException($"{kind} resource 0x{number:x8}");
            return Value(kind, name);
        }

        internal XElement Value(string kind, string name)
        {
            if (_values.TryGetValue(kind, out var byName) && byName.TryGetValue(name, out var e))
                return e;
            throw new Resources.NotFoundException($"{kind}/{name} is in no values XML of the app");
        }

        // Follows "@kind/name" references to the final text.
        internal string Text(string value)
        {
            // Theme references such as ?attr/name are returned as written, unlike Android, which
            // resolves them from the theme.
            while (value != null && value.StartsWith("@") && value.Contains("/") && !value.StartsWith("@+"))
            {
                var parts = value.Substring(1).Split('/');
                value = Value(parts[0], parts[1]).Value;
            }
            if (value != null && value.StartsWith("@+"))
                return value;
            return value?.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
        }

        internal float Dimension(string value, DisplayMetrics metrics)
        {
            value = Text(value).Trim();
            string[] units = { "dip", "dp", "sp", "px", "pt", "in", "mm" };
            foreach (var u in units)
                if (value.EndsWith(u))
                {
                    float f = float.Parse(value.Substring(0, value.Length - u.Length), CultureInfo.InvariantCulture);
                    var unit = u == "dip" || u == "dp" ? ComplexUnitType.Dip : u == "sp" ? ComplexUnitType.Sp : u == "pt" ? ComplexUnitType.Pt
                        : u == "in" ? ComplexUnitType.In : u == "mm" ? ComplexUnitType.Mm : ComplexUnitType.Px;
                    return TypedValue.ApplyDimension(unit, f, metrics);
                }
            return float.Parse(value, CultureInfo.InvariantCulture);
        }

        internal int AttrEnum(string attr, string value)
        {
            if (_attrEnums.TryGetValue(attr, out var e))
            {
                int result = 0;
                bool found = false;
                foreach (var part in value.Split('|'))
                    if (e.TryGetValue(part.Trim(), out int v))
                    {
                        result |= v;
                        found = true;
                    }
                if (found)
                    return result;
            }
            return ParseInt(Text(value));
        }

        // The attribute names of a styleable array, by index.
        internal string[] StyleableAttrs(int[] styleable)
        {
            var names = new string[styleable.Length];
            foreach (var s in _styleables.Where(s => ReferenceEquals(s.Array, styleable)))
                foreach (var f in s.Styleable.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                    if (f.FieldType == typeof(int) && f.Name.StartsWith(s.Name + "_"))
                    {
                        int index = (int)f.GetValue(null);
                        if (index >= 0 && index < names.Length)
                            names[index] = f.Name.Substring(s.Name.Length + 1);
                    }
            for (int i = 0; i < names.Length; i++)
                names[i] ??= Name("attr", styleable[i]);
            return names;
        }

        internal Stream Asset(string fileName)
        {
            foreach (var asm in Assemblies)
            {
                var s = asm.GetManifestResourceStream("Assets/" + fileName);
                if (s != null)
                    return s;
            }
            throw new FileNotFoundException("Assets/" + fileName);
        }

        internal static int ParseInt(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x") || s.StartsWith("0X"))
                return (int)Convert.ToUInt32(s.Substring(2), 16);
            return int.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
