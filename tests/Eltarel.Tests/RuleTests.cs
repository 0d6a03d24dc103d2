/*
 * Runs the app through the phone by screen commands and by direct calls to its data, QR code,
 * version and web service code, then checks what the screen, the local store or the server log
 * shows. Each test builds its own TestApp with its own server process and data folder, and
 * disposes of it at the end. Some tests set environment variables, private fields or the sensor
 * input, and they rely on tests running one at a time. Expected strings are matched exactly, so
 * the wording and order of the screen dump matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Eltarel.Data;
using Eltarel.Droid;
using Eltarel.Model;
using Java.Interop;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Eltarel.Tests
{
    /// <summary>
    /// The rules, branches and error paths the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Account id passed to proprietorupdate in the unreachable-service test; it is used
        /// nowhere else here.
        /// </summary>
        const string Zhang = "88f6e875-bc36-4a88-b37b-b6cf6eb0c3aa";

        [Fact]
        public void ConsentRefusedEndsTheAppAndIsAskedAgain()
        {
            // With agreed false no file.prefs is written, so the app opens on the consent page.
            using (var app = new TestApp(agreed: false))
            {
                app.Do("tap btn_disgree");
                Assert.Equal("(the app has ended)\n", app.Screen);
                // A restart shows the agree button again, so a refusal is not remembered.
                app.Start();
                Assert.Contains("[同意] (btn_agree)", app.Screen);
            }
        }

        [Fact]
        public void TheFirstBuildingStaysWhenTheLocationIsRefusedOrUnknown()
        {
            // The coordinates are set before the app starts. The finally block clears them so that
            // later tests start without them.
            Environment.SetEnvironmentVariable("ELTAREL_LOCATION", "120.2101,30.3012");
            try
            {
                using (var app = new TestApp(locationAllowed: false))
                {
                    // Refusing the permission leaves index 0 selected and the warning label empty.
                    app.Login().Do("tap 拒绝");
                    Assert.Contains("picker buildPicker: <0:天客汇大厦> 1:科技园A座\nlabel getlocationWarn: \n", app.Screen);
                    app.Start();
                    // After a refusal the permission is asked for again on the next start.
                    Assert.Contains("要允许“天客汇”使用以下权限吗？", app.Screen);
                    // Clearing the coordinates before allowing makes the lookup fail, so after two
                    // seconds the warning appears and index 0 is still selected.
                    Environment.SetEnvironmentVariable("ELTAREL_LOCATION", null);
                    app.Do("tap 允许", "wait 2");
                    Assert.Contains("picker buildPicker: <0:天客汇大厦> 1:科技园A座\nlabel getlocationWarn: 抱歉,定位失败,请手动更改大厦", app.Screen);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ELTAREL_LOCATION", null);
            }
        }

        [Fact]
        public void LoginNeedsTheAgreementBothFieldsAndTheRightPassword()
        {
            using (var app = new TestApp())
            {
                // With the agreement box unchecked the alert comes first; "yes" then dismisses it
                // before the empty-password check runs.
                app.Do("type inputUsername 13800000001", "tap 登录");
                Assert.Contains("** alert: 提示 | 您必需阅读 用户协议和隐私政策", app.Screen);
                app.Do("yes", "check AgreementCheckbox", "tap 登录");
                Assert.Contains("label messageLabel: 账号或密码不能为空", app.Screen);
                app.Do("type inputPassword 9999", "tap 登录");
                Assert.Contains("label messageLabel: 登录失败!请检查登录信息", app.Screen);
                // A failed login also empties the password field.
                Assert.Contains("entry inputPassword: \"\"", app.Screen);
                // This account is refused with the same password that logs the default account in.
                app.Login("13800000003", "1234");
                Assert.Contains("label messageLabel: 登录失败!请检查登录信息", app.Screen);
            }
        }

        [Fact]
        public void ShakeStartsAboveTheThresholdOnSamplesOver250msApartAndStopsOnce()
        {
            using (var app = new TestApp())
            {
                // A start is recorded as true, raised with a sender, and a stop as false, raised
                // with a null sender. OnShake is static, so the handler is added with a null
                // target, and Start clears its backing field.
                var events = new List<bool>();
                EventHandler onShake = (s, e) => events.Add(s != null);
                var shake = typeof(MainActivity).GetEvent("OnShake");
                shake.AddEventHandler(null, onShake);
                var sensors = (Android.Hardware.SensorManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.SensorService);
                // Each sample waits 300 ms so that the next report comes more than 250 ms later.
                Action<float> sample = x => { sensors.Report(x, 0, 9.8f); Thread.Sleep(300); };
                sample(0);
                sample(20);
                // A change from 0 to 20 raises nothing.
                Assert.Empty(events);
                // A change from 20 to -10, 300 ms after the last sample, starts a shake.
                sensors.Report(-10, 0, 9.8f);
                Assert.Equal(new[] { true }, events);
                // Reported at once, under 250 ms after the last one, this sample is ignored, so no
                // second start appears.
                sensors.Report(50, 0, 9.8f);
                Assert.Equal(new[] { true }, events);
                Thread.Sleep(300);
                sample(-10);
                sample(-10);
                // Two steady samples of -10 end the shake, and stop is raised only once.
                Assert.Equal(new[] { true, false }, events);
                app.Login().Do("back");
                // After logging in and going back, a shake from the phone adds no event.
                app.Phone.Shake();
                Assert.Equal(new[] { true, false }, events);
                shake.RemoveEventHandler(null, onShake);
            }
        }

        /// <summary>
        /// Key, id and name are all set to key. Only window 1 is open; windows 2 to 4 run from
        /// 00:00:00 to 00:00:00.
        /// </summary>
        static Doors Door(string key, string buildId, string begin, string end) => new Doors
        {
            doorid = key, name = key, sdkkey = key, buildId = buildId, validbegin1 = begin, validend1 = end,
            validbegin2 = "00:00:00", validend2 = "00:00:00", validbegin3 = "00:00:00", validend3 = "00:00:00", validbegin4 = "00:00:00", validend4 = "00:00:00"
        };

        [Fact]
        public void TheCodeHoldsDoorsInTheirWindowAndFloorsAboveZero()
        {
            using (var app = new TestApp())
            {
                app.Login();
                var open = DateTime.Now.AddMinutes(-5).ToString("HH:mm:ss");
                var close = DateTime.Now.AddMinutes(5).ToString("HH:mm:ss");
                // past equals open, so KB's window from midnight to five minutes ago has already
                // ended.
                var past = DateTime.Now.AddMinutes(-5).ToString("HH:mm:ss");
                // Only KA is both in B1 and inside its window now; KC belongs to B2.
                App.Datacore.SaveDoorsForBuild(new List<Doors> { Door("KA", "B1", open, close), Door("KB", "B1", "00:00:00", past), Door("KC", "B2", open, close) });
                Func<int[], List<FloorNumber>> floors = n => n.Select(f => new FloorNumber { floorId = "f" + f, name = "", floorNumber = f, buildingId = "B1" }).ToList();
                App.Datacore.SaveFloorForBuild(floors(new[] { 0, 7 }));
                // With floors 0 and 7, 0 is left out of the list field and 7 fills the field after
                // it.
                Assert.Equal("MF|LL0001|2|0|0|4|180||7|1|KA|", QrcodeUtily.GenerateQrcode());
                App.Datacore.SaveFloorForBuild(floors(new[] { 3, 5, 3, -1 }));
                // With 3, 5, 3 and -1, the list reads "3,5", so the duplicate and the negative
                // floor are dropped, and the next field is 0.
                Assert.Equal("MF|LL0001|2|0|0|4|180|3,5|0|1|KA|", QrcodeUtily.GenerateQrcode());
                App.Datacore.SaveFloorForBuild(floors(new int[0]));
                // With no floors the list is empty and the next field is 1.
                Assert.Equal("MF|LL0001|2|0|0|4|180||1|1|KA|", QrcodeUtily.GenerateQrcode());
                App.Datacore.SaveDoorsForBuild(new List<Doors> { Door("KB", "B1", "00:00:00", past) });
                // With no door inside its window the code is empty.
                Assert.Equal("", QrcodeUtily.GenerateQrcode());
                app.Do("tap QrCodeImage", "wait 6");
                // Tapping the image with an empty code leaves the logo after six seconds.
                Assert.Contains("image QrCodeImage: drawable/logo.png", app.Screen);
            }
        }

        [Fact]
        public void SyncOfAnExpiredAccountClearsAccessAndSaysSo()
        {
            using (var app = new TestApp())
            {
                app.Login();
                var user = App.Datacore.GetUserInfo();
                // The server's sample data gives this id an expired registration, as the asserts
                // below show.
                user.id = "0f3b7c6e-2d4a-4f1b-8e5c-7a9d6b3c1e03";
                App.Datacore.SaveUserInfo(user);
                QrcodeUtily.LoadUserDoorsFormServer(user.id, true);
                user = App.Datacore.GetUserInfo();
                // The sync clears dalsatiaId and writes the expiry text into validdate and
                // department.
                Assert.Equal(("", "已过期", "注册有效期到期，如有需要联系HR部门"), (user.dalsatiaId, user.validdate, user.department));
                Assert.Empty(App.Datacore.GetDoors());
                Assert.Empty(App.Datacore.GetBuild());
                Assert.Equal("", QrcodeUtily.GenerateQrcode());
            }
        }

        [Fact]
        public void AnAccountBoundToAnotherDeviceGetsNoCode()
        {
            using (var app = new TestApp())
            {
                // The sample data marks this account as bound to another device.
                app.Login("13800000004", "1234");
                Assert.Contains("label labelDepartment: 您的帐户已在另一个设备登录", app.Screen);
                Assert.Contains("image QrCodeImage: drawable/logo.png", app.Screen);
                Assert.Equal("", App.Datacore.GetUserInfo().dalsatiaId);
            }
        }

        [Fact]
        public void DoorSdkFailureCodesShowTheirImages()
        {
            using (var app = new TestApp())
            {
                // K9999 matches none of the saved door keys, so a shake shows the not-found image.
                // The variable is not cleared here.
                Environment.SetEnvironmentVariable("ELTAREL_DOORS", "K9999");
                app.Login().Do("shake");
                Assert.Contains("image QrCodeImage: drawable/Status_FailUnfound.png", app.Screen);
                // Reads the private listener that LanleRo registered with the door SDK, so its
                // Java callback can be called directly.
                var listener = (Java.Lang.Object)typeof(LanleRo).GetField("m_listener", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(Xamarin.Forms.DependencyService.Get<ILanleRo>());
                var java = Jvm.Deref(listener.Handle);
                foreach (var (code, image) in new[] { (5, "Status_FailKey"), (2, "Status_FailConn"), (3, "Status_FailConn"), (1, "Status_FailKey") })
                {
                    // Calls onOpenFaild through JNI with signature (int, int, String, String,
                    // String) void. The first int is the failure code: 5 and 1 map to the key
                    // image, and 2 and 3 to the connection image.
                    Jvm.Call(java, "onOpenFaild", "(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", code, 0, "K1001", "", "");
                    // "show" redraws the screen so the new image can be read.
                    app.Do("show");
                    Assert.Contains($"image QrCodeImage: drawable/{image}.png", app.Screen);
                }
                // A failed opening sends no open log to the server.
                Assert.DoesNotContain("open log", app.ServerOutput);
            }
        }

        [Fact]
        public void RemoteOpeningFailsForAnotherKeyAndListsNoDoorWhenNoneIsOpen()
        {
            using (var app = new TestApp())
            {
                app.Login();
                var user = App.Datacore.GetUserInfo();
                // The key is changed to LL9999 while the doors still carry LL0001, so a remote
                // opening of 大门 shows the key-failure image.
                user.dalsatiaId = "LL9999";
                App.Datacore.SaveUserInfo(user);
                app.Do("tap btnRemoteOpendoor", "tap 大门");
                Assert.Contains("image QrCodeImage: drawable/Status_FailKey.png", app.Screen);
                App.Datacore.DeleteDoors();
                app.Do("tap btnRemoteOpendoor");
                // With no doors saved, the remote-open overlay lists only placeholder labels.
                Assert.Contains("label: (无可用的门) | label: (无)", app.Screen);
                app.Do("tap ImageBack");
                // ImageBack closes the overlay.
                Assert.DoesNotContain("overlay", app.Screen);
            }
        }

        [Fact]
        public void InvitationsNeedNamePhoneFloorAndAWindowOf5To4094MinutesAndNoBlacklist()
        {
            using (var app = new TestApp())
            {
                var today = DateTime.Today.ToString("yyyy-MM-dd");
                // A seven-digit phone number counts as incomplete.
                app.Login().Do("tap 访客登记", "type visitorName 钱七", "type visitorPhone 1390000", "tap 提交");
                Assert.Contains("** alert: 信息不完整", app.Screen);
                // An end of 08:00 today comes before the start, so the range is rejected.
                app.Do("yes", "type visitorPhone 13900000021", "date visitorEndDate " + today, "time visitorEndTime 08:00", "tap 提交");
                Assert.Contains("** alert: 起止时间段有误", app.Screen);
                // With the start at 09:00 today, as these figures imply, 09:04 gives 4 minutes,
                // under the 5-minute floor.
                app.Do("yes", "time visitorEndTime 09:04", "tap 提交");
                Assert.Contains("** alert: 起止时间段太短", app.Screen);
                // Three days later at 05:15 is 4320 − 225 = 4095 minutes, one over the 4094
                // ceiling.
                app.Do("yes", "date visitorEndDate " + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), "time visitorEndTime 05:15", "tap 提交");
                Assert.Contains("** alert: 起止时间段太长", app.Screen);
                // 05:14 gives exactly 4094 minutes and is accepted. The sample data blacklists
                // 13900000099.
                app.Do("yes", "time visitorEndTime 05:14", "type visitorPhone 13900000099", "tap 提交");
                Assert.Contains("该访客已被列入黑名单，无法发送邀请！", app.Screen);
                // Port 1 on loopback refuses the connection, so the submit fails as a network
                // error.
                App.Datacore.SaveLoginUrl("http://127.0.0.1:1/");
                app.Do("yes", "type visitorPhone 13900000021", "tap 提交");
                Assert.Contains("可能是网络问题，请稍后再重试提交访客信息", app.Screen);
                app.Do("yes");
                // A failed submit stores no invitation.
                Assert.Empty(App.Datacore.GetVisitorInvitation());
            }
        }

        [Fact]
        public void AHigherServerVersionIsDueAndEachVersionIsAnnouncedOnce()
        {
            // Replaces the server's appVersions with one Android entry carrying v.
            Action<JObject, string> version = (d, v) => d["appVersions"] = JArray.FromObject(new[] { new { Platform = "Android", Version = v, DownloadUrl = "" } });
            foreach (var (server, due) in new[] { ("1.0.0", false), ("0.9.9", false), ("1.0.a", false), ("1.0.0.1", true) })
            {
                using (var app = new TestApp(d => version(d, server)))
                {
                    App.Datacore.SaveLoginUrl(app.Url);
                    // Both the login URL and the QR service URL are pointed at this test's server
                    // before the check.
                    App.QrcodeService.url = app.Url + "qrcode.asmx";
                    var check = QrcodeUtily.CheckAppVersion();
                    // The main looper is run until the check completes, at most 30 seconds, so
                    // that work posted to it can finish.
                    Android.OS.Looper.MainLooper.RunUntil(() => check.IsCompleted, TimeSpan.FromSeconds(30));
                    Assert.Equal(due, check.Result);
                }
            }
            using (var app = new TestApp())
            {
                Assert.True(QrcodeUtily.IsAleartUpdateInfo("2.0"));
                Assert.False(QrcodeUtily.IsAleartUpdateInfo("2.0"));
                // Each version is announced only the first time it is asked about; a new version
                // is announced again.
                Assert.True(QrcodeUtily.IsAleartUpdateInfo("2.1"));
            }
        }

        [Fact]
        public void TheWrapperAnswersEmptyWhenTheServiceCannotBeReached()
        {
            using (var app = new TestApp())
            {
                // Loopback port 1 refuses connections, so every call below fails to reach the
                // service.
                var wrapper = new QrcodeWebServiceWrapper { url = "http://127.0.0.1:1/qrcode.asmx" };
                Assert.Equal("", wrapper.proprietorlogin("13800000001", "1234", 0));
                // proprietorupdate and WriteShakeOpenLog answer -1 on failure, while blacklist
                // lets the WebException through.
                Assert.Equal(-1, wrapper.proprietorupdate(Zhang, 4, "abcd"));
                Assert.Throws<System.Net.WebException>(() => wrapper.blacklist("13900000021"));
                Assert.Equal(-1, wrapper.WriteShakeOpenLog("{}"));
            }
        }

        [Fact]
        public void AccountPagesReportEachRefusal()
        {
            using (var app = new TestApp())
            {
                // 13800000009 is not in the sample data.
                app.Do("tap 注册", "type inputPhone 13800000009", "type inputPassword1 abcd", "type inputPassword2 abcd", "tap Btn_Register");
                Assert.Contains("label messageLabel: 系统中不存在注册使用的手机号", app.Screen);
                // Only the second password changes, so the mismatch is reported before the length
                // check.
                app.Do("type inputPassword2 abce", "tap Btn_Register");
                Assert.Contains("label messageLabel: 前后两次输入的密码不一致", app.Screen);
                // Three characters are refused as too simple.
                app.Do("type inputPassword1 abc", "type inputPassword2 abc", "tap Btn_Register");
                Assert.Contains("label messageLabel: 密码过于简单", app.Screen);
                app.Do("tap 返回登录", "tap 忘记密码", "type inputPhone 13800000009", "tap 发送短信");
                Assert.Contains("label messageLabel: 抱歉,用户列表中未发现该用户", app.Screen);
                // 13800000002 exists but is not registered.
                app.Do("tap 返回登录", "tap 忘记密码", "type inputPhone 13800000002", "tap 发送短信");
                Assert.Contains("label messageLabel: 抱歉,该用户尚未注册", app.Screen);
                app.Do("type inputCode 000000", "type inputPassword 5678", "tap 找回密码");
                Assert.Contains("label messageLabel: 抱歉,找回密码失败", app.Screen);
                // Invite code 999999 does not match this phone.
                app.Do("tap 返回登录", "tap 访客", "type inputInviteCode 999999", "type inputPhone 13800000005", "tap 注册并登录");
                Assert.Contains("label messageLabel: 验证失败，请核对以下信息", app.Screen);
            }
        }

        [Fact]
        public void ChangingThePasswordNeedsTwoEqualEntriesOfFourCharacters()
        {
            using (var app = new TestApp())
            {
                // Two different entries are refused before the length check runs.
                app.Login().Do("tap 设置", "tap 修改密码", "type inputPassword1 abcd", "type inputPassword2 abce", "tap 确定");
                Assert.Contains("label messageLabel: 请检查前后两次输入的密码是否一致", app.Screen);
                app.Do("type inputPassword1 abc", "type inputPassword2 abc", "tap 确定");
                Assert.Contains("label messageLabel: 密码过于简单", app.Screen);
            }
        }

        [Fact]
        public void LocalDataRoundTripsAndSurvivesARestart()
        {
            using (var app = new TestApp())
            {
                var db = App.Datacore;
                // The login time is now, so no new login is needed.
                db.SaveUserInfo(new UserInfo { id = "u1", name = "N", canaddvisitor = 1, logintime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                Assert.False(db.NeedReLogin());
                // b2 is saved before b1, and the builds read back in that saved order.
                db.SaveBuild(new List<ProprietorBuilding> { new ProprietorBuilding { Id = "b2", name = "二" }, new ProprietorBuilding { Id = "b1", name = "一" } });
                db.SaveCurrentBuild("b1");
                db.SaveLnglat("[1]");
                db.SaveDoorsForBuild(new List<Doors> { Door("k1", "b1", "08:00:00", "18:00:00"), Door("k2", "b2", "08:00:00", "18:00:00") });
                db.SaveFloorForBuild(new List<FloorNumber> { new FloorNumber { floorId = "f", name = "5层", floorNumber = 5, buildingId = "b1" } });
                db.SaveVisitorInvitation(new VisitorInvitation { id = "i1", create_time = "2026-01-01 08:00:00", visitorname = "甲" });
                db.SaveVisitorInvitation(new VisitorInvitation { id = "i2", create_time = "2026-01-02 08:00:00", visitorname = "乙" });
                db.AddOpenLog(new OpenLog { doorid = "d", userid = "u1", opentime = "t" });
                // Start clears dbpath, so the next DataCore reopens the store in the same DataDir.
                app.Start();
                db = App.Datacore;
                // Fields that were never set read back as "" and 0.
                Assert.Equal(("u1", "N", 1, "", 0), (db.GetUserInfo().id, db.GetUserInfo().name, db.GetUserInfo().canaddvisitor, db.GetUserInfo().phone, db.GetUserInfo().canremoteopendoor));
                Assert.Equal(new[] { "b2", "b1" }, db.GetBuild().Select(b => b.Id));
                Assert.Equal(("b1", "[1]"), (db.GetCurrentBuild(), db.GetLnglat()));
                // GetDoorsForBuild returns only the doors whose buildId matches.
                Assert.Equal(new[] { "k1" }, db.GetDoorsForBuild("b1").Select(d => d.sdkkey));
                Assert.Equal(2, db.GetDoors().Count);
                Assert.Equal(5, db.GetFloorForBuild("b1").Single().floorNumber);
                // The invitation with the later create_time comes first.
                Assert.Equal(new[] { "乙", "甲" }, db.GetVisitorInvitation().Select(v => v.visitorname));
                Assert.Single(db.GetAllOpenLog());
                // Reading the open logs drains them, so the second read is empty.
                Assert.Empty(db.GetAllOpenLog());
                db.DeleteVisitorInvitation("i2");
                Assert.Equal("i1", db.GetVisitorInvitation().Single().id);
                db.DeleteVisitorInvitationAll();
                db.DeleteCurrentBuild();
                db.DeleteDoors();
                db.DeleteBuild();
                db.DeleteUserInfo();
                Assert.Equal(("", "", 0, 0, 0), (db.GetCurrentBuild(), db.GetUserInfo().id, db.GetVisitorInvitation().Count, db.GetDoors().Count, db.GetBuild().Count));
                // With the user deleted, a new login is needed again.
                Assert.True(db.NeedReLogin());
            }
        }
    }
}
