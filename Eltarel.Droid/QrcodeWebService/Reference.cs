/*
 * Calls the qrcode web service synchronously over SOAP. Each public method of qrcode packs its
 * arguments into an object array, in declaration order. It passes that array, together with its
 * own name, to SoapHttpClientProtocol.Invoke. Invoke builds a document/literal wrapped request
 * from the method's SoapDocumentMethod attribute, posts it to the client's Url and blocks until
 * the reply arrives. Element 0 of the returned array is the operation's return value, and a SOAP
 * fault surfaces as a SoapException thrown from Invoke. The CompletedEventArgs classes below each
 * build an AsyncCompletedEventArgs that carries no error, no cancellation and no user state.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Eltarel.Droid.QrcodeWebService {
    /// <summary>
    /// The SOAP proxy of qrcode.asmx (document/literal, namespace http://tempuri.org/).
    /// </summary>
    [WebServiceBinding(Name = "qrcodeSoap", Namespace = "http://tempuri.org/")]
    public partial class qrcode : SoapHttpClientProtocol {

        /// <summary>
        /// Invoke finds the method's SOAP metadata by the name passed as its first argument, so
        /// that string must stay identical to the C# method name. Because the parameter style is
        /// Wrapped, the four parameter names become the child element names inside the request
        /// element. Renaming a parameter therefore changes what the service receives.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/proprietorregister", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int proprietorregister(string invitecode, string phonenumber, string name, string pass) {
            // Element 0 is unboxed to int. A reply value that is not a boxed int makes this cast
            // throw instead of returning a number.
            return (int)Invoke("proprietorregister", new object[] { invitecode, phonenumber, name, pass })[0];
        }

        /// <summary>
        /// Nothing here checks or maps paramtype. It is written as an integer element beside
        /// paramvalue exactly as the caller gave it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/proprietorupdate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int proprietorupdate(string proprietorId, int paramtype, string paramvalue) {
            return (int)Invoke("proprietorupdate", new object[] { proprietorId, paramtype, paramvalue })[0];
        }

        /// <summary>
        /// name, pass and passtype are passed through unchanged. The reply is handed back as the
        /// raw string the service sent, and parsing it is left to the caller.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/proprietorlogin", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string proprietorlogin(string name, string pass, int passtype) {
            // A string result needs no unboxing, so an absent value comes back as null rather than
            // throwing.
            return (string)Invoke("proprietorlogin", new object[] { name, pass, passtype })[0];
        }

        /// <summary>
        /// proprietorqrcode and proprietorqrinfo share the same single-argument shape. Only the
        /// action name and the request element name differ.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/proprietorqrcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string proprietorqrcode(string proprietorId) {
            return (string)Invoke("proprietorqrcode", new object[] { proprietorId })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/proprietorqrinfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string proprietorqrinfo(string proprietorId) {
            return (string)Invoke("proprietorqrinfo", new object[] { proprietorId })[0];
        }

        /// <summary>
        /// effectNumber and endtime travel as plain integer elements. endtime is an int, not a
        /// DateTime, so no date conversion happens on this side.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/makeqrcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string makeqrcode(string qrcodeinfo, int effectNumber, int endtime) {
            return (string)Invoke("makeqrcode", new object[] { qrcodeinfo, effectNumber, endtime })[0];
        }

        /// <summary>
        /// Takes the invite code alone; the reply string is returned as is.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/visitorqrcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string visitorqrcode(string invitecode) {
            return (string)Invoke("visitorqrcode", new object[] { invitecode })[0];
        }

        /// <summary>
        /// The two DateTime values are written as xs:dateTime, so their Kind decides whether an
        /// offset or a UTC marker appears in the request. withcar is written as an xs:boolean, and
        /// baseFlooId is sent under that exact element name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/createvisitor", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string createvisitor(string visitorphone, string visitorname, bool withcar, string IdNumber, string proprietorId, System.DateTime visitBeginTime, System.DateTime visitEndTime, string autoAim, string autoFloor, string baseFlooId, string companyId) {
            // The array order must match the signature because Invoke pairs values with parameters
            // by position. Swapping two string arguments here would not be caught by the compiler.
            return (string)Invoke("createvisitor", new object[] { visitorphone, visitorname, withcar, IdNumber, proprietorId, visitBeginTime, visitEndTime, autoAim, autoFloor, baseFlooId, companyId })[0];
        }

        /// <summary>
        /// The three lookups that follow all take only the proprietor id and return the service's
        /// reply string untouched.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getproprietorsdoors", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getproprietorsdoors(string proprietorId) {
            return (string)Invoke("getproprietorsdoors", new object[] { proprietorId })[0];
        }

        /// <summary>
        /// XML element names and the SOAP action are case-sensitive. The capital G here and in
        /// Getproprietorsbuilding must therefore be kept as written.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Getproprietorsfloornumber", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Getproprietorsfloornumber(string proprietorId) {
            return (string)Invoke("Getproprietorsfloornumber", new object[] { proprietorId })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/Getproprietorsbuilding", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Getproprietorsbuilding(string proprietorId) {
            return (string)Invoke("Getproprietorsbuilding", new object[] { proprietorId })[0];
        }

        /// <summary>
        /// The reply is unboxed to int, like proprietorregister. door and dalsatiaId are both sent
        /// as text.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/remoteopendoor", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int remoteopendoor(string door, string dalsatiaId) {
            return (int)Invoke("remoteopendoor", new object[] { door, dalsatiaId })[0];
        }

        /// <summary>
        /// beginTime and endTime are strings here, unlike createvisitor's DateTime values, so they
        /// reach the service in whatever format the caller produced.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetAttendenceRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetAttendenceRecords(string proprietorId, int type, string beginTime, string endTime) {
            return (string)Invoke("GetAttendenceRecords", new object[] { proprietorId, type, beginTime, endTime })[0];
        }

        /// <summary>
        /// The parameter order here is proprietorId, notes, attendancedate.
        /// ISoapService.setattendancenotes declares attendancedate before notes, so code forwarding
        /// one to the other has to map the arguments by name, not by position.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SetAttendenceNotes", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool SetAttendenceNotes(string proprietorId, string notes, string attendancedate) {
            // The reply is unboxed to bool; a value of any other type makes the cast throw.
            return (bool)Invoke("SetAttendenceNotes", new object[] { proprietorId, notes, attendancedate })[0];
        }

        /// <summary>
        /// Sends one phone string and unboxes the reply as a bool.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetBlackList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool GetBlackList(string phone) {
            return (bool)Invoke("GetBlackList", new object[] { phone })[0];
        }

        /// <summary>
        /// Two strings in, an unboxed int out, following the same pattern as proprietorregister.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/proregister", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int proregister(string phone, string pass) {
            return (int)Invoke("proregister", new object[] { phone, pass })[0];
        }

        /// <summary>
        /// The log arrives as one string the caller has already serialized. Invoke writes it as
        /// element text and escapes XML characters, so JSON needs no extra encoding.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/WriteShakeOpenLog", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int WriteShakeOpenLog(string OwnerQrcodeOpenLogJson) {
            return (int)Invoke("WriteShakeOpenLog", new object[] { OwnerQrcodeOpenLogJson })[0];
        }

        /// <summary>
        /// permision is sent under that spelling as an integer element.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetVisitors", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetVisitors(string proprietorId, int permision) {
            return (string)Invoke("GetVisitors", new object[] { proprietorId, permision })[0];
        }

        /// <summary>
        /// allow is written as an xs:boolean; the reply is a string, not a bool.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PermitVisitor", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string PermitVisitor(string VisitorId, bool allow) {
            return (string)Invoke("PermitVisitor", new object[] { VisitorId, allow })[0];
        }

        /// <summary>
        /// With no parameters an empty array is passed, and the request still carries an empty
        /// wrapper element named after the method.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetAppVersions", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetAppVersions() {
            return (string)Invoke("GetAppVersions", new object[] {  })[0];
        }

        /// <summary>
        /// Same two-string shape as Getproprietorsdoorforbuild below: the proprietor id plus a
        /// building id.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Getproprietorsfloornumberforbuild", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Getproprietorsfloornumberforbuild(string proprietorId, string buildId) {
            return (string)Invoke("Getproprietorsfloornumberforbuild", new object[] { proprietorId, buildId })[0];
        }

        /// <summary>
        /// Takes only the phone number; the reply string is returned untouched.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ProforgetPasswordSendSMS", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ProforgetPasswordSendSMS(string phone) {
            return (string)Invoke("ProforgetPasswordSendSMS", new object[] { phone })[0];
        }

        /// <summary>
        /// invitecode, phone and pass go out in this order; the int result is unboxed as in
        /// proprietorregister.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateProprietorPass", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateProprietorPass(string invitecode, string phone, string pass) {
            return (int)Invoke("UpdateProprietorPass", new object[] { invitecode, phone, pass })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/Getproprietorsdoorforbuild", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Getproprietorsdoorforbuild(string proprietorId, string buildId) {
            return (string)Invoke("Getproprietorsdoorforbuild", new object[] { proprietorId, buildId })[0];
        }

        /// <summary>
        /// Single-id lookup that returns the reply string as is.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetPurposeAndCompanyFloor", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetPurposeAndCompanyFloor(string proprietorId) {
            return (string)Invoke("GetPurposeAndCompanyFloor", new object[] { proprietorId })[0];
        }

        /// <summary>
        /// startRow is an integer element. VisitorHistoryView asks for row 0 and reads the reply as
        /// a JSON list.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetProprietorVisitHistory", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetProprietorVisitHistory(string proprietorId, int startRow) {
            return (string)Invoke("GetProprietorVisitHistory", new object[] { proprietorId, startRow })[0];
        }

        /// <summary>
        /// type is sent as an integer beside the search text and the proprietor id; nothing here
        /// interprets it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetVisitorInfoByNameOrPhone", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetVisitorInfoByNameOrPhone(string nameOrPhone, int type, string proprietorId) {
            return (string)Invoke("GetVisitorInfoByNameOrPhone", new object[] { nameOrPhone, type, proprietorId })[0];
        }
    }

    public partial class GetproprietorsdoorforbuildCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Passes a null error, false for cancelled and a null user state. The base class therefore
        /// reports a finished, uncancelled call, and RaiseExceptionIfNecessary has nothing to
        /// throw.
        /// </summary>
        internal GetproprietorsdoorforbuildCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class GetproprietorsfloornumberCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create these arguments.
        /// Every class below follows the same pattern.
        /// </summary>
        internal GetproprietorsfloornumberCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class GetproprietorsfloornumberforbuildCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetproprietorsfloornumberforbuildCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class PermitVisitorCompletedEventArgs : AsyncCompletedEventArgs {
        internal PermitVisitorCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class ProforgetPasswordSendSMSCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProforgetPasswordSendSMSCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class QueryProprietorsCompletedEventArgs : AsyncCompletedEventArgs {
        internal QueryProprietorsCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class RequestVertifyCodeCompletedEventArgs : AsyncCompletedEventArgs {
        internal RequestVertifyCodeCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class SetAttendenceNotesCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetAttendenceNotesCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class UpdateOpenDoorLogCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateOpenDoorLogCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class UpdateProprietorPassCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateProprietorPassCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class VisitorRegisterCompletedEventArgs : AsyncCompletedEventArgs {
        internal VisitorRegisterCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class WriteDeviceStatusCompletedEventArgs : AsyncCompletedEventArgs {
        internal WriteDeviceStatusCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class WriteNFCOpenLogCompletedEventArgs : AsyncCompletedEventArgs {
        internal WriteNFCOpenLogCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class WriteOwnerQrcodeOpenLogCompletedEventArgs : AsyncCompletedEventArgs {
        internal WriteOwnerQrcodeOpenLogCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class WriteShakeOpenLogCompletedEventArgs : AsyncCompletedEventArgs {
        internal WriteShakeOpenLogCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class WriteVisitorQrcodeOpenLogCompletedEventArgs : AsyncCompletedEventArgs {
        internal WriteVisitorQrcodeOpenLogCompletedEventArgs() : base(null, false, null) { }
    }

    public partial class createvisitorCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Same empty completion as the others. Its lowercase name follows createvisitor.
        /// </summary>
        internal createvisitorCompletedEventArgs() : base(null, false, null) { }
    }
}
