/*
 * Lists the web service operations under the names the shared pages use, plus url and version
 * settings. Pages set url before calling, as VisitorHistoryView does.
 */
using System;

namespace Eltarel.Data
{
    /// <summary>
    /// The web service calls the pages make; QrcodeWebServiceWrapper implements it on Android.
    /// </summary>
    public interface ISoapService
    {
        /// <summary>
        /// url holds the full endpoint. VisitorHistoryView adds a slash only when the base lacks
        /// one, so a base of "abc" or "abc/" both become "abc/qrcode.asmx".
        /// </summary>
        string url { get; set; }
        string version { get; set; }

        int proprietorregister(string invitecode, string phonenumber, string name, string pass);
        int proprietorupdate(string proprietorId, int paramtype, string paramvalue);
        string proprietorlogin(string name, string pass, int passtype);
        string createvisitor(string visitorphone, string visitorname, bool withcar, string IdNumber, string proprietorId, DateTime visitBeginTime, DateTime visitEndTime, string autoAim, string autoFloor, string baseFlooId, string companyId);
        string getproprietorsdoors(string proprietorId);
        string Getproprietorsfloornumber(string proprietorId);
        string Getproprietorsbuilding(string proprietorId);
        int remoteopendoor(string door, string dalsatiaId);
        /// <summary>
        /// getattendance, setattendancenotes, blacklist and getappversions differ in name from the
        /// proxy's methods, so an implementation must route each one explicitly.
        /// </summary>
        string getattendance(string proprietorId, int type, string beginTime, string endTime);
        /// <summary>
        /// attendancedate comes before notes here, the reverse of the proxy's SetAttendenceNotes.
        /// </summary>
        bool setattendancenotes(string proprietorId, string attendancedate, string notes);
        bool blacklist(string phone);
        int proregister(string phone, string pass);
        int WriteShakeOpenLog(string OwnerQrcodeOpenLogJson);
        string GetVisitors(String proprietorId, int permision);
        string PermitVisitor(String VisitorId, bool allow);
        string getappversions();
        string Getproprietorsfloornumberforbuild(string proprietorId, string buildId);
        string ProforgetPasswordSendSMS(string phone);
        int UpdateProprietorPass(string invitecode, string phone, string pass);
        string GetPurposeAndCompanyFloor(string proprietorId);
        string GetProprietorVisitHistory(string proprietorId, int startRow);
        string GetVisitorInfoByNameOrPhone(string nameOrPhone, int type, string proprietorId);
    }
}
