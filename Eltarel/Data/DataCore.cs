/*
 * Wraps the platform's SQLite access in typed reads and writes of the app's tables: settings kept
 * as name/value rows, the signed-in user, buildings, doors, floors, queued open logs and visitor
 * invitations. Reads map columns onto model properties by name, so each query must return a column
 * for every public property of its model. The Save methods for user, buildings, doors and floors
 * delete the whole table before inserting through Insert, so each holds only the latest set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eltarel.Model;
using Xamarin.Forms;

namespace Eltarel.Data
{
    /// <summary>
    /// The app's local data, kept in the platform's SQLite database (IDataCore).
    /// </summary>
    public class DataCore
    {
        /// <summary>
        /// Holds one value of a setting row.
        /// </summary>
        class Setting
        {
            public string value { get; set; }
        }

        /// <summary>
        /// Fetched once per DataCore in the constructor; every query and write goes through it.
        /// </summary>
        readonly IDataCore db;

        public DataCore()
        {
            db = DependencyService.Get<IDataCore>();
        }

        public string DeviceSN
        {
            // Read through on each access, not cached here.
            get { return db.DeviceSN(); }
        }

        string GetSetting(string name)
        {
            // An unknown name gives no rows, so the getter returns "" rather than null.
            var rows = db.ExecQuery<Setting>("SELECT value FROM setting WHERE name = ?", name);
            return rows.Count > 0 ? rows[0].value : "";
        }

        void SaveSetting(string name, string value)
        {
            // Null is stored as "", so GetSetting's property mapping never meets a DBNull.
            db.ExecNonQuery("INSERT OR REPLACE INTO setting (name, value) VALUES (?, ?)", name, value ?? "");
        }

        /// <summary>
        /// Inserts each row into the table whose columns are the row type's properties; a null
        /// value is stored as "".
        /// </summary>
        int Insert<T>(string table, IEnumerable<T> rows)
        {
            var props = typeof(T).GetProperties();
            // For Building this builds "INSERT INTO building (Id, name) VALUES (?, ?)"; the values
            // below come from the same props array, so they stay in column order.
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                string.Join(", ", props.Select(p => p.Name)), string.Join(", ", props.Select(p => "?")));
            int count = 0;
            foreach (T row in rows)
            {
                // The count sums the rows SQLite reports, e.g. two buildings inserted give 2.
                count += db.ExecNonQuery(sql, props.Select(p => p.GetValue(row) ?? "").ToArray());
            }
            return count;
        }

        public string GetLoginUrl() { return GetSetting("loginurl"); }
        public void SaveLoginUrl(string url) { SaveSetting("loginurl", url); }
        public string GetLnglat() { return GetSetting("lnglat"); }
        public void SaveLnglat(string lnglat) { SaveSetting("lnglat", lnglat); }
        public string GetCurrentBuild() { return GetSetting("currentbuild"); }
        public void SaveCurrentBuild(string buildId) { SaveSetting("currentbuild", buildId); }
        public void DeleteCurrentBuild() { db.ExecNonQuery("DELETE FROM setting WHERE name = ?", "currentbuild"); }

        /// <summary>
        /// The stored user, or an empty one (id "") when nobody is signed in.
        /// </summary>
        public UserInfo GetUserInfo()
        {
            var rows = db.ExecQuery<UserInfo>("SELECT * FROM userinfo");
            // Callers can test id for "" instead of checking for null.
            return rows.Count > 0 ? rows[0] : new UserInfo { id = "" };
        }

        public void SaveUserInfo(UserInfo info)
        {
            // Deleting first keeps a single user row, since GetUserInfo reads only the first.
            DeleteUserInfo();
            Insert("userinfo", new[] { info });
        }

        public void DeleteUserInfo() { db.ExecNonQuery("DELETE FROM userinfo"); }

        /// <summary>
        /// True when the stored data was not synced today (logintime is stamped at each sync).
        /// </summary>
        public bool NeedReLogin()
        {
            DateTime time;
            // An empty or unparseable logintime counts as stale, as does any time whose date is
            // not today.
            return !DateTime.TryParse(GetUserInfo().logintime, out time) || time.Date != DateTime.Today;
        }

        public List<Building> GetBuild()
        {
            // Ordering by rowid returns buildings in the order SaveBuild inserted them.
            return db.ExecQuery<Building>("SELECT Id, name FROM building ORDER BY rowid");
        }

        public void SaveBuild(List<ProprietorBuilding> buildings)
        {
            DeleteBuild();
            // Only Id and name are kept; the lnglat, doors and floors of each ProprietorBuilding
            // are not stored here.
            Insert("building", buildings.Select(b => new Building { Id = b.Id, name = b.name }));
        }

        public void DeleteBuild() { db.ExecNonQuery("DELETE FROM building"); }

        public List<Doors> GetDoors() { return db.ExecQuery<Doors>("SELECT * FROM doors"); }

        public List<Doors> GetDoorsForBuild(string buildId)
        {
            return db.ExecQuery<Doors>("SELECT * FROM doors WHERE buildId = ?", buildId);
        }

        public void SaveDoorsForBuild(List<Doors> doors)
        {
            DeleteDoors();
            Insert("doors", doors);
        }

        public void DeleteDoors() { db.ExecNonQuery("DELETE FROM doors"); }

        public List<FloorNumber> GetFloorForBuild(string buildId)
        {
            return db.ExecQuery<FloorNumber>("SELECT * FROM floor WHERE buildingId = ?", buildId);
        }

        public void SaveFloorForBuild(List<FloorNumber> floors)
        {
            // Every floor row is deleted, not only those of one building.
            db.ExecNonQuery("DELETE FROM floor");
            Insert("floor", floors);
        }

        /// <summary>
        /// True when at least one row was inserted.
        /// </summary>
        public bool AddOpenLog(OpenLog log) { return Insert("openlog", new[] { log }) > 0; }

        /// <summary>
        /// Hands over the queued open logs and empties the queue.
        /// </summary>
        public List<OpenLog> GetAllOpenLog()
        {
            var logs = db.ExecQuery<OpenLog>("SELECT * FROM openlog");
            // Emptied right after reading, so a later call returns only logs added since.
            db.ExecNonQuery("DELETE FROM openlog");
            return logs;
        }

        public void SaveVisitorInvitation(VisitorInvitation invitation) { Insert("visitorinvitation", new[] { invitation }); }

        /// <summary>
        /// The stored invitations, newest first.
        /// </summary>
        public List<VisitorInvitation> GetVisitorInvitation()
        {
            // create_time is compared as text; rowid DESC puts the later insert first when times
            // are equal.
            return db.ExecQuery<VisitorInvitation>("SELECT * FROM visitorinvitation ORDER BY create_time DESC, rowid DESC");
        }

        public void DeleteVisitorInvitation(string id) { db.ExecNonQuery("DELETE FROM visitorinvitation WHERE id = ?", id); }
        public void DeleteVisitorInvitationAll() { db.ExecNonQuery("DELETE FROM visitorinvitation"); }
    }
}
