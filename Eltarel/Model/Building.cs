using System.Collections.Generic;

namespace Eltarel.Model
{
    public class Building
    {
        public string Id { get; set; }
        public string name { get; set; }
    }

    public class BuildingLnglat
    {
        public string Id { get; set; }
        public string lnglat { get; set; }
        public double miles { get; set; }
    }

    /// <summary>
    /// A building with the proprietor's doors and floors in it, as the web service returns it.
    /// </summary>
    public class ProprietorBuilding
    {
        public string Id { get; set; }
        public string name { get; set; }
        public string lnglat { get; set; }
        public List<ProprietorDoorInfo> proprietorDoorInfos { get; set; }
        public List<FloorNumber> floorNumber { get; set; }
    }

    /// <summary>
    /// The four daily windows in which a door opens.
    /// </summary>
    public abstract class DoorWindows
    {
        public string validbegin1 { get; set; }
        public string validbegin2 { get; set; }
        public string validbegin3 { get; set; }
        public string validbegin4 { get; set; }
        public string validend1 { get; set; }
        public string validend2 { get; set; }
        public string validend3 { get; set; }
        public string validend4 { get; set; }
    }

    public class ProprietorDoorInfo : DoorWindows
    {
        public string doorid { get; set; }
        public string name { get; set; }
        public string location { get; set; }
        public string online { get; set; }
        public string key { get; set; }
        public int Type { get; set; }
    }

    /// <summary>
    /// A door as stored locally (table doors); the windows hold the time of day only.
    /// </summary>
    public class Doors : DoorWindows
    {
        public string doorid { get; set; }
        public string name { get; set; }
        public string location { get; set; }
        public int online { get; set; }
        public string sdkkey { get; set; }
        public int type { get; set; }
        public string buildId { get; set; }
    }

    public class FloorNumber
    {
        public string floorId { get; set; }
        public string name { get; set; }
        public int floorNumber { get; set; }
        public string buildingId { get; set; }
    }

    /// <summary>
    /// A row of the remote-open door list.
    /// </summary>
    public class DoorItem
    {
        public string DoorId { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string StatusImage { get; set; }
        public string SdkKey { get; set; }
        public bool Online { get; set; }
    }
}
