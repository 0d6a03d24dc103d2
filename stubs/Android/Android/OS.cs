// Stand-in for Mono.Android's Android.OS: the main thread's message loop, bundles, build
// information and the process.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    /// <summary>
    /// The type of Xamarin.Essentials' MainThread handler field; nothing here posts through it.
    /// </summary>
    public class Handler : Java.Lang.Object
    {
    }

    /// <summary>
    /// The main thread's queue: posted and delayed work, await continuations and timers run on the
    /// thread that called Prepare, while it runs the loop.
    /// </summary>
    public sealed class Looper
    {
        sealed class Context : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { MainLooper.Post(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state)
            {
                if (MainLooper.IsCurrentThread) d(state);
                else { var done = new ManualResetEventSlim(); MainLooper.Post(() => { try { d(state); } finally { done.Set(); } }); done.Wait(); }
            }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        readonly object gate = new object();
        readonly List<KeyValuePair<DateTime, Action>> queue = new List<KeyValuePair<DateTime, Action>>();
        long sequence;
        Thread thread;

        public static Looper MainLooper { get; } = new Looper();

        /// <summary>
        /// Makes the calling thread the main thread.
        /// </summary>
        public static void Prepare()
        {
            MainLooper.thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new Context());
        }

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        /// <summary>
        /// The calling thread's looper: the main one on the main thread, else none.
        /// </summary>
        public static Looper MyLooper() { return MainLooper.IsCurrentThread ? MainLooper : null; }

        /// <summary>
        /// Unhandled exceptions of posted work; the main thread prints them and goes on.
        /// </summary>
        public static event Action<Exception> UnhandledException;

        public void Post(Action action) { PostDelayed(action, TimeSpan.Zero); }

        /// <summary>
        /// Drops the work still waiting.
        /// </summary>
        public void Quit()
        {
            lock (gate) queue.Clear();
        }

        public void PostDelayed(Action action, TimeSpan delay)
        {
            lock (gate)
            {
                var due = DateTime.UtcNow + delay;
                int i = queue.Count;
                while (i > 0 && queue[i - 1].Key > due) i--;
                queue.Insert(i, new KeyValuePair<DateTime, Action>(due, action));
                sequence++;
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>
        /// Runs the work that is due, waiting up to maxWait for some to become due.
        /// </summary>
        public void RunOnce(TimeSpan maxWait)
        {
            var until = DateTime.UtcNow + maxWait;
            Action next = null;
            lock (gate)
            {
                while (next == null)
                {
                    var now = DateTime.UtcNow;
                    if (queue.Count > 0 && queue[0].Key <= now)
                    {
                        next = queue[0].Value;
                        queue.RemoveAt(0);
                        break;
                    }
                    if (now >= until) return;
                    var wake = queue.Count > 0 && queue[0].Key < until ? queue[0].Key : until;
                    Monitor.Wait(gate, wake - now);
                }
            }
            try
            {
                next();
            }
            catch (Exception e)
            {
                if (UnhandledException != null) UnhandledException(e);
                else Console.Error.WriteLine("Unhandled exception on the main thread: " + e);
            }
        }

        /// <summary>
        /// Runs the loop until done() holds or the time is up; returns done().
        /// </summary>
        public bool RunUntil(Func<bool> done, TimeSpan timeout)
        {
            var until = DateTime.UtcNow + timeout;
            while (!done())
            {
                var left = until - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) return done();
                RunOnce(left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50));
            }
            return true;
        }
    }

    public enum BuildVersionCodes
    {
        P = 28
    }

    public static class Build
    {
        /// <summary>
        /// The device serial: ELTAREL_SERIAL, else a fixed one.
        /// </summary>
        public static string Serial => Environment.GetEnvironmentVariable("ELTAREL_SERIAL") ?? "ELT0123456789";

        public static class VERSION
        {
            public static string Release => "9";
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public static class Process
    {
        public static int MyPid() { return System.Diagnostics.Process.GetCurrentProcess().Id; }

        /// <summary>
        /// Ends the app: its activities, its pending main-thread work, its lifecycle callbacks and
        /// its sensor listeners go.
        /// </summary>
        public static void KillProcess(int pid)
        {
            Android.App.Activity.FinishAll();
            Looper.MainLooper.Quit();
            Android.App.Application.UnregisterAll();
            ((Android.Hardware.SensorManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.SensorService)).UnregisterAll();
        }
    }
}
