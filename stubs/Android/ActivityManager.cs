// Stand-in for the Android activity manager: the task's back stack, the activity lifecycle, the system
// permission request and the system services handed out by Context.GetSystemService.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace AndroidStandIn
{
    /// <summary>
    /// Keeps the task's activities in one list and drives each one through its lifecycle callbacks,
    /// mostly from work posted to MainThread; finishing an activity, leaving a system screen and
    /// answering a permission request then resume whatever activity is on top.
    /// </summary>
    public enum LifecycleState { Initialized, Created, Started, Resumed, Paused, Stopped, Destroyed }

    public static class ActivityManager
    {
        static readonly List<Activity> _stack = new List<Activity>();

        /// <summary>Raised on the UI thread after each lifecycle call of an activity (state is the new state).
        /// Stand-ins of AppCompat/FragmentActivity may use it to drive their fragments.</summary>
        public static event Action<Activity, LifecycleState> LifecycleChanged;

        /// <summary>The activities of the task, bottom first (finishing ones excluded).</summary>
        public static IList<Activity> Activities { get { lock (_stack) return _stack.Where(a => !a.IsFinishing).ToList(); } }

        /// <summary>The activity the user sees, or null (home screen).</summary>
        public static Activity Foreground { get { lock (_stack) return _stack.LastOrDefault(a => !a.IsFinishing); } }

        public static void StartActivity(Context from, Intent intent)
        {
            if (intent.Component == null)
            {
                // An implicit intent (system settings): a system screen covers the app until Back.
                MainThread.Post(() =>
                {
                    // The covered activity is only paused here, whereas on Android a full-screen
                    // system activity over the app also stops it.
                    var top = Foreground;
                    if (top != null) Pause(top);
                    Device.SystemScreen = intent.Action + (intent.Data != null ? " " + intent.Data : "");
                });
                return;
            }
            MainThread.Post(() => Launch(intent));
        }

        static void Launch(Intent intent)
        {
            if (Device.AppEnded) return;
            var type = intent.Component;
            // A Component that is not an Activity throws here, inside the launch posted to the UI
            // thread, and not from StartActivity itself as on Android.
            if (!typeof(Activity).IsAssignableFrom(type)) throw new ActivityNotFoundException(type.FullName);
            Device.SystemScreen = null;

            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = Activities.LastOrDefault(a => a.GetType() == type);
                if (existing != null)
                    foreach (var a in Activities.SkipWhile(a => a != existing).Reverse().ToList())
                        Destroy(a);
            }

            var previous = Foreground;
            if (previous != null)
            {
                Pause(previous);
                if (Manifest.IsNoHistory(previous.GetType())) previous.IsFinishing = true;
            }

            var activity = (Activity)Activator.CreateInstance(type, true);
            activity.Intent = intent;
            lock (_stack) _stack.Add(activity);
            Step(activity, LifecycleState.Created, () => activity.PerformCreate(null));
            if (activity.IsFinishing || Device.AppEnded) { Destroy(activity); ResumeTop(); return; }
            Step(activity, LifecycleState.Started, activity.PerformStart);
            Step(activity, LifecycleState.Resumed, activity.PerformResume);

            if (previous != null)
            {
                if (previous.IsFinishing) Destroy(previous);
                else if (previous.LifecycleState == LifecycleState.Paused) Step(previous, LifecycleState.Stopped, previous.PerformStop);
            }
        }

        public static void Finish(Activity activity)
        {
            if (activity.IsFinishing) return;
            activity.IsFinishing = true;
            MainThread.Post(() => { Destroy(activity); ResumeTop(); });
        }

        public static void FinishAffinity(Activity activity)
        {
            List<Activity> below;
            lock (_stack) below = _stack.TakeWhile(a => a != activity).Concat(new[] { activity }).Where(a => !a.IsFinishing).ToList();
            foreach (var a in below) a.IsFinishing = true;
            MainThread.Post(() => { foreach (var a in Enumerable.Reverse(below)) Destroy(a); ResumeTop(); });
        }

        /// <summary>The Back button: a dialog first, then a system screen, then the foreground activity.</summary>
        public static void Back()
        {
            Dialog dialog;
            lock (Device.Dialogs) dialog = Device.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Cancelable) dialog.Cancel();
                return;
            }
            if (Device.SystemScreen != null)
            {
                Device.SystemScreen = null;
                ResumeTop();
                return;
            }
            Foreground?.OnBackPressed();
        }

        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            MainThread.Post(() =>
            {
                var missing = permissions.Where(p => !Device.GrantedPermissions.Contains(p)).ToList();
                Action<bool> answer = allow =>
                {
                    if (allow) foreach (var p in missing) Device.GrantedPermissions.Add(p);
                    var results = permissions.Select(p => Device.GrantedPermissions.Contains(p) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray();
                    activity.OnRequestPermissionsResult(requestCode, permissions, results);
                    // As on Android, the result comes before the activity is resumed again.
                    ResumeTop();
                };
                if (missing.Count == 0) { answer(true); return; }
                // The system request is an activity of its own: the app's activity pauses under it.
                Pause(activity);
                // All missing permissions share one dialog with a single answer, whereas Android
                // asks for each permission group in turn.
                var dialog = new Dialog(activity) { Cancelable = false, Title = "Permission", Message = "Allow " + Manifest.Label + " to use: " + string.Join(", ", missing.Select(p => p.Substring(p.LastIndexOf('.') + 1))) + "?" };
                dialog.Buttons.Add(new KeyValuePair<string, Action>("Deny", () => answer(false)));
                dialog.Buttons.Add(new KeyValuePair<string, Action>("Allow", () => answer(true)));
                dialog.Show();
            });
        }

        /// <summary>Ends every activity without callbacks (the process is gone).</summary>
        internal static void EndAll()
        {
            lock (_stack)
            {
                foreach (var a in _stack) { a.IsFinishing = true; a.LifecycleState = LifecycleState.Destroyed; }
                _stack.Clear();
            }
            MainThread.Clear();
        }

        /// <summary>Forgets all activities and listeners (before a new app run).</summary>
        public static void Reset()
        {
            lock (_stack) _stack.Clear();
        }

        static void ResumeTop()
        {
            if (Device.SystemScreen != null) return;
            var top = Foreground;
            if (top == null || top.LifecycleState == LifecycleState.Resumed) return;
            if (top.LifecycleState == LifecycleState.Stopped)
            {
                top.PerformRestart();
                Step(top, LifecycleState.Started, top.PerformStart);
            }
            Step(top, LifecycleState.Resumed, top.PerformResume);
        }

        static void Pause(Activity a)
        {
            if (a.LifecycleState == LifecycleState.Resumed) Step(a, LifecycleState.Paused, a.PerformPause);
        }

        static void Destroy(Activity a)
        {
            a.IsFinishing = true;
            if (a.LifecycleState == LifecycleState.Destroyed) return;
            Pause(a);
            if (a.LifecycleState == LifecycleState.Paused || a.LifecycleState == LifecycleState.Started) Step(a, LifecycleState.Stopped, a.PerformStop);
            Step(a, LifecycleState.Destroyed, a.PerformDestroy);
            lock (_stack) _stack.Remove(a);
            // A dialog goes with the window of the activity that showed it (Android removes the leaked window).
            List<Dialog> owned;
            lock (Device.Dialogs) owned = Device.Dialogs.Where(d => d.Context == a).ToList();
            foreach (var d in owned) d.Dismiss();
        }

        static void Step(Activity a, LifecycleState state, Action call)
        {
            if (Device.AppEnded) return;
            a.LifecycleState = state;
            call();
            LifecycleChanged?.Invoke(a, state);
        }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string name) : base("No activity " + name) { }
    }

    /// <summary>What Context.GetSystemService hands out.</summary>
    public static class SystemServices
    {
        public static object Get(string name)
        {
            switch (name)
            {
                case Context.ConnectivityService: return Android.Net.ConnectivityManager.Instance;
                case Context.NotificationService: return NotificationManager.Instance;
                case Context.InputMethodService: return Android.Views.InputMethods.InputMethodManager.Instance;
                case Context.LayoutInflaterService: return Android.Views.LayoutInflater.From(Application.Context);
                default: return null;
            }
        }
    }
}
