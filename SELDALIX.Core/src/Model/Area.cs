/*
 * Defines the area tree that is stored in SQLite through SQLite-Net Extensions and exchanged as
 * JSON. It also defines plain JSON shapes for addresses, asset positions and an outgoing area
 * request. An Area reaches its parent either through the loaded ParentArea object or only through
 * ParentAreaId. BreadCrumb, CustomerId and Detail walk up that chain recursively: they use the
 * in-memory parent when present and otherwise load each ancestor from the repository, so a deep
 * area can cost one lookup per level. The area type is stored as text and turned back into the
 * enum on read. AreaToSend checks a type name against a fixed four-entry dictionary when Type is
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SELDALIX.Core.Model
{
    [Table("Area")]
    public class Area
    {
        /// <summary>
        /// The members are kept as their names in the AreaType string column and parsed back by
        /// AreaTypeView.
        /// </summary>
        public enum AreaTypes
        {
            CUSTOMER,
            FACILITY,
            BUILDING,
            FLOOR,
            FSN,//of type FSN (flexible sensor network)
            ROOM,
            EXTERIOR
        }

        public string Address { get; set; }
        public string Country { get; set; }
        public string TimeZoneId { get; set; }
        public int DstOffset { get; set; }
        public string ContactPerson { get; set; }
        public string FloorPlanId { get; set; }
        public string FloorPlanUrl { get; set; }
        [PrimaryKey]
        public string Id { get; set; }
        public bool IsFlexibleSensorNetwork { get; set; }

        /// <summary>
        /// Holds the enum name as text, defaulting to "ROOM". Any text is accepted here; a value
        /// that is not a member name only shows up when AreaTypeView reads it.
        /// </summary>
        public string AreaType { get; set; } = AreaTypes.ROOM.ToString();

        /// <summary>
        /// The extension library reads, inserts and deletes assets together with their area through
        /// these cascade operations.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.CascadeRead | CascadeOperation.CascadeInsert | CascadeOperation.CascadeDelete)]
        public List<Asset> Assets { get; set; } = new List<Asset>();

        /// <summary>
        /// Child areas are matched through their ParentArea relation. Unlike Assets and Gateways,
        /// no cascade operations are declared here.
        /// </summary>
        [OneToMany(InverseProperty = "ParentArea")]
        public List<Area> Areas { get; set; } = new List<Area>();

        /// <summary>
        /// Gateways cascade with the area like Assets, but they are left out of the JSON form.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.CascadeRead | CascadeOperation.CascadeInsert | CascadeOperation.CascadeDelete)]
        [JsonIgnore]
        public List<Gateway> Gateways { get; set; } = new List<Gateway>();

        public string Name { get; set; }

        /// <summary>
        /// A null value marks a root area, where the recursive properties below stop climbing.
        /// </summary>
        [ForeignKey(typeof(Area))]
        public string ParentAreaId { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Enum.Parse is called without ignoreCase, so "room" throws. So does a null AreaType,
        /// because ArgumentNullException derives from ArgumentException. Both cases are logged and
        /// fall back to ROOM.
        /// </summary>
        [JsonIgnore]
        [Ignore]
        public AreaTypes AreaTypeView
        {
            get
            {
                try
                {
                    return (AreaTypes)Enum.Parse(typeof(AreaTypes), AreaType);
                }
                catch (ArgumentException)
                {
                    Util.Log.Error("'{0}' is invalid Area Type", AreaType);
                    return AreaTypes.ROOM;
                }
            }
        }

        /// <summary>
        /// Joins names from the root down. For root "Site" with child "B1" and grandchild "F2", the
        /// grandchild yields "Site &gt; B1 &gt; F2". A root returns only its own Name.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public string BreadCrumb
        {
            get
            {
                if (ParentArea != null)
                    return ParentArea.BreadCrumb + " > " + Name;
                else if (ParentAreaId != null)
                    return Persistence.Repository.Instance.GetArea(ParentAreaId).BreadCrumb + " > " + Name;

                return Name;
            }
        }

        /// <summary>
        /// Resolves to the Id of the topmost ancestor, so the root area stands for the customer. An
        /// area with no parent returns its own Id.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public string CustomerId
        {
            get
            {
                if (ParentArea != null)
                    return ParentArea.CustomerId;
                else if (ParentAreaId != null)
                    return Persistence.Repository.Instance.GetArea(ParentAreaId).CustomerId;

                return Id;
            }
        }

        /// <summary>
        /// Builds one "TYPE: Name" line per level, root first and separated by Environment.NewLine.
        /// For example, a floor under building "B1" gives "BUILDING: B1", then a newline, then
        /// "FLOOR: F2".
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public string Detail
        {
            get
            {
                var myDetail = AreaType + ": " + Name;
                if (ParentArea != null)
                    return ParentArea.Detail + Environment.NewLine + myDetail;
                if (ParentAreaId != null)
                    return Persistence.Repository.Instance.GetArea(ParentAreaId).Detail + Environment.NewLine + myDetail;

                return myDetail;
            }
        }

        /// <summary>
        /// Follows only loaded ParentArea objects and never ParentAreaId, so the answer is the flag
        /// of the highest loaded ancestor. If the parent is not loaded, the area's own flag is
        /// returned.
        /// </summary>
        [JsonIgnore]
        public bool IsFSN
        {
            get
            {
                if (ParentArea != null)
                    return ParentArea.IsFSN;

                return IsFlexibleSensorNetwork;
            }
        }

        /// <summary>
        /// Ignored in JSON so the serializer does not follow the child-to-parent back reference of
        /// Areas; the JSON form carries only ParentAreaId.
        /// </summary>
        [ManyToOne(InverseProperty = "Areas")]
        [JsonIgnore]
        public Area ParentArea { get; set; }

        /// <summary>
        /// The parent slot shows empty brackets whenever ParentArea is not loaded, even if
        /// ParentAreaId is set.
        /// </summary>
        public override string ToString()
        {
            return "[" + Id + "] [" + ParentArea?.Id  + "] [" + Name + "] [" + Address + "]";
        }
    }

    /// <summary>
    /// Lower-case property names double as the JSON keys, since no JsonProperty attributes are
    /// given.
    /// </summary>
    public class Location
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Address
    {
        public Location location { get; set; }
    }

    public class FloorPlanPosition
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    /// <summary>
    /// The coordinates are nullable, so an absent or null JSON value stays null instead of becoming
    /// 0.
    /// </summary>
    public class GpsLocation
    {
        public double? lat { get; set; }
        public double? lng { get; set; }
    }

    /// <summary>
    /// Describes where one asset sits: its floor-plan point, its area, its device and optional GPS
    /// coordinates.
    /// </summary>
    public class AssetAddress
    {
        public string assetId { get; set; }
        public FloorPlanPosition floorPlanPosition { get; set; }
        public string areaId { get; set; }
        public string monitoredLocationName { get; set; }
        public string deviceVariant { get; set; }

        [JsonProperty(PropertyName = "gpsLocation")]
        public GpsLocation GpsLocation { get; set; }
        public string deviceId { get; set; }
    }

    /// <summary>
    /// Pairs an area's id, name and geographic address with the addresses of its assets.
    /// </summary>
    public class AreaAddress
    {
        public string name { get; set; }
        public string id { get; set; }
        public Address address { get; set; }

        public List<AssetAddress> Assets { get; set; }
    }

    /// <summary>
    /// Carries an area id together with the full postal address and coordinates of that area.
    /// </summary>
    public class AreaFull
    {
        public string id { get; set; }
        public AddressFull address { get; set; }
    }

    public class AddressFull
    {
        public string city { get; set; }
        public Location location { get; set; }
        public string state { get; set; }
        public string zipCode { get; set; }
        public string country { get; set; }
        public string address2 { get; set; }
        public string address1 { get; set; }
    }

    /// <summary>
    /// Outgoing request shape for creating an area under ParentId.
    /// </summary>
    public class AreaToSend
    {
        /// <summary>
        /// Holds only FACILITY, BUILDING, FLOOR and ROOM as keys. Field initializers run before any
        /// setter, so the dictionary is ready when a deserializer assigns Type.
        /// </summary>
        Dictionary<string, Area.AreaTypes> _AreaType = new Dictionary<string, Area.AreaTypes> { { "FACILITY", Area.AreaTypes.FACILITY }, { "BUILDING", Area.AreaTypes.BUILDING }, { "FLOOR", Area.AreaTypes.FLOOR }, { "ROOM", Area.AreaTypes.ROOM } };
        string _Type;

        public string ParentId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The setter looks the value up in AreaType, so only the four exact upper-case keys are
        /// accepted. Any other key throws KeyNotFoundException, and null throws
        /// ArgumentNullException. The stored text is the enum name, which equals the key: "FLOOR"
        /// maps to FLOOR and back to "FLOOR".
        /// </summary>
        public string Type
        {
            get { return _Type; }
            set
            {
              _Type = Enum.GetName(typeof(Area.AreaTypes), AreaType[value]);
            }
        }

        public Dictionary<string, Area.AreaTypes> AreaType
        {
            get
            {
                return _AreaType;
            }
        }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }

        /// <summary>
        /// Appends each non-empty part followed by ", " in the order City, State, ZipCode, Country,
        /// Address1, Address2. City "Lyon" with Country "FR" gives "Lyon, FR, ", with the trailing
        /// separator kept. If all parts are empty, the result is "".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();

            if (!string.IsNullOrEmpty(City))
                str.Append($"{City}, ");
            if (!string.IsNullOrEmpty(State))
                str.Append($"{State}, ");
            if (!string.IsNullOrEmpty(ZipCode))
                str.Append($"{ZipCode}, ");
            if (!string.IsNullOrEmpty(Country))
                str.Append($"{Country}, ");
            if (!string.IsNullOrEmpty(Address1))
                str.Append($"{Address1}, ");
            if (!string.IsNullOrEmpty(Address2))
                str.Append($"{Address2}, ");

            return str.ToString();
        }
    }
}
