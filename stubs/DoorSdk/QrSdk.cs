// Stand-in for the Java side of the QR SDK (com.mitetor.qr.handler): QrConfig holds the code's
// fields and QRUtils writes them all into the QR text. Names follow the Java API.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace DoorSdk.Java
{
    [JniTypeSignature("com/mitetor/qr/handler/QrConfig")]
    public class QrConfig
    {
        public string llId;
        public int qrType, projectId, validCount, validTime, authFloor, baseFloor, userType;
        public List<object> authFloorList, sdkKey;
        public string encryptStr;

        public QrConfig(string llId, int qrType, int projectId, int validCount, int validTime, List<object> authFloorList, int authFloor, int baseFloor, List<object> sdkKey)
        {
            this.llId = llId;
            this.qrType = qrType;
            this.projectId = projectId;
            this.validCount = validCount;
            this.validTime = validTime;
            this.authFloorList = authFloorList ?? new List<object>();
            this.authFloor = authFloor;
            this.baseFloor = baseFloor;
            this.sdkKey = sdkKey ?? new List<object>();
        }

        public int getAuthFloor() { return authFloor; }
        public List<object> getAuthFloorList() { return authFloorList; }
        public int getBaseFloor() { return baseFloor; }
        public string getEncryptStr() { return encryptStr; }
        public void setEncryptStr(string value) { encryptStr = value; }
        public string getLlId() { return llId; }
        public int getProjectId() { return projectId; }
        public int getQrType() { return qrType; }
        public List<object> getSdkKey() { return sdkKey; }
        public int getUserType() { return userType; }
        public void setUserType(int value) { userType = value; }
        public int getValidCount() { return validCount; }
        public int getValidTime() { return validTime; }
    }

    [JniTypeSignature("com/mitetor/qr/handler/QRUtils")]
    public class QRUtils
    {
        static bool configLoaded;

        public static void loadConfig(object context) { configLoaded = true; }

        /// <summary>
        /// The QR text: every field of the config, separated by '|', lists by ','.
        /// </summary>
        public static string createMfDoorControlQR(object context, QrConfig config)
        {
            if (!configLoaded) throw new InvalidOperationException("java.lang.IllegalStateException: loadConfig first");
            return string.Join("|", "MF", config.llId, config.qrType, config.projectId, config.userType, config.validCount,
                config.validTime, string.Join(",", config.authFloorList), config.authFloor, config.baseFloor,
                string.Join(",", config.sdkKey), config.encryptStr ?? "");
        }
    }
}
