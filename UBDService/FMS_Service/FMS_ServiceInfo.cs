/// <summary>
/// Vehicle, event, track and trip records that FMServiceUtility packs
/// </summary>
namespace FMS_Service
{
    /// <summary>
    /// Only public fields, with no constructor or logic: each string field starts as null and
    /// recindex as 0 until whoever fills the record assigns them.
    /// </summary>
    public class UnitInfo2
    {
        public int recindex;
        /// <summary>
        /// Every field after recindex is a string, so this class neither checks nor converts any of
        /// these values.
        /// </summary>
        public string unitid;
        public string vehiclename;
        public string hasobd;
        public string ifonline;
        public string vehiclestate;
        public string lastposdatetime;
        public string lastaccstate;
        public string lastlatitude;
        public string lastlongitude;
        public string lastdirection;
        public string lastresource;
        public string lastlocation;
        public string eventcount;
        public string add2watched;
    }

    public class VehicleInfo2
    {
        public string unitid;
        public string vehiclename;
        public string sim;
        public string driver;
        public string obdtype;
        public string manufacturer;
        public string year;
    }

    /// <summary>
    /// Three fields are int (recindex, poslogid, messageread). The rest are strings that stay null
    /// until assigned.
    /// </summary>
    public class EventInfo2
    {
        public int recindex;
        public int poslogid;
        public string unitid;
        public string vehiclename;
        public string add2watched;
        public string posdatetime;
        public string latitude;
        public string longitude;
        public string direction;
        public string resource;
        public string location;
        public string reportid;
        public int messageread;
        public string satellite;
        public string batteryvolt;
        public string mainpowervolt;
        public string OBDERPM;
        public string OBDECT;
        public string OBDDTC;
        public string gfindex;
        public string gfname;
    }

    /// <summary>
    /// Like UnitInfo2, only recindex is an int. tripno and every other value remain strings, null
    /// by default.
    /// </summary>
    public class TrackInfo2
    {
        public int recindex;
        public string unitid;
        public string time;
        public string latitude;
        public string longitude;
        public string direction;
        public string speed;
        public string location;
        public string reportid;
        public string tripno;
    }

    /// <summary>
    /// Every field is a string, including the counts and the min/max pairs, so nothing in this
    /// class holds them as numbers or keeps a min below its max.
    /// </summary>
    public class TripInfo2
    {
        public string eventcount;
        public string mileagekm;
        public string drivetime;
        public string idletime;
        public string speedmax;
        public string obd_speedmax;
        public string obd_rpmmin;
        public string obd_rpmmax;
        public string obd_voltmin;
        public string obd_voltmax;
        public string obd_tempmin;
        public string obd_tempmax;
        public string obd_mileagekm;
        public string obd_fuelliter;
        public string obd_literper100km;
    }

    /// <summary>
    /// SpeedInfo2 through FuelInfo2 share one shape: a time string paired with a single reading
    /// string. The classes have nothing in common beyond that shape.
    /// </summary>
    public class SpeedInfo2
    {
        public string time;
        public string aSpeed;
    }

    public class MileInfo2
    {
        public string time;
        public string aMile;
    }

    public class TempInfo2
    {
        public string time;
        public string aTemp;
    }

    public class RpmInfo2
    {
        public string time;
        public string aRpm;
    }

    public class VoltInfo2
    {
        public string time;
        public string aVolt;
    }

    public class FuelInfo2
    {
        public string time;
        public string aFuel;
    }
}
