/*
 * Defines the data contracts for a unit's live view: a coordinate pair, a trip with its path, and
 * a unit's current readings and descriptions, each serialized under prefixed JSON keys such as
 * liveUnitSpeed. transferLive carries one liveUnit together with its alerts and trips. Readings
 * such as speed and fuel level are plain strings. DataContractJsonSerializer does not run
 * constructors or property initializers when reading, so the defaults here apply only to objects
 * built in code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using x_coreCustomerSuccess;

namespace x_commonOTOTOiOS
{
    /// <summary>
    /// A latitude and longitude pair, keyed clsCoordLat and clsCoordLng in JSON; it has no
    /// parameterless constructor, so code must supply both values.
    /// </summary>
    [DataContract]
    public class clsCoord
    {
        [DataMember(Name = "clsCoordLat")]
        public double lat { get; set; }

        [DataMember(Name = "clsCoordLng")]
        public double lng { get; set; }

        public clsCoord(double lat, double lng)
        {
            this.lat = lat;
            this.lng = lng;
        }
    }

    /// <summary>
    /// A past trip with its start and end times, addresses and duration as text, plus the list of
    /// coordinates along its path.
    /// </summary>
    [DataContract]
    public class liveTrip
    {
        [DataMember(Name = "TimestampStart")]
        public string TimestampStart { get; set; }

        [DataMember(Name = "TimestampEnd")]
        public string TimestampEnd { get; set; }

        [DataMember(Name = "AddressStart")]
        public string AddressStart { get; set; }

        [DataMember(Name = "AddressEnd")]
        public string AddressEnd { get; set; }

        [DataMember(Name = "Duration")]
        public string Duration { get; set; }

        [DataMember(Name = "Coordinates")]
        public List<clsCoord> Coordinates { get; set; } = new List<clsCoord>();

        public liveTrip(string startTime, string endTime, string addressStart, string addressEnd, string duration, List<clsCoord> coordinates)
        {
            TimestampStart = startTime;
            TimestampEnd = endTime;
            AddressStart = addressStart;
            AddressEnd = addressEnd;
            Duration = duration;
            // Replaces the default empty list with the caller's list, so passing null leaves
            // Coordinates null.
            Coordinates = coordinates;
        }
    }

    [DataContract]
    public class liveUnit
    {
        /// <summary>
        /// Leaves every property at its default, e.g. status disconnected and speed "0".
        /// </summary>
        public liveUnit() { }
        
		/// <summary>
		/// Copies each argument into the matching property without checks; null strings or a null
		/// location replace the defaults.
		/// </summary>
		public liveUnit(int iD, string driverName, string description, string modelDesription, string plateNumerDesription, string remarksDesription, string updateTime, int fleetID, long newesetAlertIndex, string newesetTripEndTime, clsCoord location, string unitName, string rPM, string speed, string fuelLevel, string batteryVoltage, string address, eUnitStatus status, eImmobilizerState immobilizerState, string engineHoursDescription, string gpsDescription, string headingDesription, string distanceDesription, string signalDesription)
		{
			ID = iD;
			DriverName = driverName;
			Description = description;
			ModelDesription = modelDesription;
			PlateNumerDesription = plateNumerDesription;
			RemarksDesription = remarksDesription;
			UpdateTime = updateTime;
			FleetID = fleetID;
			NewesetAlertIndex = newesetAlertIndex;
			NewesetTripEndTime = newesetTripEndTime;
			Location = location;
			UnitName = unitName;
			RPM = rPM;
			Speed = speed;
			FuelLevel = fuelLevel;
			BatteryVoltage = batteryVoltage;
			Address = address;
			Status = status;
			ImmobilizerState = immobilizerState;
			EngineHoursDescription = engineHoursDescription;
			GpsDescription = gpsDescription;
			HeadingDesription = headingDesription;
			DistanceDesription = distanceDesription;
			SignalDesription = signalDesription;
		}
		
		
		[DataMember(Name = "liveUnitID")]
        public int ID { get; set; }

        [DataMember(Name = "liveUnitDriverName")]
        public string DriverName { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitDescription")]
        public string Description { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitModelDesription")]
        public string ModelDesription { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitPlateNumerDesription")]
        public string PlateNumerDesription { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitRemarksDesription")]
        public string RemarksDesription { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitUpdateTime")]
        public string UpdateTime { get; set; } = string.Empty;

        /// <summary>
        /// Stays -1 unless a constructor argument sets it; NewesetAlertIndex does the same.
        /// </summary>
        [DataMember(Name = "liveUnitFleetID")]
        public int FleetID { get; set; } = -1;

        [DataMember(Name = "liveUnitNewesetAlertIndex")]
        public Int64 NewesetAlertIndex { get; set; } = -1;

        [DataMember(Name = "liveUnitNewesetTripEndTime")]
        public string NewesetTripEndTime { get; set; } = string.Empty;


        /// <summary>
        /// Objects made with the parameterless constructor start at 33.33, 33.33 until Location is
        /// set.
        /// </summary>
        [DataMember(Name = "liveUnitLocation")]
        public clsCoord Location { get; set; } = new clsCoord(33.33, 33.33);

        [DataMember(Name = "liveUnitUnitName")]
        public string UnitName { get; set; } = string.Empty;

        /// <summary>
        /// RPM, speed, fuel level and battery voltage are strings defaulting to "0", so clients
        /// receive text rather than numbers.
        /// </summary>
        [DataMember(Name = "liveUnitRPM")]
        public string RPM { get; set; } = "0";

        [DataMember(Name = "liveUnitSpeed")]
        public string Speed { get; set; } = "0";

        [DataMember(Name = "liveUnitFuelLevel")]
        public string FuelLevel { get; set; } = "0";

        [DataMember(Name = "liveUnitBatteryVoltage")]
        public string BatteryVoltage { get; set; } = "0";

        [DataMember(Name = "liveUnitAddress")]
        public string Address { get; set; } = string.Empty;

        /// <summary>
        /// A unit built without a status starts as disconnected.
        /// </summary>
        [DataMember(Name = "liveUnitStatus")]
        public eUnitStatus Status { get; set; } = eUnitStatus.disconnected;

        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value.
        /// </summary>
        [DataMember(Name = "liveUnitImmobilizerState")]
        public eImmobilizerState ImmobilizerState { get; set; }

        [DataMember(Name = "liveUnitEngineHoursDescription")]
        public string EngineHoursDescription { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitGpsDescription")]
        public string GpsDescription { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitHeadingDesription")]
        public string HeadingDesription { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitDistanceDesription")]
        public string DistanceDesription { get; set; } = string.Empty;

        [DataMember(Name = "liveUnitSignalDesription")]
        public string SignalDesription { get; set; } = string.Empty;


        /// <summary>
        /// Returns a new, empty list on each call.
        /// </summary>
        public static List<string> GetUnitColumns()
        {
            List<string> columns = new List<string>();           
            return columns;
        }
    }
}
