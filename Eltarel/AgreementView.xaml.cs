using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    /// <summary>
    /// Shows the service agreement and privacy policy; the back image raises OnGoback.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgreementView : ContentView
    {
        public event EventHandler OnGoback;

        public AgreementView(int from)
        {
            InitializeComponent();
            labelAgreement.Text = TabbedMainPage.Agreement;
            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => { OnGoback?.Invoke(this, e); };
            ImageBack.GestureRecognizers.Add(tap);
        }
    }
}
