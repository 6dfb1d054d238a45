/*
 * Holds the live state of one unit for display: times, position, unit and driver names, address,
 * status, and four readings, each stored as a label and a 0 to 100 gauge level. The two
 * constructors that take raw strings parse the position with updateLocation and turn each reading
 * into a percentage of its maximum with getGaugeLevel; they also reformat the fuel and battery
 * labels to two decimals. The JSON constructor takes labels and levels as already computed, and
 * the parameterless one fills placeholders.
 */
using Android.Gms.Maps.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using x_commonOTOTOiOS;

namespace draleBex.Data
{
    public class liveUnits
    {
        /// <summary>
        /// Full-scale values for the gauges: a reading is divided by its constant and multiplied by
        /// 100.
        /// </summary>
        private const double MAX_RPM_LEVEL = 9999;
        private const double MAX_SPEED_LEVEL = 180;
        private const double MAX_FUEL_LEVEL = 50;
        private const double MAX_BATTERY_VOLTAGE_LEVEL = 15;
        public int ID { get; set; }
        public string PriraliaUpdateTime { get; set; } = string.Empty;
        public string UnitTransmittedTime { get; set; } = string.Empty;
        public LatLng Location { get; set; } = new LatLng(33, 33);
        public string UnitName { get; set; } = string.Empty;
        public string DriverName { get; set; } = string.Empty;
        public string RPMLabel { get; set; } = "0";
        public int RPMGaugeLevel { get; set; }
        public string SpeedLabel { get; set; } = "0";
        public int SpeedGaugeLevel { get; set; }
        public string FuelLevelLabel { get; set; } = "0";
        public int FuelLevelGaugeLevel { get; set; }
        public string BatteryVoltageLabel { get; set; } = "0";
        public int BatteryGaugeLevel { get; set; }
        public string Address { get; set; } = string.Empty;
        public eUnitStatus Status { get; set; }


        /// <summary>
        /// Leaves Status at the default value of eUnitStatus; the next overload sets it.
        /// </summary>
        public liveUnits(int id, string priraliaUpdateTimeStamp, string unitTransmitiontimeStamp, string location, string unitName, string driverName, string rpm, string speed, string fuelLevel, string batteryVoltage, string address)
        {
            this.ID = id;
            this.PriraliaUpdateTime = priraliaUpdateTimeStamp;
            this.UnitTransmittedTime = unitTransmitiontimeStamp;
            updateLocation(location);
            this.UnitName = unitName;
            this.DriverName = driverName;
            this.RPMLabel = rpm;
            // The RPM and speed labels keep the raw text unformatted.
            this.RPMGaugeLevel = getGaugeLevel(rpm, MAX_RPM_LEVEL);
            this.SpeedLabel = speed;
            this.SpeedGaugeLevel = getGaugeLevel(speed, MAX_SPEED_LEVEL);

            if (fuelLevel == "" || fuelLevel == "-")
            {
                this.FuelLevelLabel = fuelLevel;
                this.FuelLevelGaugeLevel = 0;
            }
            else
            {              
                this.FuelLevelLabel = string.Format("{0:n2}", Convert.ToDouble(fuelLevel));             
                this.FuelLevelGaugeLevel = getGaugeLevel(fuelLevel, MAX_FUEL_LEVEL);
            }

            // No battery reading ("" or "-") keeps its raw text, as the fuel reading does.
            this.BatteryVoltageLabel = (batteryVoltage == "" || batteryVoltage == "-") ? batteryVoltage : string.Format("{0:n2}", Convert.ToDouble(batteryVoltage));
            // For "" or "-" the level comes out 0: "-" is checked first, and "" fails to parse
            // inside getGaugeLevel.
            this.BatteryGaugeLevel = getGaugeLevel(batteryVoltage, MAX_BATTERY_VOLTAGE_LEVEL);

            this.Address = address;
        }

        public liveUnits(int id, string priraliaUpdateTime, string unitTransmittedTime, string location, string unitName, string driverName, string rpm, string speed, string fuelLevel, string batteryVoltage, string address, eUnitStatus status)
        {
            this.ID = id;
            this.PriraliaUpdateTime = priraliaUpdateTime;
            this.UnitTransmittedTime = unitTransmittedTime;
            updateLocation(location);
            this.UnitName = unitName;
            this.DriverName = driverName;
            this.RPMLabel = rpm;
            this.RPMGaugeLevel = getGaugeLevel(rpm, MAX_RPM_LEVEL);
            this.SpeedLabel = speed;
            this.SpeedGaugeLevel = getGaugeLevel(speed, MAX_SPEED_LEVEL);

            if (fuelLevel == "" || fuelLevel == "-")
            {
                this.FuelLevelLabel = fuelLevel;
                this.FuelLevelGaugeLevel = 0;
            }
            else
            {
                this.FuelLevelLabel = string.Format("{0:n2}", Convert.ToDouble(fuelLevel));
                this.FuelLevelGaugeLevel = getGaugeLevel(fuelLevel, MAX_FUEL_LEVEL);
            }

            // No battery reading ("" or "-") keeps its raw text, as the fuel reading does.
            this.BatteryVoltageLabel = (batteryVoltage == "" || batteryVoltage == "-") ? batteryVoltage : string.Format("{0:n2}", Convert.ToDouble(batteryVoltage));
            this.BatteryGaugeLevel = getGaugeLevel(batteryVoltage, MAX_BATTERY_VOLTAGE_LEVEL);

            this.Address = address;
            this.Status = status;
        }

        /// <summary>
        /// Json.NET passes the stored labels and levels through as they are; nothing is parsed or
        /// reformatted.
        /// </summary>
        [JsonConstructor]
        public liveUnits(int iD, string priraliaUpdateTime, string unitTransmittedTime, LatLng location, string unitName, string driverName, string rPMLabel,
                        int rPMGaugeLevel, string speedLabel, int speedGaugeLevel, string fuelLevelLabel, int fuelLevelGaugeLevel, string batteryVoltageLabel, int batteryGaugeLevel, string address, eUnitStatus status)
        {
            this.ID = iD;
            this.PriraliaUpdateTime = priraliaUpdateTime;
            this.UnitTransmittedTime = unitTransmittedTime;
            this.Location = location;
            this.UnitName = unitName;
            this.DriverName = driverName;
            this.RPMLabel = rPMLabel;
            this.RPMGaugeLevel = rPMGaugeLevel;
            this.SpeedLabel = speedLabel;
            this.SpeedGaugeLevel = speedGaugeLevel;
            this.FuelLevelLabel = fuelLevelLabel;
            this.FuelLevelGaugeLevel = fuelLevelGaugeLevel;
            this.BatteryVoltageLabel = batteryVoltageLabel;
            this.BatteryGaugeLevel = batteryGaugeLevel;
            this.Address = address;
            this.Status = status;
        }

        public liveUnits()
        {
            this.ID = 0;
            this.PriraliaUpdateTime = "";
            this.UnitTransmittedTime = "";
            this.Location = new LatLng(35, 24);
            this.UnitName = "";
            this.DriverName = "";
            this.RPMLabel = "0";
            this.RPMGaugeLevel = 0;
            this.SpeedLabel = "0";
            this.SpeedGaugeLevel = 0;
            this.FuelLevelLabel = "0";
            this.FuelLevelGaugeLevel = 0;
            this.BatteryVoltageLabel = "0";
            this.BatteryGaugeLevel = 0;
            this.Address = "";
            this.Status = x_commonOTOTOiOS.eUnitStatus.disconnected;
        }

        /// <summary>
        /// Expects text with one wrapping character at each end and latitude and longitude
        /// separated by a comma, so "(32.1,34.8)" becomes LatLng(32.1, 34.8). Any exception,
        /// whether from null, text shorter than two characters, a missing comma or non-numeric
        /// parts, gives (0, 0).
        /// </summary>
        private void updateLocation(string location)
        {
            try
            {
                location = location.Remove(0, 1);
                location = location.Remove(location.Length - 1, 1);
                string[] latLng = location.Split(new string[] { "," }, StringSplitOptions.None);

                this.Location = new LatLng(Convert.ToDouble(latLng[0]), Convert.ToDouble(latLng[1]));
            }
            catch
            {
                this.Location = new LatLng(0, 0);
            }

        }

        /// <summary>
        /// Returns the reading as a rounded percentage of constMaxLevel. For example, speed "90"
        /// with a maximum of 180 gives 50. "200" gives 111, which is out of range and becomes 0, as
        /// does any negative result. "-" and unparsable text give 0, and null converts to 0.0,
        /// which also gives 0.
        /// </summary>
        private int getGaugeLevel(string strLevel, double constMaxLevel)
        {
            if(strLevel == "-")
            {
                return 0;
            }
            try
            {
                // Convert.ToInt32 rounds halves to even, so 12.5 becomes 12. Only FormatException
                // is caught below; any other exception reaches the constructor.
                var level = Convert.ToInt32((Convert.ToDouble(strLevel) / constMaxLevel) * 100);

                if(level > 100 || level < 0)
                {
                    return 0;
                }

                return level;
            }
            catch (FormatException)
            {

            }

            return 0;
        }
    }
}
