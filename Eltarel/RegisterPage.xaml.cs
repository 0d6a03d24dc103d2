/*
 * Sets a password for a phone number through a web service and then logs that user in. The
 * register button first checks the two password entries locally. A background task then points
 * App.QrcodeService at qrcode.asmx under the stored login URL and calls proregister. If that
 * returns a positive code, it calls proprietorlogin and deserializes the JSON into a UserInfo for
 * OnLogin. ShowWaitting and CloseWaitting swap the buttons for a spinner around the call.
 */
using System;
using Eltarel.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Eltarel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : ContentPage
    {
        public event LoginEvent OnLogin;
        public event EventHandler OnBackRequest;
        /// <summary>
        /// Reads and writes the inputLoginUrl entry directly; the register handler takes its URL
        /// from App.Datacore.GetLoginUrl instead.
        /// </summary>
        public string LoginUrl
        {
            get{ return inputLoginUrl.Text;  }
            set{ inputLoginUrl.Text = value; }
        }
        /// <summary>
        /// Cleared by a successful registration, so only leaving without one raises OnBackRequest
        /// when it has a subscriber.
        /// </summary>
        private bool isBackButton = true;
        public RegisterPage()
        {
            InitializeComponent();
            // The page opens with the spinner hidden and both buttons shown.
            CloseWaitting();
        }

        protected override void OnDisappearing()
        {
            // This runs on any disappearance while isBackButton is still true, including the pop
            // done by the back-to-login button.
            if(isBackButton && OnBackRequest != null)
            {
                OnBackRequest(this, new System.EventArgs());
            }
            base.OnDisappearing();
        }
        /// <summary>
        /// Hiding both buttons while a request runs keeps a second tap from starting another
        /// registration.
        /// </summary>
        private void ShowWaitting()
        {
            Idc_waitting.IsVisible = true;
            Idc_waitting.IsRunning = true;
            Btn_Register.IsVisible = false;
            Btn_BackLogin.IsVisible = false;
        }
        private void CloseWaitting()
        {
            Idc_waitting.IsVisible = false;
            Idc_waitting.IsRunning = false;
            Btn_Register.IsVisible = true;
            Btn_BackLogin.IsVisible = true;
        }
        async void OnRegisterButtonClicked(object sender,EventArgs e)
        {
            String phone = inputPhone.Text;
            String pass1 = inputPassword1.Text;
            String pass2 = inputPassword2.Text;
            String loginurl = App.Datacore.GetLoginUrl();

            messageLabel.Text = "";
            // The mismatch check comes first: "abc"/"abc" passes it but fails the length check (3
            // < 4). Null in only one entry counts as a mismatch.
            if (pass1 != pass2)
            {
                messageLabel.Text = "前后两次输入的密码不一致";
            }else if(pass1 == null || pass1.Length < 4)
            {
                messageLabel.Text = "密码过于简单";
            }
            else
            {
                ShowWaitting();
                string error = "";
                int ret = 0;
                UserInfo info = null;
                // Network calls run on a thread-pool task. Results come back through the captured
                // ret, error and info, which are read after the await.
                await Task.Run(() =>
                {
                    try
                    {
                        if (loginurl.LastIndexOf("/", StringComparison.OrdinalIgnoreCase) != (loginurl.Length - 1))
                        {
                            loginurl = loginurl + "/qrcode.asmx";
                        }
                        else
                        {
                            loginurl = loginurl + "qrcode.asmx";
                        }
                        // The url is set on the shared service object, so later callers of
                        // App.QrcodeService also use it.
                        App.QrcodeService.url = loginurl;
                        // A positive result means success, -2 means the phone is unknown and -1
                        // means a password is already set. Anything else, including 0, gives the
                        // generic failure message.
                        ret = App.QrcodeService.proregister(phone, pass1);
                        if (ret > 0)
                        {
                            String text = App.QrcodeService.proprietorlogin(phone, pass1, 0);
                            // An empty login reply leaves info null, so the label stays blank with
                            // neither success nor error shown.
                            if (!String.IsNullOrEmpty(text))
                            {
                                info = JsonConvert.DeserializeObject<UserInfo>(text);
                            }
                        }
                        else if (ret == -2)
                        {
                            error = "系统中不存在注册使用的手机号";
                        }
                        else if (ret == -1)
                        {
                            error = "该用户已设置密码，无法注册";
                        }
                        else
                        {
                            error = "注册失败，请与管理员联系";
                        }

                    }
                    catch (Exception e1)
                    {
                        // Any exception, including one from deserialization, is reported with its
                        // message.
                        error = "网络故障:" + e1.Message;
                    }
                });
                // Success needs both registration and login; clearing isBackButton stops the
                // coming disappearance from raising OnBackRequest.
                if(ret > 0 && info != null)
                {
                    messageLabel.Text = "注册成功!";
                    inputPassword1.Text = "";
                    inputPassword2.Text = "";
                    isBackButton = false;
                    if (OnLogin != null)
                    {
                        OnLogin(info);
                    }
                }
                if(error.Length > 0)
                {
                    messageLabel.Text = error;
                }

                // Buttons are restored on every path that called ShowWaitting.
                CloseWaitting();
            }

        }

       
        private async void OnBackLoginButtonClicked(object sender, EventArgs e)
        {
            await this.Navigation.PopModalAsync(true);
        }
    }
}
