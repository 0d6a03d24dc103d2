/*
 * Runs a visitor registration page: every time it appears it clears the form and loads the user.
 * It fetches the company and floor list from the web service in the background, reloads the
 * locally stored invitations into the list, and resets the begin and end pickers to today 09:00
 * and two days later 18:00. Choosing a company fills currentCompany, currentFloor and
 * currentcompanyName, which SubmitClick reads after validating the form. On submit it checks the
 * blacklist, creates the visitor on the service, then stores the returned invite code and adds a
 * row for it. Each row can send an SMS invitation or delete the stored invitation. All pickers
 * come in two forms chosen by QrcodeUtily.NativePicker(), so every method that reads or sets dates
 * branches the same way.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Eltarel.Model;
using Plugin.Messaging;
using Eltarel.Data;

namespace Eltarel
{
    public partial class AddVisitorPage : ContentPage
    {
        /// <summary>
        /// Deserialized service reply; null until GetPurposeAndCompanyFloor succeeds, and
        /// SubmitClick sends its purpose[0] with each new visitor.
        /// </summary>
        PurposeAndCompanyFloor purposeAndCompanyFloor;
        /// <summary>
        /// Same order as the company picker's entries, so a picker index is used directly as an
        /// index into this list.
        /// </summary>
        List<ProprietorCompanyFloor> ProprietorCompanyFloorList;
        /// <summary>
        /// Id of the chosen company entry, sent to createvisitor; set only by the two selection
        /// handlers.
        /// </summary>
        string currentCompany;
        /// <summary>
        /// Floor of the chosen entry; while it is null or empty SubmitClick refuses to submit.
        /// </summary>
        string currentFloor;
        /// <summary>
        /// Put after "+" and before the visitor's phone to form the SMS recipient number.
        /// </summary>
        string currentPhonezonenumber = "86";

        string currentcompanyName;
        /// <summary>
        /// Loaded in OnAppearing; its id goes to every service call, and its name, department and
        /// buildingName go into the SMS text.
        /// </summary>
        UserInfo user;

        /// <summary>
        /// Handle to the native company picker; dropped and rebuilt on every createCompanyPicker
        /// call.
        /// </summary>
        IPicker nativeCompanyPicker;
        /// <summary>
        /// Native date and time pickers are created once and kept, so later appearances only reset
        /// their values.
        /// </summary>
        IDatePicker nativeBeginDatePicker;
        IDatePicker nativeBeginTimePicker;
        IDatePicker nativeEndDatePicker;
        IDatePicker nativeEndTimePicker;
        /// <summary>
        /// Xamarin.Forms pickers used when NativePicker() is false, created lazily by the
        /// Create*DateTimePicker methods.
        /// </summary>
        Xamarin.Forms.DatePicker visitorBeginDate;
        Xamarin.Forms.DatePicker visitorEndDate;
        Xamarin.Forms.TimePicker visitorBeginTime;
        Xamarin.Forms.TimePicker visitorEndTime;


        public AddVisitorPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every appearance, so anything typed earlier is wiped. GetPurposeAndCompanyFloor
        /// is async void and returns at its first await, so the lines after it run before the
        /// server replies, and the company picker is built later.
        /// </summary>
        protected override void OnAppearing()
        {
            visitorName.Text = "";
            visitorPhone.Text = "";
            visitorIDNumber.Text = "";
            messageLabel.Text = "访客登记";
            messageLabel.TextColor = Xamarin.Forms.Color.Black;
            messageLabel.IsVisible = false;
            Btn_Submit.IsEnabled = true;
            Btn_Submit.IsVisible = true;
            Idc_waitting.IsVisible = false;
            Idc_waitting.IsRunning = false;
            // Must run before GetPurposeAndCompanyFloor, whose background task reads user.id.
            user = App.Datacore.GetUserInfo();

            GetPurposeAndCompanyFloor();
            GetVisitorInfo();
            // Minimum is the current moment and maximum 100 years on; the begin time is 09:00 and
            // the end, set on the next line, is 18:00 two days later, 57 hours apart.
            CreateBeginDateTimePicker(DateTime.Now, DateTime.Now, DateTime.Now.AddYears(100),new TimeSpan(9,0,0));
            CreateEndDateTimePicker(DateTime.Now.AddDays(2), DateTime.Now, DateTime.Now.AddYears(100), new TimeSpan(18, 0, 0));
           
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }


        /// <summary>
        /// Replaces whatever company picker is shown with one listing list, preselecting
        /// selectedindex. Native changes are reported to onNativeCompanyPickerChange and Forms
        /// changes to OnCompanyFloorPickerSelectedIndexChanged.
        /// </summary>
        public void createCompanyPicker(List<string> list,int selectedindex)
        {

            if (QrcodeUtily.NativePicker ())
            {
                if (nativeCompanyPicker != null)
                {
                    // The old native picker is removed before its child view is removed from
                    // companybox and a new one is set up.
                    nativeCompanyPicker.RemovePicker (1);
                    nativeCompanyPicker = null;
                }
                if (companybox.Children.Count > 1) companybox.Children.RemoveAt (1);
                nativeCompanyPicker = QrcodeUtily.API.SetupPayoutsPicker (companybox, list.ToArray (), selectedindex, onNativeCompanyPickerChange);
            }
            else
            {
                Picker pk_Company = new Picker
                {
                    FontSize = 14,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Fill,
                    ItemsSource = list
                };

                // The handler is attached before SelectedIndex is set, and is also called directly
                // below, so the current* fields are filled from the first entry even if setting
                // the index raises no event.
                pk_Company.SelectedIndexChanged += OnCompanyFloorPickerSelectedIndexChanged;
                // With an empty list, index 0 is not below Count, so nothing is selected and
                // currentFloor stays unset.
                if (selectedindex < list.Count) 
                {
                    pk_Company.SelectedIndex = selectedindex;
                    OnCompanyFloorPickerSelectedIndexChanged (pk_Company, new EventArgs ());
                }

                // Only the child at index 1 is replaced, so the first child of companybox stays in
                // place.
                if (companybox.Children.Count > 1) companybox.Children.RemoveAt (1);
                companybox.Children.Add (pk_Company);
            }
        }



        /// <summary>
        /// Shows or resets the begin date and time. A native picker gets its date range only when
        /// it is created; later calls only set its value. The Forms pickers get the range again on
        /// every call.
        /// </summary>
        public void CreateBeginDateTimePicker(System.DateTime date,System.DateTime minimumDate,System.DateTime maximumDate,TimeSpan timeSpan)
        {
            if (QrcodeUtily.NativePicker())
            {
                if (nativeBeginDatePicker == null)
                {
                    nativeBeginDatePicker = QrcodeUtily.API.SetupPayoutsDatePicker(beginDateTimeBox, date, minimumDate,maximumDate, (string text) => { });
                }
                // Native time pickers take a full DateTime, so the date part of date is joined
                // with timeSpan's hours, minutes and seconds, for example 09:00:00 on that day.
                DateTime dt = new DateTime (date.Year,date.Month,date.Day,timeSpan.Hours,timeSpan.Minutes,timeSpan.Seconds);
                if(nativeBeginTimePicker == null)
                {
                    nativeBeginTimePicker = QrcodeUtily.API.SetupPayoutsTimePicker(beginDateTimeBox,dt, (string text) => { });
                }
                nativeBeginDatePicker.SetDatePickerValue(date);
                nativeBeginTimePicker.SetDatePickerValue(dt);
            }
            else
            {
                // Created on the first call and added to beginDateTimeBox with the date before the
                // time; later calls reuse them.
                if (visitorBeginDate == null) 
                {
                    visitorBeginDate = new Xamarin.Forms.DatePicker();
                    beginDateTimeBox.Children.Add(visitorBeginDate);
                }
                if (visitorBeginTime == null)
                {
                    visitorBeginTime = new Xamarin.Forms.TimePicker();
                    beginDateTimeBox.Children.Add(visitorBeginTime);
                }
                // MinimumDate and MaximumDate are set before Date on each call.
                visitorBeginDate.MinimumDate = minimumDate;
                visitorBeginDate.MaximumDate = maximumDate;
                visitorBeginDate.Date = date;
                visitorBeginDate.HorizontalOptions = LayoutOptions.FillAndExpand;

                visitorBeginTime.HorizontalOptions = LayoutOptions.End;
                visitorBeginTime.WidthRequest = 80;
                visitorBeginTime.Time = timeSpan;
            }
        }


        /// <summary>
        /// Same as CreateBeginDateTimePicker but for the end pickers in endDateTimeBox.
        /// </summary>
        public void CreateEndDateTimePicker(System.DateTime date, System.DateTime minimumDate, System.DateTime maximumDate, TimeSpan timeSpan)
        {
            if (QrcodeUtily.NativePicker())
            {
                if (nativeEndDatePicker == null)
                {
                    nativeEndDatePicker = QrcodeUtily.API.SetupPayoutsDatePicker(endDateTimeBox, date, minimumDate, maximumDate, (string text) => { });
                }
                DateTime dt = new DateTime(date.Year, date.Month, date.Day, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                if (nativeEndTimePicker == null)
                {
                    nativeEndTimePicker = QrcodeUtily.API.SetupPayoutsTimePicker(endDateTimeBox,dt,(string text)=> { });
                }
                nativeEndDatePicker.SetDatePickerValue(date);
                nativeEndTimePicker.SetDatePickerValue(dt);
            }
            else
            {
                if (visitorEndDate == null)
                {
                    visitorEndDate = new Xamarin.Forms.DatePicker();
                    endDateTimeBox.Children.Add(visitorEndDate);
                }
                if (visitorEndTime == null)
                {
                    visitorEndTime = new Xamarin.Forms.TimePicker();
                    endDateTimeBox.Children.Add(visitorEndTime);
                }
                visitorEndDate.MinimumDate = minimumDate;
                visitorEndDate.MaximumDate = maximumDate;
                visitorEndDate.Date = date;
                visitorEndTime.Time = timeSpan;

                visitorEndDate.HorizontalOptions = LayoutOptions.FillAndExpand;

                visitorEndTime.HorizontalOptions = LayoutOptions.End;
                visitorEndTime.WidthRequest = 80;
            }
        }




        /// <summary>
        /// Fetches purposes and company floors for user.id on a background thread, then builds the
        /// company picker back on the calling thread. Any exception is swallowed, so failure shows
        /// up only as an empty svrret.
        /// </summary>
        async void GetPurposeAndCompanyFloor()
        {
            string svrret = "";
            await Task.Run(() =>
            {
                try
                {
                    string webServerIP = App.Datacore.GetLoginUrl();
                    // True when the last character is a slash, so "qrcode.asmx" is appended
                    // directly; otherwise a slash is added first.
                    if (webServerIP.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) == (webServerIP.Length - 1))
                        webServerIP += "qrcode.asmx";
                    else
                        webServerIP += "/qrcode.asmx";
                    // QrcodeService.url is shared, so every service call on this page sets it
                    // again just before calling.
                    App.QrcodeService.url = webServerIP;
                    svrret = App.QrcodeService.GetPurposeAndCompanyFloor(user.id);
                }
                catch (Exception)
                {

                }
            });
            // svrret stays empty if the call threw or returned nothing. In that case the picker is
            // not built and currentFloor stays unset, so submit is refused; the message says why.
            if (!string.IsNullOrEmpty(svrret))
            {
                purposeAndCompanyFloor = JsonConvert.DeserializeObject<PurposeAndCompanyFloor>(svrret);
                ProprietorCompanyFloorList = purposeAndCompanyFloor.companyFloorList;
                List<string> floorList = new List<string>();
                // Each entry reads company name, two spaces, floor number and the floor suffix, in
                // list order so picker indexes match.
                for(int i = 0;i< ProprietorCompanyFloorList.Count;i++)
                {
                    floorList.Add(ProprietorCompanyFloorList[i].companyName +"  " + ProprietorCompanyFloorList[i].FloorNumber + "层");
                }
                // Index 0 is preselected, so the first company and floor become current once the
                // list loads.
                createCompanyPicker(floorList, 0);

            }
            else
            {
                messageLabel.Text = "抱歉,到访楼层获取失败,请稍后重试";
                messageLabel.IsVisible = true;
            }
        }

        /// <summary>
        /// Moves focus to the phone field, then, if a name was typed, looks the visitor up by name
        /// (type 1).
        /// </summary>
        private void VisitorNameUnfocused(object sender, EventArgs e)
        {
            visitorPhone.Focus();
            string str = visitorName.Text;
            if (!string.IsNullOrEmpty(str))
            {
                GetVisitorInfoByNameOrPhone(str, 1);
            }
        }

        /// <summary>
        /// Moves focus to the ID field, then looks the visitor up by phone (type 2) if one was
        /// typed.
        /// </summary>
        private void VisitorPhoneUnfocused(object sender, EventArgs e)
        {
            visitorIDNumber.Focus();
            string str = visitorPhone.Text;
            if (!string.IsNullOrEmpty(str))
            {
                GetVisitorInfoByNameOrPhone(str, 2);
            }
        }

        /// <summary>
        /// Asks the service for a known visitor matching str and fills the other fields. Failures
        /// and empty replies leave the form unchanged.
        /// </summary>
        async void GetVisitorInfoByNameOrPhone(string str,int type)
        {
            string svrret = "";

            await Task.Run(() =>
            {
                try
                {
                    string webServerIP = App.Datacore.GetLoginUrl();
                    if (webServerIP.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) == (webServerIP.Length - 1))
                        webServerIP += "qrcode.asmx";
                    else
                        webServerIP += "/qrcode.asmx";
                    App.QrcodeService.url = webServerIP;
                    svrret = App.QrcodeService.GetVisitorInfoByNameOrPhone(str, type, user.id);
                }
                catch (Exception)
                {

                }
            });
            if (!string.IsNullOrEmpty(svrret))
            {
                VisitorInfoByNameOrPhone info = JsonConvert.DeserializeObject<VisitorInfoByNameOrPhone>(svrret);
                // Only non-empty returned values overwrite a field, so the user's own text is not
                // cleared.
                if(!string.IsNullOrEmpty(info.idnumber))
                    visitorIDNumber.Text = info.idnumber;

                // A lookup by name (type 1) fills the phone; any other type fills the name.
                if (type == 1)
                {
                    if(!string.IsNullOrEmpty(info.phone))
                        visitorPhone.Text = info.phone;
                }
                else
                {
                    if (!string.IsNullOrEmpty(info.name))
                        visitorName.Text = info.name;
                }
            }
        }

        /// <summary>
        /// Hides the button and shows the spinner for the whole submission; every early return and
        /// the end of the method restore them.
        /// </summary>
        async void SubmitClick(object sender, EventArgs e)
        {
            Btn_Submit.IsEnabled = false;
            Btn_Submit.IsVisible = false;
            Idc_waitting.IsVisible = true;
            Idc_waitting.IsRunning = true;

            string name = visitorName.Text;
            string phone = visitorPhone.Text;
            string idnumber = visitorIDNumber.Text;
            string begintime = "", endtime = "";
            // Both branches produce text that DateTime.Parse reads below; the native branch joins
            // the native pickers' date strings with a space.
            if (QrcodeUtily.NativePicker())
            {
                begintime = nativeBeginDatePicker.date + " " + nativeBeginTimePicker.date;
                endtime   = nativeEndDatePicker.date + " " + nativeEndTimePicker.date;
            }
            else
            {
                // {1:00} pads to two digits, so 9 hours, 0 minutes, 0 seconds becomes "09:00:00"
                // after the yyyy-MM-dd date.
                begintime = String.Format("{0} {1:00}:{2:00}:{3:00}", visitorBeginDate.Date.ToString("yyyy-MM-dd"), visitorBeginTime.Time.Hours, visitorBeginTime.Time.Minutes, visitorBeginTime.Time.Seconds);
                endtime = String.Format("{0} {1:00}:{2:00}:{3:00}", visitorEndDate.Date.ToString("yyyy-MM-dd"), visitorEndTime.Time.Hours, visitorEndTime.Time.Minutes, visitorEndTime.Time.Seconds);
            }
            bool withcar = false;

            // Requires a non-empty name, a phone of at least 11 characters and a selected floor.
            if (name.Length < 1 || phone.Length < 11 || string.IsNullOrEmpty(currentFloor))
            {
                await DisplayAlert("信息不完整", "访客姓名、手机号(11位)、到访楼层不得为空", "确定");
                Btn_Submit.IsEnabled = true;
                Btn_Submit.IsVisible = true;
                Idc_waitting.IsVisible = false;
                Idc_waitting.IsRunning = false;
                return;
            }
            // TotalDays <= 0 rejects an end equal to or before the begin.
            TimeSpan timeSpan = DateTime.Parse(endtime) - DateTime.Parse(begintime);
            if (timeSpan.TotalDays <= 0)
            {
                await DisplayAlert("起止时间段有误", "结束时间应大于开始时间", "确定");
                Btn_Submit.IsEnabled = true;
                Btn_Submit.IsVisible = true;
                Idc_waitting.IsVisible = false;
                Idc_waitting.IsRunning = false;
                return;
            }
            timeSpan = DateTime.Parse(endtime) - DateTime.Parse(begintime);
            // For example 09:00 to 09:04 is 4 minutes and is rejected; 09:00 to 09:05 passes.
            if (timeSpan.TotalMinutes < 5)
            {
                await DisplayAlert("起止时间段太短", "访问时间段最小应为5分钟", "确定");
                Btn_Submit.IsEnabled = true;
                Btn_Submit.IsVisible = true;
                Idc_waitting.IsVisible = false;
                Idc_waitting.IsRunning = false;
                return;
            }
            timeSpan = DateTime.Parse(endtime) - DateTime.Parse(begintime);
            // The range must be under 4095 minutes; the defaults give 57 hours, 3420 minutes,
            // which passes.
            if (timeSpan.TotalMinutes >= 4095)
            {
                await DisplayAlert("起止时间段太长", "起止时间段应小于4095分钟(68.25小时)", "确定");
                Btn_Submit.IsEnabled = true;
                Btn_Submit.IsVisible = true;
                Idc_waitting.IsVisible = false;
                Idc_waitting.IsRunning = false;
                return;
            }
            string invitecode = "";
            bool notBlacklisted = false;
            bool error = false;
            // The blacklist call returns true when the visitor may be invited, and only then is
            // the visitor created with the first purpose, the chosen floor and company, and the
            // fixed "1". Any exception sets error.
            await Task.Run(() =>
            {
                try
                {
                    string webServerIP = App.Datacore.GetLoginUrl();
                    if (webServerIP.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) == (webServerIP.Length - 1))
                        webServerIP += "qrcode.asmx";
                    else
                        webServerIP += "/qrcode.asmx";
                    App.QrcodeService.url = webServerIP;
                    notBlacklisted = App.QrcodeService.blacklist(phone);
                    if (notBlacklisted)
                    {
                        invitecode = App.QrcodeService.createvisitor(phone, name, withcar, idnumber, user.id, DateTime.Parse(begintime), DateTime.Parse(endtime), purposeAndCompanyFloor.purpose[0], currentFloor, "1", currentCompany);
                    }
                }
                catch (Exception)
                {
                    error = true;
                }
            });
            // The button and spinner are restored before the result alerts, so the user can submit
            // again while an alert is open.
            Btn_Submit.IsEnabled = true;
            Btn_Submit.IsVisible = true;
            Idc_waitting.IsVisible = false;
            Idc_waitting.IsRunning = false;
            // A non-empty code means success: it is shown, stored, and added at the top of the
            // list.
            if (!string.IsNullOrEmpty(invitecode))
            {
                await DisplayAlert("提交", "提交数据完成" + "\n" + "访客信息已成功注册到平台" + "\n" + "访客邀请码：" + invitecode, "确定");
                addVisitorInfo(name, phone, invitecode, begintime, endtime, currentcompanyName, currentFloor);
            }
            else
            {
                // An empty code with notBlacklisted still false leads to the blacklist message,
                // unless a call threw. An empty code with notBlacklisted true means the create call
                // itself gave nothing back.
                if (notBlacklisted == false && !error)
                {
                    await DisplayAlert("提交", "提交数据失败\n该访客已被列入黑名单，无法发送邀请！", "确定");
                }
                else
                {
                    await DisplayAlert("提交", "提交数据失败\n可能是网络问题，请稍后再重试提交访客信息", "确定");
                }
            }
        }

        /// <summary>
        /// Opens the SMS composer through Plugin.Messaging with a prefilled invitation built from
        /// the inviting user's details, begintime, floornumber and the code. If sending is
        /// unavailable or throws, an alert shows the phone and code for sending by hand. The alerts
        /// are not awaited.
        /// </summary>
        public void SendsmsClick(String iphone,string code,string begintime,string name,string companyName,string floornumber)
        {
            try
            {
                ISmsTask smsMessenger = CrossMessaging.Current.SmsMessenger;
                if (smsMessenger.CanSendSms)
                {
                    // A missing buildingName becomes an empty string, so the address is then just
                    // the floor.
                    smsMessenger.SendSms("+" + currentPhonezonenumber + iphone, "亲爱的" + name + ",我是" + user.name + ",邀请您在" + begintime + "来访" + user.department + ",地址是:" + ((string.IsNullOrEmpty(user.buildingName)) ? "" : user.buildingName) + floornumber + "层,期待与您见面。您的邀请码为" + code + ",届时请携带本人身份证,在一楼大堂自助访客机端获取纸质二维码，并于电梯内扫码上楼。欢迎您来访");
                }
                else
                {
                    DisplayAlert("调用发送短信失败", "抱歉，无法调用发送短信页面，请手动发送信息\n访客手机:" + iphone + "\n邀请码:" + code, "确定");
                }
            }
            catch(Exception)
            {
                DisplayAlert("调用发送短信失败", "抱歉，无法调用发送短信页面，请手动发送信息\n访客手机:" + iphone + "\n邀请码:" + code, "确定");
            }
        }

        public void clearVisitorName(object sender, EventArgs e)
        {
            visitorName.Text = "";
        }

        public void clearVisitorPhone(object sender, EventArgs e)
        {
            visitorPhone.Text = "";
        }

        public void clearIDNumber(object sender, EventArgs e)
        {
            visitorIDNumber.Text = "";
        }

        /// <summary>
        /// Stores a new invitation with a fresh GUID id and the current time as create_time, then
        /// inserts its row at position 0 so the newest shows first until GetVisitorInfo rebuilds
        /// the list in storage order.
        /// </summary>
        public void addVisitorInfo(string lastname,string iphone,string code,string begintime,string endtime,string companyName,string floornumber)
        {
            VisitorInvitation visitorInvitation = new VisitorInvitation();
            visitorInvitation.id = Guid.NewGuid().ToString();
            visitorInvitation.create_time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            visitorInvitation.visitorname = lastname;
            visitorInvitation.visitorphone = iphone;
            visitorInvitation.invitecode = code;
            visitorInvitation.begintime = begintime;
            visitorInvitation.endtime = endtime;
            visitorInvitation.companyName = companyName;
            visitorInvitation.floorNumber = floornumber;
            App.Datacore.SaveVisitorInvitation(visitorInvitation);
            tablesection.Insert(0,CreateVisitorInfoSub(visitorInvitation));
        }

        /// <summary>
        /// SelectedIndex -1 means no selection and leaves the previous choice in place; otherwise
        /// the index reads ProprietorCompanyFloorList, which must still match the picker's items.
        /// </summary>
        public void OnCompanyFloorPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = ((Picker)sender).SelectedIndex;
            if (selectedIndex != -1)
            {
                currentCompany = ProprietorCompanyFloorList[selectedIndex].Id;
                currentFloor = ProprietorCompanyFloorList[selectedIndex].FloorNumber;
                currentcompanyName = ProprietorCompanyFloorList[selectedIndex].companyName;
            }
        }
        /// <summary>
        /// Native counterpart of OnCompanyFloorPickerSelectedIndexChanged; only selectedIndex is
        /// used.
        /// </summary>
        async void onNativeCompanyPickerChange(string name,int selectedIndex)
        {
            if (selectedIndex != -1)
            {
                currentCompany = ProprietorCompanyFloorList[selectedIndex].Id;
                currentFloor = ProprietorCompanyFloorList[selectedIndex].FloorNumber;
                currentcompanyName = ProprietorCompanyFloorList[selectedIndex].companyName;
            }
        }

        public void visitorhistoryClicked(object sender, EventArgs e)
        {

            // The history view is laid over the whole addvisitor layout (proportional 0,0,1,1 with
            // AbsoluteLayoutFlags.All) and removes itself on cancel or on a tap.
            VisitorHistoryView visitorHistory = new VisitorHistoryView();

            visitorHistory.Oncancel += (object s, EventArgs e1) => {
                addvisitor.Children.Remove(visitorHistory);
            };
            // A tapped entry fills name, phone and ID, and resets both times to the same defaults
            // as OnAppearing. The pickers must already exist, which OnAppearing ensures.
            visitorHistory.OnListTap += (ProprietorVisitHistory info) => {
                addvisitor.Children.Remove(visitorHistory);
                visitorName.Text = info.name;
                visitorPhone.Text = info.phone;
                visitorIDNumber.Text = (string.IsNullOrEmpty(info.idnumber) ? "" : info.idnumber);

                TimeSpan beginTimeSpan = new TimeSpan(9,0,0);
                TimeSpan endTimeSpan = new TimeSpan(18,0,0);
                DateTime beginDateTime = DateTime.Now;
                DateTime endDateTime = DateTime.Now.AddDays(2);

                // Must branch the same way as the Create*DateTimePicker methods, since only one
                // set of pickers exists.
                if (!QrcodeUtily.NativePicker())
                {
                    visitorBeginDate.Date = beginDateTime;
                    visitorEndDate.Date = endDateTime;

                    visitorBeginTime.Time = beginTimeSpan;
                    visitorEndTime.Time = endTimeSpan;
                }
                else
                {
                    nativeBeginDatePicker.SetDatePickerValue(beginDateTime);
                    nativeEndDatePicker.SetDatePickerValue(endDateTime);

                    // The native time pickers take full DateTimes, so each default time is joined
                    // to its day.
                    DateTime bt = new DateTime(beginDateTime.Year, beginDateTime.Month, beginDateTime.Day, beginTimeSpan.Hours, beginTimeSpan.Minutes, beginTimeSpan.Seconds);
                    DateTime et = new DateTime(endDateTime.Year, endDateTime.Month, endDateTime.Day, endTimeSpan.Hours, endTimeSpan.Minutes, endTimeSpan.Seconds);
                    nativeBeginTimePicker.SetDatePickerValue(bt);
                    nativeEndTimePicker.SetDatePickerValue(et);
                }
            };
            addvisitor.Children.Add(visitorHistory, new Rectangle
            {
                X = 0,
                Y = 0,
                Width = 1,
                Height = 1
            }, AbsoluteLayoutFlags.All);
        }

        /// <summary>
        /// Clears the list and adds one row per stored invitation in the order Datacore returns
        /// them.
        /// </summary>
        public void GetVisitorInfo()
        {
            List<VisitorInvitation> visitorInvitations = App.Datacore.GetVisitorInvitation();
            tablesection.Clear();
            foreach (VisitorInvitation visitorInvitation in visitorInvitations)
            {
               
                tablesection.Add(CreateVisitorInfoSub(visitorInvitation));
            }
        }

        /// <summary>
        /// Builds a row with the visitor's name and phone, a send button and a delete button. Both
        /// handlers capture cell, which is assigned before the row is shown, so Remove finds the
        /// right cell.
        /// </summary>
        public Cell CreateVisitorInfoSub(VisitorInvitation visitorInvitation)
        {
            Cell cell = null;
            StackLayout stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            stackLayout.Children.Add(new Label { Text = visitorInvitation.visitorname, FontSize = 18 ,VerticalOptions = LayoutOptions.CenterAndExpand,HorizontalOptions = LayoutOptions.CenterAndExpand});
            stackLayout.Children.Add(new Label { Text = visitorInvitation.visitorphone, FontSize = 18, VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.CenterAndExpand });
            Button button = new Button
            {
                Text = "发送邀请码",
                TextColor = Color.FromHex("#7266ba"),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.End
            };
            stackLayout.Children.Add(button);
            // The stored invitation and its row are removed before the SMS composer opens, so the
            // row is gone even if sending fails; the failure alert still shows the code.
            button.Clicked += (object sender, EventArgs args) => {
                App.Datacore.DeleteVisitorInvitation(visitorInvitation.id);
                tablesection.Remove(cell);
                SendsmsClick(visitorInvitation.visitorphone, visitorInvitation.invitecode, visitorInvitation.begintime, visitorInvitation.visitorname, visitorInvitation.companyName, visitorInvitation.floorNumber);
            };
            Button button2 = new Button
            {
                Text = "✖",
                TextColor = Color.Red,
                BackgroundColor = Color.White,
                WidthRequest = 40,
                HorizontalOptions = LayoutOptions.End
            };
            stackLayout.Children.Add(button2);
            // Deletes the stored invitation and its row without sending anything.
            button2.Clicked += (object sender, EventArgs args) => {
                App.Datacore.DeleteVisitorInvitation(visitorInvitation.id);
                tablesection.Remove(cell);
            };
            cell = new ViewCell { View = stackLayout };
            return cell;
        }

    }
}
