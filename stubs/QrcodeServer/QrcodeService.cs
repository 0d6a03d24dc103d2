// The web methods of qrcode.asmx that the app calls, doing the work on the Store.
using System.Globalization;
using System.ServiceModel;
using System.Text.Json;

namespace QrcodeServer
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public class QrcodeService
    {
        readonly Store db;
        static readonly Random random = new();

        public QrcodeService(Store db) { this.db = db; }

        static string Json(object value) => JsonSerializer.Serialize(value, Store.Json);
        static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        Proprietor ById(string id) => db.proprietors.FirstOrDefault(p => p.id == id);
        bool Expired(Proprietor p) => !string.IsNullOrEmpty(p.validdate) && Store.Day(p.validdate) < DateTime.Today;

        object Info(Proprietor p)
        {
            if (Expired(p)) return new { id = "" };
            var building = db.buildings.FirstOrDefault(b => b.Id == p.buildingId);
            return new
            {
                p.id, p.name, p.phone, p.email, p.employeeid, p.department, p.createdate, p.validdate, p.dalsatiaId,
                p.devicesn, p.buildingId, buildingName = building?.name ?? "", p.canaddvisitor, p.canremoteopendoor
            };
        }

        /// <summary>
        /// passtype 0: phone and password; 2: invite code (in pass); 3: proprietor id.
        /// </summary>
        [OperationContract]
        public string proprietorlogin(string name, string pass, int passtype)
        {
            lock (db)
            {
                var p = passtype switch
                {
                    0 => db.proprietors.FirstOrDefault(x => x.phone == name && !string.IsNullOrEmpty(x.password) && x.password == pass),
                    2 => db.proprietors.FirstOrDefault(x => !string.IsNullOrEmpty(pass) && x.invitecode == pass),
                    3 => ById(name),
                    _ => null
                };
                return p == null ? "" : Json(Info(p));
            }
        }

        /// <summary>
        /// A visitor's registration with the invite code and phone; pass carries "DSN:" and the
        /// device serial, which the account is then bound to.
        /// </summary>
        [OperationContract]
        public int proprietorregister(string invitecode, string phonenumber, string name, string pass)
        {
            lock (db)
            {
                var p = db.proprietors.FirstOrDefault(x => !string.IsNullOrEmpty(invitecode) && x.invitecode == invitecode && x.phone == phonenumber);
                if (p == null) return 0;
                if (!string.IsNullOrEmpty(pass) && pass.StartsWith("DSN:")) p.devicesn = pass.Substring(4);
                return 1;
            }
        }

        /// <summary>
        /// paramtype 1 phone, 2 name, 4 password, 5 device serial.
        /// </summary>
        [OperationContract]
        public int proprietorupdate(string proprietorId, int paramtype, string paramvalue)
        {
            lock (db)
            {
                var p = ById(proprietorId);
                if (p == null) return 0;
                switch (paramtype)
                {
                    case 1: p.phone = paramvalue; break;
                    case 2: p.name = paramvalue; break;
                    case 4: p.password = paramvalue; break;
                    case 5: p.devicesn = paramvalue; break;
                    default: return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// Sets the first password of a known phone: -2 unknown phone, -1 already set.
        /// </summary>
        [OperationContract]
        public int proregister(string phone, string pass)
        {
            lock (db)
            {
                var p = db.proprietors.FirstOrDefault(x => x.phone == phone);
                if (p == null) return -2;
                if (!string.IsNullOrEmpty(p.password)) return -1;
                p.password = pass;
                return 1;
            }
        }

        /// <summary>
        /// Sends a six-digit code (printed here as the SMS): "-1" unknown phone, "-2" no password yet.
        /// </summary>
        [OperationContract]
        public string ProforgetPasswordSendSMS(string phone)
        {
            lock (db)
            {
                var p = db.proprietors.FirstOrDefault(x => x.phone == phone);
                if (p == null) return "-1";
                if (string.IsNullOrEmpty(p.password)) return "-2";
                string code = random.Next(100000, 1000000).ToString();
                db.smsCodes[phone] = code;
                Console.WriteLine($"SMS to {phone}: 验证码 {code}");
                return "验证码已发送至 " + phone;
            }
        }

        [OperationContract]
        public int UpdateProprietorPass(string invitecode, string phone, string pass)
        {
            lock (db)
            {
                var p = db.proprietors.FirstOrDefault(x => x.phone == phone);
                if (p == null || string.IsNullOrEmpty(pass) || !db.smsCodes.TryGetValue(phone, out var code) || code != invitecode) return 0;
                db.smsCodes.Remove(phone);
                p.password = pass;
                return 1;
            }
        }

        IEnumerable<(Building building, Access access)> Accesses(Proprietor p) =>
            p.access.Select(a => (db.buildings.FirstOrDefault(b => b.Id == a.buildingId), a)).Where(x => x.Item1 != null);

        static IEnumerable<Door> DoorsOf(Building b, Access a) => b.doors.Where(d => a.doors.Contains(d.doorid));

        static IEnumerable<object> FloorsOf(Building b, Access a) =>
            b.floors.Where(f => a.floors.Contains(f.floorId)).Select(f => new { f.floorId, f.name, f.floorNumber, buildingId = b.Id });

        [OperationContract]
        public string Getproprietorsbuilding(string proprietorId)
        {
            lock (db)
            {
                var p = ById(proprietorId);
                if (p == null || Expired(p)) return "";
                return Json(Accesses(p).Select(x => new
                {
                    x.building.Id, x.building.name, x.building.lnglat,
                    proprietorDoorInfos = DoorsOf(x.building, x.access), floorNumber = FloorsOf(x.building, x.access)
                }));
            }
        }

        [OperationContract]
        public string Getproprietorsfloornumber(string proprietorId)
        {
            lock (db)
            {
                var p = ById(proprietorId);
                return p == null ? "" : Json(Accesses(p).SelectMany(x => FloorsOf(x.building, x.access)));
            }
        }

        [OperationContract]
        public string Getproprietorsfloornumberforbuild(string proprietorId, string buildId)
        {
            lock (db)
            {
                var p = ById(proprietorId);
                return p == null ? "" : Json(Accesses(p).Where(x => x.building.Id == buildId).SelectMany(x => FloorsOf(x.building, x.access)));
            }
        }

        [OperationContract]
        public string getproprietorsdoors(string proprietorId)
        {
            lock (db)
            {
                var p = ById(proprietorId);
                return p == null || Expired(p) ? "" : Json(Accesses(p).SelectMany(x => DoorsOf(x.building, x.access)));
            }
        }

        /// <summary>
        /// Opens the door of this key for the proprietor of this key id: 1, or 0 when it is not theirs.
        /// </summary>
        [OperationContract]
        public int remoteopendoor(string door, string dalsatiaId)
        {
            lock (db)
            {
                var p = db.proprietors.FirstOrDefault(x => !string.IsNullOrEmpty(dalsatiaId) && x.dalsatiaId == dalsatiaId);
                var d = p == null || Expired(p) ? null : Accesses(p).SelectMany(x => DoorsOf(x.building, x.access)).FirstOrDefault(x => x.key == door);
                if (d == null) return 0;
                db.openLogs.Add(new OpenLog { doorid = d.doorid, userid = p.id, opentime = Now() });
                Console.WriteLine($"remote open: door {d.doorid} ({d.name}) for {p.name}");
                return 1;
            }
        }

        [OperationContract]
        public int WriteShakeOpenLog(string OwnerQrcodeOpenLogJson)
        {
            lock (db)
            {
                var log = JsonSerializer.Deserialize<OpenLog>(OwnerQrcodeOpenLogJson, Store.Json);
                if (log == null || ById(log.userid) == null) return 0;
                db.openLogs.Add(log);
                Console.WriteLine($"open log: door {log.doorid} by {log.userid} at {log.opentime}");
                return 1;
            }
        }

        [OperationContract]
        public string GetAppVersions()
        {
            lock (db) return Json(db.appVersions);
        }

        [OperationContract]
        public string GetPurposeAndCompanyFloor(string proprietorId)
        {
            lock (db)
            {
                var p = ById(proprietorId);
                if (p == null) return "";
                var buildings = p.access.Select(a => a.buildingId).ToList();
                return Json(new
                {
                    purpose = db.purposes,
                    companyFloorList = db.companies.Where(c => buildings.Contains(c.buildingId)).Select(c => new { c.Id, c.companyName, c.FloorNumber })
                });
            }
        }

        IEnumerable<Visitor> VisitorsOf(string proprietorId) =>
            db.visitors.Where(v => v.ProprietorId == proprietorId).OrderByDescending(v => Store.Day(v.VisitBeginTime));

        /// <summary>
        /// type 1 looks the proprietor's last visitor up by name, 2 by phone.
        /// </summary>
        [OperationContract]
        public string GetVisitorInfoByNameOrPhone(string nameOrPhone, int type, string proprietorId)
        {
            lock (db)
            {
                var v = VisitorsOf(proprietorId).FirstOrDefault(x => type == 1 ? x.Name == nameOrPhone : x.Phone == nameOrPhone);
                return v == null ? "" : Json(new { name = v.Name, phone = v.Phone, idnumber = v.IdNumber });
            }
        }

        [OperationContract]
        public string GetProprietorVisitHistory(string proprietorId, int startRow)
        {
            lock (db)
            {
                return Json(VisitorsOf(proprietorId).GroupBy(v => v.Phone).Select(g => g.First()).Skip(startRow).Take(20)
                    .Select(v => new { name = v.Name, phone = v.Phone, idnumber = v.IdNumber }));
            }
        }

        /// <summary>
        /// True when the phone may be invited (it is not on the blacklist).
        /// </summary>
        [OperationContract]
        public bool GetBlackList(string phone)
        {
            lock (db) return !db.blacklist.Contains(phone);
        }

        /// <summary>
        /// An invitation by the proprietor: a new visitor with a new invite code.
        /// </summary>
        [OperationContract]
        public string createvisitor(string visitorphone, string visitorname, bool withcar, string IdNumber, string proprietorId, DateTime visitBeginTime, DateTime visitEndTime, string autoAim, string autoFloor, string baseFlooId, string companyId)
        {
            lock (db)
            {
                if (ById(proprietorId) == null || db.blacklist.Contains(visitorphone)) return "";
                string code;
                do code = random.Next(100000, 1000000).ToString(); while (db.visitors.Any(v => v.InviteCode == code));
                db.visitors.Add(new Visitor
                {
                    VisitorId = Guid.NewGuid().ToString(), ProprietorId = proprietorId, Name = visitorname, Phone = visitorphone,
                    IdNumber = IdNumber ?? "", Withcar = withcar, VisitBeginTime = visitBeginTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    VisitEndTime = visitEndTime.ToString("yyyy-MM-dd HH:mm:ss"), InviteCode = code, CompanyId = companyId,
                    Floor = autoFloor, Purpose = autoAim, Permission = 1
                });
                Console.WriteLine($"visitor {visitorname} ({visitorphone}) invited, code {code}");
                return code;
            }
        }

        [OperationContract]
        public string GetVisitors(string proprietorId, int permision)
        {
            lock (db)
            {
                return Json(VisitorsOf(proprietorId).Where(v => v.Permission == permision).Select(v => new
                {
                    v.VisitorId, v.Name, v.Phone, v.IdNumber, WithcarDisplay = v.Withcar ? "是" : "否",
                    VisitBeginTime = Store.Day(v.VisitBeginTime).ToString("yyyy-MM-dd HH:mm:ss"),
                    VisitEndTime = Store.Day(v.VisitEndTime).ToString("yyyy-MM-dd HH:mm:ss")
                }));
            }
        }

        [OperationContract]
        public string PermitVisitor(string VisitorId, bool allow)
        {
            lock (db)
            {
                var v = db.visitors.FirstOrDefault(x => x.VisitorId == VisitorId);
                if (v == null) return "访客不存在";
                if (Store.Day(v.VisitEndTime) < DateTime.Now) return "访问已过期";
                v.Permission = allow ? 1 : 2;
                return allow ? "已通过 " + v.Name + " 的访问申请" : "已拒绝 " + v.Name + " 的访问申请";
            }
        }

        static bool Exception(AttRecord r) => r.LateTime > 0 || r.LeaveEarlyTime > 0 || r.AbsenceDay > 0 || r.OvertimeTime > 0;

        /// <summary>
        /// The records from beginTime to endTime: type 1 all of them, type 0 those with an exception
        /// (late, early leave, absence or overtime).
        /// </summary>
        [OperationContract]
        public string GetAttendenceRecords(string proprietorId, int type, string beginTime, string endTime)
        {
            lock (db)
            {
                var begin = DateTime.Parse(beginTime, CultureInfo.InvariantCulture);
                var end = DateTime.Parse(endTime, CultureInfo.InvariantCulture);
                return Json(db.attendance.Where(r => r.ProprietorId == proprietorId)
                    .Select(r => (r, day: Store.Day(r.AttDate)))
                    .Where(x => x.day >= begin && x.day <= end && (type == 1 || Exception(x.r)))
                    .OrderBy(x => x.day)
                    .Select(x => new
                    {
                        AttDate = x.day.ToString("yyyy-MM-ddTHH:mm:ss"), x.r.Onduty1, x.r.Onduty1Desc, x.r.Offduty1, x.r.Offduty1Desc,
                        x.r.Onduty2, x.r.Onduty2Desc, x.r.Offduty2, x.r.Offduty2Desc, x.r.LateTime, x.r.LeaveEarlyTime,
                        x.r.AbsenceDay, x.r.OvertimeTime, x.r.Notes
                    }));
            }
        }

        /// <summary>
        /// The note of the proprietor's record of that day ("yyyy-MM-dd HH:mm").
        /// </summary>
        [OperationContract]
        public bool SetAttendenceNotes(string proprietorId, string notes, string attendancedate)
        {
            lock (db)
            {
                var day = DateTime.Parse(attendancedate, CultureInfo.InvariantCulture).Date;
                var r = db.attendance.FirstOrDefault(x => x.ProprietorId == proprietorId && Store.Day(x.AttDate).Date == day);
                if (r == null) return false;
                r.Notes = notes;
                return true;
            }
        }
    }
}
