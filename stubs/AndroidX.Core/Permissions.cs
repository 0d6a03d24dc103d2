// Stand-in for Xamarin.AndroidX.Core's permission checks and requests, on the Android stand-in.
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            return context.CheckSelfPermission(permission);
        }
    }

    public static class PermissionChecker
    {
        /// <summary>
        /// 0 granted, -1 denied.
        /// </summary>
        public static int CheckSelfPermission(Context context, string permission)
        {
            // AndroidX also checks app ops and can return -2, but this stub only relays the
            // context's check.
            return (int)context.CheckSelfPermission(permission);
        }
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            activity.RequestPermissions(permissions, requestCode);
        }
    }
}
