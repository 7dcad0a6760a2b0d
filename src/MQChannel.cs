/*
 * Holds the settings of one channel in public fields and hands them out by attribute id, each
 * field but ChannelType under the id in its trailing comment. GetStrProperties answers the string
 * attributes and GetIntProperties the integer and enum ones; both return an array, so a single
 * value and a list such as the compression choices fit the same call. An id a method has no case
 * for gives an empty array. Both methods are virtual, so a derived class can answer further ids.
 */
namespace WebSphereMQ
{
    /// <summary>
    /// Channel data object, used as the model (-Like) of New-WMQChannel. It holds the attributes
    /// that every channel type has and answers the lookups under the ids New-WMQChannel sends them
    /// with; a class for one channel type adds its own attributes.
    /// </summary>
    public class MQChannel
    {
        /// <summary>
        /// Neither lookup method has a case for this field. Left unset it is 0, which no
        /// ChannelTypes member has.
        /// </summary>
        public MQC.ChannelTypes ChannelType; // MQIACH_CHANNEL_TYPE
        public string Description = null; // MQCACH_DESC
        public string SecurityExit = null; // MQCACH_SEC_EXIT_NAME
        public string SecurityUserData = null; // MQCACH_SEC_EXIT_USER_DATA
        public string SendExit = null; // MQCACH_SEND_EXIT_NAME
        public string SendUserData = null; // MQCACH_SEND_EXIT_USER_DATA
        public string ReceiveExit = null; // MQCACH_RCV_EXIT_NAME
        public string ReceiveUserData = null; // MQCACH_RCV_EXIT_USER_DATA
        public string SSLCipherSpecification = null; // MQCACH_SSL_CIPHER_SPEC
        public string SSLPeerName = null; // MQCACH_SSL_PEER_NAME
        /// <summary>
        /// Ids written as bare numbers, here and below, are matched as the same literals in
        /// GetIntProperties.
        /// </summary>
        public int BatchHeartbeat = 0; // 1567
        public int BatchInterval = 0; // MQIACH_BATCH_INTERVAL
        public int BatchSize = 0; // MQIACH_BATCH_SIZE
        /// <summary>
        /// Left unset, the monitoring and statistics fields are 0, their Off member.
        /// </summary>
        public MQC.ChannelMonitoringTypes ChannelMonitoring; // 122
        public MQC.ChannelStatisticsTypes ChannelStatistics; // 129
        public int ClusterWorkloadPriority = 0; // 1578
        public int ClusterWorkloadRank = 0; // 1577
        public int ClusterWorkloadWeight = 0; // 1579
        public MQC.DataConversionTypes DataConversion; // 1515
        public int DisconnectInterval = 0; // MQIACH_DISC_INTERVAL
        /// <summary>
        /// Starts as an empty array rather than null, so GetIntProperties hands back an empty array
        /// for it, never null.
        /// </summary>
        public MQC.HeaderCompressionTypes[] HeaderCompression = new MQC.HeaderCompressionTypes[0]; // MQIACH_HDR_COMPRESSION
        public int HeartbeatInterval = 0; // MQIACH_HB_INTERVAL
        public int KeepAliveInterval = 0; // MQIACH_KEEP_ALIVE_INTERVAL
        public int LongRetryCount = 0; // MQIACH_LONG_RETRY
        public int LongRetryInterval = 0; // MQIACH_LONG_TIMER
        public int MaximumMessageLength = 0; // MQIACH_MAX_MSG_LENGTH
        /// <summary>
        /// Left unset MCAType is 0, which no MCATypeTypes member has; the same holds for
        /// NonPersistentMessageSpeed, PutAuthority and TransportType below.
        /// </summary>
        public MQC.MCATypeTypes MCAType; // MQIACH_MCA_TYPE
        public MQC.MessageCompressionTypes[] MessageCompression = new MQC.MessageCompressionTypes[0]; // MQIACH_MSG_COMPRESSION
        public int MessageRetryCount = 0; // MQIACH_MR_COUNT
        public int MessageRetryInterval = 0; // MQIACH_MR_INTERVAL
        public int NetworkPriority = 0; // MQIACH_NETWORK_PRIORITY
        public MQC.NonPersistentMessageSpeedTypes NonPersistentMessageSpeed; // MQIACH_NPM_SPEED
        public MQC.PutAuthorityTypes PutAuthority; // MQIACH_PUT_AUTHORITY
        public int SequenceNumberWrap = 0; // MQIACH_SEQUENCE_NUMBER_WRAP
        public int ShortRetryCount = 0; // MQIACH_SHORT_RETRY
        public int ShortRetryInterval = 0; // MQIACH_SHORT_TIMER
        public MQC.SSLClientAuthTypes SSLClientAuthentication; // MQIACH_SSL_CLIENT_AUTH
        public MQC.TransmissionProtocolTypes TransportType; // MQIACH_XMIT_PROTOCOL_TYPE

        /// <summary>
        /// Returns the field as a one-element array, which holds null while that field is unset; an
        /// id with no case, such as any integer id, gives an empty array, so a caller can tell an
        /// unknown id (length 0) from an unset string (length 1, holding null).
        /// </summary>
        public virtual string[] GetStrProperties(int propertyid)
        {
            switch (propertyid)
            {
                case MQC.MQCACH_DESC:
                    return new string[] { Description };
                case MQC.MQCACH_SEC_EXIT_NAME:
                    return new string[] { SecurityExit };
                case MQC.MQCACH_SEC_EXIT_USER_DATA:
                    return new string[] { SecurityUserData };
                case MQC.MQCACH_SEND_EXIT_NAME:
                    return new string[] { SendExit };
                case MQC.MQCACH_SEND_EXIT_USER_DATA:
                    return new string[] { SendUserData };
                case MQC.MQCACH_RCV_EXIT_NAME:
                    return new string[] { ReceiveExit };
                case MQC.MQCACH_RCV_EXIT_USER_DATA:
                    return new string[] { ReceiveUserData };
                case MQC.MQCACH_SSL_CIPHER_SPEC:
                    return new string[] { SSLCipherSpecification };
                case MQC.MQCACH_SSL_PEER_NAME:
                    return new string[] { SSLPeerName };
                default:
                    return new string[0];
            }
        } // end GetStrProperties(int)

        /// <summary>
        /// Enum fields are returned as their integer values; the compression lists are returned
        /// whole, so an empty list gives an empty array.
        /// </summary>
        public virtual int[] GetIntProperties(int propertyid)
        {
            // Bare-number cases and MQC constant cases are compared alike; two cases with the same
            // value would not compile, so a new id must not repeat one already listed here.
            switch (propertyid)
            {
                case 1567:
                    return new int[] { BatchHeartbeat };
                case MQC.MQIACH_BATCH_INTERVAL:
                    return new int[] { BatchInterval };
                case MQC.MQIACH_BATCH_SIZE:
                    return new int[] { BatchSize };
                case 122:
                    return new int[] { (int)ChannelMonitoring };
                case 129:
                    return new int[] { (int)ChannelStatistics };
                case 1578:
                    return new int[] { ClusterWorkloadPriority };
                case 1577:
                    return new int[] { ClusterWorkloadRank };
                case 1579:
                    return new int[] { ClusterWorkloadWeight };
                case 1515:
                    return new int[] { (int)DataConversion };
                case MQC.MQIACH_DISC_INTERVAL:
                    return new int[] { DisconnectInterval };
                case MQC.MQIACH_HDR_COMPRESSION:
                    // The runtime lets an array of an int-based enum be viewed as int[], but C#
                    // allows that cast only through object; the array returned is the field's own
                    // array, not a copy, so a caller that writes into it changes
                    // HeaderCompression.
                    return (int[])(object)HeaderCompression;
                case MQC.MQIACH_HB_INTERVAL:
                    return new int[] { HeartbeatInterval };
                case MQC.MQIACH_KEEP_ALIVE_INTERVAL:
                    return new int[] { KeepAliveInterval };
                case MQC.MQIACH_LONG_RETRY:
                    return new int[] { LongRetryCount };
                case MQC.MQIACH_LONG_TIMER:
                    return new int[] { LongRetryInterval };
                case MQC.MQIACH_MAX_MSG_LENGTH:
                    return new int[] { MaximumMessageLength };
                case MQC.MQIACH_MCA_TYPE:
                    return new int[] { (int)MCAType };
                case MQC.MQIACH_MSG_COMPRESSION:
                    // Same view as for HeaderCompression; for example a field holding { ZlibFast,
                    // Rle } comes back as { 2, 1 }.
                    return (int[])(object)MessageCompression;
                case MQC.MQIACH_MR_COUNT:
                    return new int[] { MessageRetryCount };
                case MQC.MQIACH_MR_INTERVAL:
                    return new int[] { MessageRetryInterval };
                case MQC.MQIACH_NETWORK_PRIORITY:
                    return new int[] { NetworkPriority };
                case MQC.MQIACH_NPM_SPEED:
                    return new int[] { (int)NonPersistentMessageSpeed };
                case MQC.MQIACH_PUT_AUTHORITY:
                    return new int[] { (int)PutAuthority };
                case MQC.MQIACH_SEQUENCE_NUMBER_WRAP:
                    return new int[] { SequenceNumberWrap };
                case MQC.MQIACH_SHORT_RETRY:
                    return new int[] { ShortRetryCount };
                case MQC.MQIACH_SHORT_TIMER:
                    return new int[] { ShortRetryInterval };
                case MQC.MQIACH_SSL_CLIENT_AUTH:
                    return new int[] { (int)SSLClientAuthentication };
                case MQC.MQIACH_XMIT_PROTOCOL_TYPE:
                    return new int[] { (int)TransportType };
                default:
                    // Any id without a case lands here, MQIACH_CHANNEL_TYPE among them.
                    return new int[0];
            }
        } // end GetIntProperties(int)
    }
}
