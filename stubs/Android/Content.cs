// Stand-in for Mono.Android: Android.Content, Android.Content.PM, Android.Content.Res, Android.Manifest,
// Android.Provider (contexts, intents, permissions, the package manager, resources and assets).
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";
        public const string LayoutInflaterService = "layout_inflater";

        protected Context() { }
        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context ApplicationContext { get { return Android.App.Application.Context; } }
        public virtual Android.Content.PM.PackageManager PackageManager { get { return Android.Content.PM.PackageManager.Instance; } }
        public virtual string PackageName { get { return AndroidStandIn.Manifest.Package; } }
        public virtual Android.Content.Res.Resources Resources { get { return Android.Content.Res.Resources.App; } }
        public virtual Android.Content.Res.AssetManager Assets { get { return Resources.Assets; } }
        public virtual Java.IO.File FilesDir { get { var p = Path.Combine(AndroidStandIn.Device.DataFolder, "files"); Directory.CreateDirectory(p); return new Java.IO.File(p); } }

        public virtual object GetSystemService(string name) { return AndroidStandIn.SystemServices.Get(name); }
        public string GetString(int resId) { return Resources.GetString(resId); }
        /// <summary>
        /// Formatting here uses .NET composite placeholders such as {0}. Android's getString
        /// formats with Java's String.format, so a resource string written with %s or %1$d comes
        /// back from this stub with those specifiers left in place.
        /// </summary>
        public string GetString(int resId, params object[] formatArgs) { return string.Format(Resources.GetString(resId), formatArgs); }

        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission)
        {
            // Only names in the device's granted set count as granted. Android also grants normal
            // permissions declared in the manifest, such as INTERNET, at install and reports them
            // as granted.
            return AndroidStandIn.Device.GrantedPermissions.Contains(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
        }

        public virtual void StartActivity(Intent intent) { AndroidStandIn.ActivityManager.StartActivity(this, intent); }
        public virtual void StartActivity(Type type) { StartActivity(new Intent(this, type)); }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        /// <summary>
        /// The base context is only stored and no member delegates to it, unlike Android's
        /// ContextWrapper, which forwards every call to its base context.
        /// </summary>
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Context BaseContext { get; }
    }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x04000000, SingleTop = 0x20000000, ClearTask = 0x00008000, NoHistory = 0x40000000 }

    public class Intent : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent() { }
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Android.Net.Uri Data { get; set; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        /// <summary>The activity/service class this explicit intent names.</summary>
        public Type Component { get; set; }
        public ActivityFlags Flags { get; set; }

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, long value) { Extras[name] = value; return this; }
        public string GetStringExtra(string name) { return Extras.TryGetValue(name, out var v) ? v as string : null; }
        public bool GetBooleanExtra(string name, bool defaultValue) { return Extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue; }
        public int GetIntExtra(string name, int defaultValue) { return Extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue; }
        public bool HasExtra(string name) { return Extras.ContainsKey(name); }
    }

    public interface IDialogInterface { void Dismiss(); void Cancel(); }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    [Flags] public enum PackageInfoFlags { Activities = 1, MetaData = 128 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    /// <summary>Answers from the installed app's AndroidManifest.xml.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>
        /// The flags are ignored and only this app's own package is known, so any other name
        /// throws. Android returns the info of any installed package.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != AndroidStandIn.Manifest.Package)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = AndroidStandIn.Manifest.VersionName, VersionCode = AndroidStandIn.Manifest.VersionCode };
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string Internet = "android.permission.INTERNET";
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";
        public const string ActionSettings = "android.settings.SETTINGS";
    }
}
