// Stand-in for Mono.Android's sensors, network state, preferences and resource ids: the
// accelerometer reports the samples the launcher plays; a network is always up.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Hardware
{
    public enum SensorType
    {
        Accelerometer = 1
    }

    public enum SensorDelay
    {
        Fastest = 0,
        Game = 1,
        Ui = 2,
        Normal = 3
    }

    public enum SensorStatus
    {
        Unreliable = 0,
        AccuracyLow = 1,
        AccuracyMedium = 2,
        AccuracyHigh = 3
    }

    public class Sensor : Java.Lang.Object
    {
        public SensorType Type { get; internal set; }
    }

    public class SensorEvent : Java.Lang.Object
    {
        public Sensor Sensor { get; internal set; }
        public IList<float> Values { get; internal set; }
    }

    public interface ISensorEventListener : IJavaObject
    {
        void OnAccuracyChanged(Sensor sensor, [GeneratedEnum] SensorStatus accuracy);
        void OnSensorChanged(SensorEvent e);
    }

    public class SensorManager : Java.Lang.Object
    {
        readonly Sensor accelerometer = new Sensor { Type = SensorType.Accelerometer };
        readonly List<ISensorEventListener> listeners = new List<ISensorEventListener>();

        public Sensor GetDefaultSensor(SensorType type) { return type == SensorType.Accelerometer ? accelerometer : null; }

        /// <summary>
        /// The sensor and rate are ignored in this stub and it always returns true, whereas Android
        /// registers the listener for that sensor at that rate and returns false when it cannot.
        /// </summary>
        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay rateUs)
        {
            lock (listeners) listeners.Add(listener);
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            lock (listeners) listeners.Remove(listener);
        }

        internal void UnregisterAll()
        {
            lock (listeners) listeners.Clear();
        }

        /// <summary>
        /// Hands one accelerometer sample to the registered listeners.
        /// </summary>
        public void Report(float x, float y, float z)
        {
            List<ISensorEventListener> now;
            lock (listeners) now = listeners.ToList();
            foreach (var l in now) l.OnSensorChanged(new SensorEvent { Sensor = accelerometer, Values = new[] { x, y, z } });
        }
    }
}

namespace Android.Net
{
    public class NetworkInfo : Java.Lang.Object
    {
        /// <summary>
        /// Always true in this stub, unlike Android, where it tells whether connecting on this
        /// network is possible.
        /// </summary>
        public bool IsAvailable => true;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// Never null in this stub, whereas Android returns null when there is no default network.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}

namespace Android.Provider
{
    public static class DocumentsContract
    {
    }

    public static class Telephony
    {
    }
}

namespace Android.Graphics
{
    public class Color
    {
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Color
        {
            public const int Transparent = 17170445;
        }
    }
}
