/*
 * Changes queue manager attributes from PowerShell. For each MQQueueManager received, every
 * setting parameter that holds at least one value becomes its own change-queue-manager PCF request
 * carrying element [0], and the local object is updated only when that request is accepted.
 * ProcessRecord walks the settings in a fixed order through ModifyQueueManagerField, which skips
 * empty arrays and applies the Force and ShouldProcess rules. SendPCFModifyCommand then builds the
 * message with BuildPCFRequest and sends it through SendPCFRequest on a fresh connection. A
 * rejected request writes a non-terminating error and the loop goes on; with -PassThru each object
 * is written after all its settings are tried.
 */
using System.Management;
using System.Management.Automation;
using IBM.WMQ;
using IBM.WMQ.PCF;

namespace WebSphereMQ
{
    /// <summary>
    /// Cmdlet that sends one administrative change request for each supplied setting to every queue
    /// manager given. SupportsShouldProcess enables -WhatIf and -Confirm, which
    /// ModifyQueueManagerField honours; -Force skips the confirmation, not -WhatIf.
    /// </summary>
    [Cmdlet("Set", "WMQQueueManager", SupportsShouldProcess = true)]
    public class SetWMQQueueManager : PSCmdlet
    {
        /// <summary>
        /// Holds the queue managers bound for the current ProcessRecord call.
        /// ValidateNotNullOrEmpty on the QueueManager property rejects null or an empty array at
        /// binding time, so binding fails before ProcessRecord runs rather than the loop running
        /// with nothing to visit.
        /// </summary>
        private MQQueueManager[] queuemanagerObjects = new MQQueueManager[] { };
        /// <summary>
        /// Both switches default to false. Unless -PassThru is given, nothing is written to the
        /// pipeline. Unless -Force is given, every change goes through ShouldProcess before it is
        /// sent.
        /// </summary>
        private SwitchParameter passThru = false;
        private SwitchParameter force = false;
        /// <summary>
        /// Every qmprop field backs one setting parameter and starts as an empty array, so an
        /// unbound parameter has Length 0 and ModifyQueueManagerField skips it without sending
        /// anything. Only element [0] is ever used: -AccountingInterval 1800,3600 sends 1800 and
        /// ignores 3600. Enum-typed fields like this one are reinterpreted as int[] in
        /// ProcessRecord so they can share the integer overload.
        /// </summary>
        private MQC.AccountingConnOverrideTypes[] qmpropAccountingConnOverride = new MQC.AccountingConnOverrideTypes[] { };
        /// <summary>
        /// Plain int settings such as this one are passed straight to the int[] overload of
        /// ModifyQueueManagerField, with no cast.
        /// </summary>
        private int[] qmpropAccountingInterval = new int[] { };
        private MQC.ActivityRecordingTypes[] qmpropActivityRecording = new MQC.ActivityRecordingTypes[] { };
        private MQC.AdoptNewMCACheckTypes[] qmpropAdoptNewMCACheck = new MQC.AdoptNewMCACheckTypes[] { };
        private MQC.AdoptNewMCATypeTypes[] qmpropAdoptNewMCAType = new MQC.AdoptNewMCATypeTypes[] { };
        private MQC.AuthorityEventTypes[] qmpropAuthorityEvent = new MQC.AuthorityEventTypes[] { };
        private MQC.BridgeEventTypes[] qmpropBridgeEvent = new MQC.BridgeEventTypes[] { };
        private MQC.ChannelAutoDefTypes[] qmpropChannelAutoDefinition = new MQC.ChannelAutoDefTypes[] { };
        private MQC.ChannelAutoDefEventTypes[] qmpropChannelAutoDefinitionEvent = new MQC.ChannelAutoDefEventTypes[] { };
        /// <summary>
        /// String settings go through the string[] overload of ModifyQueueManagerField, which leads
        /// to a request carrying a string parameter instead of an integer one.
        /// </summary>
        private string[] qmpropChannelAutoDefinitionExit = new string[] { };
        private MQC.ChannelEventTypes[] qmpropChannelEvent = new MQC.ChannelEventTypes[] { };
        private MQC.ChannelInitiatorControlTypes[] qmpropChannelInitiatorControl = new MQC.ChannelInitiatorControlTypes[] { };
        private MQC.ChannelMonitoringTypes[] qmpropChannelMonitoring = new MQC.ChannelMonitoringTypes[] { };
        private MQC.ChannelStatisticsTypes[] qmpropChannelStatistics = new MQC.ChannelStatisticsTypes[] { };
        private int[] qmpropChannelInitiatorAdapters = new int[] { };
        private int[] qmpropChannelInitiatorDispatchers = new int[] { };
        private MQC.ChannelInitiatorTraceAutoStartTypes[] qmpropChannelInitiatorTraceAutoStart = new MQC.ChannelInitiatorTraceAutoStartTypes[] { };
        private int[] qmpropChannelInitiatorTraceTableSize = new int[] { };
        private MQC.ChannelMonitoringTypes[] qmpropClusterSenderMonitoring = new MQC.ChannelMonitoringTypes[] { };
        private MQC.ChannelStatisticsTypes[] qmpropClusterSenderStatistics = new MQC.ChannelStatisticsTypes[] { };
        private string[] qmpropClusterWorkLoadData = new string[] { };
        private string[] qmpropClusterWorkLoadExit = new string[] { };
        private int[] qmpropClusterWorkLoadLength = new int[] { };
        private int[] qmpropClusterWorkLoadMRU = new int[] { };
        private MQC.ClusterWorkloadUseQueueTypes[] qmpropClusterWorkloadUseQ = new MQC.ClusterWorkloadUseQueueTypes[] { };
        private int[] qmpropCodedCharSetId = new int[] { };
        private MQC.CommandEventTypes[] qmpropCommandEvent = new MQC.CommandEventTypes[] { };
        private string[] qmpropCommandScope = new string[] { };
        private MQC.CommandServerControlTypes[] qmpropCommandServerControl = new MQC.CommandServerControlTypes[] { };
        private MQC.ConfigurationEventTypes[] qmpropConfigurationEvent = new MQC.ConfigurationEventTypes[] { };
        private string[] qmpropDeadLetterQueue = new string[] { };
        private string[] qmpropDefaultTransmissionQueue = new string[] { };
        private string[] qmpropDNSGroup = new string[] { };
        private MQC.DNSWLMTypes[] qmpropDNSWLM = new MQC.DNSWLMTypes[] { };
        private int[] qmpropExpiryInterval = new int[] { };
        private MQC.IGQPutAuthorityTypes[] qmpropIGQPutAuthority = new MQC.IGQPutAuthorityTypes[] { };
        private string[] qmpropIGQUserId = new string[] { };
        private MQC.InhibitEventTypes[] qmpropInhibitEvent = new MQC.InhibitEventTypes[] { };
        private MQC.IntraGroupQueueingTypes[] qmpropIntraGroupQueuing = new MQC.IntraGroupQueueingTypes[] { };
        private MQC.IPAddressVersionTypes[] qmpropIPAddressVersion = new MQC.IPAddressVersionTypes[] { };
        private int[] qmpropListenerTimer = new int[] { };
        private MQC.LocalEventTypes[] qmpropLocalEvent = new MQC.LocalEventTypes[] { };
        private MQC.LoggerEventTypes[] qmpropLoggerEvent = new MQC.LoggerEventTypes[] { };
        private string[] qmpropLUGroupName = new string[] { };
        private string[] qmpropLUName = new string[] { };
        private string[] qmpropLU62ARMSuffix = new string[] { };
        private int[] qmpropLU62Channels = new int[] { };
        private int[] qmpropMaxActiveChannels = new int[] { };
        private int[] qmpropMaximumCurrentChannels = new int[] { };
        private int[] qmpropMaximumHandles = new int[] { };
        private int[] qmpropMaximumMessageLength = new int[] { };
        private int[] qmpropMaximumUncommittedMessages = new int[] { };
        private MQC.MQIAccountingTypes[] qmpropMQIAccounting = new MQC.MQIAccountingTypes[] { };
        private MQC.MQIStatisticsTypes[] qmpropMQIStatistics = new MQC.MQIStatisticsTypes[] { };
        private int[] qmpropOutboundPortMax = new int[] { };
        private int[] qmpropOutboundPortMin = new int[] { };
        private MQC.PerformanceEventTypes[] qmpropPerformanceEvent = new MQC.PerformanceEventTypes[] { };
        private string[] qmpropDescription = new string[] { };
        private MQC.QueueAccountingTypes[] qmpropQueueAccounting = new MQC.QueueAccountingTypes[] { };
        private MQC.QueueMonitoringTypes[] qmpropQueueMonitoring = new MQC.QueueMonitoringTypes[] { };
        private MQC.QueueStatisticsTypes[] qmpropQueueStatistics = new MQC.QueueStatisticsTypes[] { };
        private int[] qmpropReceiveTimeout = new int[] { };
        private int[] qmpropReceiveTimeoutMin = new int[] { };
        private MQC.ReceiveTimeoutTypeTypes[] qmpropReceiveTimeoutType = new MQC.ReceiveTimeoutTypeTypes[] { };
        private MQC.RemoteEventTypes[] qmpropRemoteEvent = new MQC.RemoteEventTypes[] { };
        private string[] qmpropRepositoryName = new string[] { };
        private string[] qmpropRepositoryNamelist = new string[] { };
        private MQC.SharedQQmgrNameTypes[] qmpropSharedQQmgrName = new MQC.SharedQQmgrNameTypes[] { };
        private string[] qmpropSSLCRLNamelist = new string[] { };
        private string[] qmpropSSLCryptoHardware = new string[] { };
        private MQC.SSLEventTypes[] qmpropSSLEvent = new MQC.SSLEventTypes[] { };
        private MQC.SSLFipsTypes[] qmpropSSLFips = new MQC.SSLFipsTypes[] { };
        private string[] qmpropSSLKeyRepository = new string[] { };
        private int[] qmpropSSLKeyResetCount = new int[] { };
        private int[] qmpropSSLTasks = new int[] { };
        private MQC.StartStopEventTypes[] qmpropStartStopEvent = new MQC.StartStopEventTypes[] { };
        private int[] qmpropStatisticsInterval = new int[] { };
        private int[] qmpropMaximumTCPChannels = new int[] { };
        private MQC.TCPKeepAliveTypes[] qmpropTCPKeepAlive = new MQC.TCPKeepAliveTypes[] { };
        private string[] qmpropTCPName = new string[] { };
        private MQC.TCPStackTypeTypes[] qmpropTCPStackType = new MQC.TCPStackTypeTypes[] { };
        private MQC.TraceRouteRecordingTypes[] qmpropTraceRouteRecording = new MQC.TraceRouteRecordingTypes[] { };
        private int[] qmpropTriggerInterval = new int[] { };
       
        /// <summary>
        /// PowerShell calls ProcessRecord once per pipeline item and rebinds this array each time,
        /// while the setting parameters keep their values. The same changes are therefore sent to
        /// every piped queue manager. An array given positionally is handled in a single
        /// ProcessRecord call.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public MQQueueManager[] QueueManager { get { return queuemanagerObjects; } set { queuemanagerObjects = value; } }

        /// <summary>
        /// When set, ProcessRecord writes each queue manager object after trying all of its
        /// settings. Properties whose request was accepted already hold the new values; the others
        /// keep whatever the object had before.
        /// </summary>
        [Parameter()]
        public SwitchParameter PassThru { get { return passThru; } set { passThru = value; } }

        /// <summary>
        /// Skips the ShouldProcess call unless -WhatIf is given, so no confirmation is asked.
        /// </summary>
        [Parameter()]
        public SwitchParameter Force { get { return force; } set { force = value; } }

        /// <summary>
        /// Each alias binds to the same backing array as the full name, so -ACCTCONO and
        /// -AccountingConnOverride are interchangeable. Giving both in one call is a binding error,
        /// because the parameter would be bound twice.
        /// </summary>
        [Parameter()]
        [Alias("ACCTCONO")]
        public MQC.AccountingConnOverrideTypes[] AccountingConnOverride { get { return qmpropAccountingConnOverride; } set { qmpropAccountingConnOverride = value; } }

        [Parameter()]
        [Alias("ACCTINT")]
        public int[] AccountingInterval { get { return qmpropAccountingInterval; } set { qmpropAccountingInterval = value; } }

        [Parameter()]
        [Alias("ACTIVREC")]
        public MQC.ActivityRecordingTypes[] ActivityRecording { get { return qmpropActivityRecording; } set { qmpropActivityRecording = value; } }

        [Parameter()]
        public MQC.AdoptNewMCACheckTypes[] AdoptNewMCACheck { get { return qmpropAdoptNewMCACheck; } set { qmpropAdoptNewMCACheck = value; } }

        [Parameter()]
        public MQC.AdoptNewMCATypeTypes[] AdoptNewMCAType { get { return qmpropAdoptNewMCAType; } set { qmpropAdoptNewMCAType = value; } }

        [Parameter()]
        [Alias("AUTHOREV")]
        public MQC.AuthorityEventTypes[] AuthorityEvent { get { return qmpropAuthorityEvent; } set { qmpropAuthorityEvent = value; } }

        [Parameter()]
        public MQC.BridgeEventTypes[] BridgeEvent { get { return qmpropBridgeEvent; } set { qmpropBridgeEvent = value; } }

        /// <summary>
        /// A parameter can carry several aliases. PowerShell rejects an alias that collides with
        /// another parameter name or alias of the same cmdlet, so any new alias must stay unique
        /// across all settings here.
        /// </summary>
        [Parameter()]
        [Alias("CHAD", "ChannelAutoDef")]
        public MQC.ChannelAutoDefTypes[] ChannelAutoDefinition { get { return qmpropChannelAutoDefinition; } set { qmpropChannelAutoDefinition = value; } }

        [Parameter()]
        [Alias("CHADEV", "ChannelAutoDefEvent")]
        public MQC.ChannelAutoDefEventTypes[] ChannelAutoDefinitionEvent { get { return qmpropChannelAutoDefinitionEvent; } set { qmpropChannelAutoDefinitionEvent = value; } }

        /// <summary>
        /// A string setting, so it reaches the string[] overload. The value is sent exactly as
        /// typed; this cmdlet applies no length or format check.
        /// </summary>
        [Parameter()]
        [Alias("CHADEXIT", "ChannelAutoDefExit")]
        public string[] ChannelAutoDefinitionExit { get { return qmpropChannelAutoDefinitionExit; } set { qmpropChannelAutoDefinitionExit = value; } }

        [Parameter()]
        [Alias("CHLEV")]
        public MQC.ChannelEventTypes[] ChannelEvent { get { return qmpropChannelEvent; } set { qmpropChannelEvent = value; } }

        [Parameter()]
        [Alias("SCHINIT")]
        public MQC.ChannelInitiatorControlTypes[] ChannelInitiatorControl { get { return qmpropChannelInitiatorControl; } set { qmpropChannelInitiatorControl = value; } }

        [Parameter()]
        [Alias("MONCHL")]
        public MQC.ChannelMonitoringTypes[] ChannelMonitoring { get { return qmpropChannelMonitoring; } set { qmpropChannelMonitoring = value; } }

        [Parameter()]
        [Alias("STATCHL")]
        public MQC.ChannelStatisticsTypes[] ChannelStatistics { get { return qmpropChannelStatistics; } set { qmpropChannelStatistics = value; } }

        [Parameter()]
        [Alias("ChinitAdapters")]
        public int[] ChannelInitiatorAdapters { get { return qmpropChannelInitiatorAdapters; } set { qmpropChannelInitiatorAdapters = value; } }

        [Parameter()]
        [Alias("ChinitDispatchers")]
        public int[] ChannelInitiatorDispatchers { get { return qmpropChannelInitiatorDispatchers; } set { qmpropChannelInitiatorDispatchers = value; } }

        [Parameter()]
        [Alias("ChinitTraceAutoStart")]
        public MQC.ChannelInitiatorTraceAutoStartTypes[] ChannelInitiatorTraceAutoStart { get { return qmpropChannelInitiatorTraceAutoStart; } set { qmpropChannelInitiatorTraceAutoStart = value; } }

        [Parameter()]
        [Alias("ChinitTraceTableSize")]
        public int[] ChannelInitiatorTraceTableSize { get { return qmpropChannelInitiatorTraceTableSize; } set { qmpropChannelInitiatorTraceTableSize = value; } }

        /// <summary>
        /// This parameter and ChannelMonitoring both accept ChannelMonitoringTypes values, but they
        /// fill different fields and are sent under different ids. Changing one leaves the other
        /// untouched.
        /// </summary>
        [Parameter()]
        [Alias("ClusterSenderMonitoringDefault", "MONACLS")]
        public MQC.ChannelMonitoringTypes[] ClusterSenderMonitoring { get { return qmpropClusterSenderMonitoring; } set { qmpropClusterSenderMonitoring = value; } }

        [Parameter()]
        [Alias("ClusterSenderStatisticsDefault", "STATACLS")]
        public MQC.ChannelStatisticsTypes[] ClusterSenderStatistics { get { return qmpropClusterSenderStatistics; } set { qmpropClusterSenderStatistics = value; } }

        [Parameter()]
        [Alias("CLWLDATA")]
        public string[] ClusterWorkLoadData { get { return qmpropClusterWorkLoadData; } set { qmpropClusterWorkLoadData = value; } }

        [Parameter()]
        [Alias("CLWLEXIT")]
        public string[] ClusterWorkLoadExit { get { return qmpropClusterWorkLoadExit; } set { qmpropClusterWorkLoadExit = value; } }

        /// <summary>
        /// The integer is sent as typed; this cmdlet applies no range check to it.
        /// </summary>
        [Parameter()]
        [Alias("CLWLLEN")]
        public int[] ClusterWorkLoadLength { get { return qmpropClusterWorkLoadLength; } set { qmpropClusterWorkLoadLength = value; } }

        [Parameter()]
        [Alias("CLWLMRUC", "CLWLMRUChannels")]
        public int[] ClusterWorkLoadMRU { get { return qmpropClusterWorkLoadMRU; } set { qmpropClusterWorkLoadMRU = value; } }

        /// <summary>
        /// The parameter is ClusterWorkloadUseQ, but the object property set after success is
        /// ClusterWorkLoadUseQ, with different casing.
        /// </summary>
        [Parameter()]
        [Alias("CLWLUseQ", "ClusterWorkloadUseQueue")]
        public MQC.ClusterWorkloadUseQueueTypes[] ClusterWorkloadUseQ { get { return qmpropClusterWorkloadUseQ; } set { qmpropClusterWorkloadUseQ = value; } }

        [Parameter()]
        [Alias("CCSID")]
        public int[] CodedCharSetId { get { return qmpropCodedCharSetId; } set { qmpropCodedCharSetId = value; } }

        [Parameter()]
        public MQC.CommandEventTypes[] CommandEvent { get { return qmpropCommandEvent; } set { qmpropCommandEvent = value; } }

        /// <summary>
        /// Once accepted, a CommandScope value is stored in the object's Scope property, not in a
        /// property named CommandScope.
        /// </summary>
        [Parameter()]
        [Alias("SCOPE")]
        public string[] CommandScope { get { return qmpropCommandScope; } set { qmpropCommandScope = value; } }

        /// <summary>
        /// After success the value is stored in the object's CommandServer property.
        /// </summary>
        [Parameter()]
        [Alias("SCMDSERV")]
        public MQC.CommandServerControlTypes[] CommandServerControl { get { return qmpropCommandServerControl; } set { qmpropCommandServerControl = value; } }

        [Parameter()]
        public MQC.ConfigurationEventTypes[] ConfigurationEvent { get { return qmpropConfigurationEvent; } set { qmpropConfigurationEvent = value; } }

        [Parameter()]
        [Alias("DEADQ", "DeadLetterQName")]
        public string[] DeadLetterQueue { get { return qmpropDeadLetterQueue; } set { qmpropDeadLetterQueue = value; } }

        /// <summary>
        /// Four aliases bind here. The local property updated on success is
        /// DefaultTranmissionQueueName.
        /// </summary>
        [Parameter()]
        [Alias("DEFXMITQ", "DefXmitQName", "DefXmitQueueName", "DefaultTransmissionQueueName")]
        public string[] DefaultTransmissionQueue { get { return qmpropDefaultTransmissionQueue; } set { qmpropDefaultTransmissionQueue = value; } }

        [Parameter()]
        public string[] DNSGroup { get { return qmpropDNSGroup; } set { qmpropDNSGroup = value; } }

        [Parameter()]
        public MQC.DNSWLMTypes[] DNSWLM { get { return qmpropDNSWLM; } set { qmpropDNSWLM = value; } }

        [Parameter()]
        public int[] ExpiryInterval { get { return qmpropExpiryInterval; } set { qmpropExpiryInterval = value; } }

        [Parameter()]
        public MQC.IGQPutAuthorityTypes[] IGQPutAuthority { get { return qmpropIGQPutAuthority; } set { qmpropIGQPutAuthority = value; } }

        [Parameter()]
        public string[] IGQUserId { get { return qmpropIGQUserId; } set { qmpropIGQUserId = value; } }

        [Parameter()]
        [Alias("INHIBTEV")]
        public MQC.InhibitEventTypes[] InhibitEvent { get { return qmpropInhibitEvent; } set { qmpropInhibitEvent = value; } }

        /// <summary>
        /// The object property set on success is IntraGroupQueueing, which is spelled differently
        /// from this parameter.
        /// </summary>
        [Parameter()]
        public MQC.IntraGroupQueueingTypes[] IntraGroupQueuing { get { return qmpropIntraGroupQueuing; } set { qmpropIntraGroupQueuing = value; } }

        [Parameter()]
        [Alias("IPADDRV")]
        public MQC.IPAddressVersionTypes[] IPAddressVersion { get { return qmpropIPAddressVersion; } set { qmpropIPAddressVersion = value; } }

        [Parameter()]
        [Alias("ListenerRestartTimer", "ListenerRestartInterval")]
        public int[] ListenerTimer { get { return qmpropListenerTimer; } set { qmpropListenerTimer = value; } }

        [Parameter()]
        [Alias("LOCALEV")]
        public MQC.LocalEventTypes[] LocalEvent { get { return qmpropLocalEvent; } set { qmpropLocalEvent = value; } }

        [Parameter()]
        [Alias("LOGGEREV")]
        public MQC.LoggerEventTypes[] LoggerEvent { get { return qmpropLoggerEvent; } set { qmpropLoggerEvent = value; } }

        [Parameter()]
        public string[] LUGroupName { get { return qmpropLUGroupName; } set { qmpropLUGroupName = value; } }

        [Parameter()]
        public string[] LUName { get { return qmpropLUName; } set { qmpropLUName = value; } }

        [Parameter()]
        public string[] LU62ARMSuffix { get { return qmpropLU62ARMSuffix; } set { qmpropLU62ARMSuffix = value; } }

        /// <summary>
        /// Stored on success in MaximumLU62Channels; neither this parameter name nor its alias
        /// matches that property.
        /// </summary>
        [Parameter()]
        [Alias("MaximumLU62Channels")]
        public int[] LU62Channels { get { return qmpropLU62Channels; } set { qmpropLU62Channels = value; } }

        /// <summary>
        /// Stored on success in MaximumActiveChannels.
        /// </summary>
        [Parameter()]
        [Alias("MaximumActiveChannels")]
        public int[] MaxActiveChannels { get { return qmpropMaxActiveChannels; } set { qmpropMaxActiveChannels = value; } }

        [Parameter()]
        [Alias("MaxChannels", "MaximumChannels")]
        public int[] MaximumCurrentChannels { get { return qmpropMaximumCurrentChannels; } set { qmpropMaximumCurrentChannels = value; } }

        [Parameter()]
        [Alias("MaxHandles", "MAXHANDS")]
        public int[] MaximumHandles { get { return qmpropMaximumHandles; } set { qmpropMaximumHandles = value; } }

        /// <summary>
        /// Five aliases bind here, so MaxMsgLength, MAXMSGL and the others all set this single
        /// array.
        /// </summary>
        [Parameter()]
        [Alias("MaxMsgLength", "MAXMSGL", "MaxMessageLength", "MaximumMsgLength", "MaxMsgLen")]
        public int[] MaximumMessageLength { get { return qmpropMaximumMessageLength; } set { qmpropMaximumMessageLength = value; } }

        [Parameter()]
        [Alias("MaxUncommittedMsgs", "MaximumUncommittedMsgs", "MAXUMSGS")]
        public int[] MaximumUncommittedMessages { get { return qmpropMaximumUncommittedMessages; } set { qmpropMaximumUncommittedMessages = value; } }

        [Parameter()]
        [Alias("ACCTMQI")]
        public MQC.MQIAccountingTypes[] MQIAccounting { get { return qmpropMQIAccounting; } set { qmpropMQIAccounting = value; } }

        [Parameter()]
        [Alias("STATMQI")]
        public MQC.MQIStatisticsTypes[] MQIStatistics { get { return qmpropMQIStatistics; } set { qmpropMQIStatistics = value; } }

        [Parameter()]
        public int[] OutboundPortMax { get { return qmpropOutboundPortMax; } set { qmpropOutboundPortMax = value; } }

        [Parameter()]
        public int[] OutboundPortMin { get { return qmpropOutboundPortMin; } set { qmpropOutboundPortMin = value; } }

        [Parameter()]
        [Alias("PERFMEV")]
        public MQC.PerformanceEventTypes[] PerformanceEvent { get { return qmpropPerformanceEvent; } set { qmpropPerformanceEvent = value; } }

        /// <summary>
        /// Sent as a string and stored on success in QueueManagerDescription.
        /// </summary>
        [Parameter()]
        [Alias("DESCR", "QmgrDesc", "QueueManagerDesc", "QmgrDescription", "QueueManagerDescription")]
        public string[] Description { get { return qmpropDescription; } set { qmpropDescription = value; } }

        [Parameter()]
        [Alias("ACCTQ")]
        public MQC.QueueAccountingTypes[] QueueAccounting { get { return qmpropQueueAccounting; } set { qmpropQueueAccounting = value; } }

        [Parameter()]
        [Alias("MONQ")]
        public MQC.QueueMonitoringTypes[] QueueMonitoring { get { return qmpropQueueMonitoring; } set { qmpropQueueMonitoring = value; } }

        [Parameter()]
        [Alias("STATQ")]
        public MQC.QueueStatisticsTypes[] QueueStatistics { get { return qmpropQueueStatistics; } set { qmpropQueueStatistics = value; } }

        [Parameter()]
        public int[] ReceiveTimeout { get { return qmpropReceiveTimeout; } set { qmpropReceiveTimeout = value; } }

        [Parameter()]
        public int[] ReceiveTimeoutMin { get { return qmpropReceiveTimeoutMin; } set { qmpropReceiveTimeoutMin = value; } }

        [Parameter()]
        public MQC.ReceiveTimeoutTypeTypes[] ReceiveTimeoutType { get { return qmpropReceiveTimeoutType; } set { qmpropReceiveTimeoutType = value; } }

        [Parameter()]
        [Alias("REMOTEEV")]
        public MQC.RemoteEventTypes[] RemoteEvent { get { return qmpropRemoteEvent; } set { qmpropRemoteEvent = value; } }

        [Parameter()]
        [Alias("REPOS", "ClusterName")]
        public string[] RepositoryName { get { return qmpropRepositoryName; } set { qmpropRepositoryName = value; } }

        /// <summary>
        /// Stored on success in RepositoryNameList, with a capital L.
        /// </summary>
        [Parameter()]
        [Alias("REPOSNL", "ClusterNamelist")]
        public string[] RepositoryNamelist { get { return qmpropRepositoryNamelist; } set { qmpropRepositoryNamelist = value; } }

        /// <summary>
        /// Enum-typed even though the name ends in Name, so it goes through the int[] cast in
        /// ProcessRecord. On success it is stored in SharedQueueQueueManagerName.
        /// </summary>
        [Parameter()]
        [Alias("SharedQueueQmgrName", "SharedQueueQueueManagerName", "SharedQQueueManagerName")]
        public MQC.SharedQQmgrNameTypes[] SharedQQmgrName { get { return qmpropSharedQQmgrName; } set { qmpropSharedQQmgrName = value; } }

        [Parameter()]
        [Alias("SSLCRLNL")]
        public string[] SSLCRLNamelist { get { return qmpropSSLCRLNamelist; } set { qmpropSSLCRLNamelist = value; } }

        [Parameter()]
        [Alias("SSLCryptographicHardware", "SSLCRYP")]
        public string[] SSLCryptoHardware { get { return qmpropSSLCryptoHardware; } set { qmpropSSLCryptoHardware = value; } }

        [Parameter()]
        [Alias("SSLEV")]
        public MQC.SSLEventTypes[] SSLEvent { get { return qmpropSSLEvent; } set { qmpropSSLEvent = value; } }

        [Parameter()]
        [Alias("SSLFipsRequired")]
        public MQC.SSLFipsTypes[] SSLFips { get { return qmpropSSLFips; } set { qmpropSSLFips = value; } }

        [Parameter()]
        [Alias("SSLKEYR")]
        public string[] SSLKeyRepository { get { return qmpropSSLKeyRepository; } set { qmpropSSLKeyRepository = value; } }

        [Parameter()]
        [Alias("SSLRKEYC")]
        public int[] SSLKeyResetCount { get { return qmpropSSLKeyResetCount; } set { qmpropSSLKeyResetCount = value; } }

        [Parameter()]
        public int[] SSLTasks { get { return qmpropSSLTasks; } set { qmpropSSLTasks = value; } }

        [Parameter()]
        [Alias("STRSTPEV")]
        public MQC.StartStopEventTypes[] StartStopEvent { get { return qmpropStartStopEvent; } set { qmpropStartStopEvent = value; } }

        [Parameter()]
        [Alias("STATINT")]
        public int[] StatisticsInterval { get { return qmpropStatisticsInterval; } set { qmpropStatisticsInterval = value; } }

        [Parameter()]
        [Alias("TCPChannels")]
        public int[] MaximumTCPChannels { get { return qmpropMaximumTCPChannels; } set { qmpropMaximumTCPChannels = value; } }

        /// <summary>
        /// Stored on success in the object's KeepAlive property.
        /// </summary>
        [Parameter()]
        [Alias("KeepAlive")]
        public MQC.TCPKeepAliveTypes[] TCPKeepAlive { get { return qmpropTCPKeepAlive; } set { qmpropTCPKeepAlive = value; } }

        [Parameter()]
        public string[] TCPName { get { return qmpropTCPName; } set { qmpropTCPName = value; } }

        [Parameter()]
        public MQC.TCPStackTypeTypes[] TCPStackType { get { return qmpropTCPStackType; } set { qmpropTCPStackType = value; } }

        [Parameter()]
        [Alias("ROUTEREC")]
        public MQC.TraceRouteRecordingTypes[] TraceRouteRecording { get { return qmpropTraceRouteRecording; } set { qmpropTraceRouteRecording = value; } }

        /// <summary>
        /// Last in the fixed order of ProcessRecord, so its request goes out after every other
        /// setting for the same queue manager.
        /// </summary>
        [Parameter()]
        [Alias("TRIGINT")]
        public int[] TriggerInterval { get { return qmpropTriggerInterval; } set { qmpropTriggerInterval = value; } }

        /// <summary>
        /// For every queue manager, tries each setting in the order written below. Each try is
        /// independent. An accepted change stays in place when a later one is declined or rejected,
        /// and nothing is rolled back. The setting parameters are read but never changed, so each
        /// pipeline item sees the same values.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Each queue manager gets the full sequence before the next one starts. With two queue
            // managers and three bound settings, up to six requests go out: QM1 s1, s2, s3, then
            // QM2 s1, s2, s3.
            foreach (MQQueueManager queuemanager in queuemanagerObjects)
            {
                // Debug output appears only when -Debug is given or the debug preference enables
                // it.
                WriteDebug("Modifying " + queuemanager.Name);
                // Casting through object lets an enum array use the int[] overload. The runtime
                // treats an array of an int-based enum as int[] by reference, without copying. The
                // cast succeeds only while the enum's underlying type is int; otherwise it throws
                // InvalidCastException here. The number 136 is both the parameter id sent and the
                // key used for the prompt text.
                if (ModifyQueueManagerField((int[])(object)qmpropAccountingConnOverride, queuemanager, 136))
                {
                    // The local object is updated only after the request was accepted. A declined
                    // prompt, -WhatIf or a rejection leaves this property as it was.
                    queuemanager.AccountingConnOverride = qmpropAccountingConnOverride[0];
                }
                // Int settings need no cast. Otherwise the pattern is the same: send element [0]
                // and, on success, copy that same element to the object.
                if (ModifyQueueManagerField(qmpropAccountingInterval, queuemanager, 135))
                {
                    queuemanager.AccountingInterval = qmpropAccountingInterval[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropActivityRecording, queuemanager, 138))
                {
                    queuemanager.ActivityRecording = qmpropActivityRecording[0];
                }
                
                if (ModifyQueueManagerField((int[])(object)qmpropAdoptNewMCACheck, queuemanager, 102))
                {
                    queuemanager.AdoptNewMCACheck = qmpropAdoptNewMCACheck[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropAdoptNewMCAType, queuemanager, 103))
                {
                    queuemanager.AdoptNewMCAType = qmpropAdoptNewMCAType[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropAuthorityEvent, queuemanager, 47))
                {
                    queuemanager.AuthorityEvent = qmpropAuthorityEvent[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropBridgeEvent, queuemanager, 74))
                {
                    queuemanager.BridgeEvent = qmpropBridgeEvent[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropChannelAutoDefinition, queuemanager, 55))
                {
                    queuemanager.ChannelAutoDefinition = qmpropChannelAutoDefinition[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropChannelAutoDefinitionEvent, queuemanager, 56))
                {
                    queuemanager.ChannelAutoDefinitionEvent = qmpropChannelAutoDefinitionEvent[0];
                }
                // String setting: this call resolves to the string[] overload, so the request
                // carries a string parameter under id 2026.
                if (ModifyQueueManagerField(qmpropChannelAutoDefinitionExit, queuemanager, 2026))
                {
                    queuemanager.ChannelAutoDefinitionExit = qmpropChannelAutoDefinitionExit[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropChannelEvent, queuemanager, 73))
                {
                    queuemanager.ChannelEvent = qmpropChannelEvent[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropChannelInitiatorControl, queuemanager, 119))
                {
                    queuemanager.ChannelInitiatorControl = qmpropChannelInitiatorControl[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropChannelMonitoring, queuemanager, 122))
                {
                    queuemanager.ChannelMonitoring = qmpropChannelMonitoring[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropChannelStatistics, queuemanager, 129))
                {
                    queuemanager.ChannelStatistics = qmpropChannelStatistics[0];
                }
                if (ModifyQueueManagerField(qmpropChannelInitiatorAdapters, queuemanager, 101))
                {
                    queuemanager.ChannelInitiatorAdapters = qmpropChannelInitiatorAdapters[0];
                }
                if (ModifyQueueManagerField(qmpropChannelInitiatorDispatchers, queuemanager, 105))
                {
                    queuemanager.ChannelInitiatorDispatchers = qmpropChannelInitiatorDispatchers[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropChannelInitiatorTraceAutoStart, queuemanager, 117))
                {
                    queuemanager.ChannelInitiatorTraceAutoStart = qmpropChannelInitiatorTraceAutoStart[0];
                }
                if (ModifyQueueManagerField(qmpropChannelInitiatorTraceTableSize, queuemanager, 118))
                {
                    queuemanager.ChannelInitiatorTraceTableSize = qmpropChannelInitiatorTraceTableSize[0];
                }
                // The defaults for automatically defined cluster sender channels: monitoring is
                // sent under 124 and statistics under 130, each setting its own property.
                if (ModifyQueueManagerField((int[])(object)qmpropClusterSenderMonitoring, queuemanager, 124))
                {
                    queuemanager.ClusterSenderMonitoring = qmpropClusterSenderMonitoring[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropClusterSenderStatistics, queuemanager, 130))
                {
                    queuemanager.ClusterSenderStatistics = qmpropClusterSenderStatistics[0];
                }
                // ClusterWorkLoadData is sent before ClusterWorkLoadExit. Each is its own request,
                // so one can be accepted while the other is declined or rejected.
                if (ModifyQueueManagerField(qmpropClusterWorkLoadData, queuemanager, 2034))
                {
                    queuemanager.ClusterWorkLoadData = qmpropClusterWorkLoadData[0];
                }
                if (ModifyQueueManagerField(qmpropClusterWorkLoadExit, queuemanager, 2033))
                {
                    queuemanager.ClusterWorkLoadExit = qmpropClusterWorkLoadExit[0];
                }
                if (ModifyQueueManagerField(qmpropClusterWorkLoadLength, queuemanager, 58))
                {
                    queuemanager.ClusterWorkLoadLength = qmpropClusterWorkLoadLength[0];
                }
                if (ModifyQueueManagerField(qmpropClusterWorkLoadMRU, queuemanager, 97))
                {
                    queuemanager.ClusterWorkLoadMRU = qmpropClusterWorkLoadMRU[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropClusterWorkloadUseQ, queuemanager, 98))
                {
                    queuemanager.ClusterWorkLoadUseQ = qmpropClusterWorkloadUseQ[0];
                }
                if (ModifyQueueManagerField(qmpropCodedCharSetId, queuemanager, 2))
                {
                    queuemanager.CodedCharSetId = qmpropCodedCharSetId[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropCommandEvent, queuemanager, 99))
                {
                    queuemanager.CommandEvent = qmpropCommandEvent[0];
                }
                // A CommandScope value is sent as its own change request holding only that
                // parameter. It is not attached to the requests of the other settings.
                if (ModifyQueueManagerField(qmpropCommandScope, queuemanager, 3080))
                {
                    queuemanager.Scope = qmpropCommandScope[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropCommandServerControl, queuemanager, 120))
                {
                    queuemanager.CommandServer = qmpropCommandServerControl[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropConfigurationEvent, queuemanager, 51))
                {
                    queuemanager.ConfigurationEvent = qmpropConfigurationEvent[0];
                }
                if (ModifyQueueManagerField(qmpropDeadLetterQueue, queuemanager, 2006))
                {
                    queuemanager.DeadLetterQueue = qmpropDeadLetterQueue[0];
                }
                if (ModifyQueueManagerField(qmpropDefaultTransmissionQueue, queuemanager, 2025))
                {
                    queuemanager.DefaultTranmissionQueueName = qmpropDefaultTransmissionQueue[0];
                }
                if (ModifyQueueManagerField(qmpropDNSGroup, queuemanager, 2071))
                {
                    queuemanager.DNSGroup = qmpropDNSGroup[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropDNSWLM, queuemanager, 106))
                {
                    queuemanager.DNSWLM = qmpropDNSWLM[0];
                }
                if (ModifyQueueManagerField(qmpropExpiryInterval, queuemanager, 39))
                {
                    queuemanager.ExpiryInterval = qmpropExpiryInterval[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropIGQPutAuthority, queuemanager, 65))
                {
                    queuemanager.IGQPutAuthority = qmpropIGQPutAuthority[0];
                }
                if (ModifyQueueManagerField(qmpropIGQUserId, queuemanager, 2041))
                {
                    queuemanager.IGQUserId = qmpropIGQUserId[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropInhibitEvent, queuemanager, 48))
                {
                    queuemanager.InhibitEvent = qmpropInhibitEvent[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropIntraGroupQueuing, queuemanager, 64))
                {
                    queuemanager.IntraGroupQueueing = qmpropIntraGroupQueuing[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropIPAddressVersion, queuemanager, 93))
                {
                    queuemanager.IPAddressVersion = qmpropIPAddressVersion[0];
                }
                if (ModifyQueueManagerField(qmpropListenerTimer, queuemanager, 107))
                {
                    queuemanager.ListenerTimer = qmpropListenerTimer[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropLocalEvent, queuemanager, 49))
                {
                    queuemanager.LocalEvent = qmpropLocalEvent[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropLoggerEvent, queuemanager, 94))
                {
                    queuemanager.LoggerEvent = qmpropLoggerEvent[0];
                }
                if (ModifyQueueManagerField(qmpropLUGroupName, queuemanager, 2072))
                {
                    queuemanager.LUGroupName = qmpropLUGroupName[0];
                }
                if (ModifyQueueManagerField(qmpropLUName, queuemanager, 2073))
                {
                    queuemanager.LUName = qmpropLUName[0];
                }
                if (ModifyQueueManagerField(qmpropLU62ARMSuffix, queuemanager, 2074))
                {
                    queuemanager.LU62ARMSuffix = qmpropLU62ARMSuffix[0];
                }
                if (ModifyQueueManagerField(qmpropLU62Channels, queuemanager, 108))
                {
                    queuemanager.MaximumLU62Channels = qmpropLU62Channels[0];
                }
                // Channel limits go out one at a time in this order: LU62, active, then current. A
                // limit the queue manager rejects does not stop the ones after it.
                if (ModifyQueueManagerField(qmpropMaxActiveChannels, queuemanager, 100))
                {
                    queuemanager.MaximumActiveChannels = qmpropMaxActiveChannels[0];
                }
                if (ModifyQueueManagerField(qmpropMaximumCurrentChannels, queuemanager, 109))
                {
                    queuemanager.MaximumCurrentChannels = qmpropMaximumCurrentChannels[0];
                }
                if (ModifyQueueManagerField(qmpropMaximumHandles, queuemanager, 11))
                {
                    queuemanager.MaximumHandles = qmpropMaximumHandles[0];
                }
                if (ModifyQueueManagerField(qmpropMaximumMessageLength, queuemanager, 13))
                {
                    queuemanager.MaximumMessageLength = qmpropMaximumMessageLength[0];
                }
                if (ModifyQueueManagerField(qmpropMaximumUncommittedMessages, queuemanager, 33))
                {
                    queuemanager.MaximumUncommittedMessages = qmpropMaximumUncommittedMessages[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropMQIAccounting, queuemanager, 133))
                {
                    queuemanager.MQIAccounting = qmpropMQIAccounting[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropMQIStatistics, queuemanager, 127))
                {
                    queuemanager.MQIStatistics = qmpropMQIStatistics[0];
                }
                // OutboundPortMax is sent before OutboundPortMin. The two values are never
                // compared with each other here.
                if (ModifyQueueManagerField(qmpropOutboundPortMax, queuemanager, 140))
                {
                    queuemanager.OutboundPortMax = qmpropOutboundPortMax[0];
                }
                if (ModifyQueueManagerField(qmpropOutboundPortMin, queuemanager, 110))
                {
                    queuemanager.OutboundPortMin = qmpropOutboundPortMin[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropPerformanceEvent, queuemanager, 53))
                {
                    queuemanager.PerformanceEvent = qmpropPerformanceEvent[0];
                }
                if (ModifyQueueManagerField(qmpropDescription, queuemanager, 2014))
                {
                    queuemanager.QueueManagerDescription = qmpropDescription[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropQueueAccounting, queuemanager, 134))
                {
                    queuemanager.QueueAccounting = qmpropQueueAccounting[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropQueueMonitoring, queuemanager, 123))
                {
                    queuemanager.QueueMonitoring = qmpropQueueMonitoring[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropQueueStatistics, queuemanager, 128))
                {
                    queuemanager.QueueStatistics = qmpropQueueStatistics[0];
                }
                // The receive timeout settings are sent as timeout, then minimum, then type, each
                // in a separate request.
                if (ModifyQueueManagerField(qmpropReceiveTimeout, queuemanager, 111))
                {
                    queuemanager.ReceiveTimeout = qmpropReceiveTimeout[0];
                }
                if (ModifyQueueManagerField(qmpropReceiveTimeoutMin, queuemanager, 113))
                {
                    queuemanager.ReceiveTimeoutMin = qmpropReceiveTimeoutMin[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropReceiveTimeoutType, queuemanager, 112))
                {
                    queuemanager.ReceiveTimeoutType = qmpropReceiveTimeoutType[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropRemoteEvent, queuemanager, 50))
                {
                    queuemanager.RemoteEvent = qmpropRemoteEvent[0];
                }
                if (ModifyQueueManagerField(qmpropRepositoryName, queuemanager, 2035))
                {
                    queuemanager.RepositoryName = qmpropRepositoryName[0];
                }
                if (ModifyQueueManagerField(qmpropRepositoryNamelist, queuemanager, 2036))
                {
                    queuemanager.RepositoryNameList = qmpropRepositoryNamelist[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropSharedQQmgrName, queuemanager, 77))
                {
                    queuemanager.SharedQueueQueueManagerName = qmpropSharedQQmgrName[0];
                }
                // The SSL settings are separate requests as well, so several SSL values given
                // together are not applied as one unit.
                if (ModifyQueueManagerField(qmpropSSLCRLNamelist, queuemanager, 2050))
                {
                    queuemanager.SSLCRLNamelist = qmpropSSLCRLNamelist[0];
                }
                if (ModifyQueueManagerField(qmpropSSLCryptoHardware, queuemanager, 2051))
                {
                    queuemanager.SSLCryptoHardware = qmpropSSLCryptoHardware[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropSSLEvent, queuemanager, 75))
                {
                    queuemanager.SSLEvent = qmpropSSLEvent[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropSSLFips, queuemanager, 92))
                {
                    queuemanager.SSLFips = qmpropSSLFips[0];
                }
                if (ModifyQueueManagerField(qmpropSSLKeyRepository, queuemanager, 2049))
                {
                    queuemanager.SSLKeyRepository = qmpropSSLKeyRepository[0];
                }
                if (ModifyQueueManagerField(qmpropSSLKeyResetCount, queuemanager, 76))
                {
                    queuemanager.SSLKeyResetCount = qmpropSSLKeyResetCount[0];
                }
                if (ModifyQueueManagerField(qmpropSSLTasks, queuemanager, 69))
                {
                    queuemanager.SSLTasks = qmpropSSLTasks[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropStartStopEvent, queuemanager, 52))
                {
                    queuemanager.StartStopEvent = qmpropStartStopEvent[0];
                }
                if (ModifyQueueManagerField(qmpropStatisticsInterval, queuemanager, 131))
                {
                    queuemanager.StatisticsInterval = qmpropStatisticsInterval[0];
                }
                if (ModifyQueueManagerField(qmpropMaximumTCPChannels, queuemanager, 114))
                {
                    queuemanager.MaximumTCPChannels = qmpropMaximumTCPChannels[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropTCPKeepAlive, queuemanager, 115))
                {
                    queuemanager.KeepAlive = qmpropTCPKeepAlive[0];
                }
                if (ModifyQueueManagerField(qmpropTCPName, queuemanager, 2075))
                {
                    queuemanager.TCPName = qmpropTCPName[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropTCPStackType, queuemanager, 116))
                {
                    queuemanager.TCPStackType = qmpropTCPStackType[0];
                }
                if (ModifyQueueManagerField((int[])(object)qmpropTraceRouteRecording, queuemanager, 137))
                {
                    queuemanager.TraceRouteRecording = qmpropTraceRouteRecording[0];
                }
                if (ModifyQueueManagerField(qmpropTriggerInterval, queuemanager, 25))
                {
                    queuemanager.TriggerInterval = qmpropTriggerInterval[0];
                }

                // Runs only after every setting for this queue manager has been tried, so the
                // object carries all accepted changes. Under -WhatIf nothing was sent, and the
                // object is written unchanged.
                if (passThru.ToBool())
                {
                    WriteObject(queuemanager);
                }
            }
        }

        /// <summary>
        /// String variant. It builds a change request holding this one value and sends it; the
        /// boolean result comes straight from SendPCFRequest.
        /// </summary>
        private bool SendPCFModifyCommand(int id, string newval, string objname, MQQueueManager hostqmgr)
        {
            PCFMessage pcfRequest = BuildPCFRequest(id, newval, objname);
            return SendPCFRequest(pcfRequest, hostqmgr);
        }

        /// <summary>
        /// Integer variant, chosen by overload resolution when ModifyQueueManagerField passes an
        /// int element.
        /// </summary>
        private bool SendPCFModifyCommand(int id, int newval, string objname, MQQueueManager hostqmgr)
        {
            PCFMessage pcfRequest = BuildPCFRequest(id, newval, objname);
            return SendPCFRequest(pcfRequest, hostqmgr);
        }

        /// <summary>
        /// Sends one request on its own agent connection and disconnects afterwards. A call that
        /// changes N settings opens N separate connections to the same queue manager. Returns
        /// false when the queue manager rejected the request.
        /// </summary>
        private bool SendPCFRequest(PCFMessage pcfRequest, MQQueueManager hostqmgr)
        {
            PCFMessageAgent pcf = new PCFMessageAgent();
            try
            {
                // The agent is connected before Send. If Connect throws a PCFException, it is
                // caught below like a rejected request, and the finally block still disconnects.
                pcf.Connect(hostqmgr.GetConnection(this));
                // Send returns the responses as an array, and only the first element is read.
                PCFMessage[] pcfResponse = pcf.Send(pcfRequest, true);
                // Reads the first response's parameters before success is reported. An empty
                // response array would throw IndexOutOfRangeException here, which the PCFException
                // handler does not catch.
                pcfResponse[0].GetParameters();
                return true;
            }
            catch (PCFException pcfe)
            {                
                // The message carries the completion and reason codes from the exception, in the
                // form "Failed (c) due to reason code: r", and keeps the exception as the inner
                // exception. The category is NotSpecified and no target object is attached.
                ErrorRecord er = new ErrorRecord(new RuntimeException("Failed (" + pcfe.CompCode + ") due to reason code: " + pcfe.ReasonCode, pcfe), "Error accessing queue managers", ErrorCategory.NotSpecified, null);
                // WriteError is non-terminating, so ProcessRecord goes on with the next setting
                // and the next queue manager.
                WriteError(er);
                return false;
            }
            finally
            {
                // Runs on success, after a PCFException, and when any other exception passes
                // through, so each agent is disconnected before the method leaves.
                pcf.Disconnect();
            }
        }

        /// <summary>
        /// Builds a change-queue-manager message with exactly one integer parameter. The message
        /// names no queue manager; the target comes from the connection made in SendPCFRequest.
        /// </summary>
        private PCFMessage BuildPCFRequest(int id, int newval, string objname)
        {
            // MQCMD_CHANGE_Q_MGR is the change-queue-manager command code from CMQCFC.
            PCFMessage request = new PCFMessage(CMQCFC.MQCMD_CHANGE_Q_MGR);
            // With an int value, AddParameter adds an integer parameter under the given id.
            request.AddParameter(id,newval);
            return request;
        }

        /// <summary>
        /// String twin of the integer builder. The only difference is that AddParameter receives a
        /// string, so it adds a string parameter.
        /// </summary>
        private PCFMessage BuildPCFRequest(int id, string newval, string objname)
        {
            PCFMessage request = new PCFMessage(CMQCFC.MQCMD_CHANGE_Q_MGR);
            request.AddParameter(id,newval);
            return request;
        }

        /// <summary>
        /// Returns true exactly when a request for element [0] was sent and accepted. It returns
        /// false for an empty array, a declined confirmation or a rejected request, and the caller
        /// uses the result to decide whether to update the local object.
        /// </summary>
        private bool ModifyQueueManagerField(int[] queuemanagerproperty, MQQueueManager queuemanagerobject, int fieldid)
        {
            // An empty array means the parameter was never bound, since every backing field starts
            // as an empty array.
            if (queuemanagerproperty.Length > 0)
            {
                WriteDebug("have at least one property to modify");
                // Without -Force, or under -WhatIf, the change goes through ShouldProcess. That call
                // prompts under -Confirm and returns false under -WhatIf after printing the message.
                if (!Force || MyInvocation.BoundParameters.ContainsKey("WhatIf"))
                {                    
                    // ShouldProcess takes the text shown under -WhatIf, the warning shown under
                    // -Confirm, and the caption. For enum settings, element [0] is read as int, so
                    // the text shows the number, such as "... of QM1 to 1", rather than the enum
                    // name.
                    if (ShouldProcess("Modify " + MQQueueManager.GetPropertyDescription(fieldid) + " of " + queuemanagerobject.Name + " to " + queuemanagerproperty[0], "Modifying " + MQQueueManager.GetPropertyDescription(fieldid) + " of " + queuemanagerobject.Name + " to " + queuemanagerproperty[0], "Confirm change to WebSphere MQ object"))
                    {
                        // Reached only when ShouldProcess agrees. The result of the send becomes
                        // this method's result, so a rejection still returns false.
                        return SendPCFModifyCommand(fieldid, queuemanagerproperty[0], queuemanagerobject.Name, queuemanagerobject);
                    }
                }
                else
                {
                    // With -Force the request is sent without asking.
                    return SendPCFModifyCommand(fieldid, queuemanagerproperty[0], queuemanagerobject.Name,  queuemanagerobject);
                }
            }
            else
            {
                // This line is written once for each unbound setting of each queue manager. A call
                // that sets one value therefore logs it for every other setting.
                WriteDebug("no values to modify");                
            }
            // Shared exit for an empty array and for a declined or -WhatIf ShouldProcess. In both
            // cases nothing is sent, and the caller leaves the object untouched.
            return false;
        }        
        /// <summary>
        /// Same rules as the int[] overload, used for string settings. The prompt text shows the
        /// string as given, and SendPCFModifyCommand resolves to its string variant.
        /// </summary>
        private bool ModifyQueueManagerField(string[] queuemanagerproperty, MQQueueManager queuemanagerobject, int fieldid)
        {
            if (queuemanagerproperty.Length > 0)
            {
                WriteDebug("have at least one property to modify");
                // -WhatIf forces this branch even with -Force, so -Force -WhatIf still only prints
                // what would change. -WhatIf:$false also counts as bound; ShouldProcess then
                // returns true, and the change is sent.
                if (!Force || MyInvocation.BoundParameters.ContainsKey("WhatIf"))
                {
                    // The description and warning text differ only in their first word, Modify
                    // versus Modifying. Both include the property description for fieldid, the
                    // queue manager name and element [0].
                    if (ShouldProcess("Modify " + MQQueueManager.GetPropertyDescription(fieldid) + " of " + queuemanagerobject.Name + " to " + queuemanagerproperty[0], "Modifying " + MQQueueManager.GetPropertyDescription(fieldid) + " of " + queuemanagerobject.Name + " to " + queuemanagerproperty[0], "Confirm change to WebSphere MQ object"))
                    {
                        // The accepted result flows back to ProcessRecord, which then copies
                        // element [0] onto the object.
                        return SendPCFModifyCommand(fieldid, queuemanagerproperty[0], queuemanagerobject.Name, queuemanagerobject);
                    }
                }
                else
                {
                    // -Force without -WhatIf: the change is sent with no prompt, even if -Confirm
                    // is also given.
                    return SendPCFModifyCommand(fieldid, queuemanagerproperty[0], queuemanagerobject.Name, queuemanagerobject);
                }
            }
            else
            {
                // Same debug text as the int[] overload, so the log does not show which setting
                // was skipped.
                WriteDebug("no values to modify");
            }
            // Returned when nothing was sent, so ProcessRecord leaves the matching property alone.
            return false;
        }        
    }
}
