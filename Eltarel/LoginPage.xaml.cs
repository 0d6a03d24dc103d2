/*
 * Runs the login screen: it checks the agreement box and the credentials, then calls the
 * proprietor login web service on a background thread. It maps the returned JSON into a UserInfo
 * and, on success, closes itself and raises OnLogin. Registration goes through one RegisterPage
 * held in a field, and that page's login event is passed on as this page's own. The login handler
 * shows a waiting spinner in place of the action buttons and restores them afterwards. The
 * agreement view is laid over the main layout and removed when it signals go back.
 */
using System;
using System.Threading.Tasks;
using Eltarel.Data;
using Eltarel.Model;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// Null while no agreement overlay is shown; showAgreement creates it, and its go-back
        /// handler sets it back to null so the next call builds a fresh one.
        /// </summary>
        AgreementView agreement;
		public IPicker ipicker;
		public IDatePicker datepicker;

		public event LoginEvent OnLogin;
        public event EventHandler OnRegisterRequest;
        public event EventHandler OnVisitorLoginRequest;

        /// <summary>
        /// An empty URL shows the login layout and turns the switch on; any non-empty text hides
        /// the layout and turns the switch off.
        /// </summary>
        public string LoginUrl
        {
            get { return inputLoginUrl.Text; }
            set { 
                inputLoginUrl.Text = value;
                if (inputLoginUrl.Text.Length < 1)
                {
                    loginLayout.IsVisible = true;
                    loginSwitch.IsToggled = true;
                }
                else {
                    loginLayout.IsVisible = false;
                    loginSwitch.IsToggled = false;
                }
            }
        }

        public string Username {
            get { return inputUsername.Text; }
            set { inputUsername.Text = value; }
        }

        public string Password {
            get { return inputPassword.Text; }
            set { inputPassword.Text = value; }
        }

        /// <summary>
        /// One instance serves the page's whole lifetime, so the OnLogin subscription made in the
        /// constructor applies every time it is pushed.
        /// </summary>
        RegisterPage register = new RegisterPage();

        public LoginPage()
        {
            InitializeComponent();
            // Starts with the spinner hidden and the login, register and forgot-password buttons
            // visible.
            CloseLoginWaitting();
            // The register page stays open after its login; it and this page go, then the login
            // is handed on as this page's own.
            register.OnLogin += async (UserInfo info) =>
            {
                await Navigation.PopModalAsync(false);
                await Navigation.PopModalAsync();
                OnLogin?.Invoke(info);
            };
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back button, so pressing it does not close this page.
            return true;
        }

        void OnRegisterButtonClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(register);
        }

        void GotoAgreementView(object sender, EventArgs e)
        {
            showAgreement();
        }

        public void showAgreement()
        {
            if (agreement == null) {
                agreement = new AgreementView(0);
                agreement.OnGoback += (s, e1) => {
                    mainLayout.Children.Remove(agreement);
                    agreement = null; };
            }
            // The proportional rectangle 0,0,1,1 with all flags set stretches the overlay across
            // the whole absolute layout.
            mainLayout.Children.Add(
                agreement,
                new Rectangle(0, 0, 1, 1),
                AbsoluteLayoutFlags.All
            );
        }

        void OnPickerButtonClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new PickPage());
        }

        void OnGetPasswordButtonClicked(object sender, EventArgs e)
        {
			Navigation.PushModalAsync(new ForgetPsdPage());
        }

        void OnVisitorButtonClicked(object sender, EventArgs e) {
            if (OnVisitorLoginRequest != null) {
                OnVisitorLoginRequest.Invoke(this, e);
            }
        }

        void ShowLoginWaitting() {
            Idc_waitting.IsVisible = true;
            Idc_waitting.IsRunning = true;
            buttonLogin.IsVisible = false;
            buttonRegister.IsVisible = false;
            buttonGetPassword.IsVisible = false;
        }

        void CloseLoginWaitting() {
            Idc_waitting.IsVisible = false;
            Idc_waitting.IsRunning = false;
			buttonLogin.IsVisible = true;
			buttonRegister.IsVisible = true;
			buttonGetPassword.IsVisible = true;
		}

        async void OnLoginButtonClicked(object sender, EventArgs e)
        {
            // Both checks return before the spinner is shown, so they need no cleanup.
            if (AgreementCheckbox.IsChecked == false) {
                await DisplayAlert("提示", "您必需阅读 用户协议和隐私政策", "确定");
                return;
            }
            if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
            {
                messageLabel.Text = "账号或密码不能为空";
                return;
            }
            ShowLoginWaitting();
            bool ret = false;
            string error = "";
            UserInfo info = new UserInfo();
            // ret, error and info are written inside the background task and read only after it
            // has been awaited.
            await System.Threading.Tasks.Task.Run(() =>
            {
                try {
                    string urlstring = App.Datacore.GetLoginUrl();
                    // Adds a slash only when the URL does not already end in one, so 'abc' and
                    // 'abc/' both become 'abc/qrcode.asmx'. For an empty string the index is -1,
                    // which equals Length - 1, so the result is just 'qrcode.asmx'.
                    if (urlstring.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) != urlstring.Length - 1) {
                        urlstring = urlstring + "/qrcode.asmx";
                    } else {
                        urlstring = urlstring + "qrcode.asmx";
                    }
                    App.QrcodeService.url = urlstring;
                    string data = App.QrcodeService.proprietorlogin(Username, Password, 0);

                    if (!string.IsNullOrEmpty(data))
                    {
                        // An empty id counts as a rejected login. Any exception from the service
                        // call or from deserialization ends in the catch block, and its message
                        // becomes the error text.
                        ProprietorInfo minfo = JsonConvert.DeserializeObject<ProprietorInfo>(data);
                        if (!string.IsNullOrEmpty(minfo.id))
                        {
                            info.canaddvisitor = minfo.canaddvisitor;
                            info.canremoteopendoor = minfo.canremoteopendoor;
                            info.createdate = minfo.createdate;
                            info.department = minfo.department;
                            info.employeeid = minfo.employeeid;
                            info.id = minfo.id;
                            info.dalsatiaId = minfo.dalsatiaId;
                            // Stamped with local time in a fixed 19-character year-month-day
                            // hour:minute:second form.
                            info.logintime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.name = minfo.name;
                            // The password comes from the input field, not from the service
                            // response.
                            info.password = Password;
                            info.phone = minfo.phone;
                            info.validdate = minfo.validdate;
                            info.buildingId = minfo.buildingId;
                            info.buildingName = minfo.buildingName;
                            ret = true;
                        }
                        else
                        {
                            error = "请检查登录信息";
                        }
                    }
                    else
                    {
                        error = "请检查登录信息";
                    }
                }
                catch (Exception exp) {
                    error = exp.Message;
                }
            });
            if (ret == false)
            {
                messageLabel.Text = "登录失败!" + error;
                // Only the password is cleared, so the username stays filled in for a retry.
                inputPassword.Text = String.Empty;
            }
            else if (OnLogin != null && info != null) {
                // Pops the top modal page before reporting the login; if nothing subscribed to
                // OnLogin, a successful login neither closes the page nor is reported.
                await Navigation.PopModalAsync();
                OnLogin(info);
            }

            // This runs on both success and failure, after validation passed, so the buttons
            // hidden by ShowLoginWaitting come back.
            CloseLoginWaitting();
		}

        void Handle_Toggled(object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // The switch alone decides whether the login layout is visible.
            loginLayout.IsVisible = e.Value;
        }
    }
}
