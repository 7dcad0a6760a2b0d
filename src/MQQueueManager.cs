/*
 * Stands for one queue manager of this machine: its name, a set of attribute fields, readable
 * labels for attribute ids, and a connection opened on demand. GetPropertyDescription turns an
 * attribute id into one of the label constants for use in messages. GetConnection opens the
 * connection through the IBM.WMQ client on its first successful call and hands the same connection
 * back afterwards, so Name must be set before that call, and a later change to Name does not
 * reconnect. Nothing in this class reads attribute values from the queue manager; the fields hold
 * only what a caller puts in them.
 */
using System.Management.Automation;
using IBM.WMQ;

namespace WebSphereMQ
{
    /// <summary>
    /// Queue manager data object: the name of a queue manager of this machine, the attributes that
    /// Set-WMQQueueManager changes, and the connection that the cmdlets send their requests on.
    /// </summary>
    public class MQQueueManager
    {
        /// <summary>
        /// Null until set; GetMatchingQmgrsByName fills it from the Name= line of mqs.ini.
        /// GetConnection trims surrounding blanks from it before connecting, and needs it to be
        /// non-null at that point.
        /// </summary>
        public string Name = null;
        /// <summary>
        /// Each field from here to TriggerInterval has a trailing comment naming its MQ id; look up
        /// that name in the case comments of GetPropertyDescription to find its label. Int fields
        /// start at 0, string fields at null, and enum fields at their 0 value.
        /// </summary>
        public MQC.AccountingConnOverrideTypes AccountingConnOverride; // MQIA_ACCOUNTING_CONN_OVERRIDE
        public int AccountingInterval = 0; // MQIA_ACCOUNTING_INTERVAL
        public MQC.ActivityRecordingTypes ActivityRecording; // MQIA_ACTIVITY_RECORDING
        public MQC.AdoptNewMCACheckTypes AdoptNewMCACheck; // MQIA_ADOPTNEWMCA_CHECK
        public MQC.AdoptNewMCATypeTypes AdoptNewMCAType; // MQIA_ADOPTNEWMCA_TYPE
        public MQC.AuthorityEventTypes AuthorityEvent; // MQIA_AUTHORITY_EVENT
        public MQC.BridgeEventTypes BridgeEvent; // MQIA_BRIDGE_EVENT
        public MQC.ChannelAutoDefTypes ChannelAutoDefinition; // MQIA_CHANNEL_AUTO_DEF
        public MQC.ChannelAutoDefEventTypes ChannelAutoDefinitionEvent; // MQIA_CHANNEL_AUTO_DEF_EVENT
        public string ChannelAutoDefinitionExit = null; // MQCA_CHANNEL_AUTO_DEF_EXIT
        public MQC.ChannelEventTypes ChannelEvent; // MQIA_CHANNEL_EVENT
        public MQC.ChannelInitiatorControlTypes ChannelInitiatorControl; // MQIA_CHINIT_CONTROL
        /// <summary>
        /// ChannelMonitoring and ClusterSenderMonitoring share ChannelMonitoringTypes, and the two
        /// statistics fields share ChannelStatisticsTypes, so all four accept QMgr (-3) and None
        /// (-1) besides Off, Low, Medium and High.
        /// </summary>
        public MQC.ChannelMonitoringTypes ChannelMonitoring; // MQIA_MONITORING_CHANNEL
        public MQC.ChannelStatisticsTypes ChannelStatistics; // MQIA_STATISTICS_CHANNEL
        public int ChannelInitiatorAdapters = 0; // MQIA_CHINIT_ADAPTERS
        public int ChannelInitiatorDispatchers = 0; // MQIA_CHINIT_DISPATCHERS
        public MQC.ChannelInitiatorTraceAutoStartTypes ChannelInitiatorTraceAutoStart; // MQIA_CHINIT_TRACE_AUTO_START
        public int ChannelInitiatorTraceTableSize = 0; // MQIA_CHINIT_TRACE_TABLE_SIZE
        public MQC.ChannelMonitoringTypes ClusterSenderMonitoring; // MQIA_MONITORING_AUTO_CLUSSDR
        public MQC.ChannelStatisticsTypes ClusterSenderStatistics; // MQIA_STATISTICS_AUTO_CLUSSDR
        public string ClusterWorkLoadData = null; // MQCA_CLUSTER_WORKLOAD_DATA
        public string ClusterWorkLoadExit = null; // MQCA_CLUSTER_WORKLOAD_EXIT
        /// <summary>
        /// ClusterWorkLoadLength is an int while the neighbouring ClusterWorkLoadData and
        /// ClusterWorkLoadExit are strings; their labels sit under ids 58, 2034 and 2033.
        /// </summary>
        public int ClusterWorkLoadLength = 0; // MQIA_CLUSTER_WORKLOAD_LENGTH
        public int ClusterWorkLoadMRU = 0; // MQIA_CLWL_MRU_CHANNELS
        public MQC.ClusterWorkloadUseQueueTypes ClusterWorkLoadUseQ; // MQIA_CLWL_USEQ
        public int CodedCharSetId = 0; // MQIA_CODED_CHAR_SET_ID
        public MQC.CommandEventTypes CommandEvent; // MQIA_COMMAND_EVENT
        /// <summary>
        /// Scope is a string under an MQCACF id rather than an MQCA one; GetPropertyDescription
        /// labels it under 3080.
        /// </summary>
        public string Scope = null; // MQCACF_COMMAND_SCOPE
        public MQC.CommandServerControlTypes CommandServer; // MQIA_CMD_SERVER_CONTROL
        public MQC.ConfigurationEventTypes ConfigurationEvent; // MQIA_CONFIGURATION_EVENT
        public string DeadLetterQueue = null; // MQCA_DEAD_LETTER_Q_NAME
        public string DefaultTranmissionQueueName = null; // MQCA_DEF_XMIT_Q_NAME
        public string DNSGroup = null; // MQCA_DNS_GROUP
        public MQC.DNSWLMTypes DNSWLM; // MQIA_DNS_WLM
        public int ExpiryInterval = 0; // MQIA_EXPIRY_INTERVAL
        /// <summary>
        /// The only enum field in this class whose 0 is not a member of its type; every other enum
        /// field starts at its 0 member, for example QueueAccounting at Off rather than None.
        /// </summary>
        public MQC.IGQPutAuthorityTypes IGQPutAuthority; // MQIA_IGQ_PUT_AUTHORITY
        public string IGQUserId = null; // MQCA_IGQ_USER_ID
        public MQC.InhibitEventTypes InhibitEvent; // MQIA_INHIBIT_EVENT
        public MQC.IntraGroupQueueingTypes IntraGroupQueueing; // MQIA_INTRA_GROUP_QUEUING
        public MQC.IPAddressVersionTypes IPAddressVersion; // MQIA_IP_ADDRESS_VERSION
        public int ListenerTimer = 0; // MQIA_LISTENER_TIMER
        public MQC.LocalEventTypes LocalEvent; // MQIA_LOCAL_EVENT
        public MQC.LoggerEventTypes LoggerEvent; // MQIA_LOGGER_EVENT
        public string LUGroupName = null; // MQCA_LU_GROUP_NAME
        public string LUName = null; // MQCA_LU_NAME
        public string LU62ARMSuffix = null; // MQCA_LU62_ARM_SUFFIX
        public int MaximumLU62Channels = 0; // MQIA_LU62_CHANNELS
        /// <summary>
        /// MaximumActiveChannels belongs to MQIA_ACTIVE_CHANNELS and MaximumCurrentChannels on the
        /// next line to MQIA_MAX_CHANNELS, whose label is just "maximum channels"; field names and
        /// labels do not line up word for word, so pair them by the id comment.
        /// </summary>
        public int MaximumActiveChannels = 0; // MQIA_ACTIVE_CHANNELS
        public int MaximumCurrentChannels = 0; // MQIA_MAX_CHANNELS
        public int MaximumHandles = 0; // MQIA_MAX_HANDLES
        /// <summary>
        /// Same name as MQChannel.MaximumMessageLength, but this one is the queue manager attribute
        /// under MQIA_MAX_MSG_LENGTH, labelled under 13.
        /// </summary>
        public int MaximumMessageLength = 0; // MQIA_MAX_MSG_LENGTH
        public int MaximumUncommittedMessages = 0; // MQIA_MAX_UNCOMMITTED_MSGS
        public MQC.MQIAccountingTypes MQIAccounting; // MQIA_ACCOUNTING_MQI
        public MQC.MQIStatisticsTypes MQIStatistics; // MQIA_STATISTICS_MQI
        public int OutboundPortMax = 0; // MQIA_OUTBOUND_PORT_MAX
        public int OutboundPortMin = 0; // MQIA_OUTBOUND_PORT_MIN
        public MQC.PerformanceEventTypes PerformanceEvent; // MQIA_PERFORMANCE_EVENT
        public string QueueManagerDescription = null; // MQCA_Q_MGR_DESC
        public MQC.QueueAccountingTypes QueueAccounting; // MQIA_ACCOUNTING_Q
        /// <summary>
        /// The levels Low, Medium and High are 17, 33 and 65, not 1 to 3, and None is -1, so a
        /// caller converting a plain number to this field must use those values.
        /// </summary>
        public MQC.QueueMonitoringTypes QueueMonitoring; // MQIA_MONITORING_Q
        public MQC.QueueStatisticsTypes QueueStatistics; // MQIA_STATISTICS_Q
        public int ReceiveTimeout = 0; // MQIA_RECEIVE_TIMEOUT
        public int ReceiveTimeoutMin = 0; // MQIA_RECEIVE_TIMEOUT_MIN
        public MQC.ReceiveTimeoutTypeTypes ReceiveTimeoutType; // MQIA_RECEIVE_TIMEOUT_TYPE
        public MQC.RemoteEventTypes RemoteEvent; // MQIA_REMOTE_EVENT
        public string RepositoryName = null; // MQCA_REPOSITORY_NAME
        public string RepositoryNameList = null; // MQCA_REPOSITORY_NAMELIST
        public MQC.SharedQQmgrNameTypes SharedQueueQueueManagerName; // MQIA_SHARED_Q_Q_MGR_NAME
        public string SSLCRLNamelist = null; // MQCA_SSL_CRL_NAMELIST
        public string SSLCryptoHardware = null; // MQCA_SSL_CRYPTO_HARDWARE
        public MQC.SSLEventTypes SSLEvent; // MQIA_SSL_EVENT
        public MQC.SSLFipsTypes SSLFips; // MQIA_SSL_FIPS_REQUIRED
        public string SSLKeyRepository = null; // MQCA_SSL_KEY_REPOSITORY
        public int SSLKeyResetCount = 0; // MQIA_SSL_RESET_COUNT
        public int SSLTasks = 0; // MQIA_SSL_TASKS
        public MQC.StartStopEventTypes StartStopEvent; // MQIA_START_STOP_EVENT
        public int StatisticsInterval = 0; // MQIA_STATISTICS_INTERVAL
        public int MaximumTCPChannels = 0; // MQIA_TCP_CHANNELS
        /// <summary>
        /// Named KeepAlive though its id is MQIA_TCP_KEEP_ALIVE; its label is "tcp keepalive".
        /// </summary>
        public MQC.TCPKeepAliveTypes KeepAlive; // MQIA_TCP_KEEP_ALIVE
        public string TCPName = null; // MQCA_TCP_NAME
        public MQC.TCPStackTypeTypes TCPStackType; // MQIA_TCP_STACK_TYPE
        public MQC.TraceRouteRecordingTypes TraceRouteRecording; // MQIA_TRACE_ROUTE_RECORDING
        /// <summary>
        /// Last attribute field; the connection field after it is not an attribute and has no id or
        /// label.
        /// </summary>
        public int TriggerInterval = 0; // MQIA_TRIGGER_INTERVAL
        /// <summary>
        /// Made on first use by GetConnection and kept for every later request.
        /// </summary>
        private IBM.WMQ.MQQueueManager connection = null;

        /// <summary>
        /// Readable labels returned by GetPropertyDescription, one per id it knows; for example
        /// GetPropertyDescription(136) gives "accounting connection override". Being protected, a
        /// derived class can use them; being const, their text is copied into any assembly that
        /// uses them when that assembly is compiled.
        /// </summary>
        protected const string LABEL_ACCOUNTING_CONN_OVERRIDE = "accounting connection override";
        protected const string LABEL_ACCOUNTING_INTERVAL = "accounting interval";
        protected const string LABEL_ACTIVITY_RECORDING = "activity recording";
        protected const string LABEL_ADOPTNEWMCA_CHECK = "adopt new mca check";
        protected const string LABEL_ADOPTNEWMCA_TYPE = "adopt new mca type";
        protected const string LABEL_AUTHORITY_EVENT = "authority event";
        protected const string LABEL_BRIDGE_EVENT = "bridge event";
        protected const string LABEL_CHANNEL_AUTO_DEF = "channel auto-definition";
        protected const string LABEL_CHANNEL_AUTO_DEF_EVENT = "channel auto-definition event";
        protected const string LABEL_CHANNEL_AUTO_DEF_EXIT = "channel auto-definition exit";
        protected const string LABEL_CHANNEL_EVENT = "channel event";
        protected const string LABEL_CHINIT_CONTROL = "channel initiator control";
        protected const string LABEL_MONITORING_CHANNEL = "channel monitoring";
        protected const string LABEL_STATISTICS_CHANNEL = "channel statistics";
        protected const string LABEL_CHINIT_ADAPTERS = "channel initiator adapters";
        protected const string LABEL_CHINIT_DISPATCHERS = "channel initiator dispatchers";
        protected const string LABEL_CHINIT_TRACE_AUTO_START = "channel initiator trace auto start";
        protected const string LABEL_CHINIT_TRACE_TABLE_SIZE = "channel initiator trace table size";
        protected const string LABEL_MONITORING_AUTO_CLUSSDR = "cluster sender monitoring default";
        protected const string LABEL_STATISTICS_AUTO_CLUSSDR = "cluster sender statistics";
        protected const string LABEL_CLUSTER_WORKLOAD_DATA = "cluster workload data";
        protected const string LABEL_CLUSTER_WORKLOAD_EXIT = "cluster workload exit";
        protected const string LABEL_CLUSTER_WORKLOAD_LENGTH = "cluster workload length";
        protected const string LABEL_CLWL_MRU_CHANNELS = "cluster workload mru channels";
        protected const string LABEL_CLWL_USEQ = "cluster workload use queue";
        protected const string LABEL_CODED_CHAR_SET_ID = "coded character set id";
        protected const string LABEL_COMMAND_EVENT = "command event";
        protected const string LABEL_COMMAND_SCOPE = "command scope";
        protected const string LABEL_CMD_SERVER_CONTROL = "command server control";
        protected const string LABEL_CONFIGURATION_EVENT = "configuration event";
        protected const string LABEL_DEAD_LETTER_Q_NAME = "dead-letter queue name";
        protected const string LABEL_DEF_XMIT_Q_NAME = "default transmission queue name";
        protected const string LABEL_DNS_GROUP = "dns group";
        protected const string LABEL_DNS_WLM = "dns wlm";
        protected const string LABEL_EXPIRY_INTERVAL = "expiry interval";
        protected const string LABEL_IGQ_PUT_AUTHORITY = "igq put authority";
        protected const string LABEL_IGQ_USER_ID = "igq user id";
        protected const string LABEL_INHIBIT_EVENT = "inhibit event";
        protected const string LABEL_INTRA_GROUP_QUEUING = "intra-group queuing";
        protected const string LABEL_IP_ADDRESS_VERSION = "ip address version";
        protected const string LABEL_LISTENER_TIMER = "listener restart timer";
        protected const string LABEL_LOCAL_EVENT = "local event";
        protected const string LABEL_LOGGER_EVENT = "logger event";
        protected const string LABEL_LU_GROUP_NAME = "lu group name";
        protected const string LABEL_LU_NAME = "lu name";
        protected const string LABEL_LU62_ARM_SUFFIX = "lu62 arm suffix";
        protected const string LABEL_LU62_CHANNELS = "maximum lu62 channels";
        protected const string LABEL_ACTIVE_CHANNELS = "maximum active channels";
        protected const string LABEL_MAX_CHANNELS = "maximum channels";
        protected const string LABEL_MAX_HANDLES = "maximum handles";
        protected const string LABEL_MAX_MSG_LENGTH = "maximum message length";
        protected const string LABEL_MAX_UNCOMMITTED_MSGS = "maximum uncommitted messages";
        protected const string LABEL_ACCOUNTING_MQI = "mqi accounting";
        protected const string LABEL_STATISTICS_MQI = "mqi statistics";
        protected const string LABEL_OUTBOUND_PORT_MAX = "outbound port maximum";
        protected const string LABEL_OUTBOUND_PORT_MIN = "outbound port minimum";
        protected const string LABEL_PERFORMANCE_EVENT = "performance event";
        protected const string LABEL_Q_MGR_DESC = "queue manager description";
        protected const string LABEL_ACCOUNTING_Q = "queue accounting";
        protected const string LABEL_MONITORING_Q = "queue monitoring";
        protected const string LABEL_STATISTICS_Q = "queue statistics";
        protected const string LABEL_RECEIVE_TIMEOUT = "receive timeout";
        protected const string LABEL_RECEIVE_TIMEOUT_MIN = "receive timeout minimum";
        protected const string LABEL_RECEIVE_TIMEOUT_TYPE = "receive timeout type";
        protected const string LABEL_REMOTE_EVENT = "remote event";
        protected const string LABEL_REPOSITORY_NAME = "repository name";
        protected const string LABEL_REPOSITORY_NAMELIST = "repository namelist";
        protected const string LABEL_SHARED_Q_Q_MGR_NAME = "shared queue queue manager name";
        protected const string LABEL_SSL_CRL_NAMELIST = "ssl crl namelist";
        protected const string LABEL_SSL_CRYPTO_HARDWARE = "ssl cryptographic hardware";
        protected const string LABEL_SSL_EVENT = "ssl event";
        protected const string LABEL_SSL_FIPS_REQUIRED = "ssl fips required";
        protected const string LABEL_SSL_KEY_REPOSITORY = "ssl key repository";
        protected const string LABEL_SSL_RESET_COUNT = "ssl key reset count";
        protected const string LABEL_SSL_TASKS = "ssl tasks";
        protected const string LABEL_START_STOP_EVENT = "start stop event";
        protected const string LABEL_STATISTICS_INTERVAL = "statistics interval";
        protected const string LABEL_TCP_CHANNELS = "maximum tcp channels";
        protected const string LABEL_TCP_KEEP_ALIVE = "tcp keepalive";
        protected const string LABEL_TCP_NAME = "tcp name";
        protected const string LABEL_TCP_STACK_TYPE = "tcp stack type";
        protected const string LABEL_TRACE_ROUTE_RECORDING = "trace route recording";
        protected const string LABEL_TRIGGER_INTERVAL = "trigger interval";

        /// <summary>
        /// Gives a readable label for a queue manager attribute id, used in messages. An unknown id
        /// is returned as its decimal text, for example 9999 gives "9999".
        /// </summary>
        public static string GetPropertyDescription(int propertyid)
        {
            // Ids are the decimal values of the MQ constants named in each case's comment, listed
            // in rising order. A switch on int constants makes the compiler reject a duplicated
            // case, so adding an attribute means one new label constant and one new case with an
            // id not yet listed.
            switch (propertyid)
            {
                // Each case returns a label constant rather than a literal, so the wording is kept
                // in the constants above.
                case 2: // MQIA_CODED_CHAR_SET_ID
                    return LABEL_CODED_CHAR_SET_ID;
                case 11: // MQIA_MAX_HANDLES
                    return LABEL_MAX_HANDLES;
                case 13: // MQIA_MAX_MSG_LENGTH
                    return LABEL_MAX_MSG_LENGTH;
                case 25: // MQIA_TRIGGER_INTERVAL
                    return LABEL_TRIGGER_INTERVAL;
                case 33: // MQIA_MAX_UNCOMMITTED_MSGS
                    return LABEL_MAX_UNCOMMITTED_MSGS;
                case 39: // MQIA_EXPIRY_INTERVAL
                    return LABEL_EXPIRY_INTERVAL;
                case 47: // MQIA_AUTHORITY_EVENT
                    return LABEL_AUTHORITY_EVENT;
                case 48: // MQIA_INHIBIT_EVENT
                    return LABEL_INHIBIT_EVENT;
                case 49: // MQIA_LOCAL_EVENT
                    return LABEL_LOCAL_EVENT;
                case 50: // MQIA_REMOTE_EVENT
                    return LABEL_REMOTE_EVENT;
                case 51: // MQIA_CONFIGURATION_EVENT
                    return LABEL_CONFIGURATION_EVENT;
                case 52: // MQIA_START_STOP_EVENT
                    return LABEL_START_STOP_EVENT;
                case 53: // MQIA_PERFORMANCE_EVENT
                    return LABEL_PERFORMANCE_EVENT;
                case 55: // MQIA_CHANNEL_AUTO_DEF
                    return LABEL_CHANNEL_AUTO_DEF;
                case 56: // MQIA_CHANNEL_AUTO_DEF_EVENT
                    return LABEL_CHANNEL_AUTO_DEF_EVENT;
                case 58: // MQIA_CLUSTER_WORKLOAD_LENGTH
                    return LABEL_CLUSTER_WORKLOAD_LENGTH;
                case 64: // MQIA_INTRA_GROUP_QUEUING
                    return LABEL_INTRA_GROUP_QUEUING;
                case 65: // MQIA_IGQ_PUT_AUTHORITY
                    return LABEL_IGQ_PUT_AUTHORITY;
                case 69: // MQIA_SSL_TASKS
                    return LABEL_SSL_TASKS;
                case 73: // MQIA_CHANNEL_EVENT
                    return LABEL_CHANNEL_EVENT;
                case 74: // MQIA_BRIDGE_EVENT
                    return LABEL_BRIDGE_EVENT;
                case 75: // MQIA_SSL_EVENT
                    return LABEL_SSL_EVENT;
                case 76: // MQIA_SSL_RESET_COUNT
                    return LABEL_SSL_RESET_COUNT;
                case 77: // MQIA_SHARED_Q_Q_MGR_NAME
                    return LABEL_SHARED_Q_Q_MGR_NAME;
                case 92: // MQIA_SSL_FIPS_REQUIRED
                    return LABEL_SSL_FIPS_REQUIRED;
                case 93: // MQIA_IP_ADDRESS_VERSION
                    return LABEL_IP_ADDRESS_VERSION;
                case 94: // MQIA_LOGGER_EVENT
                    return LABEL_LOGGER_EVENT;
                case 97: // MQIA_CLWL_MRU_CHANNELS
                    return LABEL_CLWL_MRU_CHANNELS;
                case 98: // MQIA_CLWL_USEQ
                    return LABEL_CLWL_USEQ;
                case 99: // MQIA_COMMAND_EVENT
                    return LABEL_COMMAND_EVENT;
                case 100: // MQIA_ACTIVE_CHANNELS
                    return LABEL_ACTIVE_CHANNELS;
                case 101: // MQIA_CHINIT_ADAPTERS
                    return LABEL_CHINIT_ADAPTERS;
                case 102: // MQIA_ADOPTNEWMCA_CHECK
                    return LABEL_ADOPTNEWMCA_CHECK;
                case 103: // MQIA_ADOPTNEWMCA_TYPE
                    return LABEL_ADOPTNEWMCA_TYPE;
                case 105: // MQIA_CHINIT_DISPATCHERS
                    return LABEL_CHINIT_DISPATCHERS;
                case 106: // MQIA_DNS_WLM
                    return LABEL_DNS_WLM;
                case 107: // MQIA_LISTENER_TIMER
                    return LABEL_LISTENER_TIMER;
                case 108: // MQIA_LU62_CHANNELS
                    return LABEL_LU62_CHANNELS;
                case 109: // MQIA_MAX_CHANNELS
                    return LABEL_MAX_CHANNELS;
                case 110: // MQIA_OUTBOUND_PORT_MIN
                    return LABEL_OUTBOUND_PORT_MIN;
                case 111: // MQIA_RECEIVE_TIMEOUT
                    return LABEL_RECEIVE_TIMEOUT;
                case 112: // MQIA_RECEIVE_TIMEOUT_TYPE
                    return LABEL_RECEIVE_TIMEOUT_TYPE;
                case 113: // MQIA_RECEIVE_TIMEOUT_MIN
                    return LABEL_RECEIVE_TIMEOUT_MIN;
                case 114: // MQIA_TCP_CHANNELS
                    return LABEL_TCP_CHANNELS;
                case 115: // MQIA_TCP_KEEP_ALIVE
                    return LABEL_TCP_KEEP_ALIVE;
                case 116: // MQIA_TCP_STACK_TYPE
                    return LABEL_TCP_STACK_TYPE;
                case 117: // MQIA_CHINIT_TRACE_AUTO_START
                    return LABEL_CHINIT_TRACE_AUTO_START;
                case 118: // MQIA_CHINIT_TRACE_TABLE_SIZE
                    return LABEL_CHINIT_TRACE_TABLE_SIZE;
                case 119: // MQIA_CHINIT_CONTROL
                    return LABEL_CHINIT_CONTROL;
                case 120: // MQIA_CMD_SERVER_CONTROL
                    return LABEL_CMD_SERVER_CONTROL;
                // 122 and 129 are also the ids MQChannel answers its ChannelMonitoring and
                // ChannelStatistics under, so a lookup with those channel ids gets these queue
                // manager labels.
                case 122: // MQIA_MONITORING_CHANNEL
                    return LABEL_MONITORING_CHANNEL;
                case 123: // MQIA_MONITORING_Q
                    return LABEL_MONITORING_Q;
                case 124: // MQIA_MONITORING_AUTO_CLUSSDR
                    return LABEL_MONITORING_AUTO_CLUSSDR;
                case 127: // MQIA_STATISTICS_MQI
                    return LABEL_STATISTICS_MQI;
                case 128: // MQIA_STATISTICS_Q
                    return LABEL_STATISTICS_Q;
                case 129: // MQIA_STATISTICS_CHANNEL
                    return LABEL_STATISTICS_CHANNEL;
                case 130: // MQIA_STATISTICS_AUTO_CLUSSDR
                    return LABEL_STATISTICS_AUTO_CLUSSDR;
                case 131: // MQIA_STATISTICS_INTERVAL
                    return LABEL_STATISTICS_INTERVAL;
                case 133: // MQIA_ACCOUNTING_MQI
                    return LABEL_ACCOUNTING_MQI;
                case 134: // MQIA_ACCOUNTING_Q
                    return LABEL_ACCOUNTING_Q;
                case 135: // MQIA_ACCOUNTING_INTERVAL
                    return LABEL_ACCOUNTING_INTERVAL;
                case 136: // MQIA_ACCOUNTING_CONN_OVERRIDE
                    return LABEL_ACCOUNTING_CONN_OVERRIDE;
                case 137: // MQIA_TRACE_ROUTE_RECORDING
                    return LABEL_TRACE_ROUTE_RECORDING;
                case 138: // MQIA_ACTIVITY_RECORDING
                    return LABEL_ACTIVITY_RECORDING;
                case 140: // MQIA_OUTBOUND_PORT_MAX
                    return LABEL_OUTBOUND_PORT_MAX;
                // From here the cases are string attributes, whose fields hold text rather than an
                // int or enum value.
                case 2006: // MQCA_DEAD_LETTER_Q_NAME
                    return LABEL_DEAD_LETTER_Q_NAME;
                case 2014: // MQCA_Q_MGR_DESC
                    return LABEL_Q_MGR_DESC;
                case 2025: // MQCA_DEF_XMIT_Q_NAME
                    return LABEL_DEF_XMIT_Q_NAME;
                case 2026: // MQCA_CHANNEL_AUTO_DEF_EXIT
                    return LABEL_CHANNEL_AUTO_DEF_EXIT;
                case 2033: // MQCA_CLUSTER_WORKLOAD_EXIT
                    return LABEL_CLUSTER_WORKLOAD_EXIT;
                case 2034: // MQCA_CLUSTER_WORKLOAD_DATA
                    return LABEL_CLUSTER_WORKLOAD_DATA;
                case 2035: // MQCA_REPOSITORY_NAME
                    return LABEL_REPOSITORY_NAME;
                case 2036: // MQCA_REPOSITORY_NAMELIST
                    return LABEL_REPOSITORY_NAMELIST;
                case 2041: // MQCA_IGQ_USER_ID
                    return LABEL_IGQ_USER_ID;
                case 2049: // MQCA_SSL_KEY_REPOSITORY
                    return LABEL_SSL_KEY_REPOSITORY;
                case 2050: // MQCA_SSL_CRL_NAMELIST
                    return LABEL_SSL_CRL_NAMELIST;
                case 2051: // MQCA_SSL_CRYPTO_HARDWARE
                    return LABEL_SSL_CRYPTO_HARDWARE;
                case 2071: // MQCA_DNS_GROUP
                    return LABEL_DNS_GROUP;
                case 2072: // MQCA_LU_GROUP_NAME
                    return LABEL_LU_GROUP_NAME;
                case 2073: // MQCA_LU_NAME
                    return LABEL_LU_NAME;
                case 2074: // MQCA_LU62_ARM_SUFFIX
                    return LABEL_LU62_ARM_SUFFIX;
                case 2075: // MQCA_TCP_NAME
                    return LABEL_TCP_NAME;
                // The only MQCACF id in this switch; it labels the Scope field.
                case 3080: // MQCACF_COMMAND_SCOPE
                    return LABEL_COMMAND_SCOPE;
                default:
                    // Falling back to the number keeps a message usable for an id with no label;
                    // for example MQChannel's 1515 has no case here and comes back as "1515".
                    return propertyid.ToString();
            }
        } // end GetPropertyDescription(int)

        /// <summary>
        /// Connects to the queue manager on first use, by its name without trailing blanks, and
        /// keeps the connection. A failed connection stops the calling cmdlet with an error that
        /// names the queue manager and the reason code.
        /// </summary>
        public IBM.WMQ.MQQueueManager GetConnection(PSCmdlet cmdlet)
        {
            // Null both before the first call and after a failed one, since the assignment below
            // does not happen when the constructor throws; so a call after a failure tries to
            // connect again.
            if (connection == null)
            {
                try
                {
                    // Name must not be null here: Trim on null throws NullReferenceException,
                    // which the MQException handler below does not catch.
                    connection = new IBM.WMQ.MQQueueManager(Name.Trim());
                }
                catch (MQException e)
                {
                    // ThrowTerminatingError throws and ends the cmdlet, so the return below is not
                    // reached after a failure. For a queue manager named QM1 and reason code 1234
                    // the message reads "Unable to connect to QM1 due to reason code: 1234"; the
                    // MQException is kept as the inner exception, the category is ConnectionError
                    // and this object is the target.
                    cmdlet.ThrowTerminatingError(new ErrorRecord(new RuntimeException("Unable to connect to " + Name.Trim() + " due to reason code: " + e.ReasonCode, e), "Unable to connect to queue manager", ErrorCategory.ConnectionError, this));
                }
            }
            // The connection made now or kept from an earlier call; every caller of this object
            // shares it, and nothing in this class closes or replaces it.
            return connection;
        } // end GetConnection(PSCmdlet)
    }
}
