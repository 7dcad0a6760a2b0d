// Stand-in for the MQ .NET class IBM.WMQ.PCF.CMQCFC: the documented values of the PCF constants
// that the module and this stand-in name.
namespace IBM.WMQ.PCF
{
    /// <summary>
    /// Only these PCF constants exist here, whereas the real CMQCFC declares the complete set of
    /// command, parameter and reason codes.
    /// </summary>
    public class CMQCFC
    {
        public const int MQCMD_CHANGE_Q_MGR = 1;
        public const int MQCMD_CREATE_CHANNEL = 23;
        public const int MQCMD_CREATE_LISTENER = 95;
        public const int MQCMD_CREATE_SERVICE = 151;
        public const int MQCMD_CHANGE_TOPIC = 170;
        public const int MQIACF_REPLACE = 1006;
        public const int MQIACF_PUBSUB_PROPERTIES = 1271;
        public const int MQIACF_DESTINATION_CLASS = 1273;
        public const int MQIACF_VARIABLE_USER_ID = 1277;
        public const int MQIACF_REQUEST_ONLY = 1280;
        public const int MQIACF_PUB_PRIORITY = 1283;
        public const int MQIACF_WILDCARD_SCHEMA = 1288;
        public const int MQIACF_SUB_LEVEL = 1307;
        public const int MQIACH_NAME_COUNT = 1513;
        public const int MQIACH_SESSION_COUNT = 1518;
        public const int MQIACH_ADAPTER = 1519;
        public const int MQIACH_COMMAND_COUNT = 1520;
        public const int MQCACF_SUB_NAME = 3152;
        public const int MQCACF_DESTINATION_Q_MGR = 3153;
        public const int MQCACF_DESTINATION = 3154;
        public const int MQCACF_SUB_USER_ID = 3156;
        public const int MQCACF_SUB_USER_DATA = 3159;
        public const int MQCACF_SUB_SELECTOR = 3160;
        public const int MQCACH_CHANNEL_NAME = 3501;
        public const int MQCACH_MODE_NAME = 3503;
        public const int MQCACH_TP_NAME = 3504;
        public const int MQCACH_CONNECTION_NAME = 3506;
        public const int MQCACH_USER_ID = 3517;
        public const int MQCACH_PASSWORD = 3518;
        public const int MQCACH_LOCAL_ADDRESS = 3520;
        public const int MQCACH_LOCAL_NAME = 3521;
        public const int MQCACH_LISTENER_NAME = 3554;
        public const int MQRCCF_COMMAND_FAILED = 3008;
        public const int MQRCCF_OBJECT_ALREADY_EXISTS = 4001;
        public const int MQBACF_ACCOUNTING_TOKEN = 7010;
        public const int MQBACF_DESTINATION_CORREL_ID = 7015;
        public const int MQBACF_SUB_ID = 7016;
    }
}
