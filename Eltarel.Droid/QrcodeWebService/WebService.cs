using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Web.Services;

namespace Eltarel.Droid.QrcodeWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void GetproprietorsdoorforbuildCompletedEventHandler(object sender, GetproprietorsdoorforbuildCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void GetproprietorsfloornumberCompletedEventHandler(object sender, GetproprietorsfloornumberCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void GetproprietorsfloornumberforbuildCompletedEventHandler(object sender, GetproprietorsfloornumberforbuildCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void PermitVisitorCompletedEventHandler(object sender, PermitVisitorCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void ProforgetPasswordSendSMSCompletedEventHandler(object sender, ProforgetPasswordSendSMSCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void QueryProprietorsCompletedEventHandler(object sender, QueryProprietorsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void RequestVertifyCodeCompletedEventHandler(object sender, RequestVertifyCodeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void SetAttendenceNotesCompletedEventHandler(object sender, SetAttendenceNotesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void UpdateOpenDoorLogCompletedEventHandler(object sender, UpdateOpenDoorLogCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void UpdateProprietorPassCompletedEventHandler(object sender, UpdateProprietorPassCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void VisitorRegisterCompletedEventHandler(object sender, VisitorRegisterCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void WriteDeviceStatusCompletedEventHandler(object sender, WriteDeviceStatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void WriteNFCOpenLogCompletedEventHandler(object sender, WriteNFCOpenLogCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void WriteOwnerQrcodeOpenLogCompletedEventHandler(object sender, WriteOwnerQrcodeOpenLogCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void WriteShakeOpenLogCompletedEventHandler(object sender, WriteShakeOpenLogCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void WriteVisitorQrcodeOpenLogCompletedEventHandler(object sender, WriteVisitorQrcodeOpenLogCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.0.5.9")]
    public delegate void createvisitorCompletedEventHandler(object sender, createvisitorCompletedEventArgs e);
}
