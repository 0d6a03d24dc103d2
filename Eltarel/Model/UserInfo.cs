/*
 * Holds the plain data shapes used around login, version checks and door logs: the stored user,
 * the proprietor as the service returns it, an app version entry and one door-open record. All
 * members are public get/set properties, so mapping by property name lines up with them without
 * extra code.
 */
using System.Collections.Generic;

namespace Eltarel.Model
{
    public delegate void LoginEvent(UserInfo info);

    /// <summary>
    /// The signed-in proprietor as stored locally (table userinfo).
    /// </summary>
    public class UserInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string password { get; set; }
        public string employeeid { get; set; }
        public string department { get; set; }
        public string createdate { get; set; }
        public string validdate { get; set; }
        public string dalsatiaId { get; set; }
        public string logintime { get; set; }
        public string buildingId { get; set; }
        public string buildingName { get; set; }
        /// <summary>
        /// canaddvisitor and canremoteopendoor are ints rather than bools, so a stored or JSON
        /// number such as 0 or 1 maps in without conversion.
        /// </summary>
        public int canaddvisitor { get; set; }
        public int canremoteopendoor { get; set; }
    }

    /// <summary>
    /// A proprietor as the web service returns it.
    /// </summary>
    public class ProprietorInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string employeeid { get; set; }
        public string department { get; set; }
        public string createdate { get; set; }
        public string validdate { get; set; }
        public string dalsatiaId { get; set; }
        public string devicesn { get; set; }
        public string buildingId { get; set; }
        public string buildingName { get; set; }
        public int canaddvisitor { get; set; }
        public int canremoteopendoor { get; set; }
    }

    public class AppVersion
    {
        public string Platform { get; set; }
        public string Version { get; set; }
        public string DownloadUrl { get; set; }
    }

    public class OpenLog
    {
        public string doorid { get; set; }
        public string userid { get; set; }
        public string opentime { get; set; }
    }
}
