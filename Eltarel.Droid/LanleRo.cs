/*
 * Android implementation of the shared ILanleRo service, registered through the Xamarin.Forms
 * Dependency attribute so shared code can resolve it. LanleRo lazily obtains the shared
 * BrireVoOpenDoorHandler in SetupShakeOpenDoor, hooks MainActivity.OnShake, and builds one
 * MyBrireVoOpenDoorStateListener whose status callbacks are posted to the UI thread and re-raised
 * as OnOpenDoor. OpenDoor and MakeQrcode run that setup themselves when the handler is null, and
 * StopShakeOpenDoor or Dispose tear it down again. The file also tracks the last seen app version
 * in default shared preferences, RSA-encrypts QR data into Base64, and starts one-shot AMap
 * location requests whose result reaches the caller as a "longitude,latitude" string plus error
 * code.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Bluetooth;
using Com.Lanvodor.Api.Brirevo;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using Android.Preferences;
using Xamarin.Forms;
using Eltarel;
using Eltarel.Data;
using Com.Mitetor.QR.Handler;
using Android.Graphics;
using Com.Amap.Api.Location;

[assembly: Dependency(typeof(Eltarel.Droid.LanleRo))]

namespace Eltarel.Droid
{
    public class LanleRo : ILanleRo, IDisposable
    {

        /// <summary>
        /// Raised with progress and result codes; codes from the door listener arrive on the UI
        /// thread, while OnMobileShake raises it directly on the thread that fires
        /// MainActivity.OnShake.
        /// </summary>
        public event OpenDoorEvent OnOpenDoor = null;
        private List<string> m_keys = null;
        /// <summary>
        /// Key id from the last setup call; an empty string means shake events are ignored, and
        /// StopShakeOpenDoor resets it to empty.
        /// </summary>
        private string m_dalsatiaId = "";
        /// <summary>
        /// Comes from GetSingle, so it is a shared instance; null means "not set up", which
        /// OpenDoor and MakeQrcode check to run setup on demand.
        /// </summary>
        private BrireVoOpenDoorHandler m_handler = null;
        /// <summary>
        /// Created once and kept across Stop/Setup cycles, so the lambda forwarding to OnOpenDoor
        /// is attached only one time; it is passed to every DoOpenDoor call.
        /// </summary>
        private MyBrireVoOpenDoorStateListener m_listener = null;

        public LanleRo()
        {
        }

        public void Dispose()
        {
            // Stopping first detaches the shake handler and disposes the door handler before the
            // listener is released; a failure while disposing the listener is only logged.
            this.StopShakeOpenDoor();
            try
            {
                m_listener.Dispose();
                m_listener = null;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
            }
        }

        //摇一摇开门
        public bool SetupShakeOpenDoor(string dalsatiaId, List<string> keys)
        {
            // Returns true once handler and listener exist and false if any step throws; calling
            // it again only replaces the key id, because both objects are created only while null.
            bool ret = false;

            try
            {
                this.m_dalsatiaId = dalsatiaId;
                if (this.m_handler == null)
                {
                    this.m_handler = BrireVoOpenDoorHandler.GetSingle(MainActivity.AppContext);
                    //灵云
                    Com.Mitetor.QR.Handler.QRUtils.LoadConfig(MainActivity.AppContext);
                    System.Diagnostics.Debug.WriteLine("LoadConfig");
                    // Subscribed inside the null check and removed in StopShakeOpenDoor together
                    // with nulling the handler, so a Stop/Setup cycle leaves exactly one
                    // subscription.
                    MainActivity.OnShake += this.OnMobileShake;
                }

                if (this.m_listener == null)
                {
                    this.m_listener = new MyBrireVoOpenDoorStateListener();
                    // Posting through RunOnUiThread means OnOpenDoor subscribers can update views
                    // for every status the listener reports.
                    this.m_listener.onOpenDoor += (DoorOpenEvent retCode) =>
                    {
                        MainActivity.AppActivity.RunOnUiThread(() =>
                        {
                            // Checked inside the posted action, so a subscriber removed before the
                            // post runs is not called.
                            if (this.OnOpenDoor != null)
                            {
                                this.OnOpenDoor(retCode);
                            }
                        });
                    };
                }

                ret = true;

            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
            }
            return ret;
        }

        public bool StopShakeOpenDoor()
        {
            bool ret = false;

            try
            {
                // The id is cleared first so a shake arriving during teardown is ignored by
                // OnMobileShake.
                this.m_dalsatiaId = "";
                if (this.m_keys != null) this.m_keys.Clear();

                // The handler is disposed and nulled, so the next OpenDoor or MakeQrcode call goes
                // through setup again; the listener is left in place for reuse.
                if (this.m_handler != null)
                {
                    MainActivity.OnShake -= this.OnMobileShake;
                    this.m_handler.Dispose();
                    this.m_handler = null;
                }

                ret = true;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
            }
            return ret;
        }

        /// <summary>
        ///  制作开门二维码
        /// </summary>
        /// <returns></returns>
        public string MakeQrcode(string dalsatiaId, List<string> keys, List<int> Fnums, int EffectNumber, int EffectTime, string personId)
        {
            string qrString = "";
            // Fnums is folded into a list and a single value: more than one entry puts the
            // distinct values into iFnums and leaves Fnum 0, no entries gives Fnum 1 with an empty
            // list, exactly one gives Fnum that value. Example: [3,5,3] yields iFnums {3,5} and
            // Fnum 0; [7] yields Fnum 7 and an empty list.
            int Fnum = 0;
            List<Java.Lang.Integer> iFnums = new List<Java.Lang.Integer>();
            if (Fnums.Count > 1)
            {
                for (int i = 0; i < Fnums.Count; i++)
                {
                    Java.Lang.Integer iFnum = Java.Lang.Integer.ValueOf(Fnums[i]);
                    // Java.Lang.Integer equality compares the wrapped values, so repeated numbers
                    // are skipped even though each ValueOf call may return a different wrapper.
                    if (!iFnums.Contains(iFnum))
                    {
                        iFnums.Add(iFnum);
                    }
                }
            }
            else if (Fnums.Count < 1)
            {
                Fnum = 1;
            }
            else
            {
                Fnum = Fnums[0];
            }

            // If setup throws, the handler stays null and the method returns the empty string
            // without building a code.
            if (this.m_handler == null)
            {
                this.SetupShakeOpenDoor(dalsatiaId, keys);
            }

            try
            {
                if (this.m_handler != null)
                {
                    Com.Mitetor.QR.Handler.QRUtils.LoadConfig(MainActivity.AppContext);//灵云
                    System.Diagnostics.Debug.WriteLine("Loadconfig");
                    // Both iFnums and Fnum are always passed, whichever branch filled them above.
                    QrConfig config = new QrConfig(dalsatiaId, 2, 0, EffectNumber, EffectTime, iFnums, Fnum, 1, keys);
                    qrString = QRUtils.CreateMfDoorControlQR(MainActivity.AppContext, config);
                    //灵云
                    string jsonStr = JsonConvert.SerializeObject(MainActivity.AppContext);
                    System.Diagnostics.Debug.WriteLine("+++++++++++++++{0}", jsonStr);
                    System.Diagnostics.Debug.WriteLine("CreateElevatorControlQR");
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
            }
            // An empty string tells the caller that no QR code was produced.
            return qrString;
        }
        /// <summary>
        /// 开门
        /// </summary>
        /// <param name="dalsatiaId">灵云钥匙ID</param>
        /// <param name="doorKey">门禁控制器（接收器（15000种id）或门禁主机）识别码</param>
        /// <param name="type">开门模式</param>
        /// <returns></returns>
        public bool OpenDoor(string dalsatiaId, string doorKey, DoorOpenType type)
        {
            // Returns true once the request has been handed to the handler, false when setup
            // failed or sending threw; setup here passes null keys.
            bool ret = false;

            if (this.m_handler == null)
            {
                this.SetupShakeOpenDoor(dalsatiaId, null);
            }

            try
            {
                //开门
                if (this.m_handler != null)
                {
                    // DoorOpenType.Bluetooth maps to 1, Net to 2, and every other type to 9 before
                    // the config is built.
                    int enumType = 9;
                    switch (type)
                    {
                        case DoorOpenType.Bluetooth:
                            enumType = 1;
                            break;
                        case DoorOpenType.Net:
                            enumType = 2;
                            break;
                        default:
                            enumType = 9;
                            break;
                    }

                    // The key id and door key each go in as one-element arrays; the using block
                    // disposes the config after DoOpenDoor returns.
                    using (BrireVoOpenDoorConfig config = new BrireVoOpenDoorConfig(enumType, new string[] { doorKey }, new string[] { dalsatiaId }))
                    {
                        // The result arrives later through m_listener callbacks, so this method
                        // returns before the door state is known. True means the request was
                        // sent.
                        this.m_handler.DoOpenDoor(config, m_listener);
                        ret = true;
                    }
                }

            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
            }

            return ret;
        }
        List<string> deviceId = null;//开电梯设备ID

        //摇一摇
        void OnMobileShake(object sender, EventArgs e)
        {
            // Only reports shake state; it never calls OpenDoor itself. A null EventArgs is
            // reported as ShakeDisabled and any non-null value as ShakeEnable, and nothing is
            // raised while no key id is set.
            try
            {
                if (this.m_dalsatiaId.Length < 1) return;
                if (this.OnOpenDoor != null)
                {
                    if (e == null)
                    {
                        this.OnOpenDoor(DoorOpenEvent.ShakeDisabled);
                    }
                    else
                    {
                        this.OnOpenDoor(DoorOpenEvent.ShakeEnable);
                    }
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
            }

        }

        public bool IsAleartUpdateInfo(string version)
        {
            // Returns true only the first time a given version string is seen: a different value
            // is stored under "newVersion" and true returned, the same value returns false.
            // Example: stored "" and version "2.1" gives true and stores "2.1"; a second call with
            // "2.1" gives false. Any exception also gives false.
            try
            {
                ISharedPreferences sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(MainActivity.AppContext);
                ISharedPreferencesEditor editor = sharedPreferences.Edit();
                string newVersion = sharedPreferences.GetString("newVersion", "");
                if (newVersion == version)
                {
                    return false;
                }
                else
                {
                    editor.PutString("newVersion", version);
                    // Apply updates the in-memory preferences at once and writes to disk in the
                    // background, so a following GetStoreNewVersionData already sees the new
                    // value.
                    editor.Apply();
                    return true;
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
                return false;
            }
        }

        public string GetStoreNewVersionData()
        {
            try
            {
                // Reads the same "newVersion" key as IsAleartUpdateInfo; returns "" when nothing
                // is stored or reading fails.
                ISharedPreferences sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(MainActivity.AppContext);
                string newVersion = sharedPreferences.GetString("newVersion", "");
                return newVersion;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.WriteLine(exp.Message + exp.StackTrace);
                return "";
            }
        }
        public string GetSystemVersion()
        {
            // The user-visible Android release string, not the numeric API level.
            string systemVersion = Android.OS.Build.VERSION.Release;
            return systemVersion;
        }

        /// <summary>
        /// 加密二维码数据
        /// </summary>
        /// <param name="qrcode"></param>
        /// <param name="PublicKey"></param>
        /// <returns></returns>
        private string EncodeQrCode(Model_QrCode qrcode, string PublicKey)
        {
            // The model is serialized to JSON, turned into bytes, and RSA-encrypted with PKCS#1
            // v1.5 padding (fOAEP false) in chunks whose ciphertexts are concatenated and
            // Base64-encoded; any exception leaves the result as "".
            string retValue = "";
            //加密
            CspParameters cspParams = new CspParameters();
            cspParams.Flags = CspProviderFlags.UseUserProtectedKey;
            // Created outside the try so the Dispose after the catch runs on both the success and
            // the failure path.
            RSACryptoServiceProvider RSAProvider = new RSACryptoServiceProvider(1024, cspParams);
            try
            {
                RSAProvider.FromXmlString(PublicKey);

                string content = JsonConvert.SerializeObject(qrcode);//JSON 数据
                byte[] DataToEncrypt = Encoding.Default.GetBytes(content);

                // PKCS#1 v1.5 padding takes 11 bytes per block. KeySize reflects the imported key,
                // so for 1024 bits each chunk holds 128 - 11 = 117 bytes and yields 128 bytes of
                // ciphertext. Example: 250 bytes of JSON split into 117, 117 and 16, giving 384
                // encrypted bytes and 512 Base64 characters.
                int maxBlockSize = RSAProvider.KeySize / 8 - 11;

                using (MemoryStream sourceStream = new MemoryStream(DataToEncrypt))
                {
                    using (MemoryStream destStream = new MemoryStream())
                    {
                        byte[] buffer = new byte[maxBlockSize];
                        int bytesRead = sourceStream.Read(buffer, 0, maxBlockSize);
                        // Read returns 0 at the end of the stream, ending the loop; empty JSON
                        // would give an empty Base64 string.
                        while (bytesRead > 0)
                        {
                            // Copying exactly bytesRead bytes keeps stale data from the previous
                            // read out of a short final chunk.
                            byte[] tempBuff = new byte[bytesRead];
                            Array.Copy(buffer, 0, tempBuff, 0, bytesRead);
                            byte[] encVal = RSAProvider.Encrypt(tempBuff, false);
                            destStream.Write(encVal, 0, encVal.Length);
                            bytesRead = sourceStream.Read(buffer, 0, maxBlockSize);
                        }
                        byte[] EncryptedBytes = destStream.ToArray();
                        //返回Base64字符串
                        retValue = Convert.ToBase64String(EncryptedBytes);
                    }
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Debug.Write(exp.Message + exp.StackTrace);
            }

            RSAProvider.Dispose();
            return retValue;
        }


        public static string BytesToHexString(byte[] input)
        {
            // Each byte becomes two uppercase hex digits, e.g. {0x0A, 0xFF} gives "0AFF"; 64 is
            // only the starting capacity.
            StringBuilder SB = new StringBuilder(64);
            for (int i = 0; i < input.Length; i++)
            {
                SB.Append(string.Format("{0:X2}", input[i]));
            }
            return SB.ToString();
        }

        #region UI

        public IPicker SetupPayoutsPicker(StackLayout box, string[] names, int selectedIndex, Action<string, int> action)
        {
            androidpicker picker = new androidpicker();
            return picker;
        }
        public IDatePicker SetupPayoutsDatePicker(StackLayout box, DateTime date, DateTime minimumDate, DateTime maximumDate, Action<string> action)
        {
            datepicker picker = new datepicker();
            return picker;
        }
        public IDatePicker SetupPayoutsTimePicker(StackLayout box, DateTime date, Action<string> action)
        {
            datepicker picker = new datepicker();
            return picker;
        }

        public Eltarel.Data.MapLocationInfo GetAMapLocationInfo(Action<string,string> action)
        {
            // Constructing mapLocation starts a location request immediately; the action is called
            // later, once the listener receives a fix or an error.
            mapLocation mapInfo = new mapLocation(action);
            return mapInfo;
        }
        #endregion





    }

    public class DeviceList
    {
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string deviceCode { get; set; }
        public long makeTime { get; set; }
        public int isOnline { get; set; }


    }

    public class datepicker : IDatePicker
    {
        public string date{ get; set; }
        public bool SetDatePickerValue(DateTime date)
        {
            bool ret = false;


            return ret;
        }
        public bool RemovePicker(int i = 0)
        {
            bool ret = false;
           

            return ret;
        }
    }

    public class mapLocation : MapLocationInfo
    {

        public AMapLocationClient locationClient = null;
        public AMapLocationClientOption locationOption = null;

        public Action<string, string> action = null;

        /// <summary>
        /// The constructor starts locating, so each new instance issues its own one-shot request.
        /// </summary>
        public mapLocation( Action<string,string> action)
        {
            this.action = action;
            this.startLocation();
        }

        public void initLocation()
        {
            // 隐私合规参数
            AMapLocationClient.UpdatePrivacyShow(MainActivity.AppActivity, true, true);
            AMapLocationClient.UpdatePrivacyAgree(MainActivity.AppActivity, true);

            // 初始化AMapLocationClient,并设置定位回调监听
            if (this.locationClient == null)
            {
                // An existing client and option are reused, but a new LocationListener carrying
                // the current action is attached each time.
                this.locationClient = new AMapLocationClient(MainActivity.AppActivity);
            }
            // 初始化定位参数
            if (this.locationOption == null)
            {
                this.locationOption = getDefaultOption();
            }
            // 设置定位参数
            this.locationClient.SetLocationOption(this.locationOption);
            // 设置定位监听
            this.locationClient.SetLocationListener(new LocationListener(action));
        }

        // 默认的定位参数
        private AMapLocationClientOption getDefaultOption()
        {
            // Taken together these options ask for a single fresh fix per StartLocation, without
            // address lookup or cached positions; another fix needs another startLocation call.
            AMapLocationClientOption option = new AMapLocationClientOption();
            option.SetLocationMode(AMapLocationClientOption.AMapLocationMode.HightAccuracy); // 可选，设置定位模式，可选的模式有高精度、仅设备、仅网络。默认为高精度模式
            option.SetGpsFirst(false);// 可选，设置是否gps优先，只在高精度模式下有效。默认关闭
            option.SetHttpTimeOut(6000);// 可选，设置网络请求超时时间。默认为30秒。在仅设备模式下无效
            option.SetNeedAddress(false);// 可选，设置是否需要地址信息，默认返回地址信息
            option.SetOnceLocation(true);// 可选，设置是否单次定位。默认是false
            option.SetOnceLocationLatest(false);
            option.SetSensorEnable(false);// 可选，设置是否使用传感器。默认是false
            option.SetWifiScan(true); // 可选，设置是否开启wifi扫描。默认为true，如果设置为false会同时停止主动刷新，停止以后完全依赖于系统刷新，定位位置可能存在误差
            option.SetLocationCacheEnable(false); // 可选，设置是否使用缓存定位，默认为true

            return option;
        }
        // 启动定位
        public void startLocation()
        {
            // initLocation must run first because locationClient stays null until it creates the
            // client.
            this.initLocation();
            System.Diagnostics.Debug.WriteLine(string.Format("-------初始化定位end"));
            this.locationClient.StartLocation();

        }
        // 停止定位
        public void stopLocation()
        {
            if (this.locationClient != null)
            {
                this.locationClient.StopLocation();
            }

        }

        // 销毁定位
        public void destroyLocation()
        {
            if (this.locationClient != null)
            {
                /**
                 * 如果AMapLocationClient是在当前Activity实例化的，
                 * 在Activity的onDestroy中一定要执行AMapLocationClient的onDestroy
                 */
                this.locationClient.OnDestroy();
                // Both fields are nulled so a later startLocation builds a fresh client and
                // option.
                this.locationClient = null;
                this.locationOption = null;
            }
        }
    }
    public class LocationListener : Java.Lang.Object, IAMapLocationListener
    {
        public Action<string, string> action = null;
        public LocationListener(Action<string, string> action)
        {
            this.action = action;
        }

        public void OnLocationChanged(AMapLocation amapLocation)
        {
            // On ErrorCode 0 lnglat becomes "longitude,latitude", e.g. "116.39,39.9", with errCode
            // "0"; a nonzero code leaves lnglat "" and passes the code; a null location passes ""
            // for both.
            string lnglat = "";
            string errCode = "";
            if (amapLocation != null)
            {
                // 定位成功回调信息，设置相关消息
                if (amapLocation.ErrorCode == 0)
                {
                    lnglat = amapLocation.Longitude.ToString() + "," + amapLocation.Latitude.ToString();
                }

                errCode = amapLocation.ErrorCode.ToString();
            }
            System.Diagnostics.Debug.WriteLine(string.Format("-------lnglat: {0},errCode:{1}", lnglat,errCode));

            if (this.action != null)
            {
                this.action(lnglat,errCode);
            }
        }
    }

    #region 定时开关列表
    public class androidpicker : IPicker
    {
        public virtual bool PickerChangeSelect(int selectedIndex)
        {
            bool ret = false;
          
            return ret;
        }
        public virtual bool RemovePicker(int i=0)
        {
            bool ret = false;
          

            return ret;
        }
    }
    #endregion

    /// <summary>
    /// Each override logs its arguments, calls the base implementation, then raises onOpenDoor with
    /// the matching DoorOpenEvent; LanleRo attaches the single handler that posts these to the UI
    /// thread.
    /// </summary>
    class MyBrireVoOpenDoorStateListener : BrireVoOpenDoorStateListener
    {
        public override void OnConnectting(string p0, string p1, int p2)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("OpenDoorEvent:OnConnectting:{0},{1},{2}", p0, p1, p2));
            base.OnConnectting(p0, p1, p2);
            if (this.onOpenDoor != null)
            {
                this.onOpenDoor(DoorOpenEvent.Connectting);
            }
        }

        public override void OnRunning()
        {
            System.Diagnostics.Debug.WriteLine(string.Format("OpenDoorEvent:OnRunning"));
            base.OnRunning();
            if (this.onOpenDoor != null)
            {
                this.onOpenDoor(DoorOpenEvent.OnRunning);
            }
        }

        public override void OnFoundDevice(string p0, string p1, int p2)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("OpenDoorEvent:OnFoundDevice:{0},{1},{2}", p0, p1, p2));
            base.OnFoundDevice(p0, p1, p2);
            if (this.onOpenDoor != null)
            {
                this.onOpenDoor(DoorOpenEvent.FoundDevice);
            }
        }

        public override void OnOpenFaild(int p0, int p1, string p2, string p3, string p4)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("OpenDoorEvent:OnOpenFaild:{0},{1},{2},{3},{4}", p0, p1, p2, p3, p4));
            base.OnOpenFaild(p0, p1, p2, p3, p4);
            // Failure codes not listed here are reported as the general failure.
            DoorOpenEvent retCode = DoorOpenEvent.NowFaildStatus;
            // p0 selects the event: 5 gives NowFaildStatus, 4 gives AutoFaildStatus, and 2 or 3
            // give BluetoothFaildStatus; for example p0 = 3 is reported as a Bluetooth failure.
            switch (p0)
            {
                case 5:
                    retCode = DoorOpenEvent.NowFaildStatus;
                    break;
                case 4:
                    retCode = DoorOpenEvent.AutoFaildStatus;
                    break;
                case 2:
                case 3:
                    retCode = DoorOpenEvent.BluetoothFaildStatus;
                    break;
            }
            if (this.onOpenDoor != null)
            {
                this.onOpenDoor(retCode);
            }
        }

        public override void OnOpenSuccess(string p0, string p1, int p2)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("OpenDoorEvent:OnOpenSuccess:{0},{1},{2}", p0, p1, p2));
            base.OnOpenSuccess(p0, p1, p2);
            if (this.onOpenDoor != null)
            {
                this.onOpenDoor(DoorOpenEvent.SuccessStatus);
            }
        }

        /// <summary>
        /// Raised from the SDK callbacks above on whatever thread calls them; subscribers needing
        /// the UI thread must marshal themselves, as LanleRo does.
        /// </summary>
        public event OpenDoorEvent onOpenDoor = null;
    }
}
