// Stand-in for Mono.Android's Bluetooth types, which the door SDK's binding names.
using System;
using Android.Runtime;

namespace Android.Bluetooth
{
    public class BluetoothDevice : Java.Lang.Object
    {
        protected BluetoothDevice(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class BluetoothGattCallback : Java.Lang.Object
    {
        protected BluetoothGattCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Bluetooth.LE
{
    public class AdvertiseData : Java.Lang.Object
    {
        protected AdvertiseData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AdvertiseSettings : Java.Lang.Object
    {
        protected AdvertiseSettings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class AdvertiseCallback : Java.Lang.Object
    {
        protected AdvertiseCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>
    /// Has no members in this stub, unlike Android's advertiser, which starts and stops BLE
    /// advertising.
    /// </summary>
    public class BluetoothLeAdvertiser : Java.Lang.Object
    {
    }
}
