// Stand-in for the Java side of the door SDK (com.lanvodor.api.brirevo): doOpenDoor looks for the
// config's door keys among the doors in Bluetooth range (ELTAREL_DOORS, comma-separated keys) and
// calls the listener back from a worker thread. Names follow the Java API.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Java.Interop;

namespace DoorSdk.Java
{
    [JniTypeSignature("com/lanvodor/api/brirevo/BrireVoOpenDoorConfig")]
    public class BrireVoOpenDoorConfig
    {
        public int openType;
        public string[] keys, keyIds;

        public BrireVoOpenDoorConfig(int openType, string[] keys, string[] keyIds)
        {
            this.openType = openType;
            this.keys = keys;
            this.keyIds = keyIds;
        }
    }

    [JniTypeSignature("com/lanvodor/api/brirevo/BrireVoOpenDoorStateListener")]
    public class BrireVoOpenDoorStateListener
    {
        public void onRunning() { }
        public void onFoundDevice(string key, string name, int rssi) { }
        public void onConnectting(string key, string name, int rssi) { }
        public void onOpenSuccess(string key, string name, int rssi) { }
        public void onOpenFaild(int code, int subCode, string key, string name, string message) { }
    }

    [JniTypeSignature("com/lanvodor/api/brirevo/BrireVoOpenDoorHandler")]
    public class BrireVoOpenDoorHandler
    {
        public const int FaildNotFound = 4;
        static readonly BrireVoOpenDoorHandler single = new BrireVoOpenDoorHandler();

        public static BrireVoOpenDoorHandler getSingle(object context) { return single; }

        public void doOpenDoor(BrireVoOpenDoorConfig config, BrireVoOpenDoorStateListener listener)
        {
            const string found = "(Ljava/lang/String;Ljava/lang/String;I)V";
            Task.Run(() =>
            {
                Jvm.Call(listener, "onRunning", "()V");
                var inRange = (Environment.GetEnvironmentVariable("ELTAREL_DOORS") ?? "").Split(',').Select(k => k.Trim());
                string key = config.keys.FirstOrDefault(k => inRange.Contains(k));
                Thread.Sleep(100);
                if (key == null)
                {
                    Jvm.Call(listener, "onOpenFaild", "(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V",
                        FaildNotFound, 0, config.keys.FirstOrDefault(), "", "device not found");
                    return;
                }
                Jvm.Call(listener, "onFoundDevice", found, key, "door " + key, -60);
                Thread.Sleep(100);
                Jvm.Call(listener, "onConnectting", found, key, "door " + key, -60);
                Thread.Sleep(100);
                Jvm.Call(listener, "onOpenSuccess", found, key, "door " + key, -60);
            });
        }
    }
}
