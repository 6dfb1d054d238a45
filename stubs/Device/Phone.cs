// Stand-in for the phone: loads the installed app the way Android does (manifest, [Application],
// [Activity(MainLauncher = true)]), runs its UI thread, carries out the user's commands and prints the
// screen. Used by Program (commands on standard input) and in-process by tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidStandIn;
using Dev = AndroidStandIn.Device;

namespace Device
{
    public sealed class Phone : IDisposable
    {
        readonly Assembly _app;
        bool _started;
        /// <summary>How long a command waits for a busy UI thread before reporting it not responding.</summary>
        public int AnrMs = 20000;

        /// <summary>A phone with the app installed. dataFolder overrides DEVICE_DATA; app defaults to the draleBex assembly.</summary>
        public Phone(string dataFolder = null, Assembly app = null)
        {
            _app = app ?? Assembly.Load("draleBex");
            if (dataFolder != null) Dev.DataFolder = dataFolder;
            var appFolder = Path.GetDirectoryName(_app.Location);
            ResourceFiles.Root = File.Exists(Path.Combine(appFolder, "AndroidManifest.xml")) ? appFolder : AppContext.BaseDirectory;
        }

        public Assembly App { get { return _app; } }
        /// <summary>True once the app ended (Runtime.Exit or an exception nobody handled).</summary>
        public bool Ended { get { return Dev.AppEnded; } }
        /// <summary>The exception that ended the app, or null.</summary>
        public Exception Crash { get { return Dev.Crash; } }
        /// <summary>The activity in front, or null.</summary>
        public Activity Foreground { get { return ActivityManager.Foreground; } }

        /// <summary>Starts the app: Application through its (IntPtr, JniHandleOwnership) constructor, OnCreate,
        /// then the launcher activity; returns when the UI thread is idle.</summary>
        public void Start()
        {
            if (_started) throw new InvalidOperationException("already started");
            _started = true;
            Dev.ResetRunState();
            ActivityManager.Reset();
            MainThread.Start();
            MainThread.Invoke(() => MainThread.Dispatch(() =>
            {
                var appType = _app.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
                Application application;
                if (appType == null) application = new Application();
                else
                {
                    var ctor = appType.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
                    application = ctor != null
                        ? (Application)ctor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer })
                        : (Application)Activator.CreateInstance(appType, true);
                }
                application.OnCreate();

                var launcher = _app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher ?? false));
                if (launcher == null) throw new InvalidOperationException("The app has no [Activity(MainLauncher = true)]");
                application.StartActivity(new Intent(application, launcher).AddFlags(ActivityFlags.NewTask));
            }));
            MainThread.WaitIdle();
        }

        /// <summary>Runs one command line (see PLAN.md) and returns what it prints ("" for most; the screen for "screen").</summary>
        public string Run(string line)
        {
            var words = Split(line);
            if (words.Count == 0) return "";
            var cmd = words[0].ToLowerInvariant();
            try
            {
                switch (cmd)
                {
                    case "screen": return Screen();
                    case "wait": Wait(Int(words, 1)); return "";
                    case "tap": return Tap(Arg(words, 1));
                    case "type": return TypeText(Arg(words, 1), words.Count > 2 ? string.Join(" ", words.Skip(2)) : "");
                    case "hold": return Hold(Arg(words, 1), Int(words, 2));
                    case "key": return Key(Arg(words, 1), Arg(words, 2));
                    case "back": OnUi(ActivityManager.Back); return "";
                    case "dialog": return PressDialog(string.Join(" ", words.Skip(1)));
                    case "scroll": return Scroll(Arg(words, 1), Int(words, 2));
                    case "network":
                        var n = Arg(words, 1).ToLowerInvariant();
                        if (n != "wifi" && n != "mobile" && n != "none") return "error: network wifi|mobile|none";
                        Dev.Network = n;
                        return "";
                    case "location":
                        Dev.Location = new[] { double.Parse(Arg(words, 1), CultureInfo.InvariantCulture), double.Parse(Arg(words, 2), CultureInfo.InvariantCulture) };
                        return "";
                    case "push": return Push(line.Substring(line.IndexOf(words[0], StringComparison.Ordinal) + words[0].Length).Trim());
                    case "quit": Quit(); return "";
                    default: return "error: unknown command " + words[0];
                }
            }
            catch (CommandException e) { return "error: " + e.Message; }
        }

        /// <summary>Lets the device run for ms milliseconds (timers, posts, network), then until the UI thread is idle.</summary>
        public void Wait(int ms)
        {
            if (ms > 0) System.Threading.Thread.Sleep(ms);
            MainThread.WaitIdle();
        }

        /// <summary>The screen: foreground activity, dialog, notifications, brief messages and every visible view.</summary>
        public string Screen()
        {
            string text = null;
            try { MainThread.Invoke(() => text = Describe(), AnrMs); }
            catch (TimeoutException e) { return "error: " + e.Message + "\n"; }
            return text;
        }

        /// <summary>Ends the app and stops the UI thread.</summary>
        public void Quit()
        {
            if (!Dev.AppEnded) Dev.ExitApp(0);
            MainThread.Stop();
        }

        public void Dispose() { Quit(); }

        // ---- commands

        string Tap(string target)
        {
            View view = null;
            string result = null;
            OnUi(() =>
            {
                view = FindView(target, false);
                // A tap on a view that takes no clicks goes to the nearest clickable ancestor, as Android's touch dispatch does.
                for (var v = view; v != null; v = v.Parent as View) if (v.Clickable) { view = v; break; }
                // A tap calls PerformClick directly, whereas a finger on Android sends a down and
                // an up touch event through DispatchTouchEvent and the click comes from those;
                // this code dispatches no touch event for a tap.
                if (view != null) { view.PerformClick(); return; }
                // Not a view: a notification with that title or text.
                Notification n;
                lock (Dev.Notifications)
                    n = Dev.Notifications.Values.FirstOrDefault(x => Unquote(target) == x.ContentTitle || Unquote(target) == x.ContentText);
                if (n == null) { result = "error: no view " + target; return; }
                if (n.AutoCancel) lock (Dev.Notifications) foreach (var k in Dev.Notifications.Where(kv => kv.Value == n).Select(kv => kv.Key).ToList()) Dev.Notifications.Remove(k);
                n.ContentIntent?.Send();
            });
            return result ?? "";
        }

        string TypeText(string target, string text)
        {
            text = Unquote(text);
            string result = null;
            OnUi(() =>
            {
                var view = FindView(target, true) as TextView;
                if (view == null) { result = "error: no text field " + target; return; }
                view.RequestFocus();
                // The field's whole text is replaced in one assignment with no key events, unlike
                // an Android keyboard, which inserts characters at the cursor through the input
                // method; typing "abc" into a field holding "xy" leaves "abc", not "xyabc".
                view.Text = text;
            });
            return result ?? "";
        }

        string Hold(string target, int ms)
        {
            View view = null;
            string result = null;
            OnUi(() =>
            {
                view = FindView(target, true);
                if (view == null) { result = "error: no view " + target; return; }
                view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
            });
            if (result != null) return result;
            Wait(ms);
            OnUi(() => view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up)));
            return "";
        }

        string Key(string target, string keyName)
        {
            Keycode code;
            switch (keyName.ToLowerInvariant())
            {
                case "enter": code = Keycode.Enter; break;
                case "back": code = Keycode.Back; break;
                default: return "error: key Enter|Back";
            }
            string result = null;
            OnUi(() =>
            {
                var view = FindView(target, true);
                if (view == null) { result = "error: no view " + target; return; }
                // The key events go straight to the named view, whereas Android delivers hardware
                // keys through the window to the view that has focus; only a Back that no view
                // handled goes on to ActivityManager.Back.
                bool handled = view.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, code));
                handled |= view.DispatchKeyEvent(new KeyEvent(KeyEventActions.Up, code));
                if (!handled && code == Keycode.Back) ActivityManager.Back();
            });
            return result ?? "";
        }

        string PressDialog(string label)
        {
            label = Unquote(label);
            string result = null;
            OnUi(() =>
            {
                Dialog d;
                lock (Dev.Dialogs) d = Dev.Dialogs.LastOrDefault();
                if (d == null) { result = "error: no dialog"; return; }
                if (!d.Press(label)) result = "error: no button " + label + " (buttons: " + string.Join(", ", d.ButtonLabels) + ")";
            });
            return result ?? "";
        }

        string Scroll(string target, int position)
        {
            string result = null;
            OnUi(() =>
            {
                var view = FindView(target, true);
                if (view == null) { result = "error: no view " + target; return; }
                // On Android a list is scrolled by a swipe gesture; here a view scrolls only
                // through a public ScrollToPosition(int) method found by reflection, and a view
                // without one gets the "is not a list" error.
                var m = view.GetType().GetMethod("ScrollToPosition", new[] { typeof(int) });
                if (m == null) { result = "error: " + target + " is not a list"; return; }
                m.Invoke(view, new object[] { position });
            });
            return result ?? "";
        }

        string Push(string payload)
        {
            var bar = payload.IndexOf('|');
            var title = bar < 0 ? payload : payload.Substring(0, bar);
            var body = bar < 0 ? "" : payload.Substring(bar + 1);
            if (Dev.AppEnded) throw new CommandException("the app is not running");
            // Firebase hands the message over on a thread of its own, as DeliverPush does.
            try { Firebase.Messaging.FirebaseMessagingService.DeliverPush(Unquote(title.Trim()), Unquote(body.Trim())); }
            catch (InvalidOperationException) { return "error: no messaging service on this device"; }
            MainThread.WaitIdle();
            return "";
        }

        /// <summary>Runs a user action on the UI thread as a callback (an exception in the app goes the unhandled way), then settles.</summary>
        void OnUi(Action action)
        {
            if (Dev.AppEnded) throw new CommandException("the app is not running");
            // A UI thread still busy after AnrMs (20000 ms unless changed) makes the command fail
            // with an error, whereas Android shows its not-responding dialog once input goes
            // unhandled for about five seconds.
            try { MainThread.Invoke(() => MainThread.Dispatch(action), AnrMs); }
            catch (TimeoutException e) { throw new CommandException(e.Message); }
            MainThread.WaitIdle();
        }

        // ---- finding views

        /// <summary>VIEW: an id name as in Resource.Id or a text in quotes, with #N for the Nth on screen.</summary>
        View FindView(string target, bool required)
        {
            if (string.IsNullOrEmpty(target)) throw new CommandException("which view?");
            int nth = 1;
            var hash = target.LastIndexOf('#');
            if (hash > 0 && int.TryParse(target.Substring(hash + 1), out var n) && (target[0] != '"' || target[hash - 1] == '"'))
            {
                nth = n;
                target = target.Substring(0, hash);
            }
            bool byText = target.Length >= 2 && target[0] == '"' && target[target.Length - 1] == '"';
            var key = byText ? target.Substring(1, target.Length - 2) : target;
            var matches = Visible().Where(v => byText
                ? (v is TextView t && t.Text == key)
                : ResourceTable.NameOf(v.Id) == key).ToList();
            if (matches.Count >= nth) return matches[nth - 1];
            if (required) throw new CommandException("no view " + target + (nth > 1 ? "#" + nth : "") + " on screen");
            return null;
        }

        IEnumerable<View> Visible()
        {
            var top = ActivityManager.Foreground;
            if (top == null || Dev.SystemScreen != null) yield break;
            foreach (var v in Walk(top.Window.DecorView)) yield return v;
        }

        static IEnumerable<View> Walk(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    foreach (var c in Walk(g.GetChildAt(i))) yield return c;
        }

        // ---- the screen print

        string Describe()
        {
            var sb = new StringBuilder();
            if (Dev.AppEnded)
            {
                sb.AppendLine(Dev.Crash != null ? "app crashed: " + Dev.Crash.GetType().Name + ": " + Dev.Crash.Message : "app ended (exit code " + Dev.ExitCode + ")");
            }
            else if (Dev.SystemScreen != null) sb.AppendLine("system screen: " + Dev.SystemScreen);
            else
            {
                var top = ActivityManager.Foreground;
                sb.AppendLine("activity: " + (top == null ? "none (home screen)" : top.GetType().Name));
            }

            lock (Dev.Dialogs)
                foreach (var d in Dev.Dialogs)
                    sb.AppendLine("dialog: " + (d.Title != null ? Quote(d.Title) + " " : "") + Quote(d.Message ?? "") + string.Concat(d.ButtonLabels.Select(b => " [" + b + "]")));
            lock (Dev.Notifications)
                foreach (var kv in Dev.Notifications)
                    sb.AppendLine("notification: " + Quote(kv.Value.ContentTitle ?? "") + " " + Quote(kv.Value.ContentText ?? "") + (kv.Value.SmallIcon != 0 ? " icon=" + ResourceTable.NameOf(kv.Value.SmallIcon) : ""));
            lock (Dev.BriefMessages)
            {
                Dev.BriefMessages.RemoveAll(m => m.Value < DateTime.UtcNow);
                foreach (var m in Dev.BriefMessages) sb.AppendLine("message: " + Quote(m.Key));
            }

            var fg = ActivityManager.Foreground;
            if (!Dev.AppEnded && Dev.SystemScreen == null && fg != null)
            {
                var decor = (ViewGroup)fg.Window.DecorView;
                for (int i = 0; i < decor.ChildCount; i++) Print(sb, decor.GetChildAt(i), 0);
            }
            return sb.ToString();
        }

        static void Print(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            sb.Append(' ', depth * 2).Append(v.GetType().Name);
            var id = ResourceTable.NameOf(v.Id);
            if (id != null && ResourceTable.KindOf(v.Id) == "Id") sb.Append(" #").Append(id);
            if (v is TextView t && (t.Text != "" || t is EditText)) sb.Append(' ').Append(Quote(t.Text));
            if (v is EditText e && e.Text == "" && e.Hint != null) sb.Append(" hint=").Append(Quote(e.Hint));
            if (v is ImageView img && img.ImageName != null) sb.Append(" image=").Append(img.ImageName);
            if (v.BackgroundName != null) sb.Append(" background=").Append(v.BackgroundName);
            if (v is CompoundButton cb) sb.Append(cb.Checked ? " checked" : " unchecked");
            if (!v.Enabled) sb.Append(" disabled");
            var state = v.DescribeState();
            if (!string.IsNullOrEmpty(state)) sb.Append(' ').Append(state);
            sb.AppendLine();
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++) Print(sb, g.GetChildAt(i), depth + 1);
        }

        static string Quote(string s) { return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\""; }

        // ---- command words

        /// <summary>Splits on blanks, keeping "quoted text" (with an optional #N after it) as one word.</summary>
        static List<string> Split(string line)
        {
            var words = new List<string>();
            int i = 0;
            line = line ?? "";
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i])) { i++; continue; }
                int start = i;
                if (line[i] == '"')
                {
                    i++;
                    while (i < line.Length && line[i] != '"') i++;
                    i = Math.Min(line.Length, i + 1);
                }
                while (i < line.Length && !char.IsWhiteSpace(line[i])) i++;
                words.Add(line.Substring(start, i - start));
            }
            return words;
        }

        static string Unquote(string s)
        {
            s = s ?? "";
            return s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;
        }

        static string Arg(List<string> words, int i)
        {
            if (i >= words.Count) throw new CommandException(words[0] + ": missing argument");
            return words[i];
        }

        static int Int(List<string> words, int i)
        {
            if (!int.TryParse(Arg(words, i), out var v)) throw new CommandException(words[0] + ": " + words[i] + " is not a number");
            return v;
        }

        sealed class CommandException : Exception
        {
            public CommandException(string message) : base(message) { }
        }
    }
}
