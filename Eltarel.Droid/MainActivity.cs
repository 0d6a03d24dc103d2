/*
 * Hosts the Xamarin.Forms app in a portrait-locked activity and turns accelerometer readings into
 * a static shake event. OnCreate initialises Xamarin.Essentials and Forms, publishes the activity
 * through static properties, registers this instance as the accelerometer listener and creates
 * App.QrcodeService before loading App. OnSensorChanged then compares each sample with state kept
 * in the instance fields until OnDestroy unregisters the listener.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Hardware;

namespace Eltarel.Droid
{
    [Activity(Label = "天客汇", Icon = "@drawable/icon", Theme = "@style/MyTheme", MainLauncher = false, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : FormsAppCompatActivity, ISensorEventListener
    {
        /// <summary>
        /// Stays false until the first accelerometer sample, which only seeds lastUpdate and the
        /// last readings without any speed check.
        /// </summary>
        bool hasUpdated = false;
        DateTime lastUpdate;
        /// <summary>
        /// Minimum milliseconds between processed samples; readings arriving sooner are ignored and
        /// do not move the baseline.
        /// </summary>
        const int ShakeDetectionTimeLapse = 250;
        /// <summary>
        /// Compared with the scaled speed computed in OnSensorChanged, not with a physical unit.
        /// </summary>
        const double ShakeThreshold = 800;
        /// <summary>
        /// True while the last processed sample was over the threshold, so the end-of-shake
        /// notification is raised once per shake.
        /// </summary>
        bool bShaking = false;
        float last_x = 0;
        float last_y = 0;

        protected override void OnCreate(Bundle bundle)
        {
            // Set before base.OnCreate so the Forms AppCompat activity can inflate these layouts
            // for its tabs and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);
            
            Xamarin.Essentials.Platform.Init(this, bundle);

            // Static copies let code without an activity reference reach the context and the
            // current activity.
            AppContext = BaseContext;
            AppActivity = this;

            SensorManager sensorManager = GetSystemService(Context.SensorService) as SensorManager;
            Sensor sensor = sensorManager.GetDefaultSensor(SensorType.Accelerometer);
            sensorManager.RegisterListener(this, sensor, SensorDelay.Game);
            Xamarin.Forms.Forms.Init(this, bundle);

            App.QrcodeService = new QrcodeWebServiceWrapper();
            // A failure reading the version name is only logged, and the app still loads.
            try
            {
                App.QrcodeService.version = PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.Activities).VersionName;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message + ex.StackTrace);
            }

            LoadApplication(new App());
        }

        #region Shake detecting
        public static event EventHandler OnShake;


        public static Android.Content.Context AppContext { get; set; }
        public static Android.App.Activity AppActivity { get; set; }

        public void OnAccuracyChanged(Sensor sensor, [GeneratedEnum] SensorStatus accuracy)
        {

        }


        public void OnSensorChanged(SensorEvent e)
        {
            if (e.Sensor.Type == SensorType.Accelerometer)
            {
                float x = e.Values[0];
                float y = e.Values[1];

                DateTime curTime = System.DateTime.Now;

                if (!hasUpdated)
                {
                    hasUpdated = true;
                    lastUpdate = curTime;
                    last_x = x;
                    last_y = y;
                }
                else
                {
                    if ((curTime - lastUpdate).TotalMilliseconds > ShakeDetectionTimeLapse)
                    {
                        var diffTime = (float)(curTime - lastUpdate).TotalMilliseconds;
                        lastUpdate = curTime;

                        // Only x and y count: the change in their sum is divided by elapsed
                        // milliseconds and scaled by 10000, so a move of 30 over 300 ms gives
                        // 1000, above 800, while a move of 20 gives about 667.
                        var total = x + y - last_x - last_y;
                        float speed = Math.Abs(total) / diffTime * 10000;

                        if (speed > ShakeThreshold)
                        {
                            try
                            {
                                bShaking = true;
                                if (OnShake != null)
                                {
                                    System.Diagnostics.Debug.WriteLine(string.Format("shake detected w/speed:{0}", speed));
                                    // A detected shake is raised with this activity as sender and
                                    // an empty EventArgs.
                                    OnShake(this, new EventArgs());
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Debug.WriteLine(ex.Message + ex.StackTrace);
                            }
                        }
                        else
                        {
                            if (bShaking)
                            {
                                bShaking = false;
                                if (OnShake != null)
                                {
                                    // The end of a shake is signalled with a null sender and null
                                    // args, which subscribers must handle.
                                    OnShake(null, null);
                                }
                            }
                        }

                        // The baseline moves only on processed samples, so the next change is
                        // measured from here.
                        last_x = x;
                        last_y = y;
                    }
                }

            }

        }

        #endregion
        protected override void OnResume()
        {
            if (this.RequestedOrientation != ScreenOrientation.Portrait)
            {
                this.RequestedOrientation = ScreenOrientation.Portrait;
            }

            base.OnResume();
        }

        protected override void OnDestroy()
        {
            // The shake listener registered in OnCreate goes with the activity.
            (GetSystemService(Context.SensorService) as SensorManager).UnregisterListener(this);
            base.OnDestroy();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Forwarding lets Xamarin.Essentials complete the permission requests it started.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
