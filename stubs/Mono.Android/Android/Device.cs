// Stand-in for the phone: installs an app assembly with a data folder (HOME = the data folder, so the app's
// Personal folder is <data>/Documents), runs its activities on one UI thread (the caller's), delivers taps,
// long taps, menu items, typed text and Back by resource id name, and prints the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android
{
    public sealed partial class Device
    {
        private static readonly string[] NotApp = { "System", "Microsoft", "netstandard", "mscorlib", "Mono.Android", "SkiaSharp", "xunit", "Newtonsoft", "NuGet", "testhost" };

        internal static Device Current { get; private set; }

        private readonly Assembly _app;
        private readonly List<Record> _stack = new List<Record>();
        private readonly List<(object Owner, string Kind, View View)> _windows = new List<(object, string, View)>();
        private readonly List<(string Line, long Until, object Owner, View Action)> _transients = new List<(string, long, object, View)>();
        private SharedPreferences _preferences;

        internal readonly string DataFolder;
        internal readonly string AppName;
        internal readonly ResourceTable Table;
        internal readonly Resources Resources;
        internal readonly Resources.Theme Theme;
        internal readonly AssetManager Assets;

        public Device(string app, string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            AppName = app;
            Directory.CreateDirectory(Path.Combine(DataFolder, "Documents"));
            _app = Assembly.Load(new AssemblyName(app));
            Table = new ResourceTable(AppAssemblies(_app));
            Resources = new Resources(Table);
            Theme = new Resources.Theme(Resources);
            Assets = new AssetManager(Table);
            Enter();
            Looper.MainLooper.Reset();
            Application.Context = new Application();
        }

        private static IEnumerable<Assembly> AppAssemblies(Assembly app)
        {
            var seen = new HashSet<string>();
            var queue = new Queue<Assembly>();
            queue.Enqueue(app);
            seen.Add(app.GetName().Name);
            while (queue.Count > 0)
            {
                var asm = queue.Dequeue();
                yield return asm;
                foreach (var reference in asm.GetReferencedAssemblies())
                {
                    if (NotApp.Any(n => reference.Name.StartsWith(n)) || !seen.Add(reference.Name))
                        continue;
                    Assembly loaded;
                    try { loaded = Assembly.Load(reference); }
                    catch (IOException) { continue; }
                    queue.Enqueue(loaded);
                }
            }
        }

        private void Enter()
        {
            Current = this;
            System.Environment.SetEnvironmentVariable("HOME", DataFolder);
        }

        internal ISharedPreferences DefaultPreferences =>
            _preferences ??= new SharedPreferences(Path.Combine(DataFolder, "shared_prefs", AppName + "_preferences.xml"));

        public List<Intent> SentIntents { get; } = new List<Intent>();

        public string WallpaperFile => Path.Combine(DataFolder, "wallpaper.png");

        public Activity CurrentActivity => _stack.Count == 0 ? null : _stack[_stack.Count - 1].Activity;

        private Record Top => _stack.Count == 0 ? null : _stack[_stack.Count - 1];

        // ---- starting and finishing activities

        public void Start()
        {
            var main = _app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException($"{AppName} has no [Activity(MainLauncher = true)]");
            Start(new Intent(Application.Context, main));
        }

        public void Start(Intent intent)
        {
            Enter();
            Launch(null, intent, -1, null);
            RunUntilIdle();
        }

        internal void Launch(Context from, Intent intent, int requestCode, Bundle options)
        {
            if (intent.Component == null)
            {
                // An intent without a component is only recorded in SentIntents and opens nothing,
                // whereas Android would resolve it against the installed apps and throw
                // ActivityNotFoundException when no activity matches.
                SentIntents.Add(intent);
                return;
            }
            var caller = _stack.FirstOrDefault(r => r.Activity == from);
            Looper.MainLooper.Post(() => DoLaunch(caller, intent, requestCode, options), 0);
        }

        private void DoLaunch(Record caller, Intent intent, int requestCode, Bundle options)
        {
            var previous = Top;
            if (previous != null && !previous.Paused)
            {
                previous.Paused = true;
                previous.Activity.PerformPause();
            }
            Activity activity;
            try
            {
                activity = (Activity)Activator.CreateInstance(intent.Component);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            activity.Intent = intent;
            var record = new Record
            {
                Activity = activity,
                Caller = caller,
                RequestCode = requestCode,
                WithTransition = options != null,
                NoHistory = intent.Component.GetCustomAttribute<ActivityAttribute>()?.NoHistory == true
            };
            _stack.Add(record);
            // No configuration change or process death ever recreates an activity here, so
            // OnCreate always gets a null Bundle; Android passes the saved state when it recreates
            // an activity.
            activity.PerformCreate(null);
            if (activity.IsFinishing)
            {
                // finished in OnCreate: it goes straight to OnDestroy and the previous one stays
                record.Paused = record.Stopped = true;
                return;
            }
            activity.PerformStart();
            activity.PerformResume();
            Looper.MainLooper.Post(() => CreateMenu(record), 0);
            if (previous != null && _stack.Contains(previous) && !previous.Stopped)
            {
                previous.Stopped = true;
                previous.Activity.PerformStop();
                if (previous.NoHistory && !previous.Activity.IsFinishing)
                {
                    previous.Activity.IsFinishing = true;
                    DoFinish(previous);
                }
            }
        }

        private void CreateMenu(Record record)
        {
            if (record.Menu != null || record.Activity.IsFinishing)
                return;
            record.Menu = new Menu();
            record.Activity.OnCreateOptionsMenu(record.Menu);
        }

        internal void Finish(Activity activity)
        {
            var record = _stack.FirstOrDefault(r => r.Activity == activity);
            if (record != null)
                Looper.MainLooper.Post(() => DoFinish(record), 0);
        }

        private void DoFinish(Record record)
        {
            if (!_stack.Contains(record))
                return;
            var activity = record.Activity;
            bool wasTop = record == Top;
            if (!record.Paused)
            {
                record.Paused = true;
                activity.PerformPause();
            }
            _stack.Remove(record);
            var below = Top;
            if (wasTop && below != null)
            {
                if (record.Caller == below && record.WithTransition)
                    below.Activity.OnActivityReenter((int)activity.ResultCode, activity.ResultData);
                if (record.Caller == below && record.RequestCode >= 0)
                    below.Activity.PerformActivityResult(record.RequestCode, activity.ResultCode, activity.ResultData);
                if (below.Stopped)
                {
                    below.Stopped = false;
                    below.Activity.PerformStart();
                }
                below.Paused = false;
                below.Activity.PerformResume();
            }
            if (!record.Stopped)
            {
                record.Stopped = true;
                activity.PerformStop();
            }
            activity.PerformDestroy();
            activity.IsDestroyed = true;
            _windows.RemoveAll(w => w.View.Context == activity);
        }

        private sealed partial class Record
        {
            internal Activity Activity;
            internal Record Caller;
            internal int RequestCode;
            internal bool WithTransition, NoHistory, Paused, Stopped;
            internal Menu Menu;
        }

        // ---- dialogs, popups, toasts and snackbars

        internal void OpenWindow(object owner, string kind, View view)
        {
            _windows.RemoveAll(w => w.Owner == owner);
            _windows.Add((owner, kind, view));
        }

        internal void CloseWindow(object owner)
        {
            _windows.RemoveAll(w => w.Owner == owner);
        }

        internal void ShowTransient(string line, int millis, object owner, View action = null)
        {
            if (owner != null)
                HideTransient(owner);
            _transients.Add((line, SystemClock.UptimeMillis() + millis, owner, action));
        }

        internal void HideTransient(object owner)
        {
            _transients.RemoveAll(t => t.Owner == owner);
        }

        private IEnumerable<(string Line, long Until, object Owner, View Action)> LiveTransients()
        {
            long now = SystemClock.UptimeMillis();
            _transients.RemoveAll(t => t.Until < now);
            return _transients.ToList();
        }

        // ---- the user

        public void RunUntilIdle()
        {
            Enter();
            Looper.MainLooper.RunUntilIdle();
        }

        public static string IdName(int id)
        {
            return Current?.Table.NameOfAny(id);
        }

        // The visible view of that id name: in the top dialog or popup, the activity, or a snackbar's action.
        public View Find(string idName)
        {
            int id = Table.Identifier(idName, "id", null);
            if (id == 0)
                return null;
            var roots = _windows.Select(w => w.View).Reverse().ToList();
            if (CurrentActivity != null)
                roots.Add(CurrentActivity.Window.DecorView);
            roots.AddRange(LiveTransients().Where(t => t.Action != null).Select(t => t.Action));
            return roots.Select(root => Shown(root, id)).FirstOrDefault(v => v != null);
        }

        // The first view of that id among the visible ones (list items may share an id).
        private static View Shown(View view, int id)
        {
            if (view.Visibility != ViewStates.Visible)
                return null;
            if (view.Id == id)
                return view;
            return (view as ViewGroup)?.Children.Select(c => Shown(c, id)).FirstOrDefault(v => v != null);
        }

        private View Need(string idName)
        {
            Enter();
            return Find(idName) ?? throw new InvalidOperationException($"No visible view #{idName} on the screen:\n{Screen()}");
        }

        public void Tap(string idName)
        {
            TapView(Need(idName));
        }

        public void Tap(string idName, int position)
        {
            var list = Need(idName);
            var item = (list as ViewGroup)?.ItemView(position) ?? throw new InvalidOperationException($"#{idName} has no item {position}");
            TapView(item);
        }

        private void TapView(View view)
        {
            OnUiThread(() =>
            {
                CurrentActivity?.OnUserInteraction();
                if (OverTakesTouch(view))
                    return;
                float x = view.Width / 2f, y = view.Height / 2f;
                // A tap is one Down and one Up at the view's centre with no Move in between, and
                // parents are asked to intercept only the Down; Android dispatches every event
                // from the window root and lets a parent take over the gesture on later events
                // too.
                var down = new MotionEvent(MotionEventActions.Down, x, y);
                // a parent that intercepts the touch (OnInterceptTouchEvent) takes it from the view
                var parents = new List<ViewGroup>();
                for (var p = view.Parent as ViewGroup; p != null; p = p.Parent as ViewGroup)
                    parents.Insert(0, p);
                var target = parents.FirstOrDefault(p => p.OnInterceptTouchEvent(down)) ?? view;
                // a view that does not take the press hands it on to its parent
                while (!target.DispatchTouchEvent(down) && target.Parent is View parent)
                    target = parent;
                target.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, y));
            });
        }

        // A view drawn over the tapped one that covers its centre gets the touch first, top-most first; the first that
        // takes the press (Down) also gets the release.
        private static bool OverTakesTouch(View view)
        {
            var location = new int[2];
            view.GetLocationInWindow(location);
            float centreX = location[0] + view.Width / 2f, centreY = location[1] + view.Height / 2f;
            foreach (var over in Over(view).ToList())
            {
                over.GetLocationInWindow(location);
                float x = centreX - location[0], y = centreY - location[1];
                if (x < 0 || y < 0 || x >= over.Width || y >= over.Height || !over.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, x, y)))
                    continue;
                over.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, y));
                return true;
            }
            return false;
        }

        // The views over the tapped one, top-most first (the root's first): those added after its branch to an ancestor
        // that stacks its children, that fill it (the only place the stand-in knows), with theirs.
        private static IEnumerable<View> Over(View view)
        {
            var branches = new List<View>();
            for (var v = view; v.Parent is ViewGroup; v = (View)v.Parent)
                branches.Insert(0, v);
            foreach (var branch in branches.Where(b => Stacks((View)b.Parent)))
            {
                var siblings = ((ViewGroup)branch.Parent).Children;
                foreach (var sibling in siblings.Skip(siblings.IndexOf(branch) + 1).Reverse().Where(Fills))
                    foreach (var over in TopFirst(sibling))
                        yield return over;
            }
        }

        // A LinearLayout or a list places its children one after another (where, the stand-in does not know): none lies over another.
        private static bool Stacks(View group)
        {
            return !(group is LinearLayout || group is Android.Support.V7.Widget.RecyclerView || group is AdapterView);
        }

        private static bool Fills(View view)
        {
            var lp = view.LayoutParameters;
            return lp != null && lp.Width == ViewGroup.LayoutParams.MatchParent && lp.Height == ViewGroup.LayoutParams.MatchParent;
        }

        private static IEnumerable<View> TopFirst(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            if (view is ViewGroup group && Stacks(group))
                foreach (var child in Enumerable.Reverse(group.Children))
                    foreach (var over in TopFirst(child))
                        yield return over;
            yield return view;
        }

        // A user action runs as a message of the UI queue (so `await` in handlers resumes there), then until idle.
        private void OnUiThread(Action action)
        {
            Looper.MainLooper.Post(action, 0);
            RunUntilIdle();
        }

        public void LongTap(string idName)
        {
            var view = Need(idName);
            OnUiThread(() =>
            {
                CurrentActivity?.OnUserInteraction();
                if (!OverTakesTouch(view) && view.Enabled)
                    view.PerformLongClick();
            });
        }

        public void Menu(string idName)
        {
            Enter();
            var record = Top ?? throw new InvalidOperationException("No activity is open");
            CreateMenu(record);
            int id = Table.Identifier(idName, "id", null);
            var item = record.Menu.FindItem(id);
            if (item == null || !item.IsVisible)
                throw new InvalidOperationException($"The menu of {record.Activity.GetType().Name} shows no item #{idName}");
            OnUiThread(() =>
            {
                record.Activity.OnUserInteraction();
                record.Activity.OnOptionsItemSelected(item);
            });
        }

        public void Type(string idName, string text)
        {
            var view = Need(idName) as TextView ?? throw new InvalidOperationException($"#{idName} is no text field");
            OnUiThread(() =>
            {
                CurrentActivity?.OnUserInteraction();
                // The whole text replaces the field's content in one assignment, with no focus
                // change and no check that the field is enabled, where a keyboard on Android edits
                // the text as the user types.
                view.Text = text;
            });
        }

        public void Back()
        {
            Enter();
            OnUiThread(() =>
            {
                if (_windows.Count > 0)
                {
                    var top = _windows[_windows.Count - 1];
                    // Back calls Dismiss on the top dialog whether or not it is cancelable;
                    // Android's Dialog handles Back by cancelling it, and only when it is
                    // cancelable.
                    if (top.Owner is Dialog dialog)
                        dialog.Dismiss();
                    else if (top.Owner is PopupWindow popup)
                        popup.Dismiss();
                    else
                        CloseWindow(top.Owner);
                }
                else
                    CurrentActivity?.OnBackPressed();
            });
        }

        // ---- the screen

        public string Screen()
        {
            var sb = new StringBuilder();
            var activity = CurrentActivity;
            sb.Append("activity: ").Append(activity == null ? "(none: home screen)" : activity.GetType().FullName).Append('\n');
            if (activity != null)
            {
                var decor = (ViewGroup)activity.Window.DecorView;
                foreach (var child in decor.Children.Where(c => c.Visibility == ViewStates.Visible))
                {
                    if (child is ViewGroup frame && frame.Children.Contains(activity.Window.Content))
                        foreach (var content in activity.Window.Content.Children.Where(c => c.Visibility == ViewStates.Visible))
                            content.Dump(sb, "  ");
                    else
                        child.Dump(sb, "  ");
                }
                var menu = Top.Menu?.Items.Where(i => i.IsVisible).ToList();
                if (menu != null && menu.Count > 0)
                    sb.Append("menu: ").Append(string.Join(", ", menu.Select(i => "#" + IdName(i.ItemId) + (i.Title != null ? " \"" + i.Title + "\"" : "")))).Append('\n');
            }
            foreach (var window in _windows)
            {
                sb.Append(window.Kind).Append(":\n");
                window.View.Dump(sb, "  ");
            }
            foreach (var transient in LiveTransients())
                sb.Append(transient.Line).Append('\n');
            foreach (var intent in SentIntents)
                sb.Append("sent: ").Append(intent.Describe()).Append('\n');
            if (File.Exists(WallpaperFile))
                sb.Append("wallpaper: ").Append(WallpaperFile).Append('\n');
            return sb.ToString();
        }

        // A file path as the screen shows it: relative to the data folder when inside it.
        internal static string ShownPath(string file)
        {
            var full = Path.GetFullPath(file);
            var data = Current?.DataFolder;
            return data != null && full.StartsWith(data + Path.DirectorySeparatorChar) ? full.Substring(data.Length + 1) : full;
        }
    }
}
