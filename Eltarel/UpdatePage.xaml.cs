/*
 * Offers an app update. One button opens the download address held by QrcodeUtily.version when it
 * is non-empty, and the other pops this page off the modal stack.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdatePage : ContentPage
    {
        public UpdatePage()
        {
            InitializeComponent();
        }

        private void OnUpdateButtonClicked(object obj, EventArgs e)
        {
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

        private void OnCloseButtonClicked(object obj,EventArgs e)
        {
            // The pop is not awaited, so the handler returns before the page is gone.
            this.Navigation.PopModalAsync();
        }
    }
}
