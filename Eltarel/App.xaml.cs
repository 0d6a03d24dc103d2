/*
 * Bootstraps the Xamarin.Forms application. The constructor creates a new DataCore and a
 * TabbedMainPage, wrapped in a grey NavigationPage with white bar text. The SOAP service and the
 * data core are exposed through static properties that the whole app shares. The lifecycle hooks
 * record when the app goes to sleep, so that resuming re-runs the tab page's login pass. CancelAPP
 * closes the app through a platform service resolved from DependencyService.
 */
using Eltarel.Data;
using Xamarin.Forms;

namespace Eltarel
{
    public partial class App : Application
    {
        /// <summary>
        /// Static so that OnResume can reach the page built in GetMainPage; it stays null until the
        /// constructor has run.
        /// </summary>
        private static TabbedMainPage tabPage = null;
        private static Eltarel.Data.ISoapService _QrcodeService;

        public static Eltarel.Data.ISoapService QrcodeService
        {
            get
            {
                return App._QrcodeService;
            }
            set
            {
                App._QrcodeService = value;
            }
        }

        private static DataCore _Datacore;
        public static DataCore Datacore
        {
            get
            {
                return App._Datacore;
            }
            set
            {
                App._Datacore = value;
            }
        }

        private string _build;
        public string build
        {
            get
            {
                return _build;
            }
            set
            {
                _build = value;
            }
        }

        private string[] _build_floor;

        public string[] build_floor
        {
            get
            {
                return _build_floor;
            }
            set
            {
                _build_floor = value;
            }
        }


        /// <summary>
        /// Set by OnSleep and cleared in OnResume, so PassLoginToUI runs once per sleep and resume
        /// cycle and not on the first start.
        /// </summary>
        private static bool intoSleep = false;

        private int _SelectedIndex;
        public int SelectedIndex
        {
            get
            {
                return _SelectedIndex;
            }
            set
            {
                _SelectedIndex = value;
            }
        }

        private string[] _build_door;

        public string[] build_door
        {
            get
            {
                return _build_door;
            }
            set
            {
                _build_door = value;
            }
        }

        public static bool isRead = true;
        private static Page GetMainPage()
        {
            // Replaces any existing DataCore each time the main page is built.
            Datacore = new DataCore();
            tabPage = new TabbedMainPage();
            NavigationPage navigationPage = new NavigationPage(tabPage);
            navigationPage.BarTextColor = Color.FromRgb(255, 255, 255);
            navigationPage.BarBackgroundColor = Color.FromRgb(80, 80, 80);
            return navigationPage;
        }

        public App()
        {
            InitializeComponent();
            MainPage = GetMainPage();
        }

        public static void CancelAPP()
        {
            // Works only if the running platform has registered an ICloseAppService
            // implementation.
            DependencyService.Get<ICloseAppService>().CloseApp();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            intoSleep = true;
        }

        protected override void OnResume()
        {
            // Any exception from the login pass is caught and ignored, so the current UI stays as
            // it is.
            try
            {
                if (intoSleep && tabPage != null)
                {
                    intoSleep = false;
                    tabPage.PassLoginToUI();
                   
                    
                }
            }
            catch (System.Exception)
            {

            }
        }
    }

}
