// Stand-in for Android's Intent: an action or an activity class, data, type and extras.
using System;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";
        private const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraText = "android.intent.extra.TEXT";
        private const string ExtraIntent = "android.intent.extra.INTENT";
        private const string ExtraTitle = "android.intent.extra.TITLE";

        internal System.Type Component;
        internal readonly Bundle ExtrasBundle = new Bundle();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>
        /// The context is ignored and only the class is kept, unlike Android, which takes the
        /// package name from the context.
        /// </summary>
        public Intent(Context packageContext, System.Type type)
        {
            Component = type;
        }

        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }

        /// <summary>
        /// Any type already set is kept, unlike Android, where SetData clears the type.
        /// </summary>
        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        /// <summary>
        /// Any data already set is kept, unlike Android, where SetType clears the data.
        /// </summary>
        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        private Intent Put(string name, object value)
        {
            ExtrasBundle.Values[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        private T Get<T>(string name, T defaultValue)
        {
            return ExtrasBundle.Values.TryGetValue(name, out var v) && v is T t ? t : defaultValue;
        }

        public string GetStringExtra(string name) => Get<string>(name, null);
        public int GetIntExtra(string name, int defaultValue) => Get(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Get(name, defaultValue);

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).Put(ExtraIntent, target).Put(ExtraTitle, title);
        }

        // One line for the screen dump: action, data, type, extras (a chooser shows its target).
        internal string Describe()
        {
            string text = string.Join(" ", new[] { Action ?? Component?.FullName, Data?.ToString(), Type }.Where(s => s != null));
            foreach (var e in ExtrasBundle.Values)
            {
                string key = e.Key.StartsWith("android.intent.extra.") ? e.Key.Substring(21).ToLowerInvariant() : e.Key;
                text += e.Value is Intent inner ? " -> " + inner.Describe() : $" {key}=\"{e.Value}\"";
            }
            return text.Replace("\r", "").Replace("\n", "\\n");
        }
    }
}
