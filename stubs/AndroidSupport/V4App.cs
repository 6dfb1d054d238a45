// Stand-in for the Android Support library v4 (Android.Support.V4.App): Fragment, FragmentActivity,
// FragmentManager, FragmentTransaction, FragmentPagerAdapter and NotificationCompat.Builder.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;
    using ViewGroup = Android.Views.ViewGroup;
    using LayoutInflater = Android.Views.LayoutInflater;

    /// <summary>A part of an activity with its own view and lifecycle, placed in a container by a FragmentManager.</summary>
    public class Fragment : Java.Lang.Object
    {
        FragmentManager _child;
        internal bool _created, _resumed;

        public Fragment() { }

        /// <summary>The activity the fragment is attached to; null before it is added and after it is removed.</summary>
        public FragmentActivity Activity { get; internal set; }
        public Context Context { get { return Activity; } }
        public Android.Content.Res.Resources Resources { get { return RequireActivity().Resources; } }
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded { get { return Activity != null; } }
        public bool IsResumed { get { return _resumed; } }
        public Fragment ParentFragment { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }

        /// <summary>The manager of the fragments placed inside this fragment's view.</summary>
        public FragmentManager ChildFragmentManager
        {
            get
            {
                if (Activity == null) throw new InvalidOperationException("Fragment " + this + " has not been attached yet.");
                return _child ?? (_child = new FragmentManager(this));
            }
        }

        public string GetString(int resId) { return Resources.GetString(resId); }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnDestroyView() { }

        public override string ToString() { return GetType().Name + "{" + (Tag ?? "") + "}"; }

        FragmentActivity RequireActivity()
        {
            if (Activity == null) throw new InvalidOperationException("Fragment " + this + " not attached to a context.");
            return Activity;
        }

        internal void PerformResume()
        {
            if (_resumed) return;
            _resumed = true;
            OnResume();
            _child?.DispatchResume();
        }

        internal void PerformPause()
        {
            if (!_resumed) return;
            _child?.DispatchPause();
            _resumed = false;
            OnPause();
        }

        internal void PerformDestroyView()
        {
            _child?.DispatchDestroy();
            OnDestroyView();
        }

        internal void ChildViewsCanBeCreated() { _child?.HostViewCreated(); }
    }

    /// <summary>An activity that hosts support fragments; its lifecycle is passed on to them.</summary>
    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager _fragments;

        public FragmentActivity() { }

        public FragmentManager SupportFragmentManager { get { return _fragments ?? (_fragments = new FragmentManager(this)); } }

        protected override void OnResume()
        {
            base.OnResume();
            // As FragmentActivity.onResumeFragments: fragments resume once the activity's own OnResume is done.
            AndroidStandIn.MainThread.Post(() => { if (LifecycleState == AndroidStandIn.LifecycleState.Resumed) _fragments?.DispatchResume(); });
        }

        protected override void OnPause()
        {
            base.OnPause();
            _fragments?.DispatchPause();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _fragments?.DispatchDestroy();
        }
    }

    /// <summary>Keeps the fragments added to an activity (or to a parent fragment) and runs their transactions.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        readonly Fragment _parent;
        readonly List<Fragment> _added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) { _activity = activity; }
        internal FragmentManager(Fragment parent) { _parent = parent; }

        FragmentActivity HostActivity { get { return _activity ?? _parent.Activity; } }

        bool HostResumed
        {
            get { return _parent != null ? _parent._resumed : _activity.LifecycleState == AndroidStandIn.LifecycleState.Resumed; }
        }

        bool HostHasView { get { return _parent == null || _parent.View != null; } }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        internal Fragment FindByTag(string tag) { return _added.FirstOrDefault(f => f.Tag == tag); }

        /// <summary>Commit runs the transaction later on the UI thread, as on a phone.</summary>
        internal void Schedule(FragmentTransaction transaction)
        {
            AndroidStandIn.MainThread.Post(() => Execute(transaction));
        }

        internal void Execute(FragmentTransaction transaction)
        {
            if (HostActivity == null || HostActivity.IsDestroyed) return;
            foreach (var op in transaction.Ops)
            {
                if (op.Replace)
                {
                    foreach (var old in _added.Where(f => f.Id == op.ContainerId && f != op.Fragment).ToList())
                        Remove(old);
                    if (_added.Contains(op.Fragment)) continue;
                }
                else if (_added.Contains(op.Fragment))
                    throw new InvalidOperationException("Fragment already added: " + op.Fragment);
                Add(op.Fragment, op.ContainerId, op.Tag);
            }
        }

        /// <summary>
        /// Adding runs no OnAttach or OnStart step; the support library calls onAttach before
        /// onCreate and onStart before onResume.
        /// </summary>
        void Add(Fragment f, int containerId, string tag)
        {
            if (f.FragmentManager != null && f.FragmentManager != this)
                throw new InvalidOperationException("Fragment " + f + " is already attached to another FragmentManager.");
            f.FragmentManager = this;
            f.Activity = HostActivity;
            f.ParentFragment = _parent;
            f.Id = containerId;
            if (tag != null) f.Tag = tag;
            _added.Add(f);
            if (!f._created)
            {
                f._created = true;
                // The saved state passed here is always null; the support library passes the saved
                // Bundle when it recreates a fragment.
                f.OnCreate(null);
            }
            if (HostHasView) CreateView(f);
            if (HostResumed) f.PerformResume();
        }

        void CreateView(Fragment f)
        {
            if (f.View != null || f.Activity == null) return;
            ViewGroup container = null;
            if (f.Id != 0)
            {
                container = (_parent != null ? _parent.View.FindViewById(f.Id) : HostActivity.FindViewById(f.Id)) as ViewGroup;
                if (container == null)
                    throw new ArgumentException("No view found for id 0x" + f.Id.ToString("x") + " (" + AndroidStandIn.SupportStandIn.IdName(f.Id) + ") for fragment " + f);
            }
            var view = f.OnCreateView(LayoutInflater.From(HostActivity), container, null);
            f.View = view;
            if (view != null)
            {
                f.OnViewCreated(view, null);
                container?.AddView(view);
            }
            f.OnActivityCreated(null);
            f.ChildViewsCanBeCreated();
        }

        /// <summary>
        /// Removal runs only OnPause and OnDestroyView; for a fragment removed without a back
        /// stack, the support library also calls onStop, onDestroy and onDetach.
        /// </summary>
        void Remove(Fragment f)
        {
            f.PerformPause();
            if (f.View != null)
            {
                var view = f.View;
                f.PerformDestroyView();
                (view.Parent as ViewGroup)?.RemoveView(view);
                f.View = null;
            }
            _added.Remove(f);
            f._created = false;
            f.Activity = null;
            f.FragmentManager = null;
            f.ParentFragment = null;
        }

        internal void HostViewCreated()
        {
            foreach (var f in _added.ToList()) CreateView(f);
        }

        internal void DispatchResume()
        {
            foreach (var f in _added.ToList()) f.PerformResume();
        }

        internal void DispatchPause()
        {
            foreach (var f in _added.ToList()) f.PerformPause();
        }

        /// <summary>The host goes away (activity destroyed, or the parent fragment's view): every fragment is removed.</summary>
        internal void DispatchDestroy()
        {
            foreach (var f in Enumerable.Reverse(_added.ToList())) Remove(f);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal sealed class Op { public bool Replace; public int ContainerId; public Fragment Fragment; public string Tag; }

        readonly FragmentManager _manager;
        internal readonly List<Op> Ops = new List<Op>();
        bool _committed;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            Ops.Add(new Op { ContainerId = containerViewId, Fragment = fragment, Tag = tag });
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            Ops.Add(new Op { Replace = true, ContainerId = containerViewId, Fragment = fragment });
            return this;
        }

        /// <summary>Schedules the transaction on the UI thread; returns -1 (no back stack entry).</summary>
        public int Commit()
        {
            // There is no check for saved instance state here, whereas the support library's
            // commit throws once the activity has saved its state.
            if (_committed) throw new InvalidOperationException("commit already called");
            _committed = true;
            _manager.Schedule(this);
            return -1;
        }

        internal void CommitNow()
        {
            if (_committed) throw new InvalidOperationException("commit already called");
            _committed = true;
            _manager.Execute(this);
        }
    }

    /// <summary>A pager adapter whose pages are fragments added to the pager through the given FragmentManager.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager _manager;
        FragmentTransaction _current;

        protected FragmentPagerAdapter(FragmentManager fm) { _manager = fm; }

        public abstract Fragment GetItem(int position);

        internal override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // The tag is built from the position itself; the support library builds it from
            // getItemId(position), which equals the position unless overridden.
            string name = "android:switcher:" + container.Id + ":" + position;
            var fragment = _manager.FindByTag(name);
            // A page found by its tag is returned unchanged; the support library's adapter
            // attaches it again in the current transaction and sets its menu visibility and
            // user-visible hint, which this stub never does.
            if (fragment != null) return fragment;
            fragment = GetItem(position);
            if (_current == null) _current = _manager.BeginTransaction();
            _current.Add(container.Id, fragment, name);
            return fragment;
        }

        internal override void FinishUpdate(ViewGroup container)
        {
            var t = _current;
            _current = null;
            t?.CommitNow();
        }
    }

    public static class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification _notification = new Android.App.Notification();

            /// <summary>
            /// The context is not kept; the support library's builder stores it.
            /// </summary>
            public Builder(Context context, string channelId) { _notification.ChannelId = channelId; }

            public Builder SetContentTitle(string title) { _notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { _notification.ContentText = text; return this; }
            public Builder SetSmallIcon(int icon) { _notification.SmallIcon = icon; return this; }
            public Builder SetContentIntent(Android.App.PendingIntent intent) { _notification.ContentIntent = intent; return this; }

            public Android.App.Notification Build()
            {
                var n = _notification;
                return new Android.App.Notification { ChannelId = n.ChannelId, ContentTitle = n.ContentTitle, ContentText = n.ContentText, SmallIcon = n.SmallIcon, ContentIntent = n.ContentIntent, AutoCancel = n.AutoCancel };
            }
        }
    }
}
