using System;
using System.Collections.ObjectModel;

namespace Eltarel.Model
{
    public enum ExceptAttention
    {
        NoException,
        AllException,
        Late,
        EarlyLeave,
        Absent,
        OverTime
    }

    /// <summary>
    /// One day's attendance as the web service returns it; the times are in minutes, AbsenceDay in
    /// days and OvertimeTime in hours.
    /// </summary>
    public class AttRecord
    {
        public DateTime AttDate { get; set; }
        public string Onduty1 { get; set; }
        public string Onduty1Desc { get; set; }
        public string Offduty1 { get; set; }
        public string Offduty1Desc { get; set; }
        public string Onduty2 { get; set; }
        public string Onduty2Desc { get; set; }
        public string Offduty2 { get; set; }
        public string Offduty2Desc { get; set; }
        public int LateTime { get; set; }
        public int LeaveEarlyTime { get; set; }
        public float AbsenceDay { get; set; }
        public float OvertimeTime { get; set; }
        public string Notes { get; set; }
    }

    public class AttListItem
    {
        public string AttDate { get; set; }
        public string AttNote { get; set; }
        public string Day { get; set; }
        public string Late { get; set; }
        public string LeaveEarly { get; set; }
        public string Onduty { get; set; }
        public string Offduty { get; set; }
        public string TitleColor { get; set; }
    }

    /// <summary>
    /// One month's rows under its header in the grouped list.
    /// </summary>
    public class AttListItemGroup : ObservableCollection<AttListItem>
    {
        public string GroupDate { get; set; }
    }
}
