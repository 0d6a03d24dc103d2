// Stand-in for the AMap location SDK: a client that reports the ELTAREL_LOCATION setting
// ("lng,lat") to its listener, or error code 12 (no location) when the setting is unset.
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Com.Amap.Api.Location
{
    public interface IAMapLocationListener : IJavaObject
    {
        void OnLocationChanged(AMapLocation location);
    }

    public class AMapLocation : Java.Lang.Object
    {
        public int ErrorCode { get; internal set; }
        public double Longitude { get; internal set; }
        public double Latitude { get; internal set; }
    }

    public class AMapLocationClientOption : Java.Lang.Object
    {
        public enum AMapLocationMode
        {
            Battery_Saving,
            Device_Sensors,
            HightAccuracy
        }

        public AMapLocationClientOption SetLocationMode(AMapLocationMode mode) { return this; }
        public AMapLocationClientOption SetGpsFirst(bool value) { return this; }
        public AMapLocationClientOption SetHttpTimeOut(long value) { return this; }
        public AMapLocationClientOption SetNeedAddress(bool value) { return this; }
        public AMapLocationClientOption SetOnceLocation(bool value) { return this; }
        public AMapLocationClientOption SetOnceLocationLatest(bool value) { return this; }
        public AMapLocationClientOption SetSensorEnable(bool value) { return this; }
        public AMapLocationClientOption SetWifiScan(bool value) { return this; }
        public AMapLocationClientOption SetLocationCacheEnable(bool value) { return this; }
    }

    public class AMapLocationClient : Java.Lang.Object
    {
        IAMapLocationListener listener;
        bool started;

        public AMapLocationClient(Context context) { }

        /// <summary>
        /// Both privacy calls do nothing here, where the AMap SDK records the user's consent.
        /// </summary>
        public static void UpdatePrivacyShow(Context context, bool isContains, bool isShow) { }
        public static void UpdatePrivacyAgree(Context context, bool isAgree) { }

        /// <summary>
        /// The option is ignored in this stub, unlike the AMap SDK, which applies the mode, timeout
        /// and one-shot settings it carries.
        /// </summary>
        public void SetLocationOption(AMapLocationClientOption option) { }
        public void SetLocationListener(IAMapLocationListener listener) { this.listener = listener; }

        /// <summary>
        /// One fix, reported on a worker thread as the SDK does.
        /// </summary>
        public void StartLocation()
        {
            started = true;
            Task.Run(() =>
            {
                var location = new AMapLocation { ErrorCode = 12 };
                var setting = (Environment.GetEnvironmentVariable("ELTAREL_LOCATION") ?? "").Split(',');
                double lng, lat;
                if (setting.Length == 2 && double.TryParse(setting[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lng)
                    && double.TryParse(setting[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lat))
                    location = new AMapLocation { Longitude = lng, Latitude = lat };
                if (started && listener != null) listener.OnLocationChanged(location);
            });
        }

        public void StopLocation() { started = false; }
        public void OnDestroy() { started = false; listener = null; }
    }
}
