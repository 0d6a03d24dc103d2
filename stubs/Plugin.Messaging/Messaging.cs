// Stand-in for Xam.Plugins.Messaging's SMS task: a phone sends the text message; this prints it.
using System;

namespace Plugin.Messaging
{
    public interface ISmsTask
    {
        bool CanSendSms { get; }
        void SendSms(string recipient, string message);
    }

    public interface IMessaging
    {
        ISmsTask SmsMessenger { get; }
    }

    public static class CrossMessaging
    {
        public static IMessaging Current { get; } = new ConsoleMessaging();

        class ConsoleMessaging : IMessaging, ISmsTask
        {
            public ISmsTask SmsMessenger => this;
            public bool CanSendSms => true;
            public void SendSms(string recipient, string message)
            {
                // The plugin hands this to the device's SMS app, but here it is only printed.
                Console.WriteLine("SMS to {0}: {1}", recipient, message);
            }
        }
    }
}
