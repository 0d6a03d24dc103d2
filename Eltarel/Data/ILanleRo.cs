/*
 * Declares the contracts the shared pages use for platform work. These cover opening doors with
 * progress reported through OnOpenDoor, building a QR code string from keys, adding native
 * pickers, date pickers and time pickers into a StackLayout, and a location lookup. The
 * DoorOpenEvent aliases share their values with the first nine members, so either name compares
 * equal, and a switch may list only one name of each pair.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Eltarel.Data
{
    public delegate void OpenDoorEvent(DoorOpenEvent retCode);

    public enum DoorOpenType
    {
        AutoSelect,
        Bluetooth,
        Net
    }

    /// <summary>
    /// One set of door events under the door SDK's names and the page's names.
    /// </summary>
    public enum DoorOpenEvent
    {
        ShakeEnable,
        ShakeDisabled,
        Connectting,
        OnRunning,
        FoundDevice,
        SuccessStatus,
        NowFaildStatus,
        AutoFaildStatus,
        BluetoothFaildStatus,

        /// <summary>
        /// Each alias equals its partner, so ToString on such a value may print either name.
        /// </summary>
        ShakeDeviceBegin = ShakeEnable,
        ShakeDeviceEnd = ShakeDisabled,
        Openning = OnRunning,
        FoundDevices = FoundDevice,
        OpenSuccess = SuccessStatus,
        OpenFailError = NowFaildStatus,
        OpenFailUnfoundDevice = AutoFaildStatus,
        OpenFailConnect = BluetoothFaildStatus
    }

    public interface ILanleRo
    {
        event OpenDoorEvent OnOpenDoor;
        string MakeQrcode(string dalsatiaId, List<string> keys, List<int> Fnums, int EffectNumber, int EffectTime, string personId);
        bool OpenDoor(string dalsatiaId, string doorKey, DoorOpenType type);
        bool StopShakeOpenDoor();
        bool IsAleartUpdateInfo(string version);
        /// <summary>
        /// The Setup methods take the StackLayout that hosts the control and a callback for its
        /// value. The returned IPicker or IDatePicker is the handle used later to change or remove
        /// it.
        /// </summary>
        IPicker SetupPayoutsPicker(StackLayout box, string[] names, int selectedIndex, Action<string, int> action);
        IDatePicker SetupPayoutsDatePicker(StackLayout box, DateTime date, DateTime minimumDate, DateTime maximumDate, Action<string> action);
        IDatePicker SetupPayoutsTimePicker(StackLayout box, DateTime date, Action<string> action);
        MapLocationInfo GetAMapLocationInfo(Action<string, string> action);
    }

    public interface IPicker
    {
        bool PickerChangeSelect(int selectedIndex);
        bool RemovePicker(int i = 0);
    }

    public interface IDatePicker
    {
        string date { get; set; }
        bool SetDatePickerValue(DateTime date);
        bool RemovePicker(int i = 0);
    }

    public interface MapLocationInfo
    {
        void stopLocation();
        void destroyLocation();
    }

    public interface ICloseAppService
    {
        void CloseApp();
    }
}
