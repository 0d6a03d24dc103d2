// Stand-in for Mono.Android's Android.Content: the context (data folder, assets, preferences,
// system services, package information, runtime permissions), intents and shared preferences
// kept in files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string SensorService = "sensor";
        public const string ConnectivityService = "connectivity";

        /// <summary>
        /// The folder of the app's files: its assembly, Assets/, Resources/ and AndroidManifest.xml.
        /// </summary>
        public static string AppDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        public Java.IO.File FilesDir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("ELTAREL_DATA");
                // The data folder comes from ELTAREL_DATA or a files folder beside the app in this
                // stub; Android always gives the app's private internal files folder.
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppDirectory, "files");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(Path.GetFullPath(dir));
            }
        }

        public AssetManager Assets => new AssetManager();
        public Resources Resources => new Resources();
        public Context ApplicationContext => Application.Context;
        public Context BaseContext => this;

        public string PackageName => (string)Manifest.Attribute("package");
        public PackageManager PackageManager => new PackageManager();

        internal static XElement Manifest => XDocument.Load(Path.Combine(AppDirectory, "AndroidManifest.xml")).Root;
        internal static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";

        public ApplicationInfo ApplicationInfo => new ApplicationInfo
        {
            TargetSdkVersion = (OS.BuildVersionCodes)(int)Manifest.Element("uses-sdk").Attribute(AndroidNamespace + "targetSdkVersion")
        };

        /// <summary>
        /// The runtime permissions the user allowed, kept with the app's data.
        /// </summary>
        ISharedPreferences Grants => GetSharedPreferences("permissions", FileCreationMode.Private);

        public Permission CheckSelfPermission(string permission)
        {
            // Only permissions allowed through the prompt count as granted here; Android also
            // grants normal permissions at install.
            return Grants.GetBoolean(permission, false) ? Permission.Granted : Permission.Denied;
        }

        internal void Grant(IEnumerable<string> permissions)
        {
            var editor = Grants.Edit();
            foreach (var permission in permissions) editor.PutBoolean(permission, true);
            editor.Commit();
        }

        static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            string path = Path.Combine(FilesDir.ToString(), name + ".prefs");
            lock (preferences)
            {
                SharedPreferences prefs;
                if (!preferences.TryGetValue(path, out prefs))
                    preferences[path] = prefs = new SharedPreferences(path);
                return prefs;
            }
        }

        static readonly Hardware.SensorManager sensors = new Hardware.SensorManager();

        public Java.Lang.Object GetSystemService(string name)
        {
            // Only the sensor and connectivity services exist in this stub, and other names give
            // null; Android returns its many other services.
            if (name == SensorService) return sensors;
            if (name == ConnectivityService) return new Net.ConnectivityManager();
            return null;
        }
    }

    public class Intent : Java.Lang.Object
    {
        public Intent(Context packageContext, Type type) { Component = type; }
        public Type Component { get; }
    }

    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
        bool Commit();
    }

    /// <summary>
    /// Preferences kept in memory and written to a file of key=value lines.
    /// </summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path).Where(l => l.Contains("=")))
                {
                    int eq = line.IndexOf('=');
                    values[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
                }
            }
        }

        public bool GetBoolean(string key, bool defValue)
        {
            lock (values) return values.ContainsKey(key) ? values[key] == "true" : defValue;
        }

        public string GetString(string key, string defValue)
        {
            lock (values) return values.ContainsKey(key) ? values[key] : defValue;
        }

        /// <summary>
        /// Edit returns the preferences themselves, so readers see a Put at once, unlike Android,
        /// where edits show only after Commit or Apply.
        /// </summary>
        public ISharedPreferencesEditor Edit() { return this; }

        public ISharedPreferencesEditor PutBoolean(string key, bool value) { lock (values) values[key] = value ? "true" : "false"; return this; }

        public ISharedPreferencesEditor PutString(string key, string value) { lock (values) values[key] = value; return this; }

        /// <summary>
        /// Apply writes synchronously here; Android's Apply updates memory at once and writes to
        /// disk in the background.
        /// </summary>
        public void Apply() { Commit(); }

        public bool Commit()
        {
            lock (values)
                File.WriteAllLines(path, values.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? "")));
            return true;
        }
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(Context.AppDirectory, "Assets", fileName));
        }
    }

    public class Resources
    {
        public AssetManager Assets => new AssetManager();
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Permissions = 4096
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
        public IList<string> RequestedPermissions { get; internal set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public Android.OS.BuildVersionCodes TargetSdkVersion { get; internal set; }
    }

    /// <summary>
    /// Reads the app's AndroidManifest.xml.
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = Context.Manifest;
            if ((string)manifest.Attribute("package") != packageName)
                throw new InvalidOperationException("NameNotFoundException: " + packageName);
            return new PackageInfo
            {
                VersionName = (string)manifest.Attribute(Context.AndroidNamespace + "versionName"),
                RequestedPermissions = flags.HasFlag(PackageInfoFlags.Permissions) ? manifest.Elements("uses-permission").Select(e => (string)e.Attribute(Context.AndroidNamespace + "name")).ToList() : null
            };
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        readonly string path;
        public File(string path) { this.path = path; }
        public override string ToString() { return path; }
    }
}
