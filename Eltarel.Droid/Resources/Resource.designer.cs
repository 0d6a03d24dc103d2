namespace Eltarel.Droid
{
    /// <summary>
    /// The ids of the files under Resources (the resource build's R class).
    /// </summary>
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int Status_Connectting = 0x7f020000;
            public const int Status_FailConn = 0x7f020001;
            public const int Status_FailKey = 0x7f020002;
            public const int Status_FailUnfound = 0x7f020003;
            public const int Status_FoundDevice = 0x7f020004;
            public const int Status_Openning = 0x7f020005;
            public const int Status_Shake = 0x7f020006;
            public const int Status_Success = 0x7f020007;
            public const int back = 0x7f020008;
            public const int icon = 0x7f020009;
            public const int logo = 0x7f02000a;
            public const int readeroffline = 0x7f02000b;
            public const int readeronline = 0x7f02000c;
            public const int tabicon_visitor = 0x7f02000d;
        }

        public partial class Id
        {
            public const int btn_agree = 0x7f050000;
            public const int btn_disgree = 0x7f050001;
            public const int privacy_content = 0x7f050002;
            public const int sliding_tabs = 0x7f050003;
            public const int title = 0x7f050004;
            public const int toolbar = 0x7f050005;
        }

        public partial class Layout
        {
            public const int SplashPrivacy = 0x7f030000;
            public const int Tabbar = 0x7f030001;
            public const int Toolbar = 0x7f030002;
        }

        public partial class Style
        {
            public const int MyTheme = 0x7f040000;
            public const int Theme_Splash = 0x7f040001;
        }
    }
}
