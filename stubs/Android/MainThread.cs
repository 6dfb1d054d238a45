// Stand-in for the Android main (UI) thread: one thread with a timed message queue (the Looper) and a
// SynchronizationContext on it, so posts, RunOnUiThread and await continuations run there.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace AndroidStandIn
{
    public static class MainThread
    {
        sealed class Message
        {
            public long Due;
            public long Seq;
            public Action Action;
            public object Token;
        }

        sealed class Order : IComparer<Message>
        {
            public int Compare(Message a, Message b)
            {
                int c = a.Due.CompareTo(b.Due);
                return c != 0 ? c : a.Seq.CompareTo(b.Seq);
            }
        }

        static readonly object _lock = new object();
        static readonly SortedSet<Message> _queue = new SortedSet<Message>(new Order());
        static readonly Stopwatch _clock = Stopwatch.StartNew();
        static long _seq;
        static Thread _thread;
        static bool _busy;
        static bool _stopping;

        public static Thread Thread { get { return _thread; } }
        public static bool IsCurrent { get { return Thread.CurrentThread == _thread; } }
        public static long NowMs { get { return _clock.ElapsedMilliseconds; } }

        /// <summary>Starts the UI thread (once).</summary>
        public static void Start()
        {
            lock (_lock)
            {
                if (_thread != null) return;
                _stopping = false;
                _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
                _thread.Start();
            }
        }

        /// <summary>Stops the UI thread and drops what is queued.</summary>
        public static void Stop()
        {
            Thread t;
            lock (_lock)
            {
                t = _thread;
                _stopping = true;
                _queue.Clear();
                Monitor.PulseAll(_lock);
            }
            if (t != null && t != Thread.CurrentThread) t.Join(5000);
            lock (_lock) { if (_thread == t) _thread = null; }
        }

        static readonly object DeviceToken = new object();

        public static void Post(Action action, long delayMs = 0, object token = null)
        {
            lock (_lock)
            {
                if (_stopping || (Device.AppEnded && token != DeviceToken)) return;
                _queue.Add(new Message { Due = NowMs + Math.Max(0, delayMs), Seq = ++_seq, Action = action, Token = token });
                Monitor.PulseAll(_lock);
            }
        }

        public static void RemoveCallbacks(object token, Action action = null)
        {
            lock (_lock) _queue.RemoveWhere(m => m.Token == token && (action == null || m.Action == action));
        }

        /// <summary>Drops every queued message (used when the app ends).</summary>
        public static void Clear()
        {
            lock (_lock) _queue.Clear();
        }

        /// <summary>Runs the action on the UI thread and waits for it; inline when already there. Rethrows its exception.</summary>
        public static void Invoke(Action action, int timeoutMs = Timeout.Infinite)
        {
            // If no UI thread has been started, the action runs inline on the calling thread
            // instead of being queued.
            if (IsCurrent || _thread == null) { action(); return; }
            Exception error = null;
            var done = new ManualResetEventSlim();
            Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } }, 0, DeviceToken);
            // Where Android would report the app as not responding, this stub throws
            // TimeoutException to the caller once timeoutMs passes. The default timeout waits
            // forever.
            if (!done.Wait(timeoutMs)) throw new TimeoutException("The UI thread is not responding (ANR)");
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Waits until no message is due and none is running (or the timeout passes).</summary>
        public static bool WaitIdle(int timeoutMs = 10000)
        {
            var end = NowMs + timeoutMs;
            lock (_lock)
            {
                while (true)
                {
                    if (_thread == null) return true;
                    bool due = _queue.Count > 0 && _queue.Min.Due <= NowMs;
                    if (!due && !_busy) return true;
                    var left = end - NowMs;
                    if (left <= 0) return false;
                    Monitor.Wait(_lock, (int)Math.Min(left, 20));
                }
            }
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            Android.OS.Looper.Prepare();
            while (true)
            {
                Message m;
                lock (_lock)
                {
                    _busy = false;
                    Monitor.PulseAll(_lock);
                    while (true)
                    {
                        if (_stopping) return;
                        if (_queue.Count > 0)
                        {
                            var first = _queue.Min;
                            var wait = first.Due - NowMs;
                            if (wait <= 0) { _queue.Remove(first); m = first; break; }
                            Monitor.Wait(_lock, (int)Math.Min(wait, 1000));
                        }
                        else Monitor.Wait(_lock, 1000);
                    }
                    _busy = true;
                }
                // Once the app ended only the device's own work runs (the app's process is gone).
                if (m.Token == DeviceToken) m.Action();
                else Dispatch(m.Action);
            }
        }

        /// <summary>Runs one callback; an escaping exception goes to AndroidEnvironment.UnhandledExceptionRaiser first, else the app ends.</summary>
        public static void Dispatch(Action action)
        {
            if (Device.AppEnded) return;
            try { action(); }
            catch (Exception e) { Unhandled(e); }
        }

        internal static void Unhandled(Exception e)
        {
            bool handled = false;
            try { handled = Android.Runtime.AndroidEnvironment.Raise(e); }
            catch (Exception inner) { e = new AggregateException(e, inner); }
            if (!handled) Device.CrashApp(e);
        }

        sealed class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { MainThread.Post(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state) { MainThread.Invoke(() => d(state)); }
            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
