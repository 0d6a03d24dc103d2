/*
 * Shows the signed-in user's profile and the account actions that go with it. Each time the page
 * shows, OnAppearing copies the stored user info into labels. Logout asks for confirmation, clears
 * the stored user, door, building and visitor invitation data on a worker thread, and then raises
 * OnLogout for any subscriber. The permission refresh and QR code cache actions call the server
 * helper off the UI thread and report the result in an alert, while change password, agreement and
 * about open as overlays on mainLayout and are removed when they signal they are done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Eltarel.Model;

namespace Eltarel
{
    // 表示个人界面

    // 定义设置事件
    public delegate void SettingEvent(Object sender,EventArgs e);

    public partial class SettingPage : ContentPage
    {

        public SettingPage()
        {
            InitializeComponent();
        }

        // 设置退出事件处理方法
        public event SettingEvent OnLogout;

        protected override void OnAppearing()
        {
            // 载入个人信息
            LoadUserInfo();

            base.OnAppearing();
        }
  
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Any failure reading the stored user, including a null result, is only logged and leaves
        /// the labels as they were.
        /// </summary>
        private void LoadUserInfo()
        {
            try
            {
                UserInfo info = App.Datacore.GetUserInfo();
                labelName.Text = info.name;
                labelPhone.Text = info.phone;
                labelDepartment.Text = info.department;
                labelCreateDate.Text = info.createdate;
                labelValidDate.Text = info.validdate;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("============ > {0} - {1}", ex.Message, ex.StackTrace);
            }

        }

        // 处理退出登录按键点击消息
        async void OnLogoutClick(object sender,EventArgs e)
        {
            if (await DisplayAlert("退出", "确定退出登录?", "确定", "取消"))
            {
                // 清空所有的数据
                await Task.Run(() =>
                {
                    try
                    {
                        // The deletes run in this order inside one try, so an exception in one
                        // skips the rest. OnLogout is still raised afterwards because the
                        // exception is caught here.
                        App.Datacore.DeleteUserInfo();
                        App.Datacore.DeleteDoors();
                        App.Datacore.DeleteBuild();
                        App.Datacore.DeleteVisitorInvitationAll();

                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("============= >退出登录 =======> {0} -{1}",ex.Message,ex.StackTrace);
                    }
                });
                if (OnLogout!=null)
                {
                    OnLogout(this, e);
                }
            }
        }

        // 修改密码
        void OnChangePasswordClick(object sender, EventArgs e)
        {
            // A new dialog is made on every click and is not kept in a field; either OK or Cancel
            // removes it from the layout.
            ChangePassView dlg = new ChangePassView();
            dlg.OnOK += (s, e1) =>
            {
                mainLayout.Children.Remove(dlg);
            };
            dlg.OnCancel += (s, e1) =>
            {
                mainLayout.Children.Remove(dlg);
            };
            mainLayout.Children.Add(dlg, new Rectangle(0, 0,
                                1,1), AbsoluteLayoutFlags.All);
        }

        /// <summary>
        /// About overlay, created once and reused until its back request removes it and clears this
        /// field.
        /// </summary>
        private AboutView m_about = null;

        private AgreementView agreement;
        private void GotoAgreementView(object sender, EventArgs e)
        {
            // The agreement overlay is created once and reused until its go-back event removes it
            // and clears the field, so the next tap builds a fresh one.
            if (agreement == null)
            {
                agreement = new AgreementView(1);
                agreement.OnGoback += (s, e1) =>
                {
                    mainLayout.Children.Remove(agreement);
                    agreement = null;
                };
            }

            mainLayout.Children.Add(agreement, new Rectangle(0.0, 0.0, 1.0, 1.0),
                                    AbsoluteLayoutFlags.All);
        }

        private async void OnUpdateGrade(object sender,EventArgs e)
        {
            // The "done" alert appears only when the refresh ran through.
            bool done = false;
            await Task.Run(()=>{
                try {
                    // The server call's bool result becomes done; an exception leaves done false,
                    // which shows the failure alert.
                    done = QrcodeUtily.LoadUserDoorsFormServer(App.Datacore.GetUserInfo().id, true);
                } catch (Exception) {
                }
            });
            
            if (done)
                await DisplayAlert("完成", "权限更新完成", "确定");
            else
                await DisplayAlert("提示", "抱歉,权限更新失败", "确定");
        }

        private async void OnCacheQrcode(object sender, EventArgs e)
        {
            bool done = false;
            await Task.Run(() => {
                try
                {
                    // Loads doors with false where OnUpdateGrade passes true. CacheQrcode runs
                    // after it even when it returns false, but is skipped if it throws.
                    done = QrcodeUtily.LoadUserDoorsFormServer(App.Datacore.GetUserInfo().id, false); 
                    QrcodeUtily.CacheQrcode();
                }
                catch (Exception)
                {
                }
            });

            // Shown only when the door list was loaded; CacheQrcode neither throws nor reports.
            if (done)
                await DisplayAlert("完成", "二维码缓冲完成", "确定");
            else
                await DisplayAlert("提示", "抱歉,二维码缓冲失败", "确定");
        }

        private void OnAbout(object sender, EventArgs e)
        {
            try
            {
                // Same create-once, remove-on-back pattern as the agreement overlay; both catches
                // only log.
                if (m_about == null)
                {
                    m_about = new AboutView();
                    m_about.OnBackRequest += (Object s, EventArgs e1) =>
                    {
                        try
                        {
                            mainLayout.Children.Remove(m_about);
                            m_about = null;
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine("=============> {0} - {1}", ex.Message, ex.StackTrace);
                        }
                    };
                }
                mainLayout.Children.Add(m_about, new Rectangle(0.0, 0.0, 1.0, 1.0),
                                        AbsoluteLayoutFlags.All);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("=============> {0} - {1}", ex.Message, ex.StackTrace);
            }
        }
    }
}
