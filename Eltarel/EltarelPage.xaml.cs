/*
 * Shows a QR code for the current user and regenerates it every six seconds through a DeviceTimer.
 * A tap on the image also regenerates it, at most once per five seconds. While a door is being
 * opened by Bluetooth shake or by a remote service call, the page swaps the code for status
 * images. Appearing redraws the labels and the code at once, then ReloadData loads the user in the
 * background, rebuilds the building picker and checks for an app update. The selected building is
 * saved through App.Datacore, both from the picker and from a nearest-building lookup by device
 * location, and each change ends in UpdateQrcode. Door events from the platform API arrive in
 * ChangeImage, which restarts the QR timer once an attempt has finished.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Eltarel.Data;
using Eltarel.Model;
using Newtonsoft.Json;
using Plugin.Messaging;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Eltarel
{
    public partial class EltarelPage : ContentPage
    {
        /// <summary>
        /// Location handle created by GetDeviceLocation. DestroyLocation stops it, destroys it and
        /// nulls it, both before a new request and when the page disappears, so at most one handle
        /// is alive.
        /// </summary>
        private MapLocationInfo aMapLocation;
        public bool bGetLocation { get; set; }

        /// <summary>
        /// Keeps ReloadData from starting a second load while one is running. It is cleared inside
        /// the background task, after the user info has been read.
        /// </summary>
        private bool bLoadingData;
        const string gettingLocation = "定位中...";
        const string getLocationError = "抱歉,定位失败,请手动更改大厦";

        /// <summary>
        /// Non-null while the door-open overlay sits in mainLayout. OnRemoteOpenDoorClicked returns
        /// early while it is set, so only one overlay exists at a time.
        /// </summary>
        private RemoteOpenDoor m_openDoor;
        /// <summary>
        /// Only one of nativepicker and buildPicker is used, chosen by QrcodeUtily.NativePicker()
        /// in Createpicker.
        /// </summary>
        public IPicker nativepicker;
        public Picker buildPicker;
        public DeviceTimer deviceTimer;
        public UserInfo User { get; set; }
        /// <summary>
        /// ChangeImage restarts the QR timer after a finished door attempt only while this stays
        /// false.
        /// </summary>
        bool bTimerContinue = false;
        int m_nTimerCount = 0;
        /// <summary>
        /// Filled by Createpicker. Picker indexes map straight onto this list, so it must be loaded
        /// before either picker handler or getLocationBuildAsync reads it.
        /// </summary>
        List<Building> buildings;

        public string BuildingId { get; set; }
        /// <summary>
        /// Starts at construction time, so a tap in the first five seconds after the page is built
        /// does nothing.
        /// </summary>
        private DateTime lastTaptime = DateTime.Now;
        /// <summary>
        /// Holds the door id of a Bluetooth open so that ChangeImage can log it on OpenSuccess.
        /// Remote opens clear it, so no log is written for them.
        /// </summary>
        String m_opendoorid = "";

        public EltarelPage()
        {
            InitializeComponent();

            // Gives the labels text before ReloadData replaces User with the stored user info.
            User = new UserInfo();
            User.name = "";
            User.employeeid = "";

            try
            {
                // The platform API comes from DependencyService, and its OnOpenDoor events feed
                // ChangeImage. Any exception here is swallowed, so the page still builds, but
                // without tap refresh.
                QrcodeUtily.API = DependencyService.Get<ILanleRo>();
                QrcodeUtily.API.OnOpenDoor += ChangeImage;
                var tapQrCode = new Xamarin.Forms.TapGestureRecognizer();
                tapQrCode.Tapped += (sender, e) =>
                {
                    try
                    {
                        // lastTaptime moves only when a refresh happens. With a refresh at 0 s, a
                        // tap at 3 s is ignored and a tap at 6 s refreshes and resets the clock.
                        if ((DateTime.Now - lastTaptime).TotalSeconds > 5)
                        {
                            UpdateQrcode();
                            lastTaptime = DateTime.Now;
                        }
                    }
                    catch (Exception) { }
                };
                QrCodeImage.GestureRecognizers.Add(tapQrCode);
            }
            catch (Exception) { }

            if (null == deviceTimer)
            {
                // The timer calls ChangeQrCode every six seconds. It runs only after
                // StartQrCodeChangeTimer or UpdateQrcode has started it.
                deviceTimer = new DeviceTimer(() =>
                    {
                        ChangeQrCode();
                    }, new TimeSpan(0, 0, 0, 6), true, false);
            }
        }
        private void StartQrCodeChangeTimer()
        {
            deviceTimer.Start();
        }
        public void StopQrCodeChangeTimer()
        {
            deviceTimer.Stop();
        }
        public void DestroyLocation()
        {
            if (aMapLocation != null)
            {
                aMapLocation.stopLocation();
                aMapLocation.destroyLocation();
                aMapLocation = null;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            Appearing();

        }
        /// <summary>
        /// Fire-and-forget reload. User info is read off the UI thread, then the picker is rebuilt
        /// and the version is checked, and the label and alert work is marshalled to the main
        /// thread.
        /// </summary>
        private async void ReloadData()
        {
            //Load new data.
            if (!bLoadingData)
            {
                bLoadingData = true;
                bool needUpdate;
                await Task.Run(() =>
                {
                    try
                    {
                        // When a re-login is needed, the user's doors are reloaded from the server
                        // with the current User.id before the stored info is read. On an
                        // exception, the previous User stays in place.
                        if (App.Datacore.NeedReLogin())
                        {
                            QrcodeUtily.LoadUserDoorsFormServer(User.id, false);
                        }
                        User = App.Datacore.GetUserInfo();

                    }
                    catch (Exception)
                    { }

                    bLoadingData = false;
                });
                // Runs on the continuation after the background load, so buildings and the current
                // building come from the refreshed data.
                Createpicker();
                needUpdate = await QrcodeUtily.CheckAppVersion();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    labelUserName.Text = User.name;
                    labelDepartment.Text = User.department;
                    // A user without a dalsatiaId gets one last QR render, and the periodic change
                    // and shake-to-open both stop.
                    if (string.IsNullOrEmpty(User.dalsatiaId))
                    {
                        StopQrCodeChangeTimer();
                        ChangeQrCode();
                        QrcodeUtily.API.StopShakeOpenDoor();
                    }
                    if (needUpdate)
                    {
                        // The prompt appears only when IsAleartUpdateInfo accepts this version.
                        // The download URL is opened only if the user confirms and the URL is not
                        // empty.
                        if (QrcodeUtily.API.IsAleartUpdateInfo(QrcodeUtily.version.Version))
                        {
                            var resultAlert = await DisplayAlert("更新", "有新的版本可用,是否立即更新?", "确定", "取消");
                            if (resultAlert && !string.IsNullOrEmpty(QrcodeUtily.version.DownloadUrl))
                            {
                                Device.OpenUri(new Uri(QrcodeUtily.version.DownloadUrl));
                            }
                        }
                    }
                });
            }
        }

        protected override void OnDisappearing()
        {
            // Stopping the timer sits outside the try, so it still happens if stopping shake-open
            // or releasing location throws.
            StopQrCodeChangeTimer();
            try
            {
                QrcodeUtily.API.StopShakeOpenDoor();
                DestroyLocation();
            }
            catch (Exception)
            {
            }
            base.OnDisappearing();
        }
        /// <summary>
        /// The labels show the cached User at once and UpdateQrcode draws a code. ReloadData is
        /// async void, so Appearing returns before the refreshed data arrives.
        /// </summary>
        public void Appearing()
        {
            try
            {
                labelUserName.Text = User.name;
                labelDepartment.Text = User.department;
                UpdateQrcode();
                ReloadData();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Timer tick and manual refresh both land here. It sets QrcodeUtily.Proprietor to the user
        /// id, asks GenerateQrcode for the string and hands it to ShowImage. Any exception is
        /// swallowed, which leaves the previous image on screen.
        /// </summary>
        public void ChangeQrCode()
        {
            try
            {
                // An underscore in the name label is treated as a placeholder and refilled from
                // User.
                if (labelUserName.Text == "_")
                {
                    labelUserName.Text = User.name;
                    labelDepartment.Text = User.department;

                }
                // The remote-open button is hidden when canremoteopendoor is below 1. Nothing in
                // this page shows it again.
                if (User.canremoteopendoor < 1)
                {
                    btnRemoteOpendoor.IsVisible = false;
                }
                string qrcodestring = "";
                QrcodeUtily.Proprietor = User.id;
                qrcodestring = QrcodeUtily.GenerateQrcode();

                ShowImage(qrcodestring);
            }
            catch (Exception)
            {
            }
        }
        void OnStopTimerClicked(object sender, EventArgs e)
        {
            StopQrCodeChangeTimer();
        }
        /// <summary>
        /// Opens the door-open overlay. A null sender and null e mark the call that ChangeImage
        /// makes on ShakeDeviceEnd, which switches the overlay to Bluetooth mode.
        /// </summary>
        void OnRemoteOpenDoorClicked(object sender, EventArgs e)
        {
            try
            {
                if (null != m_openDoor)
                    return;
                m_openDoor = new RemoteOpenDoor();
                if (null == sender || null == e)
                {
                    m_openDoor.BlueThooth = true;
                }
                m_openDoor.OnOpenDoorRequest += (string doorid, string doorKey, DoorOpenType type) =>
                {
                    try
                    {
                        // An empty doorKey skips both open paths and just redraws the QR code.
                        if (doorKey.Length > 0)
                        {
                            UserInfo userInfo = App.Datacore.GetUserInfo();
                            if (m_openDoor.BlueThooth)
                            {
                                // The Bluetooth path needs a doorid and a dalsatiaId each longer
                                // than one character. The door id is kept for the success log, and
                                // the outcome arrives later through OnOpenDoor into ChangeImage.
                                if (doorid.Length > 1 && userInfo.dalsatiaId.Length > 1)
                                {
                                    m_opendoorid = doorid;
                                    QrcodeUtily.API.OpenDoor(userInfo.dalsatiaId, doorKey, Data.DoorOpenType.AutoSelect);
                                }
                            }
                            else
                            {
                                // The remote path needs a doorKey longer than two characters. It
                                // clears m_opendoorid, so a remote success writes no open log.
                                if (doorKey.Length > 2 && userInfo.dalsatiaId.Length > 1)
                                {
                                    m_opendoorid = "";
                                    RemoteOpenDoor(doorKey, userInfo.dalsatiaId);
                                }
                            }
                        }
                        else
                        {
                            ChangeQrCode();
                        }
                        // After handling the request, the overlay is removed and the field is
                        // nulled, so the next click can create a fresh overlay.
                        mainLayout.Children.Remove(m_openDoor);
                        m_openDoor = null;
                    }
                    catch (Exception)
                    { }
                };

                // The proportional rectangle 0,0,1,1 with AbsoluteLayoutFlags.All makes the
                // overlay cover the whole layout.
                mainLayout.Children.Add(m_openDoor, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            }
            catch (Exception) { }
        }

        private async void ShowImage(string qrcodestring)
        {
            try
            {
                byte[] bmp = null;
                // An empty code string shows the platform's logo path instead and stops the timer,
                // so rotation pauses until something starts the timer again.
                if (string.IsNullOrEmpty(qrcodestring))
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        QrCodeImage.Source = "drawable/logo.png";
                    }
                    else if (Device.RuntimePlatform == Device.iOS)
                    {
                        QrCodeImage.Source = "logo.png";
                    }
                    deviceTimer.Stop();
                }
                else
                {
                    // Encoding runs off the UI thread with QRCoder at error-correction level L.
                    // GetGraphic(4) produces bitmap bytes at 4 pixels per module.
                    await Task.Run(() =>
                    {
                        try
                        {
                            QRCoder.QRCodeGenerator codeGenerator = new QRCoder.QRCodeGenerator();
                            var codeData = codeGenerator.CreateQrCode(qrcodestring, QRCoder.QRCodeGenerator.ECCLevel.L);
                            QRCoder.BitmapByteQRCode qrCode_ = new QRCoder.BitmapByteQRCode(codeData);
                            bmp = qrCode_.GetGraphic(4);
                        }
                        catch (Exception) { }
                    });
                    try
                    {
                        QrCodeImage.Source = ImageSource.FromStream(() => new MemoryStream(bmp));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Shows the opening image, calls the remote open service in the background, then shows
        /// success when the result is above zero. It shows the key-failure image for zero, for a
        /// negative result or for an exception.
        /// </summary>
        private async void RemoteOpenDoor(string doorKey, string dalsatiaId)
        {
            ChangeImage(DoorOpenEvent.Openning);
            int ret = 0;
            await Task.Run(() =>
            {
                try
                {
                    string url = App.Datacore.GetLoginUrl();
                    // Joins the service file onto the login URL with exactly one slash. A base
                    // ending ".../api" becomes ".../api/qrcode.asmx", and ".../api/" becomes
                    // ".../api/qrcode.asmx" as well.
                    if (url.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) != url.Length - 1)
                    {
                        url += "/qrcode.asmx";
                    }
                    else
                    {
                        url += "qrcode.asmx";
                    }
                    App.QrcodeService.url = url;
                    // ret keeps its initial 0 if anything throws, so a failed call shows as
                    // OpenFailError.
                    ret = App.QrcodeService.remoteopendoor(doorKey, dalsatiaId);
                }
                catch (Exception)
                {
                }
            });
            if (ret > 0)
            {
                ChangeImage(DoorOpenEvent.OpenSuccess);
            }
            else
            {
                ChangeImage(DoorOpenEvent.OpenFailError);
            }

        }
        /// <summary>
        /// Maps each door event to a status image and shows it in place of the QR code. It is
        /// called both from the platform API's OnOpenDoor event and from RemoteOpenDoor.
        /// </summary>
        private void ChangeImage(DoorOpenEvent retCode)
        {
            try
            {
                string imgId = "";
                switch (retCode)
                {
                    case DoorOpenEvent.OpenSuccess:
                        imgId = "Status_Success.png";
                        if (m_opendoorid.Length > 0)
                        {
                            // The open log is written in the background, and the id is cleared
                            // only after the save call returns.
                            _ = Task.Run(() =>
                            {
                                QrcodeUtily.SaveOpenLog(m_opendoorid);
                                m_opendoorid = "";
                            });
                        }
                        break;
                    case DoorOpenEvent.Connectting:
                        imgId = "Status_Connectting.png";
                        break;
                    case DoorOpenEvent.FoundDevices:
                        imgId = "Status_FoundDevice.png";
                        break;
                    case DoorOpenEvent.Openning:
                        imgId = "Status_Openning.png";
                        break;
                    case DoorOpenEvent.OpenFailError:
                        imgId = "Status_FailKey.png";
                        break;
                    case DoorOpenEvent.OpenFailConnect:
                        imgId = "Status_FailConn.png";
                        break;
                    case DoorOpenEvent.OpenFailUnfoundDevice:
                        imgId = "Status_FailUnfound.png";
                        break;
                    case DoorOpenEvent.ShakeDeviceEnd:
                        imgId = "Status_Shake.png";
                        // The end of a shake opens the overlay in Bluetooth mode, as the null
                        // arguments select.
                        OnRemoteOpenDoorClicked(null, null);
                        break;
                    case DoorOpenEvent.ShakeDeviceBegin:
                    default:
                        // A shake start, and any event not listed, stops the timer so the next
                        // tick does not replace the shake image with a QR code.
                        StopQrCodeChangeTimer();
                        imgId = "Status_Shake.png";
                        break;
                }

                if (Device.RuntimePlatform == Device.Android)
                {
                    // Android resolves these images under drawable/, and iOS uses the bare file
                    // name.
                    imgId = "drawable/" + imgId;
                }
                QrCodeImage.Source = imgId;
                switch (retCode)
                {
                    // Only final outcomes restart the timer, so the QR code returns on a later
                    // tick. In-progress events leave the status image in place.
                    case DoorOpenEvent.OpenSuccess:
                    case DoorOpenEvent.OpenFailError:
                    case DoorOpenEvent.OpenFailConnect:
                    case DoorOpenEvent.OpenFailUnfoundDevice:
                        if (!bTimerContinue)
                        {
                            m_nTimerCount = 1;
                            StartQrCodeChangeTimer();
                        }
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lists the building names and picks the index of the stored current building, 0 when none
        /// matches. With duplicate ids, the last match wins. It then replaces any existing picker
        /// with a new native or Forms picker.
        /// </summary>
        public async void Createpicker()
        {
            string currentbuild = null;
            buildings = App.Datacore.GetBuild();
            currentbuild = App.Datacore.GetCurrentBuild();
            List<string> pickeritems = new List<string>();
            int cursel = 0;
            for (int i = 0; i < buildings.Count; i++)
            {
                pickeritems.Add(buildings[i].name);
                if (buildings[i].Id == currentbuild)
                {
                    cursel = i;
                }
            }

            {
                if (QrcodeUtily.NativePicker())
                {
                    if (null != nativepicker)
                    {
                        // The old native picker is removed before a new one is set up, so rebuilds
                        // do not stack pickers.
                        nativepicker.RemovePicker(0);
                        nativepicker = null;
                    }
                    nativepicker = QrcodeUtily.API.SetupPayoutsPicker(pickerbox, pickeritems.ToArray(), cursel, onNativePickerChange);
                }
                else
                {
                    if (pickerbox.Children.Count > 0)
                    {
                        // Assumes the Forms picker is the only child of pickerbox, and removes it
                        // before adding the new one.
                        pickerbox.Children.RemoveAt(0);
                        buildPicker = null;
                    }

                    buildPicker = new Picker { FontSize = 17, WidthRequest = 200, HorizontalOptions = LayoutOptions.CenterAndExpand };
                    buildPicker.ItemsSource = pickeritems;
                    // Skips the selection when the list is empty, where cursel 0 would be out of
                    // range.
                    if (cursel < pickeritems.Count)
                    {
                        buildPicker.SelectedIndex = cursel;
                    }
                    buildPicker.SelectedIndexChanged += OnBuildPickerChanged;
                    pickerbox.Children.Add(buildPicker);
                }
            }
        }

        /// <summary>
        /// The selected index maps straight to buildings. The building id is saved off the UI
        /// thread and then the QR code is redrawn.
        /// </summary>
        private async void OnBuildPickerChanged(object sender, EventArgs e)
        {
            var selectedIndex = ((Picker)sender).SelectedIndex;
            if (selectedIndex != -1)
            {
                var buildId = buildings[selectedIndex].Id;
                await Task.Run(() =>
                {
                    App.Datacore.SaveCurrentBuild(buildId);
                });
                UpdateQrcode();
            }
        }


        /// <summary>
        /// The native picker's callback. It does the same save and redraw as OnBuildPickerChanged;
        /// the name argument is not used.
        /// </summary>
        async void onNativePickerChange(string name, int selectedIndex)
        {
            if (selectedIndex != -1)
            {
                var buildId = buildings[selectedIndex].Id;
                await Task.Run(() => {
                    App.Datacore.SaveCurrentBuild(buildId);
                });
                UpdateQrcode();
            }
        }



        /// <summary>
        /// Races a high-accuracy Xamarin.Essentials fix against a six-second delay and returns
        /// "longitude,latitude", or an empty string if no fix arrived first. When permission is
        /// denied, it returns empty without touching the warning label.
        /// </summary>
        async public Task<string> GetDevicelocation1()
        {
            string lnglat = "";
            try
            {
                var permissionStatus = await CheckAndRequestPermissionAsync(new Permissions.LocationWhenInUse());
                if (permissionStatus == PermissionStatus.Granted)
                {
                    getlocationWarn.Text = gettingLocation;
                    var request = new GeolocationRequest(GeolocationAccuracy.High);
                    var timeout = 6000;
                    using (var cts = new CancellationTokenSource(timeout))
                    {
                        var cancelToken = cts.Token;
                        var tasks = new ConcurrentBag<Task>();
                        var getLocationTask = Task.Run(async () =>
                        {
                            var location = await Geolocation.GetLocationAsync(request);
                            if (null != location)
                            {
                                // The background task writes the captured lnglat, so a fix that
                                // lands after the delay wins is not part of the result.
                                lnglat = location.Longitude.ToString() + "," + location.Latitude.ToString();
                            }
                        }, cancelToken);
                        tasks.Add(getLocationTask);
                        tasks.Add(Task.Delay(timeout));

                        try
                        {
                            await Task.WhenAny(tasks.ToArray());
                        }
                        catch (OperationCanceledException)
                        {

                        }
                    }

                }
                else
                {
                    return lnglat;
                }
            }
            catch (Exception)
            {

            }
            if (string.IsNullOrEmpty(lnglat))
            {
                getlocationWarn.Text = "抱歉,定位失败,请手动更改大厦";
            }
            else
            {
                getlocationWarn.Text = "定位成功: " + lnglat;
            }
            return lnglat;
        }

        /// <summary>
        /// Asks the platform location API for a fix through a callback. A background task polls
        /// every 10 ms until the callback fires or the six-second token cancels, and a six-second
        /// delay bounds the wait. The location handle is released afterwards, and success clears
        /// the warning label.
        /// </summary>
        public async Task<string> GetDeviceLocation()
        {
            string lnglatResult = "";
            string errorCode = "";
            try
            {
                var permissionStatus = await CheckAndRequestPermissionAsync(new Permissions.LocationWhenInUse());
                if (permissionStatus == PermissionStatus.Granted)
                {
                    getlocationWarn.Text = gettingLocation;
                    var timeout = 6000;
                    using (var cts = new CancellationTokenSource(timeout))
                    {
                        var cancelToken = cts.Token;
                        var tasks = new ConcurrentBag<Task>();
                        var getLocationTask = Task.Run(async () =>
                        {
                            bool getData = false;
                            DestroyLocation();
                            // Any previous handle is released first. The callback fills
                            // lnglatResult and errorCode and sets getData, which ends the polling
                            // loop.
                            aMapLocation = QrcodeUtily.API.GetAMapLocationInfo((lnglat, errCode) =>
                            {
                                lnglatResult = lnglat;
                                errorCode = errCode;
                                getData = true;
                            });
                            while (!getData && !cancelToken.IsCancellationRequested)
                            {
                                await Task.Delay(10);
                            }
                        }, cancelToken);

                        tasks.Add(getLocationTask);
                        tasks.Add(Task.Delay(timeout));

                        try
                        {
                            await Task.WhenAny(tasks.ToArray());
                            DestroyLocation();
                        }
                        catch (OperationCanceledException)
                        {

                        }
                    }

                }
                else
                {
                    return lnglatResult;
                }
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(lnglatResult))
            {
                getlocationWarn.Text = getLocationError;
            }
            else
            {
                getlocationWarn.Text = "";
            }
            return lnglatResult;
        }


        /// <summary>
        /// Requests the permission only when the check is not already Granted. If anything throws,
        /// it returns the last status it got, which is Unknown when the check itself threw.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestPermissionAsync<T>(T permission)
            where T : Permissions.BasePermission
        {
            var status = PermissionStatus.Unknown;
            try
            {
                status = await permission.CheckStatusAsync();
                if (status != PermissionStatus.Granted)
                {
                    status = await permission.RequestAsync();
                }
            }
            catch (Exception)
            {

            }
            return status;
        }

        /// <summary>
        /// Finds the id of the building nearest the device. It gets the position from
        /// GetDeviceLocation and the building coordinates as JSON from App.Datacore, and returns an
        /// empty string when either is missing. It also returns empty when the list has one entry
        /// or fewer.
        /// </summary>
        public async Task<string> GetNearBuild()
        {
            string buildId = "";
            string lnglat = await GetDeviceLocation();
            string lnglataps = App.Datacore.GetLnglat();
            if (!string.IsNullOrEmpty(lnglataps))
            {
                List<BuildingLnglat> dataresult = JsonConvert.DeserializeObject<List<BuildingLnglat>>(lnglataps);
                if (dataresult.Count > 1)
                {
                    if (!string.IsNullOrEmpty(lnglat))
                    {
                        string[] lnglatpos = lnglat.Split(',');
                        // The device string comes back as "longitude,latitude", so index 0 is
                        // longitude. A parse failure leaves the value 0.
                        double.TryParse(lnglatpos[0], out var lo1);
                        double.TryParse(lnglatpos[1], out var la1);
                        foreach (var item in dataresult)
                        {
                            if (!string.IsNullOrEmpty(item.lnglat))
                            {
                                string[] lnglatposprivious = item.lnglat.Split(',');
                                if (double.TryParse(lnglatposprivious[0], out var lo2) && double.TryParse(lnglatposprivious[1], out var la2))
                                {
                                    // Location takes latitude first, so the parsed pairs are
                                    // swapped here. The distance is stored in miles on each item.
                                    Location l1 = new Location(la1, lo1);
                                    Location l2 = new Location(la2, lo2);
                                    var distance = Location.CalculateDistance(l1, l2, DistanceUnits.Miles);
                                    item.miles = distance;
                                }
                            }
                        }
                        // Sorts ascending by miles. Entries whose coordinates did not parse keep
                        // whatever miles value they already had.
                        dataresult.Sort(delegate (BuildingLnglat left, BuildingLnglat right)
                        {
                            if (left.miles > right.miles)
                                return 1;
                            else if (left.miles < right.miles)
                                return -1;
                            return 0;
                        });
                        // Accepts only two plain numbers joined by a comma, each with an optional
                        // sign and decimal part. "121.47,31.23" matches, but "121.47, 31.23" with
                        // a space does not. The first matching entry in sorted order wins.
                        var lnglatPattern = @"^(-?\d+)(\.\d+)?,(-?\d+)(\.\d+)?$";
                        foreach (var item in dataresult)
                        {
                            if (!string.IsNullOrEmpty(item.lnglat) && System.Text.RegularExpressions.Regex.IsMatch(item.lnglat, lnglatPattern))
                            {
                                buildId = item.Id;
                                break;
                            }
                        }
                    }
                }
            }
            return buildId;
        }

        /// <summary>
        /// Moves the current building to the one nearest the device. It does nothing when the
        /// lookup is empty or equals the stored building. Otherwise it saves the new id, syncs the
        /// visible picker and redraws the QR code.
        /// </summary>
        public async void getLocationBuildAsync()
        {
            string CurrentBuildId = App.Datacore.GetCurrentBuild();
            var buildId = await GetNearBuild();
            if (!string.IsNullOrEmpty(buildId))
            {
                if (buildId == CurrentBuildId)
                    return;
                CurrentBuildId = buildId;
                await Task.Run(() =>
                {
                    App.Datacore.SaveCurrentBuild(CurrentBuildId);
                });
                App.Datacore.GetCurrentBuild();
                List<string> pickeritems = new List<string>();
                int cursel = -1;

                // The loop stops at the match, so cursel stays -1 if the new id is not in
                // buildings. In that case the id is still saved, but the picker and the QR code
                // are left unchanged.
                for (int i = 0; i < buildings.Count; i++)
                {
                    pickeritems.Add(buildings[i].name);
                    if (buildings[i].Id == CurrentBuildId)
                    {
                        cursel = i;
                        break;
                    }
                }
                if (cursel != -1)
                {
                    // The native picker gets the new index directly. Setting SelectedIndex on the
                    // Forms picker raises SelectedIndexChanged when the value changes, which saves
                    // and redraws again through OnBuildPickerChanged.
                    if (QrcodeUtily.NativePicker() && null != nativepicker)
                    {
                        nativepicker.PickerChangeSelect(cursel);
                    }
                    else if (null != buildPicker && cursel < pickeritems.Count)
                    {
                        buildPicker.SelectedIndex = cursel;
                    }
                    UpdateQrcode();
                }

            }
        }
        /// <summary>
        /// Stops the timer, redraws the code immediately and starts the timer again. The Start call
        /// runs after ChangeQrCode returns, so it restarts the timer even when ShowImage took the
        /// logo branch and stopped it.
        /// </summary>
        public void UpdateQrcode()
        {
            deviceTimer.Stop();
            ChangeQrCode();
            deviceTimer.Start();
        }
    }
}
