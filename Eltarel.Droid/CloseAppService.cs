/*
 * Ends the app by killing its own Android process; the assembly attribute registers it for
 * DependencyService lookup.
 */
using Eltarel.Data;

[assembly: Xamarin.Forms.Dependency(typeof(Eltarel.Droid.CloseAppService))]

namespace Eltarel.Droid
{
    public class CloseAppService : ICloseAppService
    {
        public CloseAppService()
        {

        }

        public void CloseApp()
        {
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
    }
}
