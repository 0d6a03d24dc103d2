/*
 * Lets a user reset a forgotten password by phone: one button asks the server to text a
 * verification code, and another sends that code, the phone number and a new password. Both
 * handlers build the service address from the login URL with qrcode.asmx appended. Each runs the
 * blocking service call on a background task, then updates labels back on the UI thread. The SMS
 * button is guarded by the shared isSendSMS flag and time counter while a one-second timer counts
 * down.
 */
using System;
using System.Threading.Tasks;
using Eltarel;
using Xamarin.Forms;

namespace Eltarel
{
    public partial class ForgetPsdPage : ContentPage
    {
        /// <summary>
        /// Seconds left before another code may be requested; the timer callback restores it to 60,
        /// which also tells the timer to stop.
        /// </summary>
        int time=60;
        /// <summary>
        /// False while the countdown runs, so further taps on the SMS button return early.
        /// </summary>
        bool isSendSMS=true;
        public string LoginUrl 
        {
            set { inputLoginUrl.Text = value; }
            get { return inputLoginUrl.Text; }
        }
        public ForgetPsdPage()
        {
            InitializeComponent();
        }
        async void OnBackLoginButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
        /// <summary>
        /// Hides both buttons behind the busy indicator so the reset cannot be sent twice or the
        /// page left while a request is pending.
        /// </summary>
        private void ShowLoginWaitting()
        {
            Idc_waitting.IsVisible = true;
            Idc_waitting.IsRunning = true;
            Btn_Register.IsVisible = false;
            Btn_BackLogin.IsVisible = false;
        }
        void stopTimer()
        {
               
        }
        private void CloseLoginWaitting()
        {
            Idc_waitting.IsVisible = false;
            Idc_waitting.IsRunning = false;
            Btn_Register.IsVisible = true;
            Btn_BackLogin.IsVisible = true;
        }
         async void OnSendSMSButtonClicked(object sender, EventArgs e)
         {
             var phone = inputPhone.Text;
             if (string.IsNullOrEmpty(phone))
             {
                 messageLabel.Text = "请输入手机号";
                 return;
             }
             else
             {
                 messageLabel.Text = "";
             }
             if (isSendSMS==false)
                 return;
             isSendSMS = false;
            // The test uses the value before decrement, so ticks show 59s down to 1s; on the 60th
            // tick 1 > 1 fails, the label and flag are reset and time set to 60, and returning
            // false stops the timer. The countdown starts before the request, so it runs even when
            // sending fails.
            Device.StartTimer(TimeSpan.FromMilliseconds(1000), () => {
                if (time-- > 1 )
                {
                    sendSMS.Text = time.ToString() + "s后重发短信";
                }
                else
                {
                    sendSMS.Text = "发送短信";
                    isSendSMS= true;
                    time =60;
                }
                if (time == 60)
                    return false;
                else
                    return true;
            });
            string retcode = "";
            await Task.Run(() =>
            {
               var url =App.Datacore.GetLoginUrl();
                if (url.LastIndexOf("/", StringComparison.CurrentCulture) != url.Length - 1)
                {
                    url += "/qrcode.asmx";
                }
                else
                {
                    url += "qrcode.asmx";
                }
                App.QrcodeService.url = url;
                try
                {
                    retcode = App.QrcodeService.ProforgetPasswordSendSMS(phone);
                }
                catch (Exception)
                {
                }
            });
            // If the call threw, retcode stays empty, so its length below 6 shows the failure
            // message; any other reply of six or more characters shows nothing.
            if (retcode == "-1")
            {
                messageLabel.Text = "抱歉,用户列表中未发现该用户";
            }
            else if (retcode == "-2")
            {
                messageLabel.Text = "抱歉,该用户尚未注册";
            }
            else if (retcode.Length < 6 )
            {
                messageLabel.Text = "抱歉,验证码发送失败 " + retcode+" end";
            }
        }
        async void OnForgetPsdButtonClicked(object sender, EventArgs e)
        {
            // Stays 0 if the service call throws, so only a reply of exactly 1 counts as success.
            int ret = 0;
            ShowLoginWaitting();
            string invitecode = inputCode.Text;
            string phone = inputPhone.Text;
            string pass = inputPassword.Text;
            try
            {
                await Task.Run(() =>
                {
                    var url = App.Datacore.GetLoginUrl();
                    if (url.LastIndexOf("/", StringComparison.CurrentCulture) != url.Length - 1)
                    {
                        url += "/qrcode.asmx";
                    }
                    else
                    {
                        url += "qrcode.asmx";
                    }
                    App.QrcodeService.url = url;
                    ret = App.QrcodeService.UpdateProprietorPass(invitecode, phone, pass);
                });
            }
            catch (Exception)
            {
            }
            CloseLoginWaitting();
            if (ret == 1)
            {
                messageLabel.Text = "恭喜,新密码设置成功!";
            }
            else
            {
                messageLabel.Text = "抱歉,找回密码失败";
            }
        }
    }
}
