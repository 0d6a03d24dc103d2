// Stand-in for Mono.Android's Android.App: activities started and finished as Android does on the
// main thread, the application context with its lifecycle callbacks, and dialogs shown over the
// activity, the permission prompt among them.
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

        static readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (callbacks) callbacks.Add(callback);
        }

        /// <summary>
        /// Tells the registered callbacks of an activity's step.
        /// </summary>
        internal static void Dispatch(Action<IActivityLifecycleCallbacks> step)
        {
            List<IActivityLifecycleCallbacks> registered;
            lock (callbacks) registered = callbacks.ToList();
            registered.ForEach(step);
        }

        internal static void UnregisterAll()
        {
            lock (callbacks) callbacks.Clear();
        }

        public interface IActivityLifecycleCallbacks : Runtime.IJavaObject, Java.Interop.IJavaPeerable
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public class Activity : Context
    {
        static readonly List<Activity> stack = new List<Activity>();

        static Activity() { Runtime.FrameworkProfile.Install(); }

        /// <summary>
        /// The running activities, the top one last.
        /// </summary>
        public static IReadOnlyList<Activity> Running { get { lock (stack) return stack.ToList(); } }

        public bool IsFinishing { get; private set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public Application Application => (Application)Application.Context;

        /// <summary>
        /// Creates and starts the activity of this type, as the system does for an intent.
        /// </summary>
        public static Activity Launch(Type type)
        {
            var activity = (Activity)System.Activator.CreateInstance(type);
            lock (stack) stack.Add(activity);
            // Only OnCreate and then OnResume run here, with OnActivityCreated dispatched after
            // OnCreate returns. Android also runs OnStart, dispatches OnActivityStarted, and
            // dispatches OnActivityCreated during OnCreate itself.
            activity.OnCreate(null);
            Application.Dispatch(c => c.OnActivityCreated(activity, null));
            if (!activity.IsFinishing)
                activity.Resume();
            return activity;
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }

        /// <summary>
        /// The app goes to the background (sleep) and comes back (resume).
        /// </summary>
        public void Pause() { OnPause(); Application.Dispatch(c => c.OnActivityPaused(this)); }
        public void Resume() { OnResume(); Application.Dispatch(c => c.OnActivityResumed(this)); }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>
        /// Android's permission prompt over the activity: allow keeps the grants with the app's
        /// data; either answer comes back through OnRequestPermissionsResult.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var label = (string)Manifest.Element("application")?.Attribute(AndroidNamespace + "label");
            var allow = new Widget.Button { Text = "允许" };
            var deny = new Widget.Button { Text = "拒绝" };
            var prompt = new Widget.TextView { Text = $"要允许“{label}”使用以下权限吗？" + string.Join(", ", permissions) };
            var dialog = new Dialog { Owner = this, ContentView = new ViewGroup { Children = { prompt, allow, deny } } };
            EventHandler answer = (sender, e) =>
            {
                dialog.Dismiss();
                var result = sender == allow ? Permission.Granted : Permission.Denied;
                if (result == Permission.Granted) Grant(permissions);
                OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => result).ToArray());
            };
            allow.Click += answer;
            deny.Click += answer;
            dialog.ShowDialog();
        }

        public void StartActivity(Intent intent)
        {
            // Any type is launched here, unlike Android, which throws ActivityNotFoundException
            // for an activity missing from the manifest.
            Looper.MainLooper.Post(() => Launch(intent.Component));
        }

        public void Finish()
        {
            IsFinishing = true;
            lock (stack) stack.Remove(this);
            // This stub destroys the activity at once, with no OnPause or OnStop first. Android
            // finishes later and pauses and stops a resumed activity before OnDestroy.
            OnDestroy();
            Application.Dispatch(c => c.OnActivityDestroyed(this));
            foreach (var dialog in Dialog.Showing.Where(d => d.Owner == this)) dialog.Dismiss();
        }

        public void FinishAffinity()
        {
            // Every running activity is finished here, whereas Android finishes only this one and
            // those below it in its task with the same affinity.
            FinishAll();
        }

        public static void FinishAll()
        {
            foreach (var activity in Running) activity.Finish();
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action();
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
