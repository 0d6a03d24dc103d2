/*
 * Shows the app version, checks for a newer one when created, and offers update and support-call
 * actions. A tap on ImageBack raises OnBackRequest for the host to handle. The update prompt text
 * set in CheckVersion also acts as the flag that enables OnUpdateApp.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutView : ContentView
    {
        public event EventHandler OnBackRequest;

        public AboutView()
        {
            InitializeComponent();


            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.Tapped += (sender,e) => { OnBackRequest(sender, e); };
            ImageBack.GestureRecognizers.Add(tap);

            CheckVersion();
        }

        /// <summary>
        /// Called from the constructor without being awaited, so the view appears before the check
        /// ends. On any exception the labels keep the text they already had.
        /// </summary>
        private async void CheckVersion()
        {
            try
            {
                labelVersion.Text = App.QrcodeService.version;

                bool ret = await QrcodeUtily.CheckAppVersion();
                if (ret)
                {
                    labelOperate.Text = "有新的版本,点击更新";
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void OnUpdateApp(object sender,EventArgs e)
        {
            // Matches the exact prompt that CheckVersion sets, so the two literals must stay
            // identical or the tap does nothing.
            if (labelOperate.Text == "有新的版本,点击更新")
            {
                //点击升级     
                try
                {
                    if (!String.IsNullOrEmpty(QrcodeUtily.version.DownloadUrl))
                    {
                        Device.OpenUri(new Uri(QrcodeUtily.version.DownloadUrl));
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Each support handler asks the platform to dial a fixed number through a telephone URI.
        /// </summary>
        private void OnCallSupport1(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("tel://01000000001"));
        }

        private void OnCallSupport2(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("tel://02900000002"));
        }

        private void OnCallSupport3(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("tel://057100000003"));
        }
    }
}
