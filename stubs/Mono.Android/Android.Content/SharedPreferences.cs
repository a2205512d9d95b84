// Stand-in for Android's SharedPreferences implementation: one XML file (Android's <map> format) in
// <data folder>/shared_prefs; a value read as another type than it was saved throws, as on Android.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    internal sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private readonly string _file;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal SharedPreferences(string file)
        {
            _file = file;
            if (!File.Exists(file))
                return;
            // Elements of other kinds, such as the "set" element Android writes for string sets,
            // are skipped here, while Android loads them.
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                string name = (string)e.Attribute("name"), value = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "int": _values[name] = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "long": _values[name] = long.Parse(value, CultureInfo.InvariantCulture); break;
                    case "float": _values[name] = float.Parse(value, CultureInfo.InvariantCulture); break;
                    case "boolean": _values[name] = value == "true"; break;
                    case "string": _values[name] = e.Value; break;
                }
            }
        }

        private T Get<T>(string key, T defValue)
        {
            lock (_values)
            {
                if (!_values.TryGetValue(key, out var v))
                    return defValue;
                if (v is T t)
                    return t;
                // Xamarin code on Android would see a Java.Lang.ClassCastException; this stub
                // throws a .NET InvalidCastException that only names it in its message.
                throw new InvalidCastException($"java.lang.ClassCastException: preference \"{key}\" is a {v.GetType().Name}, read as {typeof(T).Name}");
            }
        }

        public int GetInt(string key, int defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        private void Save(Dictionary<string, object> changes)
        {
            lock (_values)
            {
                foreach (var c in changes)
                    if (c.Value == null)
                        _values.Remove(c.Key);
                    else
                        _values[c.Key] = c.Value;
                var map = new XElement("map", _values.Select(v => Element(v.Key, v.Value)));
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map).Save(_file);
            }
        }

        private static XElement Element(string name, object value)
        {
            switch (value)
            {
                case string s: return new XElement("string", new XAttribute("name", name), s);
                case bool b: return new XElement("boolean", new XAttribute("name", name), new XAttribute("value", b ? "true" : "false"));
                case int i: return new XElement("int", new XAttribute("name", name), new XAttribute("value", i.ToString(CultureInfo.InvariantCulture)));
                case long l: return new XElement("long", new XAttribute("name", name), new XAttribute("value", l.ToString(CultureInfo.InvariantCulture)));
                default: return new XElement("float", new XAttribute("name", name), new XAttribute("value", ((float)value).ToString("R", CultureInfo.InvariantCulture)));
            }
        }

        private sealed partial class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

            internal Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            private ISharedPreferencesEditor Put(string key, object value)
            {
                _changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);

            public bool Commit()
            {
                _owner.Save(_changes);
                // Android's commit returns false when the file cannot be written; here a failed
                // write throws instead, and true is the only result.
                return true;
            }
        }
    }
}
