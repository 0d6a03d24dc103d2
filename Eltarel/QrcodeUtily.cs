/*
 * Static helpers that link the local store in App.Datacore with the qrcode web service in
 * App.QrcodeService and with the ILanleRo held in API. Most of the service-calling methods first
 * build the endpoint from the login URL and write it to the shared App.QrcodeService.url, so later
 * service calls use whichever endpoint was set last. LoadUserDoorsFormServer refreshes the stored
 * profile, buildings, doors and floors. GenerateQrcode then reads these back for the current
 * building and passes the keys of doors open right now to API.MakeQrcode, so a sync has to run
 * before any code can be produced. The version, sync, code and log methods swallow exceptions and
 * report failure through their return value.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Eltarel.Model;
using Plugin.Messaging;
using Xamarin.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using Eltarel.Data;

namespace Eltarel
{
    public class QrcodeUtily
    {
        /// <summary>
        /// Shared by every caller; it must be assigned before GenerateQrcode or IsAleartUpdateInfo
        /// use it.
        /// </summary>
        private static ILanleRo api;
        public static ILanleRo API
        {
            set { api = value; }
            get { return api; }
        }
        /// <summary>
        /// Set by CheckAppVersion to the service entry for the running platform, even when no
        /// update is needed.
        /// </summary>
        public static AppVersion version { set; get; }

        /// <summary>
        /// Passed as the last argument to API.MakeQrcode.
        /// </summary>
        public static string Proprietor { set; get; }

        /// <summary>
        /// Returns true only when the service lists a newer version for this platform; an empty
        /// reply, a failure or no matching entry gives false.
        /// </summary>
        public static async Task<bool> CheckAppVersion() {
            bool needUpdate = false;
            await Task.Run(() =>
            {
                try
                {
                    string appversionsstr = App.QrcodeService.getappversions();
                    if (!string.IsNullOrEmpty(appversionsstr))
                    {
                       var  List = JsonConvert.DeserializeObject<List<AppVersion>>(appversionsstr);
                       
                        var curVersion = App.QrcodeService.version;
                        foreach (var item in List)
                        {
                            // The platform is matched case-insensitively, and only the first
                            // matching entry is used because of the break below.
                            if (Xamarin.Forms.Device.RuntimePlatform.ToLower() == item.Platform.ToLower())
                            {
                                // Equal strings skip parsing. Otherwise Version compares part by
                                // part as numbers, so "1.2.9" < "1.2.10" gives an update, where a
                                // plain string comparison would not. A malformed string throws
                                // before version is set, and the method returns false.
                                if (item.Version != curVersion)
                                {
                                    Version localversion = new Version(curVersion);
                                    Version serviceversion = new Version(item.Version);
                                    if (localversion < serviceversion)
                                    {
                                        needUpdate = true;
                                    }
                                    else
                                    {
                                        needUpdate = false;
                                    }
                                }
                                version = item;
                                break;
                            }

                        }

                    }
                }
                catch (Exception err)
                {

                }
               

            });
          
            

            return needUpdate;
        }

        public static bool CacheQrcode() {
           
            return false;
        }

        /// <summary>
        /// Runs three stages in order: refresh the stored profile, replace buildings, doors and
        /// floors, then reconcile the current building. It returns true when all stages finish
        /// without throwing, even if the service returned empty strings and nothing changed.
        /// </summary>
        public static bool LoadUserDoorsFormServer(string ProprietorId, bool predelete)
        {
            bool flag = false;
            try
            {
                #region 1、建立账户门禁关系
                // With predelete, stored doors are gone before the fetch, so a failure later
                // leaves this device with no doors.
                if (predelete)
                {
                    //1、清空账户现在有的门禁权限
                    App.Datacore.DeleteDoors();
                }
                // 2.拉取门禁权限
                string url = App.Datacore.GetLoginUrl();
                if (url.LastIndexOf("/") != url.Length - 1)
                {
                    url += "/qrcode.asmx";
                }
                else
                {
                    url += "qrcode.asmx";
                }
                App.QrcodeService.url = url;
                // Fetches the proprietor record as JSON; the empty string and 3 are passed
                // unchanged.
                string result2= App.QrcodeService.proprietorlogin(ProprietorId, "", 3);

                if (!string.IsNullOrEmpty(result2))
                {
                    var proInfos = JsonConvert.DeserializeObject<ProprietorInfo>(result2);
                    // An empty id in the reply is treated as an expired registration, which the
                    // else branch handles.
                    if (!string.IsNullOrEmpty(proInfos.id))
                    {
                        // The stored record is loaded and its fields overwritten, so local fields
                        // that are not copied here, such as id, are kept.
                        UserInfo userinfo = App.Datacore.GetUserInfo();
                        userinfo.canaddvisitor = proInfos.canaddvisitor;
                        userinfo.canremoteopendoor = proInfos.canremoteopendoor;
                        userinfo.createdate = proInfos.createdate;
                        userinfo.department = proInfos.department;
                        userinfo.employeeid = proInfos.employeeid;
                        userinfo.dalsatiaId = proInfos.dalsatiaId;
                        userinfo.logintime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        userinfo.name = proInfos.name;
                        userinfo.password = proInfos.email;
                        userinfo.phone = proInfos.phone;
                        userinfo.validdate = proInfos.validdate;
                        userinfo.buildingId = proInfos.buildingId;
                        userinfo.buildingName = proInfos.buildingName;
                        string DeviceSN = App.Datacore.DeviceSN;
                        // A device with a serial whose account has none on the server registers
                        // its serial with update type 5. This binds the account to this device,
                        // which the next check then compares against.
                        if (!string.IsNullOrEmpty(DeviceSN) && string.IsNullOrEmpty(proInfos.devicesn)) {
                            App.QrcodeService.proprietorupdate(userinfo.id, 5, DeviceSN);
                        }
                        // A different serial on the server means another device is bound to the
                        // account. Clearing dalsatiaId stops GenerateQrcode from producing a code
                        // here.
                        if (!string.IsNullOrEmpty(DeviceSN) && !string.IsNullOrEmpty(proInfos.devicesn)
                            && DeviceSN.ToLower() != proInfos.devicesn.ToLower())
                        {
                            userinfo.department = "您的帐户已在另一个设备登录";
                            userinfo.dalsatiaId = "";
                        }
                        // Saving after the device check keeps the cleared dalsatiaId and the
                        // notice text.
                        App.Datacore.SaveUserInfo(userinfo);
                    }
                    else {
                        // 到期删掉本地对外的权限
                        UserInfo userinfo = App.Datacore.GetUserInfo();
                        // Clearing dalsatiaId makes GenerateQrcode return an empty string from now
                        // on. The deletes also wipe doors, buildings and invitations.
                        userinfo.dalsatiaId = "";
                        userinfo.validdate = "已过期";
                        userinfo.department = "注册有效期到期，如有需要联系HR部门";
                        App.Datacore.SaveUserInfo(userinfo);
                        App.Datacore.DeleteDoors();
                        App.Datacore.DeleteCurrentBuild();
                        App.Datacore.DeleteBuild();
                        App.Datacore.DeleteCurrentBuild();
                        App.Datacore.DeleteVisitorInvitationAll();
                    }
                }

                // The building fetch runs whatever the profile step found, including right after
                // the expiry wipe.
                result2 = App.QrcodeService.Getproprietorsbuilding(ProprietorId);
                if (!string.IsNullOrEmpty(result2))
                {
                    List<ProprietorBuilding> buildings = JsonConvert.DeserializeObject<List<ProprietorBuilding>>(result2);
                    App.Datacore.SaveBuild(buildings);
                    List<Doors> doors = new List<Doors>();
                    List<FloorNumber> floorNos = new List<FloorNumber>();
                    // Read once. When no building is current yet, the first building in the reply
                    // becomes current inside the loop.
                    string CurrentBuild = App.Datacore.GetCurrentBuild();
                    List<String> issetcurr = new List<String>();
                    List<BuildingLnglat> lnglatList = new List<BuildingLnglat>();
                    foreach (var item in buildings)
                    {
                        // Collects every building id so the current building can be checked
                        // against this reply after the loop.
                        issetcurr.Add(item.Id);
                        lnglatList.Add(new BuildingLnglat() { Id = item.Id, lnglat = item.lnglat });
                        if (string.IsNullOrEmpty(CurrentBuild))
                        {
                            App.Datacore.SaveCurrentBuild(item.Id);
                            CurrentBuild = item.Id;
                        }
                        var refdoors = item.proprietorDoorInfos;
                        var reffloorNos = item.floorNumber;
                        //门禁列表
                        foreach (var reffdoor in refdoors)
                        {
                            Doors door = new Doors();
                            door.doorid = reffdoor.doorid;
                            door.location = reffdoor.location;
                            door.name = reffdoor.name;
                            // A non-numeric online value throws here and ends the whole sync with
                            // false. By then the buildings have already been saved but doors and
                            // floors have not.
                            door.online = int.Parse(reffdoor.online);
                            door.sdkkey = reffdoor.key;
                            // Only the time of day is kept, so a begin value of 8:30 in the
                            // morning is stored as "08:30:00"; GenerateQrcode later puts today's
                            // date in front of it. An unparseable value throws, with the same
                            // outcome as above.
                            door.validbegin1 = DateTime.Parse(reffdoor.validbegin1).ToString("HH:mm:ss");
                            door.validbegin2 = DateTime.Parse(reffdoor.validbegin2).ToString("HH:mm:ss");
                            door.validbegin3 = DateTime.Parse(reffdoor.validbegin3).ToString("HH:mm:ss");
                            door.validbegin4 = DateTime.Parse(reffdoor.validbegin4).ToString("HH:mm:ss");
                            door.validend1 = DateTime.Parse(reffdoor.validend1).ToString("HH:mm:ss");
                            door.validend2 = DateTime.Parse(reffdoor.validend2).ToString("HH:mm:ss");
                            door.validend3 = DateTime.Parse(reffdoor.validend3).ToString("HH:mm:ss");
                            door.validend4 = DateTime.Parse(reffdoor.validend4).ToString("HH:mm:ss");
                            door.type = reffdoor.Type;
                            // Ties the door to its building so that GetDoorsForBuild can return
                            // just the current building's doors.
                            door.buildId = item.Id;
                            doors.Add(door);
                        }
                        // 楼层
                        foreach (var item2 in reffloorNos)
                        {
                            FloorNumber floor = new FloorNumber();
                            floor.name = item2.name;
                            floor.floorNumber = item2.floorNumber;
                            floor.buildingId = item2.buildingId;
                            floor.floorId = item2.floorId;
                            floorNos.Add(floor);
                        }
                    }
                    // Doors and floors from every building are saved in one call each, after the
                    // loop has finished.
                    App.Datacore.SaveFloorForBuild(floorNos);
                    App.Datacore.SaveDoorsForBuild(doors);
                    App.Datacore.SaveLnglat(JsonConvert.SerializeObject(lnglatList));
                    // A current building that is gone gives way to the first one, or to none
                    // when the list is empty.
                    if (!issetcurr.Contains(CurrentBuild))
                    {
                        App.Datacore.SaveCurrentBuild(issetcurr.FirstOrDefault() ?? "");
                    }
                }
                 
              
                // Reached even when both replies were empty, so true means nothing threw, not that
                // data arrived.
                flag = true;
                #endregion
            }
            catch (Exception e)
            {

            }
            
            return flag;
        }

        /// <summary>
        /// Returns an empty string when no door is open right now, when the user has no usable
        /// dalsatiaId, or when any step throws.
        /// </summary>
        public static string GenerateQrcode() {
            string code = "";
            
            try {

                // A null profile throws on dalsatiaId below, and the catch then returns an empty
                // string.
                UserInfo userInfo = App.Datacore.GetUserInfo();

                string build = App.Datacore.GetCurrentBuild();
                List<FloorNumber> floors = App.Datacore.GetFloorForBuild(build);
                List<Doors> doors = App.Datacore.GetDoorsForBuild(build);
                DateTime time = DateTime.Now;
                List<string> OpenCode = new List<string>();
                List<int> floorNo = new List<int>();
                //发送开门指令，带有开门时间校验
                foreach (var door in doors)
                {
                    // Each stored time is joined with today's date. For example, validbegin1
                    // "08:00:00" and validend1 "12:00:00" form the window 08:00–12:00 today, and
                    // 10:15 falls inside it. A window whose begin is later than its end never
                    // matches, because both ends fall on the same day.
                    var d1 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validbegin1));
                    var d2 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validbegin2));
                    var d3 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validbegin3));
                    var d4 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validbegin4));

                    var d5 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validend1));
                    var d6 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validend2));
                    var d7 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validend3));
                    var d8 = DateTime.Parse(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd")
                        , door.validend4));

                    //如果当前时间大于等于，开门时段1的最小时间，并且小于等于结束时间，则允许开门,其他同理
                    if ((time >= d1 && time <= d5)
                        || (time >= d2 && time <= d6)
                        || (time >= d3 && time <= d7)
                        || (time >= d4 && time <= d8))
                    {
                        // Doors with an empty key are left out even when open. A null key throws,
                        // and the catch returns an empty string.
                        if (door.sdkkey.Length > 0)
                        {
                            OpenCode.Add(door.sdkkey);
                        }
                    }
                }
                foreach (var floor in floors)
                {
                    // Floor numbers of zero or below are dropped, so [-1, 0, 3] becomes [3].
                    if (floor.floorNumber > 0) {
                        floorNo.Add(floor.floorNumber);
                    }
                }


                // The dalsatiaId must be longer than one character. An empty id, set on expiry or
                // on another-device login, blocks code generation.
                if (OpenCode.Count>0 && userInfo.dalsatiaId.Length>1)
                {
                    // Passes dalsatiaId, the open keys, the floor numbers and Proprietor; 4 and
                    // 180 are passed unchanged.
                    code = API.MakeQrcode(userInfo.dalsatiaId, OpenCode, floorNo, 4, 180, Proprietor);
                }
            }
            catch (Exception e) { }

            return code;
        }

        /// <summary>
        /// Tries the service first and falls back to the local store. It returns true when the send
        /// succeeds, the result of AddOpenLog when it falls back, and false if anything throws.
        /// </summary>
        public static bool SaveOpenLog(string doorId)
        {
            bool flag = false;
            try
            {
                #region 1、上传开门记录
                string url = App.Datacore.GetLoginUrl();
                if (url.LastIndexOf("/") != url.Length - 1)
                {
                    url += "/qrcode.asmx";
                }
                else
                {
                    url += "qrcode.asmx";
                }
                App.QrcodeService.url = url;
                //记录开门log
                UserInfo userinfo = App.Datacore.GetUserInfo();
                OpenLog log = new OpenLog();
                log.doorid = doorId;
                log.opentime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                log.userid = userinfo.id;

                string json = JsonConvert.SerializeObject(log);
                // A service result below 1 counts as a rejected send, and the log is kept locally
                // for SumitAllOpenLog to resend.
                if (App.QrcodeService.WriteShakeOpenLog(json) < 1)
                {
                    flag = App.Datacore.AddOpenLog(log);
                }
                else
                {
                    flag = true;
                }

                #endregion
            }
            catch (Exception e)
            {

            }
            return flag;
        }

        public static bool SumitAllOpenLog()
        {
            bool flag = false;
            try
            {
                #region 1、上传开门记录
                string url = App.Datacore.GetLoginUrl();
                if (url.LastIndexOf("/") != url.Length - 1)
                {
                    url += "/qrcode.asmx";
                }
                else
                {
                    url += "qrcode.asmx";
                }
                App.QrcodeService.url = url;
                // Each stored log is resent one by one, and any log the service rejects goes to
                // AddOpenLog again.
                var logs = App.Datacore.GetAllOpenLog();
                //记录开门log
                foreach (var item in logs)
                {
                    string json = JsonConvert.SerializeObject(item);
                    if (App.QrcodeService.WriteShakeOpenLog(json) < 1)
                    {
                        App.Datacore.AddOpenLog(item);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {

            }
            return flag;
        }

        /// <summary>
        /// Has no try block, so service and parse errors reach the caller. It does not set the url,
        /// so it uses whatever endpoint was set last. Only name, floorNumber and buildingId are
        /// copied, and a null name or buildingId throws on ToString.
        /// </summary>
        public static List<FloorNumber> GetFloorNumbers(string ProprietorId)
        {

            string floorsstr = App.QrcodeService.Getproprietorsfloornumber(ProprietorId);
            List<FloorNumber> floors = new List<FloorNumber>();
            if (!string.IsNullOrEmpty(floorsstr))
            {
                var _floors = JsonConvert.DeserializeObject<List<FloorNumber>>(floorsstr);
                foreach (var item in _floors)
                {
                    FloorNumber floor = new FloorNumber();
                    floor.name = item.name.ToString();
                    floor.floorNumber = item.floorNumber;
                    floor.buildingId = item.buildingId.ToString();
                    floors.Add(floor);
                }
            }
            return floors;
        }

        public static bool IsAleartUpdateInfo(string version)
        {
            // Passes straight through to API, which must be set first.
            return API.IsAleartUpdateInfo(version);
        }

        #region U D I
        /// <summary>
        /// True only on iOS versions below 9.3: "9.2" gives true and "10.0" gives false. Every
        /// other platform gives false.
        /// </summary>
        public static bool NativePicker()
        {
            //判断是否是苹果系统
            if (Device.RuntimePlatform == Device.iOS)
            {
                //是否为ios 9.3以下系统
                var ios9_3 = new Version("9.3");
                var curVersion = new Version(Xamarin.Essentials.DeviceInfo.VersionString);
                if (curVersion < ios9_3)
                {
                    return true;
                }

            }
            return false;
        }
        #endregion

    }
}
