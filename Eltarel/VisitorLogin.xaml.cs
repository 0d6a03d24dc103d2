/*
 * Checks an invitation code and phone number against the qrcode.asmx web service and, when
 * accepted, hands a built UserInfo to OnLogin. A background task calls proprietorregister with the
 * device serial, then proprietorlogin with the invite code. It copies the returned ProprietorInfo
 * fields into UserInfo one by one. On success the modal is popped before OnLogin runs; on failure
 * an error message replaces the title and the button comes back.
 */
using System;
using System.Threading.Tasks;
using Eltarel.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using QRCoder;

namespace Eltarel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitorLogin : ContentPage
    {
        public string LoginUrl
        {
            get{ return inputAddr.Text; }
            set{ inputAddr.Text = value; }
        }
        public event LoginEvent OnLogin;

		public VisitorLogin ()
		{
            InitializeComponent();
            CloseWaitting();
            // This title stays visible until an error hides it.
            messageTitle.Text = "欢迎注册,\r\n云访通-智能门禁系统";
		}
        private void ShowWaitting()
        {
            // Hiding the button during the request prevents duplicate submissions.
            Btn_Login.IsVisible = false;
            Idc_waitting.IsVisible = true;
            Idc_waitting.IsRunning = true;
        }
        private void CloseWaitting()
        {
            Btn_Login.IsVisible = true;
            Idc_waitting.IsVisible = false;
            Idc_waitting.IsRunning = false;
        }
        async void OnLoginButtonClicked(object sender,EventArgs e)
        {
            ShowWaitting();

            string error = "";
            String inviteCode = inputInviteCode.Text;
            String phone = inputPhone.Text;
            // This is read from inputPhone as well, so name and phone carry the same text.
            String name = inputPhone.Text;
            String loginurl = inputAddr.Text;

            bool ret = false;
            // Created up front, this object is passed on only when ret becomes true.
            UserInfo info = new UserInfo();

            await Task.Run(() =>
            {
                try
                {
                    // Uses the same single-slash join as registration; a null address throws and
                    // ends in the network-fault message.
                    if (loginurl.LastIndexOf("/", StringComparison.OrdinalIgnoreCase) != (loginurl.Length - 1))
                    {
                        loginurl = loginurl + "/qrcode.asmx";
                    }
                    else
                    {
                        loginurl = loginurl + "qrcode.asmx";
                    }
                    App.QrcodeService.url = loginurl;

                    // The device serial is sent prefixed with "DSN:"; only a positive return goes
                    // on to the login call.
                    if (App.QrcodeService.proprietorregister(inviteCode, phone, name, "DSN:"+App.Datacore.DeviceSN) > 0)
                    {
                        // The call gets an empty first argument, the invite code and 2.
                        String text = App.QrcodeService.proprietorlogin("", inviteCode, 2);
                        if (!String.IsNullOrEmpty(text))
                        {
                            ProprietorInfo proprietorInfo = JsonConvert.DeserializeObject<ProprietorInfo>(text);
                            // An empty id counts as failure. A null deserialization result throws
                            // here instead and gets the network-fault message.
                            if (!String.IsNullOrEmpty(proprietorInfo.id))
                            {
                                info.canaddvisitor = proprietorInfo.canaddvisitor;
                                info.canremoteopendoor = proprietorInfo.canremoteopendoor;
                                info.createdate = proprietorInfo.createdate;
                                info.department = proprietorInfo.department;
                                info.employeeid = proprietorInfo.employeeid;
                                info.id = proprietorInfo.id;
                                info.dalsatiaId = proprietorInfo.dalsatiaId;
                                // The login time is set to the local time now, in a fixed
                                // "yyyy-MM-dd HH:mm:ss" format.
                                info.logintime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                info.name = proprietorInfo.name;
                                info.password = proprietorInfo.email;
                                info.phone = proprietorInfo.phone;
                                info.validdate = proprietorInfo.validdate;
                                ret = true;
                            }

                        }
                    }
                    // This covers a rejected registration, an empty login reply and a missing id
                    // alike.
                    if (!ret)
                    {
                        error = "验证失败，请核对以下信息:\r\n1.请核对输入的邀请码是否正确\r\n2.请核对手机号码并确认与预留手机号码一致\r\n如问题无法解决，请及时与HR管理员联系";
                    }
                    
                }
                catch (Exception)
                {
                    // The exception text is dropped; only the fixed guidance message is shown.
                    error = "网络故障:\r\n1.请检查手机是否连入网络\n2.请检查是否设置有允许APP访问网络\r\n如问题无法解决，请及时与HR管理员联系";
                }
            });
            if (ret)
            {
                if (OnLogin != null)
                {
                    // The modal is popped first, so the OnLogin handler runs after this page has
                    // closed.
                    await this.Navigation.PopModalAsync();
                    OnLogin(info);
                }
            }
            else
            {
                // The error is shown in place of the title, and the button is restored for another
                // try.
                if (error.Length > 0)
                {
                    messageLabel.Text = error;
                    messageLabel.IsVisible = true;
                    messageTitle.IsVisible = false;
                }
                CloseWaitting();
            }
        }
    }
}
