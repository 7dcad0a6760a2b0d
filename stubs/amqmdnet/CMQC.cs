// Stand-in for the MQ .NET class IBM.WMQ.PCF.CMQC: the documented values of the constants that
// the module and this stand-in name.
namespace IBM.WMQ.PCF
{
    /// <summary>
    /// Declares only the constants listed here, unlike the real CMQC, which defines the full MQ
    /// constant set.
    /// </summary>
    public class CMQC
    {
        public const int MQCC_OK = 0;
        public const int MQCC_FAILED = 2;
        public const int MQRC_NONE = 0;
        public const int MQRC_Q_MGR_NAME_ERROR = 2058;
        public const int MQRC_UNKNOWN_OBJECT_NAME = 2085;
        public const int MQIA_DEF_PRIORITY = 6;
        public const int MQIA_DURABLE_SUB = 175;
        public const int MQIA_INHIBIT_PUB = 181;
        public const int MQIA_INHIBIT_SUB = 182;
        public const int MQIA_DEF_PUT_RESPONSE_TYPE = 184;
        public const int MQIA_TOPIC_DEF_PERSISTENCE = 185;
        public const int MQIA_PM_DELIVERY = 195;
        public const int MQIA_NPM_DELIVERY = 196;
        public const int MQIA_PROXY_SUB = 199;
        public const int MQIA_TOPIC_TYPE = 208;
        public const int MQIA_WILDCARD_OPERATION = 216;
        public const int MQIA_SUB_SCOPE = 218;
        public const int MQIA_PUB_SCOPE = 219;
        public const int MQCA_CREATION_DATE = 2004;
        public const int MQCA_CREATION_TIME = 2005;
        public const int MQCA_Q_MGR_NAME = 2015;
        public const int MQCA_ALTERATION_DATE = 2027;
        public const int MQCA_ALTERATION_TIME = 2028;
        public const int MQCA_CLUSTER_NAME = 2029;
        public const int MQCA_SERVICE_NAME = 2077;
        public const int MQCA_TOPIC_NAME = 2092;
        public const int MQCA_TOPIC_DESC = 2093;
        public const int MQCA_TOPIC_STRING = 2094;
        public const int MQCA_MODEL_DURABLE_Q = 2096;
        public const int MQCA_MODEL_NON_DURABLE_Q = 2097;
    }
}
