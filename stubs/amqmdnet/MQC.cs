// Stand-in for the MQ .NET class IBM.WMQ.MQC: the documented values of the constants that the
// module names through it.
namespace IBM.WMQ
{
    /// <summary>
    /// Only these constants are declared, while the real IBM.WMQ.MQC carries the complete set of MQ
    /// constants, so code naming any other one builds only against the real library.
    /// </summary>
    public class MQC
    {
        public const int MQCMD_CREATE_CHANNEL = 23;
        public const int MQIACF_REPLACE = 1006;
        public const int MQIACH_XMIT_PROTOCOL_TYPE = 1501;
        public const int MQIACH_BATCH_SIZE = 1502;
        public const int MQIACH_DISC_INTERVAL = 1503;
        public const int MQIACH_SHORT_TIMER = 1504;
        public const int MQIACH_SHORT_RETRY = 1505;
        public const int MQIACH_LONG_TIMER = 1506;
        public const int MQIACH_LONG_RETRY = 1507;
        public const int MQIACH_PUT_AUTHORITY = 1508;
        public const int MQIACH_SEQUENCE_NUMBER_WRAP = 1509;
        public const int MQIACH_MAX_MSG_LENGTH = 1510;
        public const int MQIACH_CHANNEL_TYPE = 1511;
        public const int MQIACH_MCA_TYPE = 1517;
        public const int MQIACH_MR_COUNT = 1544;
        public const int MQIACH_MR_INTERVAL = 1545;
        public const int MQIACH_NPM_SPEED = 1562;
        public const int MQIACH_HB_INTERVAL = 1563;
        public const int MQIACH_BATCH_INTERVAL = 1564;
        public const int MQIACH_NETWORK_PRIORITY = 1565;
        public const int MQIACH_KEEP_ALIVE_INTERVAL = 1566;
        public const int MQIACH_SSL_CLIENT_AUTH = 1568;
        public const int MQIACH_HDR_COMPRESSION = 1575;
        public const int MQIACH_MSG_COMPRESSION = 1576;
        public const int MQCACH_CHANNEL_NAME = 3501;
        public const int MQCACH_DESC = 3502;
        public const int MQCACH_MODE_NAME = 3503;
        public const int MQCACH_TP_NAME = 3504;
        public const int MQCACH_XMIT_Q_NAME = 3505;
        public const int MQCACH_CONNECTION_NAME = 3506;
        public const int MQCACH_MCA_NAME = 3507;
        public const int MQCACH_SEC_EXIT_NAME = 3508;
        public const int MQCACH_MSG_EXIT_NAME = 3509;
        public const int MQCACH_SEND_EXIT_NAME = 3510;
        public const int MQCACH_RCV_EXIT_NAME = 3511;
        public const int MQCACH_SEC_EXIT_USER_DATA = 3513;
        public const int MQCACH_MSG_EXIT_USER_DATA = 3514;
        public const int MQCACH_SEND_EXIT_USER_DATA = 3515;
        public const int MQCACH_RCV_EXIT_USER_DATA = 3516;
        public const int MQCACH_USER_ID = 3517;
        public const int MQCACH_PASSWORD = 3518;
        public const int MQCACH_LOCAL_ADDRESS = 3520;
        public const int MQCACH_MCA_USER_ID = 3527;
        public const int MQCACH_MR_EXIT_NAME = 3534;
        public const int MQCACH_MR_EXIT_USER_DATA = 3535;
        public const int MQCACH_SSL_CIPHER_SPEC = 3544;
        public const int MQCACH_SSL_PEER_NAME = 3545;
    }
}
