using System.Runtime.Serialization;

namespace x_commonOTOTOiOS
{
    /// <summary>
    /// The server will always return at least the result code indicating the result of the mobile API call
    /// in case the call succeeded and the client is supposed to hold further information - the success code,
    /// and the expectin object will be added to the transfer
    /// </summary>
    [DataContract]
    public class baseTransferObject
    {
        /// <summary>
        /// Key names are prefixed with the class name so they stay distinct from fields added by
        /// subclasses.
        /// </summary>
        [DataMember(Name = "baseTransferObjectResultCode")]
        public eResultCode ResultCode { get; set; }

        [DataMember(Name = "baseTransferObjectResultMessage")]
        public string ResultMessage { get; set; }
    }
}
