/*
 * Holds a QR code's data in public fields; the constructor starts the strings and the list empty
 * and the numbers at zero, so no field starts out null.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;

namespace Eltarel.Droid
{
    public class Model_QrCode
    {
        public String P;    //PROJECT
        public String C;    //CADASTRE
        public List<String> D;   //ADDRESS
        public int T;       //TYPE
        public int E;       //EXPIRY
        public String R;    //RECORD_ACCESS_ID

        public Model_QrCode()
        {
            P = "";
            C = "";
            D = new List<String>();
            T = 0;
            E = 0;
            // Each new instance gets its own random GUID, formatted as 36 characters with hyphens.
            R = Guid.NewGuid().ToString();
        }
    }
}
