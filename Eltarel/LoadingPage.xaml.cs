/*
 * A page whose content comes entirely from its XAML; the code only loads it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoadingPage : ContentPage
    {
		public LoadingPage ()
		{
			InitializeComponent ();
		}
	}

    
}
