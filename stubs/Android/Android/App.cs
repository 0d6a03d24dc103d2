// Stand-in for Mono.Android's Android.App: activities started and finished as Android does on the
// main thread, the application context, and dialogs shown over the activity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        static readonly List<Activity> stack = new List<Activity>();

        /// <summary>
        /// The running activities, the top one last.
        /// </summary>
        public static IReadOnlyList<Activity> Running { get { lock (stack) return stack.ToList(); } }

        public bool IsFinishing { get; private set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();

        /// <summary>
        /// Creates and starts the activity of this type, as the system does for an intent.
        /// </summary>
        public static Activity Launch(Type type)
        {
            var activity = (Activity)System.Activator.CreateInstance(type);
            lock (stack) stack.Add(activity);
            activity.OnCreate(null);
            if (!activity.IsFinishing)
                activity.OnResume();
            return activity;
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }

        /// <summary>
        /// The app goes to the background (sleep) and comes back (resume).
        /// </summary>
        public void Pause() { OnPause(); }
        public void Resume() { OnResume(); }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        public void StartActivity(Intent intent)
        {
            Looper.MainLooper.Post(() => Launch(intent.Component));
        }

        public void Finish()
        {
            IsFinishing = true;
            lock (stack) stack.Remove(this);
            foreach (var dialog in Dialog.Showing.Where(d => d.Owner == this)) dialog.Dismiss();
        }

        public void FinishAffinity()
        {
            FinishAll();
        }

        public static void FinishAll()
        {
            foreach (var activity in Running) activity.Finish();
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrent) action();
            else Looper.MainLooper.Post(action);
        }
    }

    public class Dialog : Java.Lang.Object
    {
        static readonly List<Dialog> showing = new List<Dialog>();

        /// <summary>
        /// The dialogs on screen, the top one last.
        /// </summary>
        public static IReadOnlyList<Dialog> Showing { get { lock (showing) return showing.ToList(); } }

        internal Activity Owner;
        public View ContentView { get; internal set; }
        public bool Cancelable { get; private set; } = true;
        public Window Window { get; } = new Window();

        internal void ShowDialog() { lock (showing) showing.Add(this); }
        public void Dismiss() { lock (showing) showing.Remove(this); }
        public void SetCancelable(bool flag) { Cancelable = flag; }
    }

    public class AlertDialog : Dialog
    {
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            View view;

            public Builder(Context context) { this.context = context; }

            public Builder SetView(View view) { this.view = view; return this; }

            public AlertDialog Show()
            {
                var dialog = new AlertDialog { Owner = context as Activity, ContentView = view };
                dialog.ShowDialog();
                return dialog;
            }
        }
    }
}
