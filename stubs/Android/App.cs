// Stand-in for Mono.Android: Android.App (Application, Activity, Service, dialogs, notifications,
// pending intents and the manifest attributes).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Gives app code Android.App types backed by a simulated device: activity calls go to
    /// ActivityManager, and dialogs and notifications are kept in Device's lists instead of being
    /// drawn.
    /// </summary>
    public enum TrimMemory { Complete = 80, Moderate = 60, Background = 40, UiHidden = 20, RunningCritical = 15, RunningLow = 10, RunningModerate = 5 }

    public class Application : ContextWrapper
    {
        static Application _context;

        public Application() { _context = this; }
        protected Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { _context = this; }

        /// <summary>The running app's Application object.</summary>
        public static Context Context { get { return _context; } }
        internal static void Forget() { _context = null; }

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
        public virtual void OnTrimMemory([Android.Runtime.GeneratedEnum] TrimMemory level) { }
    }

    public class Activity : ContextThemeWrapper
    {
        Window _window;

        public Activity() { }
        protected Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Where this activity is in its lifecycle (device stand-in bookkeeping).</summary>
        public AndroidStandIn.LifecycleState LifecycleState { get; internal set; }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed { get { return LifecycleState == AndroidStandIn.LifecycleState.Destroyed; } }
        public Application Application { get { return (Application)Application.Context; } }
        public Window Window { get { return _window ?? (_window = new Window(this)); } }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }
        public View CurrentFocus { get { return AndroidStandIn.Focus.Current(Window.DecorView); } }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }

        public virtual void OnBackPressed() { Finish(); }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults) { }

        internal void PerformCreate(Bundle b) { OnCreate(b); }
        internal void PerformStart() { OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { OnResume(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformStop() { OnStop(); }
        internal void PerformDestroy() { OnDestroy(); }

        public void SetContentView(int layoutResID) { Window.SetContentView(layoutResID, this); }
        public void SetContentView(View view) { Window.SetContentView(view); }

        public View FindViewById(int id) { return Window.DecorView.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return (T)Window.DecorView.FindViewById(id); }

        public void RunOnUiThread(Action action)
        {
            if (AndroidStandIn.MainThread.IsCurrent) action();
            else AndroidStandIn.MainThread.Post(action);
        }

        /// <summary>
        /// Ignored here, so no transition animation runs, unlike on Android.
        /// </summary>
        public virtual void OverridePendingTransition(int enterAnim, int exitAnim) { }

        public virtual void Finish() { AndroidStandIn.ActivityManager.Finish(this); }
        public void FinishAffinity() { AndroidStandIn.ActivityManager.FinishAffinity(this); }

        /// <summary>Shows the system permission request ("Allow"/"Deny"); the answer comes back through OnRequestPermissionsResult.</summary>
        public void RequestPermissions(string[] permissions, int requestCode) { AndroidStandIn.ActivityManager.RequestPermissions(this, permissions, requestCode); }
    }

    public class Service : ContextWrapper
    {
        public Service() { }
        protected Service(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Application Application { get { return (Application)Application.Context; } }
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
        public virtual IBinder OnBind(Intent intent) { return null; }
    }

    /// <summary>A window over the activity; the device shows it and presses its buttons.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly List<KeyValuePair<string, Action>> Buttons = new List<KeyValuePair<string, Action>>();

        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; set; } = true;
        public virtual string Title { get; set; }
        public virtual string Message { get; set; }

        /// <summary>The labels of the buttons the device can press, in order.</summary>
        public IList<string> ButtonLabels { get { return Buttons.Select(b => b.Key).ToList(); } }

        public void SetCancelable(bool flag) { Cancelable = flag; }

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            lock (AndroidStandIn.Device.Dialogs) { AndroidStandIn.Device.Dialogs.Add(this); AndroidStandIn.Device.DialogMessagesShown.Add(Message); }
        }

        /// <summary>
        /// No dismiss event is raised, whereas Android's Dialog offers DismissEvent.
        /// </summary>
        public void Dismiss()
        {
            IsShowing = false;
            lock (AndroidStandIn.Device.Dialogs) AndroidStandIn.Device.Dialogs.Remove(this);
        }

        /// <summary>Raised when the dialog is cancelled (Back, or a tap outside it).</summary>
        public event EventHandler CancelEvent;

        public void Cancel() { Dismiss(); CancelEvent?.Invoke(this, EventArgs.Empty); }

        /// <summary>Presses the button with that label (on the UI thread): its handler runs, then the dialog closes.</summary>
        public bool Press(string label)
        {
            var button = Buttons.FirstOrDefault(b => string.Equals(b.Key, label, StringComparison.OrdinalIgnoreCase));
            if (button.Value == null) return false;
            button.Value();
            Dismiss();
            return true;
        }
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;
            string _positive, _negative, _neutral;
            EventHandler<DialogClickEventArgs> _positiveHandler, _negativeHandler, _neutralHandler;

            public Builder(Context context) { _dialog = new AlertDialog(context); }
            /// <summary>
            /// The theme id is ignored.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }

            public Builder SetTitle(string title) { _dialog.Title = title; return this; }
            public Builder SetMessage(string message) { _dialog.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.Cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _positive = text; _positiveHandler = handler; return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _negative = text; _negativeHandler = handler; return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { _neutral = text; _neutralHandler = handler; return this; }

            public AlertDialog Create()
            {
                // Each Create returns the same dialog the builder made once, with its buttons
                // rebuilt, whereas Android's builder creates a new dialog on each call.
                var d = _dialog;
                d.Buttons.Clear();
                // Android lays the buttons out as neutral, negative, positive.
                Add(d, _neutral, _neutralHandler, -3);
                Add(d, _negative, _negativeHandler, -2);
                Add(d, _positive, _positiveHandler, -1);
                return d;
            }

            public AlertDialog Show()
            {
                var d = Create();
                d.Show();
                return d;
            }

            static void Add(AlertDialog d, string label, EventHandler<DialogClickEventArgs> handler, int which)
            {
                if (label == null) return;
                d.Buttons.Add(new KeyValuePair<string, Action>(label, () => handler?.Invoke(d, new DialogClickEventArgs(which))));
            }
        }
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    /// <summary>A notification as the system keeps it (filled by NotificationCompat.Builder).</summary>
    public class Notification : Java.Lang.Object
    {
        public string ChannelId { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public int SmallIcon { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public bool AutoCancel { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();

        public void CreateNotificationChannel(NotificationChannel channel) { lock (_channels) _channels[channel.Id] = channel; }

        public void Notify(int id, Notification notification)
        {
            // From API 26 a notification on a channel the app never created is dropped (the system only logs it).
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O) lock (_channels) if (notification.ChannelId == null || !_channels.ContainsKey(notification.ChannelId)) return;
            lock (AndroidStandIn.Device.Notifications) AndroidStandIn.Device.Notifications[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (AndroidStandIn.Device.Notifications) AndroidStandIn.Device.Notifications.Remove(id);
        }
    }

    [Flags] public enum PendingIntentFlags { OneShot = 0x40000000, UpdateCurrent = 0x08000000, CancelCurrent = 0x10000000, Immutable = 0x04000000 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) { Intent = intent; }
        public Intent Intent { get; }

        /// <summary>
        /// Each call makes a new object and ignores requestCode and flags, whereas Android returns
        /// an existing matching PendingIntent and honours flags such as UpdateCurrent or OneShot.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent(intent); }

        /// <summary>Starts what the intent names, as the system does when the user taps a notification.</summary>
        public void Send()
        {
            Intent.AddFlags(ActivityFlags.NewTask);
            AndroidStandIn.ActivityManager.StartActivity(Application.Context, Intent);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool AllowBackup { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public int Priority { get; set; }
    }
}
