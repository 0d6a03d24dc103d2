// The web service stand-in's data: read from the JSON file once, changed in memory for the run.
using System.Globalization;
using System.Text.Json;

namespace QrcodeServer
{
    public class Proprietor
    {
        public string id, name, phone, password, email, employeeid, department, createdate, validdate, dalsatiaId, devicesn, buildingId, invitecode;
        public int canaddvisitor, canremoteopendoor;
        public List<Access> access = new();
    }

    /// <summary>
    /// The doors and floors a proprietor may use in one building.
    /// </summary>
    public class Access
    {
        public string buildingId;
        public List<string> doors = new(), floors = new();
    }

    public class Building
    {
        public string Id, name, lnglat;
        public List<Floor> floors = new();
        public List<Door> doors = new();
    }

    public class Floor
    {
        public string floorId, name;
        public int floorNumber;
    }

    public class Door
    {
        public string doorid, name, location, online, key;
        public int Type;
        public string validbegin1, validbegin2, validbegin3, validbegin4, validend1, validend2, validend3, validend4;
    }

    public class Company
    {
        public string Id, companyName, FloorNumber, buildingId;
    }

    public class Visitor
    {
        public string VisitorId, ProprietorId, Name, Phone, IdNumber, VisitBeginTime, VisitEndTime, InviteCode, CompanyId, Floor, Purpose;
        public bool Withcar;
        /// <summary>0 waiting for the proprietor, 1 permitted, 2 refused.</summary>
        public int Permission;
    }

    public class AttRecord
    {
        public string ProprietorId, AttDate, Onduty1, Onduty1Desc, Offduty1, Offduty1Desc, Onduty2, Onduty2Desc, Offduty2, Offduty2Desc, Notes;
        public int LateTime, LeaveEarlyTime;
        public float AbsenceDay, OvertimeTime;
    }

    public class AppVersion
    {
        public string Platform, Version, DownloadUrl;
    }

    public class OpenLog
    {
        public string doorid, userid, opentime;
    }

    public class Store
    {
        public static readonly JsonSerializerOptions Json = new() { IncludeFields = true, PropertyNameCaseInsensitive = true };

        public List<Proprietor> proprietors = new();
        public List<Building> buildings = new();
        public List<Company> companies = new();
        public List<string> purposes = new();
        public List<Visitor> visitors = new();
        public List<AttRecord> attendance = new();
        public List<AppVersion> appVersions = new();
        public List<string> blacklist = new();
        public List<OpenLog> openLogs = new();
        public Dictionary<string, string> smsCodes = new();

        public static Store Load(string path)
        {
            return JsonSerializer.Deserialize<Store>(File.ReadAllText(path), Json);
        }

        /// <summary>
        /// A date of the data: "today", "today-N" or "today+N" days (then an optional time), or a
        /// plain date, so the sample data stays current.
        /// </summary>
        public static DateTime Day(string text)
        {
            if (!text.StartsWith("today")) return DateTime.Parse(text, CultureInfo.InvariantCulture);
            string[] parts = text.Split(' ', 2);
            int offset = parts[0].Length > 5 ? int.Parse(parts[0].Substring(5), CultureInfo.InvariantCulture) : 0;
            var day = DateTime.Today.AddDays(offset);
            return parts.Length > 1 ? day + TimeSpan.Parse(parts[1], CultureInfo.InvariantCulture) : day;
        }
    }
}
