namespace WebSphereMQ
{
    /// <summary>
    /// The value types of the cmdlet parameters and data object fields, one enum per attribute
    /// kind, with the documented MQ values. Inheriting IBM.WMQ.MQC lets MQC.MQCMD_CREATE_CHANNEL
    /// and the other MQ constants be named through this class as well.
    /// </summary>
    public class MQC : IBM.WMQ.MQC
    {
        // Queue manager attributes
        public enum AccountingConnOverrideTypes { Disabled = 0, Enabled = 1 } // ACCTCONO
        public enum ActivityRecordingTypes { Disabled = 0, Queue = 1, Msg = 2 } // ACTIVREC
        public enum AdoptNewMCACheckTypes { None = 0, All = 1, QMName = 2, NetAddr = 4 } // ADOPTCHK
        public enum AdoptNewMCATypeTypes { No = 0, All = 1 } // ADOPTMCA
        public enum AuthorityEventTypes { Disabled = 0, Enabled = 1 } // AUTHOREV
        public enum BridgeEventTypes { Disabled = 0, Enabled = 1 } // BRIDGEEV
        public enum ChannelAutoDefTypes { Disabled = 0, Enabled = 1 } // CHAD
        public enum ChannelAutoDefEventTypes { Disabled = 0, Enabled = 1 } // CHADEV
        public enum ChannelEventTypes { Disabled = 0, Enabled = 1, Exception = 2 } // CHLEV
        public enum ChannelInitiatorControlTypes { QMgr = 0, Manual = 2 } // SCHINIT
        public enum ChannelInitiatorTraceAutoStartTypes { No = 0, Yes = 1 } // TRAXSTR
        public enum ClusterWorkloadUseQueueTypes { Local = 0, Any = 1 } // CLWLUSEQ
        public enum CommandEventTypes { Disabled = 0, Enabled = 1, NoDisplay = 3 } // CMDEV
        public enum CommandServerControlTypes { QMgr = 0, Manual = 2 } // SCMDSERV
        public enum ConfigurationEventTypes { Disabled = 0, Enabled = 1 } // CONFIGEV
        public enum DNSWLMTypes { No = 0, Yes = 1 } // DNSWLM
        public enum IGQPutAuthorityTypes { Def = 1, Ctx = 2, OnlyIGQ = 3, AltIGQ = 4 } // IGQAUT
        public enum InhibitEventTypes { Disabled = 0, Enabled = 1 } // INHIBTEV
        public enum IntraGroupQueueingTypes { Disabled = 0, Enabled = 1 } // IGQ
        public enum IPAddressVersionTypes { IPv4 = 0, IPv6 = 1 } // IPADDRV
        public enum LocalEventTypes { Disabled = 0, Enabled = 1 } // LOCALEV
        public enum LoggerEventTypes { Disabled = 0, Enabled = 1 } // LOGGEREV
        public enum MQIAccountingTypes { Off = 0, On = 1 } // ACCTMQI
        public enum MQIStatisticsTypes { Off = 0, On = 1 } // STATMQI
        public enum PerformanceEventTypes { Disabled = 0, Enabled = 1 } // PERFMEV
        public enum QueueAccountingTypes { None = -1, Off = 0, On = 1 } // ACCTQ
        public enum QueueMonitoringTypes { None = -1, Off = 0, Low = 17, Medium = 33, High = 65 } // MONQ
        public enum QueueStatisticsTypes { None = -1, Off = 0, On = 1 } // STATQ
        public enum ReceiveTimeoutTypeTypes { Multiply = 0, Add = 1, Equal = 2 } // RCVTTYPE
        public enum RemoteEventTypes { Disabled = 0, Enabled = 1 } // REMOTEEV
        public enum SharedQQmgrNameTypes { Use = 0, Ignore = 1 } // SQQMNAME
        public enum SSLEventTypes { Disabled = 0, Enabled = 1 } // SSLEV
        public enum SSLFipsTypes { No = 0, Yes = 1 } // SSLFIPS
        public enum StartStopEventTypes { Disabled = 0, Enabled = 1 } // STRSTPEV
        public enum TCPKeepAliveTypes { No = 0, Yes = 1 } // TCPKEEP
        public enum TCPStackTypeTypes { Single = 0, Multiple = 1 } // TCPSTACK
        public enum TraceRouteRecordingTypes { Disabled = 0, Queue = 1, Msg = 2 } // ROUTEREC

        // Queue manager and channel attributes: MONCHL and MONACLS, STATCHL and STATACLS
        public enum ChannelMonitoringTypes { QMgr = -3, None = -1, Off = 0, Low = 17, Medium = 33, High = 65 }
        public enum ChannelStatisticsTypes { QMgr = -3, None = -1, Off = 0, Low = 17, Medium = 33, High = 65 }

        // Channel attributes; no channel type or transport type is 0, which the cmdlets read as
        // "not given"
        public enum ChannelTypes { Sender = 1, Server = 2, Receiver = 3, Requester = 4, ClientConnection = 6, ServerConnection = 7, ClusterReceiver = 8, ClusterSender = 9 } // CHLTYPE
        public enum DataConversionTypes { No = 0, Yes = 1 } // CONVERT
        public enum HeaderCompressionTypes { None = 0, System = 8 } // COMPHDR
        public enum MCATypeTypes { Process = 1, Thread = 2 } // MCATYPE
        public enum MessageCompressionTypes { None = 0, Rle = 1, ZlibFast = 2, ZlibHigh = 4, Any = 268435455 } // COMPMSG
        public enum NonPersistentMessageSpeedTypes { Normal = 1, Fast = 2 } // NPMSPEED
        public enum PutAuthorityTypes { Def = 1, Ctx = 2, OnlyMca = 3, AltMca = 4 } // PUTAUT
        public enum QueueSharingGroupDispositionTypes { All = -1, QMgr = 0, Copy = 1, Shared = 2, Group = 3, Private = 4, Live = 6 } // QSGDISP
        public enum SSLClientAuthTypes { Required = 0, Optional = 1 } // SSLCAUTH
        public enum TransmissionProtocolTypes { Lu62 = 1, Tcp = 2, NetBios = 3, Spx = 4 } // TRPTYPE

        // Listener and service attributes
        public enum StartModeTypes { QMgr = 0, StartOnly = 1, Manual = 2 } // CONTROL
        public enum ServiceTypeTypes { Command = 0, Server = 1 } // SERVTYPE

        // Topic attributes
        public enum InhibitPubTypes { AsParent = 0, Disabled = 1, Enabled = 2 } // PUB
        public enum InhibitSubTypes { AsParent = 0, Disabled = 1, Enabled = 2 } // SUB
        public enum PubSubScopeTypes { All = 0, AsParent = 1, QMgr = 4 } // PUBSCOPE and SUBSCOPE
        public enum TopicDefaultPersistentTypes { AsParent = -1, No = 0, Yes = 1 } // DEFPSIST
        public enum TopicTypes { Local = 0, Cluster = 1 } // TYPE
        public enum DefPutResponseTypes { AsParent = 0, Sync = 1, Async = 2 } // DEFPRESP
        public enum DurableSubscriptionTypes { AsParent = 0, Yes = 1, No = 2 } // DURSUB
        public enum MsgDeliveryTypes { AsParent = 0, All = 1, AllDur = 2, AllAvail = 3 } // NPMSGDLV and PMSGDLV
        public enum ProxySubscriptionsTypes { Force = 1, FirstUse = 2 } // PROXYSUB
        public enum WildcardOperationTypes { Block = 1, PassThru = 2 } // WILDCARD

        // Subscription attributes
        public enum SubDestClass { Managed = 1, Provided = 2 } // DESTCLASS
        public enum PubSubProp { None = 0, Compat = 1, Rfh2 = 2, MsgProp = 3 } // PSPROP
        public enum PubOnReq { Yes = 1, No = 2 } // REQONLY
        public enum SubScope { QMgr = 1, All = 2 } // SUBSCOPE
        public enum VariUser { Fixed = 1, Any = 2 } // VARUSER
        public enum WildcardSchema { Char = 1, Topic = 2 } // WSCHEMA
    }
}
