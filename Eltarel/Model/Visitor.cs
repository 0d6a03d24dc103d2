using System.Collections.Generic;

namespace Eltarel.Model
{
    public class PurposeAndCompanyFloor
    {
        public List<string> purpose { get; set; }
        public List<ProprietorCompanyFloor> companyFloorList { get; set; }
    }

    public class ProprietorCompanyFloor
    {
        public string Id { get; set; }
        public string companyName { get; set; }
        public string FloorNumber { get; set; }
    }

    /// <summary>
    /// An invitation made on this phone and not sent yet (table visitorinvitation).
    /// </summary>
    public class VisitorInvitation
    {
        public string id { get; set; }
        public string create_time { get; set; }
        public string visitorname { get; set; }
        public string visitorphone { get; set; }
        public string invitecode { get; set; }
        public string begintime { get; set; }
        public string endtime { get; set; }
        public string companyName { get; set; }
        public string floorNumber { get; set; }
    }

    public class VisitorInfoByNameOrPhone
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string idnumber { get; set; }
    }

    public class ProprietorVisitHistory : VisitorInfoByNameOrPhone
    {
    }

    /// <summary>
    /// A visitor waiting for the proprietor's approval, as the web service returns it.
    /// </summary>
    public class ProprietorsVisitor
    {
        public string VisitorId { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string IdNumber { get; set; }
        public string WithcarDisplay { get; set; }
        public string VisitBeginTime { get; set; }
        public string VisitEndTime { get; set; }
    }

    /// <summary>
    /// A row of the applications list: the visitor's texts and whether its buttons show.
    /// </summary>
    public class ProprietorsVisitorItem : ProprietorsVisitor
    {
        public string visible { get; set; }
    }
}
