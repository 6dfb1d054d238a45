using System.Runtime.Serialization;
// define enums and set constants to match server's
#region Enums            
namespace x_commonOTOTOiOS
{
	/// <summary>
	/// The values must stay as they are, since they match the server's codes.
	/// </summary>
	[DataContract]
	public enum eUnitStatus
	{
		off = 0,
		on = 1,
		moving = 3,
		stop = 4,
		idle = 5,
        /// <summary>
        /// Value 2 is unused, and disconnected sits far outside the normal range.
        /// </summary>
        disconnected = 999,
        // Not server codes: map pins the app can show for a unit in service or in an emergency.
        UNDERSERVICE = 1000,
        EMERGENCY = 1001,
	}
    [DataContract]
    public enum eImmobilizerState
	{
        Not_Configured = 0,
        Mobilized = 1,
        Immobilized = 2,
        HasActionMobilized = 3,
        HasActionImmobilized = 4
    }

    [DataContract]
    public enum eAlertSeverity
    {
        advisory = 1,
        caution = 2,
        warning = 3
    }

    [DataContract]
	public enum eResultCode
	{
		Valid = 200,
		Expired = 300,
		InValid = 400,
		Unauthorized = 401,
		NoLiveUnit = 600
	}
	[DataContract]
	public enum eCellSearchType
	{
		/// <summary>
		/// Only unit marks a leaf; every other value is treated as a collapsableNode with children.
		/// </summary>
		fleet = 0,
		group = 1,
		unit = 2
	}
}
#endregion
