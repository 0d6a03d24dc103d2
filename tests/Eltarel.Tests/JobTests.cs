/*
 * Drives the app end to end against the sample service, one fact per job. Each test builds a
 * TestApp, steers it with text commands through Do and Login, and checks three things: the
 * rendered screen text in Screen, the lines the service prints in ServerOutput, and the app's
 * stored data through App.Datacore. The assertions lean on the sample data and on the exact lines
 * the service writes for remote opening, open logs, invitations and SMS codes. Several tests
 * change process-wide state, such as environment variables, the console writer, the UriOpened
 * handler or the saved login address; the ones using finally restore it even when an assertion
 * fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Eltarel.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Eltarel.Tests
{
    /// <summary>
    /// One test a job of JOBS.md, through the app as the launcher runs it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The proprietor id that Login() with no arguments is expected to sign in as, which J03
        /// checks through GetUserInfo().id. It is also the user of the open logs, attendance rows
        /// and visitors built in these tests.
        /// </summary>
        const string Zhang = "88f6e875-bc36-4a88-b37b-b6cf6eb0c3aa";

        [Fact]
        public void J01_PrivacyConsentIsAskedOnceThenTheAppStarts()
        {
            // agreed: false starts without a recorded privacy consent, so the consent screen comes
            // first.
            using (var app = new TestApp(agreed: false))
            {
                Assert.Contains("title: 服务协议和隐私政策", app.Screen);
                Assert.Contains("privacy_content: 请你务必审慎阅读", app.Screen);
                app.Do("tap btn_agree");
                Assert.Contains("== LoginPage ==", app.Screen);
                // Start runs the launch again in the same app. StartsWith rather than Contains
                // proves no consent screen comes before the login page, so the consent was stored.
                app.Start();
                Assert.StartsWith("== LoginPage ==", app.Screen);
            }
        }

        [Fact]
        public void J02_AppStartsWithTheServiceAndManifestVersionThenTabsForAStoredUser()
        {
            using (var app = new TestApp())
            {
                Assert.StartsWith("== LoginPage ==", app.Screen);
                // The service object must be the Android wrapper type, with its version taken from
                // the manifest. After a stored login, a restart must go straight to the tabbed
                // page.
                Assert.IsType<Droid.QrcodeWebServiceWrapper>(App.QrcodeService);
                Assert.Equal("1.0.0", App.QrcodeService.version);
                app.Login();
                app.Start();
                Assert.Contains("TabbedMainPage > EltarelPage", app.Screen);
            }
        }

        [Fact]
        public void J03_LoginStoresTheUserAndSyncsDoorsFloorsAndBuildings()
        {
            using (var app = new TestApp())
            {
                app.Login();
                Assert.Contains("tabs: [*二维码] [访客登记] [申请] [考勤] [设置]", app.Screen);
                Assert.Contains("label labelUserName: 张三", app.Screen);
                Assert.Equal(Zhang, App.Datacore.GetUserInfo().id);
                // Door ids are sorted before comparing because only the set matters. Buildings are
                // compared in the order the app returns them, and B1's three floors must already
                // be there from the sync after login.
                Assert.Equal(new[] { "D1", "D2", "D3" }, App.Datacore.GetDoors().Select(d => d.doorid).OrderBy(d => d));
                Assert.Equal(new[] { "天客汇大厦", "科技园A座" }, App.Datacore.GetBuild().Select(b => b.name));
                Assert.Equal(3, App.Datacore.GetFloorForBuild("B1").Count);
            }
        }

        [Fact]
        public void J04_TheQrCodeHoldsTheDoorsOpenNowInTheCurrentBuilding()
        {
            using (var app = new TestApp())
            {
                app.Login();
                Assert.Contains("image QrCodeImage: stream written to", app.Screen);
                // The whole code string is compared, so any change to its field order, its
                // separators, the trailing separator or the doors chosen for the current building
                // breaks this test.
                Assert.Equal("MF|LL0001|2|0|0|4|180|1,5,8|0|1|K1001,K1002|", QrcodeUtily.GenerateQrcode());
            }
        }

        [Fact]
        public void J05_TheLocationOrAChoicePicksTheBuildingWhoseDoorsTheCodeHolds()
        {
            // The app takes the location from this variable. finally clears it so other tests see
            // no location even if an assertion fails.
            Environment.SetEnvironmentVariable("ELTAREL_LOCATION", "120.2101,30.3012");
            try
            {
                // locationAllowed: false makes the app ask for the permission at login. Allowing
                // it and waiting two seconds lets the location choose the second building, B2,
                // which the picker marks as selected with angle brackets.
                using (var app = new TestApp(locationAllowed: false))
                {
                    app.Login();
                    Assert.Contains("要允许“天客汇”使用以下权限吗？", app.Screen);
                    app.Do("tap 允许", "wait 2");
                    Assert.Contains("picker buildPicker: 0:天客汇大厦 <1:科技园A座>", app.Screen);
                    Assert.Equal("B2", App.Datacore.GetCurrentBuild());
                    Assert.Equal("MF|LL0001|2|0|0|4|180||3|1|K2001|", QrcodeUtily.GenerateQrcode());
                    // Picking building 0 by hand switches the current building to B1 and the code
                    // to B1's doors, and the image is redrawn. After a restart the permission
                    // question must not come again.
                    app.Do("pick buildPicker 0");
                    Assert.Equal("B1", App.Datacore.GetCurrentBuild());
                    Assert.Equal("MF|LL0001|2|0|0|4|180|1,5,8|0|1|K1001,K1002|", QrcodeUtily.GenerateQrcode());
                    Assert.Contains("image QrCodeImage: stream written to", app.Screen);
                    app.Start();
                    Assert.DoesNotContain("要允许", app.Screen);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ELTAREL_LOCATION", null);
            }
        }

        [Fact]
        public void J06_RemoteOpeningOpensTheTappedDoorThenTheCodeComesBack()
        {
            using (var app = new TestApp())
            {
                // Login returns the app, so Do can be chained onto it. Tapping a door name must
                // draw the success image and reach the service, whose remote-open line names D1.
                // After 6.5 seconds the QR image must be back.
                app.Login().Do("tap btnRemoteOpendoor");
                Assert.Contains("label: 5楼侧门", app.Screen);
                app.Do("tap 大门");
                Assert.Contains("image QrCodeImage: drawable/Status_Success.png", app.Screen);
                Assert.Contains("remote open: door D1", app.ServerOutput);
                app.Do("wait 6.5");
                Assert.Contains("image QrCodeImage: stream written to", app.Screen);
            }
        }

        [Fact]
        public void J07_ShakingOpensTheSingleBluetoothDoorAndLogsIt()
        {
            using (var app = new TestApp())
            {
                // Makes K1001 the only door the shake can reach. The open log reaches the service
                // after the success image, so the test waits half a second before reading
                // ServerOutput.
                Environment.SetEnvironmentVariable("ELTAREL_DOORS", "K1001");
                app.Login().Do("shake");
                Assert.Contains("image QrCodeImage: drawable/Status_Success.png", app.Screen);
                app.Do("wait 0.5");
                Assert.Contains("open log: door D1 by " + Zhang, app.ServerOutput);
            }
        }

        [Fact]
        public void J08_KeptOpenLogsAreSentAtTheNextStartAndFailedOnesStay()
        {
            using (var app = new TestApp())
            {
                app.Login();
                // Two logs are kept locally before the restart. The D2 log has a known user; the
                // D9 log has a user id the service does not know, so the service's
                // WriteShakeOpenLog answers 0 for it. After Start, only the accepted log may leave
                // the app's store and the rejected one must stay.
                App.Datacore.AddOpenLog(new OpenLog { doorid = "D2", userid = Zhang, opentime = "2026-01-02 08:00:00" });
                App.Datacore.AddOpenLog(new OpenLog { doorid = "D9", userid = "nobody", opentime = "2026-01-02 08:00:00" });
                app.Start();
                Assert.Contains("open log: door D2 by " + Zhang + " at 2026-01-02 08:00:00", app.ServerOutput);
                Assert.Equal(new[] { "D9" }, App.Datacore.GetAllOpenLog().Select(l => l.doorid));
            }
        }

        [Fact]
        public void J09_AHigherVersionIsOfferedOnceAndAboutShowsIt()
        {
            using (var app = new TestApp())
            {
                // UriOpened catches what the app hands over to be opened. The handler is removed
                // in finally so it cannot reach other tests.
                Uri opened = null;
                Action<Uri> onOpen = u => opened = u;
                Xamarin.Forms.Forms.UriOpened += onOpen;
                try
                {
                    // The sample data lists a version above the manifest's 1.0.0, so logging in
                    // shows the update alert, and answering yes must open the download address.
                    app.Do("type inputUsername 13800000001", "type inputPassword 1234", "check AgreementCheckbox", "tap 登录");
                    Assert.Contains("** alert: 更新 | 有新的版本可用,是否立即更新?", app.Screen);
                    app.Do("yes");
                    Assert.Equal("https://download.example.com/eltarel-1.0.1.apk", opened?.ToString());
                    app.Do("tap 设置", "tap 关于");
                    Assert.Contains("label labelVersion: 1.0.0", app.Screen);
                    Assert.Contains("label labelOperate: 有新的版本,点击更新", app.Screen);
                    // Tapping the phone number in About must open it as a tel URI, compared as the
                    // text given. After a restart the update alert must not be offered again.
                    app.Do("tap 02900000002");
                    Assert.Equal("tel://02900000002", opened.OriginalString);
                    app.Start();
                    Assert.DoesNotContain("alert", app.Screen);
                }
                finally
                {
                    Xamarin.Forms.Forms.UriOpened -= onOpen;
                }
            }
        }

        [Fact]
        public void J10_AnInvitationGetsACodeAndIsListedFirst()
        {
            using (var app = new TestApp())
            {
                app.Login().Do("tap 访客登记", "type visitorName 钱七", "type visitorPhone 13900000021", "tap 提交");
                // The service makes a six-digit code that no other visitor has. The test reads
                // that code from the dialog and expects it in the service's line and at index 0 of
                // the stored invitations.
                var code = Regex.Match(app.Screen, "访客邀请码：(\\d{6})").Groups[1].Value;
                Assert.NotEmpty(code);
                app.Do("yes");
                Assert.Contains("-- 邀请记录 --\n  label: 钱七\n  label: 13900000021", app.Screen);
                Assert.Contains($"visitor 钱七 (13900000021) invited, code {code}", app.ServerOutput);
                Assert.Equal(code, App.Datacore.GetVisitorInvitation()[0].invitecode);
            }
        }

        [Fact]
        public void J11_SendingAnInvitationTextsTheCodeAndDroppingRemovesIt()
        {
            using (var app = new TestApp())
            {
                // Two invitations are made and the tab is reopened through settings. The list must
                // show the later invitation above the earlier one, each with its send and drop
                // buttons.
                app.Login().Do("tap 访客登记", "type visitorName 钱七", "type visitorPhone 13900000021", "tap 提交", "yes",
                    "type visitorName 孙八", "type visitorPhone 13900000022", "tap 提交", "yes", "tap 设置", "tap 访客登记");
                Assert.Contains("label: 孙八\n  label: 13900000022\n  [发送邀请码]\n  [✖]\n  label: 钱七", app.Screen);
                var code = App.Datacore.GetVisitorInvitation().First(v => v.visitorname == "钱七").invitecode;
                // The app writes the invitation text to the console, so Console.Out is swapped for
                // a StringWriter only around the tap and restored in finally. The text goes to the
                // phone with the +86 prefix and carries the inviter's name and the code.
                var console = Console.Out;
                var sms = new StringWriter();
                Console.SetOut(sms);
                try { app.Do("tap 发送邀请码"); } finally { Console.SetOut(console); }
                Assert.Contains("SMS to +8613900000021: 亲爱的钱七,我是张三", sms.ToString());
                Assert.Contains("您的邀请码为" + code, sms.ToString());
                // After the drop tap, the stored invitations must be empty and the later visitor
                // gone from the screen.
                app.Do("tap ✖");
                Assert.Empty(App.Datacore.GetVisitorInvitation());
                Assert.DoesNotContain("孙八", app.Screen);
            }
        }

        [Fact]
        public void J12_AKnownVisitorIsFilledInByNameAndFromTheHistory()
        {
            using (var app = new TestApp())
            {
                // Typing a name this proprietor has invited before fills in the phone and ID
                // number. The service matches the name among that proprietor's visitors, newest
                // visit first. Clearing the name and picking from the history list must fill the
                // fields again, with the end time at 18:00.
                app.Login().Do("tap 访客登记", "type visitorName 陈一");
                Assert.Contains("entry visitorPhone: \"13900000011\"", app.Screen);
                Assert.Contains("entry visitorIDNumber: \"330106199001011234\"", app.Screen);
                app.Do("type visitorName", "type visitorPhone 13900000012", "tap 历史访客", "tap 陈一");
                Assert.Contains("entry visitorName: \"陈一\"", app.Screen);
                Assert.Contains("entry visitorPhone: \"13900000011\"", app.Screen);
                Assert.Contains("time visitorEndTime: 18:00", app.Screen);
                // Cancel must close the history overlay.
                app.Do("tap 历史访客", "tap 取消");
                Assert.DoesNotContain("VisitorHistoryView", app.Screen);
            }
        }

        [Fact]
        public void J13_SettingsShowTheProfileChangeThePasswordAndLogOut()
        {
            using (var app = new TestApp())
            {
                app.Login().Do("tap 设置");
                Assert.Contains("label labelPhone: 13800000001", app.Screen);
                Assert.Contains("label labelValidDate: 2099-12-31", app.Screen);
                // The first change goes to the real address and succeeds. The second goes to an
                // address under the server where calls are expected to fail, so the failure
                // message must show and the password stays abcd, which the final login uses. The
                // address is restored right after.
                app.Do("tap 修改密码", "type inputPassword1 abcd", "type inputPassword2 abcd", "tap 确定");
                Assert.Contains("恭喜,密码修改成功!", app.Screen);
                App.Datacore.SaveLoginUrl(app.Url + "down/");
                app.Do("type inputPassword1 wxyz", "type inputPassword2 wxyz", "tap 确定");
                Assert.Contains("label messageLabel: 抱歉,密码修改失败!", app.Screen);
                App.Datacore.SaveLoginUrl(app.Url);
                app.Do("tap 取消", "tap 用户协议和隐私政策");
                Assert.Contains("-- overlay: AgreementView --", app.Screen);
                Assert.Contains("label labelAgreement: 请你务必审慎阅读", app.Screen);
                app.Do("tap ImageBack", "tap 缓存二维码");
                Assert.Contains("** alert: 完成 | 二维码缓冲完成", app.Screen);
                app.Do("yes", "tap 退出登录", "yes");
                Assert.StartsWith("== LoginPage ==", app.Screen);
                // Logging out leaves a stored user whose id is empty, not a missing user.
                Assert.Equal("", App.Datacore.GetUserInfo().id);
                app.Login("13800000001", "abcd");
                Assert.Contains("label labelUserName: 张三", app.Screen);
            }
        }

        [Fact]
        public void J14_RegisteringSetsTheFirstPasswordAndLogsIn()
        {
            using (var app = new TestApp())
            {
                // The first phone already has a password, so the service's proregister answers -1
                // and the app says it cannot register. The second phone has none yet, so it gets
                // the password and is logged in. The update alert is dismissed if it shows,
                // because this test is about registration.
                app.Do("tap 注册", "type inputPhone 13800000001", "type inputPassword1 abcd", "type inputPassword2 abcd", "tap Btn_Register");
                Assert.Contains("label messageLabel: 该用户已设置密码，无法注册", app.Screen);
                app.Do("type inputPhone 13800000002", "tap Btn_Register");
                if (app.Screen.Contains("alert: 更新")) app.Do("no");
                Assert.Contains("NavigationPage > TabbedMainPage > EltarelPage", app.Screen);
                Assert.Contains("label labelUserName: 李四", app.Screen);
                // Only the first ten characters, the date part of logintime, are compared, so the
                // time of the run doesn't matter.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), App.Datacore.GetUserInfo().logintime.Substring(0, 10));
            }
        }

        [Fact]
        public void J15_AForgottenPasswordIsResetWithTheTextedCode()
        {
            using (var app = new TestApp())
            {
                app.Do("tap 忘记密码", "type inputPhone 13800000001");
                // The first send goes to the failing address and must show the failure message.
                // The address is then restored and the form is opened again.
                App.Datacore.SaveLoginUrl(app.Url + "down/");
                app.Do("tap 发送短信");
                Assert.Contains("label messageLabel: 抱歉,验证码发送失败", app.Screen);
                App.Datacore.SaveLoginUrl(app.Url);
                app.Do("tap 返回登录", "tap 忘记密码", "type inputPhone 13800000001", "tap 发送短信");
                // The code is read from the line the service prints in place of a text message.
                // The service keeps it per phone and removes it once the password is reset, so it
                // works only once.
                var code = Regex.Match(app.ServerOutput, "SMS to 13800000001: 验证码 (\\d{6})").Groups[1].Value;
                app.Do("type inputCode " + code, "type inputPassword 5678", "tap 找回密码");
                Assert.Contains("label messageLabel: 恭喜,新密码设置成功!", app.Screen);
                app.Do("tap 返回登录").Login("13800000001", "5678");
                Assert.Contains("label labelUserName: 张三", app.Screen);
            }
        }

        [Fact]
        public void J16_AVisitorRegistersWithTheInviteCodeAndIsLoggedIn()
        {
            using (var app = new TestApp())
            {
                app.Do("tap 访客");
                // The visitor page must prefill the server address the test runs against. Code
                // 246810 together with that phone matches a proprietor in the sample data, so
                // registering succeeds and logs in as that proprietor.
                Assert.Contains("entry inputAddr: \"" + app.Url + "\"", app.Screen);
                app.Do("type inputInviteCode 246810", "type inputPhone 13800000005", "tap 注册并登录");
                if (app.Screen.Contains("alert: 更新")) app.Do("no");
                Assert.Contains("NavigationPage > TabbedMainPage > EltarelPage", app.Screen);
                Assert.Contains("label labelUserName: 小明", app.Screen);
                Assert.Equal("d7c6b5a4-3e2f-4a1b-8c9d-0e1f2a3b4c05", App.Datacore.GetUserInfo().id);
            }
        }

        /// <summary>
        /// Builds one attendance row using the field names of the service's AttRecord. AttDate
        /// holds only the date. late and early are minutes, as the late-minutes label shows, and
        /// any nonzero value makes the row an exception.
        /// </summary>
        static JObject Record(DateTime day, string onduty, int late, int early, string notes = "") =>
            JObject.FromObject(new { ProprietorId = Zhang, AttDate = day.ToString("yyyy-MM-dd"), Onduty1 = onduty, Onduty1Desc = "打卡", Offduty1 = "18:00", Offduty1Desc = "打卡", LateTime = late, LeaveEarlyTime = early, Notes = notes });

        [Fact]
        public void J17_AttendanceCountsThisAndLastMonthAndTakesNotes()
        {
            // The first day of the previous month. AddMonths takes January back to December of the
            // year before, and the rows at last, last+1 and last+2 always stay inside that month.
            var last = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            var secondOffDuty = Record(last.AddDays(2), "09:15", 15, 0);
            // Merge blanks the first off-duty punch and adds a second one at 18:40. The list must
            // then show the 18:40 punch for that day.
            secondOffDuty.Merge(JObject.FromObject(new { Offduty1 = "", Offduty1Desc = "", Offduty2 = "18:40", Offduty2Desc = "打卡" }));
            // Replaces the sample attendance with five rows. Today's row is 5 minutes late. Three
            // rows fall in last month: late 10, early 20, and late 15. One row is two months back
            // and counts in neither month. So last month must show late 2 and early leave 1, and
            // this month late 1.
            using (var app = new TestApp(d => d["attendance"] = new JArray(
                Record(DateTime.Today, "09:05", 5, 0), Record(last, "09:10", 10, 0), Record(last.AddDays(1), "08:50", 0, 20),
                secondOffDuty, Record(last.AddMonths(-1), "09:30", 30, 0))))
            {
                app.Login().Do("tap 考勤");
                Assert.Contains("label Label_Late: 1\nlabel: 出勤\nlabel Label_Atten: 0\nlabel: 早退\nlabel Label_LeaveEarly: 0", app.Screen);
                Assert.Contains("label label_onduty: 09:05", app.Screen);
                app.Do("tap 上月", "tap 上月");
                Assert.Contains($"label titleLable: {last.Year}年{last.Month}月考勤", app.Screen);
                Assert.Contains("label Label_Late: 2\nlabel: 出勤\nlabel Label_Atten: 3\nlabel: 早退\nlabel Label_LeaveEarly: 1", app.Screen);
                app.Do("tap Label_Late");
                Assert.Contains($"# {last.Year}年{last.Month}月\n  0: label: 1 | label: 上班打卡:09:10", app.Screen);
                Assert.Contains("label: 上班打卡:09:15 | label: 下班打卡:18:40", app.Screen);
                // A note added to the 09:10 row must show on that row. The service finds the row
                // for the note by its day.
                app.Do("tap 上班打卡:09:10", "type inputText 堵车", "tap 确定");
                Assert.Contains("label: 迟到:10分钟 | label: 早退:0分钟 | label: 堵车", app.Screen);
                app.Do("tap ImageBack", "tap 下月");
                Assert.Contains("label titleLable: 当月考勤", app.Screen);
                // With the failing address, the summary shows -- in place of counts, and a
                // pull-to-refresh must end rather than stay refreshing.
                App.Datacore.SaveLoginUrl(app.Url + "down/");
                app.Do("tap 上月");
                Assert.Contains("label Label_Late: --\nlabel: 出勤\nlabel Label_Atten: --", app.Screen);
                app.Do("tap Label_Late", "refresh listView");
                Assert.DoesNotContain("(refreshing)", app.Screen);
            }
        }

        [Fact]
        public void J18_WaitingVisitorsAreApprovedAndExpiredOnesHaveNoButtons()
        {
            // A waiting visitor (Permission 0) whose end time uses the relative today+1 form, so
            // it is not expired on whatever day the test runs. The lambda appends this visitor to
            // the sample visitors.
            var waiting = JObject.FromObject(new { VisitorId = "V4", ProprietorId = Zhang, Name = "郑四", Phone = "13900000014", IdNumber = "330106199404044567", VisitBeginTime = "today 09:00:00", VisitEndTime = "today+1 18:00:00", InviteCode = "100004", Withcar = false, Permission = 0 });
            using (var app = new TestApp(d => ((JArray)d["visitors"]).Add(waiting)))
            {
                app.Login().Do("tap 申请");
                Assert.Contains("0: label: 周二 | label: 是否开车:是 | label: 手机号:13900000012", app.Screen);
                Assert.Matches("2: label: 吴三 [^\\n]*身份证号:330106199303033456\\n", app.Screen);
                // Approving the added visitor makes the service set Permission to 1 and return the
                // message shown in the alert. Afterwards that visitor leaves the waiting list
                // while the other visitor stays.
                app.Do("tap 通过 1");
                Assert.Contains("** alert: 提示 | 已通过 郑四 的访问申请", app.Screen);
                app.Do("yes");
                Assert.DoesNotContain("郑四", app.Screen);
                Assert.Contains("周二", app.Screen);
                // Against the failing address, a refresh must end rather than hang in the
                // refreshing state.
                App.Datacore.SaveLoginUrl(app.Url + "down/");
                app.Do("refresh listView");
                Assert.DoesNotContain("(refreshing)", app.Screen);
            }
        }

        [Fact]
        public void J19_ThePickerListsTheFloorsOfTheChosenBuilding()
        {
            using (var app = new TestApp())
            {
                // Runs before any login. Picking a building lists its floors with the first one
                // selected, and a floor pick updates the label. Switching building must replace
                // the floor list with that building's floors.
                app.Do("tap 选择楼层");
                Assert.Contains("picker buildPicker: 0:天客汇大厦 1:科技园A座", app.Screen);
                app.Do("pick buildPicker 0");
                Assert.Contains("picker floorPicker: <0:1> 1:5 2:8", app.Screen);
                app.Do("pick floorPicker 1");
                Assert.Contains("label choosefloor: 选择的楼层为: 5", app.Screen);
                app.Do("pick buildPicker 1");
                Assert.Contains("picker floorPicker: <0:3>", app.Screen);
            }
        }

        [Fact]
        public void J20_ComingBackFromTheBackgroundShowsTheLoginState()
        {
            using (var app = new TestApp())
            {
                // A sleep and resume must keep a logged-in user on the main page, and after logout
                // must come back to the login page.
                app.Login().Do("sleep", "resume");
                Assert.Contains("label labelUserName: 张三", app.Screen);
                app.Do("tap 设置", "tap 退出登录", "yes", "sleep", "resume");
                Assert.StartsWith("== LoginPage ==", app.Screen);
            }
        }

        [Fact]
        public void J21_SyncRegistersThisDevicesSerial()
        {
            using (var app = new TestApp())
            {
                app.Login();
                // Calls the service directly with passtype 3, which the service treats as a lookup
                // by proprietor id. The returned JSON must hold the device serial that the login
                // sync stored.
                Assert.Contains("\"devicesn\":\"ELT0123456789\"", App.QrcodeService.proprietorlogin(Zhang, "", 3));
            }
        }

        [Fact]
        public void J22_TimeConvertRoundTripsUnixTime()
        {
            // 1577836800 is this instant in Unix seconds (18262 days × 86400). To_DateTime gives
            // local time unless its second argument is false. To_DateTime64 takes milliseconds,
            // and because its result equals the whole second, the 123 ms are dropped. The tick
            // forms work in local time.
            var utc = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Assert.Equal(1577836800, TimeConvert.To_time_t(utc));
            Assert.Equal(utc, TimeConvert.To_DateTime(1577836800, false));
            Assert.Equal(utc.ToLocalTime(), TimeConvert.To_DateTime(1577836800));
            Assert.Equal(utc, TimeConvert.To_DateTime64(1577836800123L, false));
            Assert.Equal(1577836800, TimeConvert.To_time_t(utc.ToLocalTime().Ticks));
            Assert.Equal(utc.ToLocalTime().Ticks, TimeConvert.To_Ticks(1577836800));
        }
    }
}
