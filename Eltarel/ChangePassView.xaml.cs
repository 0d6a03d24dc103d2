/*
 * Checks that a new password was typed the same twice and is at least four characters long, then
 * sends it to the qrcode web service on a background thread and shows the outcome in messageLabel.
 * The Cancel click just raises OnCancel when something is subscribed.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    public partial class ChangePassView : ContentView
    {
        public event EventHandler OnOK;
        public event EventHandler OnCancel;
        public ChangePassView() {
            InitializeComponent();
        }
        /// <summary>
        /// Runs on the UI thread as an async void handler. A service call that throws is reported
        /// as a failed change.
        /// </summary>
        private async void OnOKClick(object sender, EventArgs e) {
            // The match check runs before the length check, so "abc" against "abcd" shows the
            // mismatch message rather than the too-simple one.
            if (inputPassword1.Text != inputPassword2.Text) {
                messageLabel.Text = "请检查前后两次输入的密码是否一致";
                return;
            }

            // Rejects null, empty and anything under four characters: "abc" (3) fails, "abcd" (4)
            // passes.
            if(string.IsNullOrEmpty(inputPassword1.Text) || inputPassword1.Text.Length < 4) {
                messageLabel.Text = "密码过于简单";
                return;
            }

            
            // Stays 0 when the service call throws, which falls through to the failure message.
            int code = 0;
            await Task.Run(() =>
            {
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
                var proInfos = App.Datacore.GetUserInfo();
                try
                {
                    // 4 is the update-type code for a password, the same value as
                    // ProprietorUpdateType.pass.
                    code = App.QrcodeService.proprietorupdate(proInfos.id, 4, inputPassword1.Text);
                }
                catch (Exception)
                {
                }

            });

            // Both boxes are emptied after the await, whether the change succeeded or not.
            inputPassword1.Text = "";
            inputPassword2.Text = "";

            // Only a service result of exactly 1 counts as success; 0 or any other value reports
            // failure.
            if (code == 1) {
                messageLabel.Text = "恭喜,密码修改成功!";
            } else {
                messageLabel.Text = "抱歉,密码修改失败!";
            }
        }
        private void OnCancelClick(object sender, EventArgs e) {
            if (OnCancel != null) {
                OnCancel(this, e);
            }
        }

        private enum ProprietorUpdateType
        {
            phone = 1,
            name = 2,
            photo = 3,
            pass = 4
        }
    }
}
