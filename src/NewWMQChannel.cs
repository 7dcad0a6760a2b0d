/*
 * Creates WebSphere MQ channels from PowerShell by building one create-channel PCF command per
 * channel name and sending it to each selected queue manager. ProcessRecord first picks the queue
 * managers, either the objects passed in or those matched by name, and settles the channel type.
 * For each name it adds the name, the type and every channel property through the two
 * AddChannelField overloads. When a property parameter is empty, those overloads copy the value
 * from the optional template channel given by Like. The finished request goes to each queue
 * manager on its own agent connection, after the Force or ShouldProcess check, and a failed
 * command is written as a non-terminating error.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

//Required for WMQ classes
using IBM.WMQ;
//Required for WMQ PCF types
using IBM.WMQ.PCF;

//Required for access to queue manager cmdlets
using WebSphereMQ;

namespace WebSphereMQ
{
	/// <summary>
	/// With no queue manager parameter bound, PowerShell uses the GetQmgr set, so queue managers
	/// are looked up by name. ShouldProcess support is what lets the per-queue-manager check in
	/// ProcessRecord honour -WhatIf and -Confirm.
	/// </summary>
	[Cmdlet("New", "WMQChannel", SupportsShouldProcess=true, DefaultParameterSetName="GetQmgr")]
	public class NewWMQChannel : PSCmdlet
	{
		#region parameters
		/// <summary>
		/// Each name becomes a separate create request, which is sent to every resolved queue
		/// manager. Because the parameter takes pipeline input, ProcessRecord runs once per piped
		/// record with the names that record binds.
		/// </summary>
		private string[] channelNames = new string[0];
		[Parameter(Mandatory=true, ValueFromPipelineByPropertyName = true, ValueFromPipeline=true, Position = 0)]
		[Parameter(ParameterSetName="GetQmgr")]
		[Parameter(ParameterSetName="Default")]
		[Alias("ChannelName")]
		[ValidateNotNullOrEmpty()]
		public string[] Name
		{
			get {return channelNames;}
			set {channelNames = value;}
		}

		/// <summary>
		/// Used only in the Default parameter set, where ProcessRecord copies these objects into
		/// its working list as they are.
		/// </summary>
		private MQQueueManager[] queueManagers = new MQQueueManager[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, Position=1, ParameterSetName="Default")]
		[Alias("QueueManager")]
		[ValidateNotNullOrEmpty()]
		public MQQueueManager[] Qmgr
		{
			get {return queueManagers;}
			set {queueManagers = value;}
		}

		/// <summary>
		/// Starts as a single "*" entry, so in the GetQmgr set with no QmgrName given, that pattern
		/// is what gets passed to the name lookup.
		/// </summary>
		private string[] queueManagerNames = new string[] {"*"};
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, Position=1, ParameterSetName="GetQmgr")]
		[ValidateNotNullOrEmpty()]
		public string[] QmgrName
		{
			get {return queueManagerNames;}
			set {queueManagerNames = value;}
		}

		/// <summary>
		/// Optional model channel. AddChannelField reads from it any property the caller left
		/// empty, and ProcessRecord takes the channel type from it when ChannelType is not bound.
		/// </summary>
		private MQChannel channelTemplate;
		[Parameter(Mandatory=false)]
		[Parameter(ParameterSetName="GetQmgr")]
		[Parameter(ParameterSetName="Default")]
		[ValidateNotNullOrEmpty()]
		[Alias("ChannelModel", "Model")]
		public MQChannel Like
		{
			get {return channelTemplate;}
			set {channelTemplate = value;}
		}

		/// <summary>
		/// When set without -WhatIf, the ShouldProcess prompt is skipped for every channel and queue
		/// manager pair.
		/// </summary>
		private SwitchParameter force = new SwitchParameter(false);
		/// <summary>
		/// Force only bypasses the prompt. The WhatIf check in ProcessRecord still routes the call
		/// through ShouldProcess, so -WhatIf -Force reports the action without creating anything.
		/// </summary>
		[Parameter]
		public SwitchParameter Force
		{
			get {return force;}
			set {force = value;}
		}

		/// <summary>
		/// When set, ProcessRecord adds the replace attribute to every request, built from the
		/// one-element setreplace array below.
		/// </summary>
		private SwitchParameter replace = new SwitchParameter(false);
		/// <summary>
		/// A single value of 1. With one element, the int overload of AddChannelField adds it as a
		/// single integer and never falls back to the template. The array is static and is never
		/// written to.
		/// </summary>
		static int[] setreplace = new int[] {1};
		[Parameter]
		public SwitchParameter Replace
		{
			get {return replace;}
			set {replace = value;}
		}

		/// <summary>
		/// Keeps the enum's default of 0 until bound. ProcessRecord treats 0 as not given and
		/// either fills it from the template or stops the pipeline.
		/// </summary>
		private MQC.ChannelTypes chanpropChannelType;
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
		[Alias("Type")]
		public MQC.ChannelTypes ChannelType
		{
			get { return chanpropChannelType;}
			set { chanpropChannelType = value;}
		}

		/// <summary>
		/// All property parameters below share one rule in AddChannelField. An empty array means
		/// the template's value is used, or the attribute is left out if there is no template. One
		/// element is sent as a single value, and two or more are sent as a list.
		/// </summary>
		private int[] chlpropBatchHeartbeat = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
		[Alias("BATCHHB")]
		public int[] BatchHeartbeat
		{
			get { return chlpropBatchHeartbeat;}
			set { chlpropBatchHeartbeat = value;}
		}

		private int[] chlpropBatchInterval = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("BATCHINT", "BatchWaitInterval")]
		public int[] BatchInterval
		{
			get { return chlpropBatchInterval;}
			set { chlpropBatchInterval = value;}
		}

		private int[] chlpropBatchSize = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("BATCHSZ")]
		public int[] BatchSize
		{
			get { return chlpropBatchSize;}
			set { chlpropBatchSize = value;}
		}

		private string[] chlpropDescription = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("DESCR", "ChannelDesc", "ChannelDescription")]
		public string[] Description
		{
			get { return chlpropDescription;}
			set { chlpropDescription = value;}
		}

		/// <summary>
		/// Enum-typed properties such as this one are stored as enum arrays, and ProcessRecord
		/// passes them to the int overload of AddChannelField by casting through object.
		/// </summary>
		private MQC.ChannelMonitoringTypes[] chlpropChannelMonitoring = new MQC.ChannelMonitoringTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MONCHL")]
		public MQC.ChannelMonitoringTypes[] ChannelMonitoring
		{
			get { return chlpropChannelMonitoring;}
			set { chlpropChannelMonitoring = value;}
		}

		private MQC.ChannelStatisticsTypes[] chlpropChannelStatistics = new MQC.ChannelStatisticsTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("STATCHL")]
		public MQC.ChannelStatisticsTypes[] ChannelStatistics
		{
			get { return chlpropChannelStatistics;}
			set { chlpropChannelStatistics = value;}
		}

		private string[] chlpropClusterName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("CLUSTER")]
		public string[] ClusterName
		{
			get { return chlpropClusterName;}
			set { chlpropClusterName = value;}
		}

		private string[] chlpropClusterNamelist = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("CLUSNL")]
		public string[] ClusterNamelist
		{
			get { return chlpropClusterNamelist;}
			set { chlpropClusterNamelist = value;}
		}

		private int[] chlpropClusterWorkloadPriority = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("CLWLPRTY", "CLWLChannelPriority", "ClusterWorkloadChannelPriority")]
		public int[] ClusterWorkloadPriority
		{
			get { return chlpropClusterWorkloadPriority;}
			set { chlpropClusterWorkloadPriority = value;}
		}

		private int[] chlpropClusterWorkloadRank = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("CLWLRANK", "CLWLChannelRank", "ClusterWorkloadChannelRank")]
		public int[] ClusterWorkloadRank
		{
			get { return chlpropClusterWorkloadRank;}
			set { chlpropClusterWorkloadRank = value;}
		}

		private int[] chlpropClusterWorkloadWeight = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("CLWLWGHT", "CLWLChannelWeight", "ClusterWorkloadChannelWeight")]
		public int[] ClusterWorkloadWeight
		{
			get { return chlpropClusterWorkloadWeight;}
			set { chlpropClusterWorkloadWeight = value;}
		}

		private string[] chlpropConnectionName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("CONNAME")]
		public string[] ConnectionName
		{
			get { return chlpropConnectionName;}
			set { chlpropConnectionName = value;}
		}

		private MQC.DataConversionTypes[] chlpropDataConversion = new MQC.DataConversionTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("CONVERT")]
		public MQC.DataConversionTypes[] DataConversion
		{
			get { return chlpropDataConversion;}
			set { chlpropDataConversion = value;}
		}

		private int[] chlpropDisconnectInterval = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("DISCINT", "DiscInterval")]
		public int[] DisconnectInterval
		{
			get { return chlpropDisconnectInterval;}
			set { chlpropDisconnectInterval = value;}
		}

		private MQC.HeaderCompressionTypes[] chlpropHeaderCompression = new MQC.HeaderCompressionTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("COMPHDR", "SupportedHeaderDataCompression")]
		public MQC.HeaderCompressionTypes[] HeaderCompression
		{
			get { return chlpropHeaderCompression;}
			set { chlpropHeaderCompression = value;}
		}

		private int[] chlpropHeartbeatInterval = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("HBINT")]
		public int[] HeartbeatInterval
		{
			get { return chlpropHeartbeatInterval;}
			set { chlpropHeartbeatInterval = value;}
		}

		private int[] chlpropKeepAliveInterval = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("KAINT")]
		public int[] KeepAliveInterval
		{
			get { return chlpropKeepAliveInterval;}
			set { chlpropKeepAliveInterval = value;}
		}

		private string[] chlpropLocalAddress = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("LOCLADDR")]
		public string[] LocalAddress
		{
			get { return chlpropLocalAddress;}
			set { chlpropLocalAddress = value;}
		}

		private int[] chlpropLongRetryCount = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("LONGRTY")]
		public int[] LongRetryCount
		{
			get { return chlpropLongRetryCount;}
			set { chlpropLongRetryCount = value;}
		}

		private int[] chlpropLongRetryInterval = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("LONGTMR", "LongRetryTimer")]
		public int[] LongRetryInterval
		{
			get { return chlpropLongRetryInterval;}
			set { chlpropLongRetryInterval = value;}
		}

		private int[] chlpropMaximumMessageLength = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MAXMSGL", "MaxMsgLength")]
		public int[] MaximumMessageLength
		{
			get { return chlpropMaximumMessageLength;}
			set { chlpropMaximumMessageLength = value;}
		}

		private string[] chlpropMCAName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
		public string[] MCAName
		{
			get { return chlpropMCAName;}
			set { chlpropMCAName = value;}
		}

		private MQC.MCATypeTypes[] chlpropMCAType = new MQC.MCATypeTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
		public MQC.MCATypeTypes[] MCAType
		{
			get { return chlpropMCAType;}
			set { chlpropMCAType = value;}
		}

		private string[] chlpropMCAUserIdentifier = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MCAUSER", "MCAUserId")]
		public string[] MCAUserIdentifier
		{
			get { return chlpropMCAUserIdentifier;}
			set { chlpropMCAUserIdentifier = value;}
		}

		private MQC.MessageCompressionTypes[] chlpropMessageCompression = new MQC.MessageCompressionTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("COMPMSG", "DataCompression", "SupportedDataCompression")]
		public MQC.MessageCompressionTypes[] MessageCompression
		{
			get { return chlpropMessageCompression;}
			set { chlpropMessageCompression = value;}
		}

		private string[] chlpropModeName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
		public string[] ModeName
		{
			get { return chlpropModeName;}
			set { chlpropModeName = value;}
		}

		private string[] chlpropMessageExit = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MSGEXIT", "MessageExitName")]
		public string[] MessageExit
		{
			get { return chlpropMessageExit;}
			set { chlpropMessageExit = value;}
		}

		private int[] chlpropMessageRetryCount = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MRRTY", "MsgRetryCount")]
		public int[] MessageRetryCount
		{
			get { return chlpropMessageRetryCount;}
			set { chlpropMessageRetryCount = value;}
		}

		private string[] chlpropMessageRetryExit = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MREXIT", "MsgRetryExit", "MessageRetryExitName")]
		public string[] MessageRetryExit
		{
			get { return chlpropMessageRetryExit;}
			set { chlpropMessageRetryExit = value;}
		}

		private int[] chlpropMessageRetryInterval = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MRTMR", "MsgRetryInterval")]
		public int[] MessageRetryInterval
		{
			get { return chlpropMessageRetryInterval;}
			set { chlpropMessageRetryInterval = value;}
		}

		private string[] chlpropMessageRetryUserData = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MRDATA", "MsgRetryUserData", "MessageRetryExitUserData")]
		public string[] MessageRetryUserData
		{
			get { return chlpropMessageRetryUserData;}
			set { chlpropMessageRetryUserData = value;}
		}

		private string[] chlpropMessageUserData = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("MSGDATA", "MsgUserData", "MessageExitUserData")]
		public string[] MessageUserData
		{
			get { return chlpropMessageUserData;}
			set { chlpropMessageUserData = value;}
		}

		private int[] chlpropNetworkPriority = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("NETPRTY")]
		public int[] NetworkPriority
		{
			get { return chlpropNetworkPriority;}
			set { chlpropNetworkPriority = value;}
		}

		private MQC.NonPersistentMessageSpeedTypes[] chlpropNonPersistentMessageSpeed = new MQC.NonPersistentMessageSpeedTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("NPMSPEED", "NonPersistentMsgSpeed")]
		public MQC.NonPersistentMessageSpeedTypes[] NonPersistentMessageSpeed
		{
			get { return chlpropNonPersistentMessageSpeed;}
			set { chlpropNonPersistentMessageSpeed = value;}
		}

		/// <summary>
		/// Sent like the other string properties. A single entry becomes one string attribute, and
		/// an empty array falls back to the template.
		/// </summary>
		private string[] chlpropPassword = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false)]
		public string[] Password
		{
			get { return chlpropPassword;}
			set { chlpropPassword = value;}
		}

		private MQC.PutAuthorityTypes[] chlpropPutAuthority = new MQC.PutAuthorityTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("PUTAUT")]
		public MQC.PutAuthorityTypes[] PutAuthority
		{
			get { return chlpropPutAuthority;}
			set { chlpropPutAuthority = value;}
		}

		private string[] chlpropQueueManagerName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("QMNAME", "LocalQueueManager", "LocalQmgr")]
		public string[] QueueManagerName
		{
			get { return chlpropQueueManagerName;}
			set { chlpropQueueManagerName = value;}
		}

		private MQC.QueueSharingGroupDispositionTypes[] chlpropQueueSharingGroupDisposition = new MQC.QueueSharingGroupDispositionTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("QSGDisposition")]
		public MQC.QueueSharingGroupDispositionTypes[] QueueSharingGroupDisposition
		{
			get { return chlpropQueueSharingGroupDisposition;}
			set { chlpropQueueSharingGroupDisposition = value;}
		}

		private string[] chlpropReceiveExit = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("RCVEXIT", "ReceiveExitName")]
		public string[] ReceiveExit
		{
			get { return chlpropReceiveExit;}
			set { chlpropReceiveExit = value;}
		}

		private string[] chlpropReceiveUserData = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("RCVDATA", "ReceiveExitUserData")]
		public string[] ReceiveUserData
		{
			get { return chlpropReceiveUserData;}
			set { chlpropReceiveUserData = value;}
		}

		private string[] chlpropSecurityExit = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SCYEXIT", "SecurityExitName")]
		public string[] SecurityExit
		{
			get { return chlpropSecurityExit;}
			set { chlpropSecurityExit = value;}
		}

		private string[] chlpropSecurityUserData = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SCYDATA", "SecurityExitUserData")]
		public string[] SecurityUserData
		{
			get { return chlpropSecurityUserData;}
			set { chlpropSecurityUserData = value;}
		}

		private string[] chlpropSendExit = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SendExitName")]
		public string[] SendExit
		{
			get { return chlpropSendExit;}
			set { chlpropSendExit = value;}
		}

		private string[] chlpropSendUserData = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SENDDATA", "SendExitUserData")]
		public string[] SendUserData
		{
			get { return chlpropSendUserData;}
			set { chlpropSendUserData = value;}
		}

		private int[] chlpropSequenceNumberWrap = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SEQWRAP", "SeqNumberWrap")]
		public int[] SequenceNumberWrap
		{
			get { return chlpropSequenceNumberWrap;}
			set { chlpropSequenceNumberWrap = value;}
		}

		private int[] chlpropShortRetryCount = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SHORTRTY")]
		public int[] ShortRetryCount
		{
			get { return chlpropShortRetryCount;}
			set { chlpropShortRetryCount = value;}
		}

		private int[] chlpropShortRetryInterval = new int[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SHORTTMR", "ShortRetryTimer")]
		public int[] ShortRetryInterval
		{
			get { return chlpropShortRetryInterval;}
			set { chlpropShortRetryInterval = value;}
		}

		private string[] chlpropSSLCipherSpecification = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SSLCIPH", "SSLCipherSpec")]
		public string[] SSLCipherSpecification
		{
			get { return chlpropSSLCipherSpecification;}
			set { chlpropSSLCipherSpecification = value;}
		}

		private MQC.SSLClientAuthTypes[] chlpropSSLClientAuthentication = new MQC.SSLClientAuthTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SSLCAUTH", "SSLClientAuth")]
		public MQC.SSLClientAuthTypes[] SSLClientAuthentication
		{
			get { return chlpropSSLClientAuthentication;}
			set { chlpropSSLClientAuthentication = value;}
		}

		private string[] chlpropSSLPeerName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("SSLPEER")]
		public string[] SSLPeerName
		{
			get { return chlpropSSLPeerName;}
			set { chlpropSSLPeerName = value;}
		}

		private string[] chlpropTransactionProgramName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("TPNAME")]
		public string[] TransactionProgramName
		{
			get { return chlpropTransactionProgramName;}
			set { chlpropTransactionProgramName = value;}
		}

		private MQC.TransmissionProtocolTypes[] chlpropTransportType = new MQC.TransmissionProtocolTypes[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("TRPTYPE", "TransmissionProtocolType")]
		public MQC.TransmissionProtocolTypes[] TransportType
		{
			get { return chlpropTransportType;}
			set { chlpropTransportType = value;}
		}

		private string[] chlpropUserIdentifier = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("USERID")]
		public string[] UserIdentifier
		{
			get { return chlpropUserIdentifier;}
			set { chlpropUserIdentifier = value;}
		}

		private string[] chlpropTransmissionQueueName = new string[0];
		[Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false, ValueFromPipeline=false), Alias("XMITQ", "XmitQName")]
		public string[] TransmissionQueueName
		{
			get { return chlpropTransmissionQueueName;}
			set { chlpropTransmissionQueueName = value;}
		}
		#endregion parameters
		/// <summary>
		/// Runs once per pipeline record. It resolves the target queue managers, fixes the channel
		/// type, and then for each channel name builds one request and sends it to each queue
		/// manager. A failure on one queue manager is reported and the loop moves on to the next.
		/// </summary>
		protected override void ProcessRecord()
		{
			List<MQQueueManager> queueManagerList;
			// The parameter set decides where the queue managers come from: the objects passed
			// directly, or a lookup by name.
			switch (base.ParameterSetName)
			{
				case "Default":
					queueManagerList = new List<MQQueueManager>(queueManagers);
					break;
				case "GetQmgr":
					// Matching is delegated to the Get-WMQQueueManager cmdlet's helper. This
					// cmdlet is passed in, presumably so the helper can report through it.
					queueManagerList = GetWMQQueueManager.GetMatchingQmgrsByName(this, queueManagerNames);
					break;
				default:
					// Only reachable if the cmdlet attribute gains a parameter set not handled
					// here. The return satisfies definite assignment of queueManagerList, since
					// the compiler does not know ThrowTerminatingError never returns.
					ThrowTerminatingError(new ErrorRecord(new System.ArgumentException("Bad ParameterSetName"), "UnableToAccessQmgrList", ErrorCategory.InvalidOperation, null));
					return;
			}
			// The type is copied into the field, so on later pipeline records ChannelType is no
			// longer 0 and the template is not read again. Without a template, the pipeline stops
			// before any request is built.
			if (ChannelType == 0)
			{
				if (channelTemplate != null)
					chanpropChannelType = channelTemplate.ChannelType;
				else
					ThrowTerminatingError(new ErrorRecord(new System.ArgumentException("Missing required parameter: channel type"), "Unable to create channel", ErrorCategory.InvalidArgument, null));
			}
			// Each pass builds a fresh request, so attributes from one channel never carry over to
			// the next.
			foreach (string channelName in channelNames)
			{
				// The channel name and type are added first and unconditionally. Everything after
				// them is optional and added only when a value or template value exists.
				PCFMessage pcfRequest = new PCFMessage(MQC.MQCMD_CREATE_CHANNEL);
				pcfRequest.AddParameter(MQC.MQCACH_CHANNEL_NAME, channelName);
				pcfRequest.AddParameter(MQC.MQIACH_CHANNEL_TYPE, (int)chanpropChannelType);
				// Some attribute ids are written as bare integers rather than named constants;
				// they are passed through to the PCF message unchanged.
				AddChannelField(chlpropBatchHeartbeat, 1567, pcfRequest);
				AddChannelField(chlpropBatchInterval, MQC.MQIACH_BATCH_INTERVAL, pcfRequest);
				AddChannelField(chlpropBatchSize, MQC.MQIACH_BATCH_SIZE, pcfRequest);
				AddChannelField(chlpropDescription, MQC.MQCACH_DESC, pcfRequest);
				// The cast through object lets an enum array go to the int overload. The template
				// fallback and the single-versus-list choice therefore apply to enum properties as
				// well.
				AddChannelField((int[])(object)chlpropChannelMonitoring, 122, pcfRequest);
				AddChannelField((int[])(object)chlpropChannelStatistics, 129, pcfRequest);
				AddChannelField(chlpropClusterName, CMQC.MQCA_CLUSTER_NAME, pcfRequest);
				AddChannelField(chlpropClusterNamelist, 2030, pcfRequest);
				AddChannelField(chlpropClusterWorkloadPriority, 1578, pcfRequest);
				AddChannelField(chlpropClusterWorkloadRank, 1577, pcfRequest);
				AddChannelField(chlpropClusterWorkloadWeight, 1579, pcfRequest);
				AddChannelField(chlpropConnectionName, MQC.MQCACH_CONNECTION_NAME, pcfRequest);
				AddChannelField((int[])(object)chlpropDataConversion, 1515, pcfRequest);
				AddChannelField(chlpropDisconnectInterval, MQC.MQIACH_DISC_INTERVAL, pcfRequest);
				AddChannelField((int[])(object)chlpropHeaderCompression, MQC.MQIACH_HDR_COMPRESSION, pcfRequest);
				AddChannelField(chlpropHeartbeatInterval, MQC.MQIACH_HB_INTERVAL, pcfRequest);
				AddChannelField(chlpropKeepAliveInterval, MQC.MQIACH_KEEP_ALIVE_INTERVAL, pcfRequest);
				AddChannelField(chlpropLocalAddress, MQC.MQCACH_LOCAL_ADDRESS, pcfRequest);
				AddChannelField(chlpropLongRetryCount, MQC.MQIACH_LONG_RETRY, pcfRequest);
				AddChannelField(chlpropLongRetryInterval, MQC.MQIACH_LONG_TIMER, pcfRequest);
				AddChannelField(chlpropMaximumMessageLength, MQC.MQIACH_MAX_MSG_LENGTH, pcfRequest);
				AddChannelField(chlpropMCAName, MQC.MQCACH_MCA_NAME, pcfRequest);
				AddChannelField((int[])(object)chlpropMCAType, MQC.MQIACH_MCA_TYPE, pcfRequest);
				AddChannelField(chlpropMCAUserIdentifier, MQC.MQCACH_MCA_USER_ID, pcfRequest);
				AddChannelField((int[])(object)chlpropMessageCompression, MQC.MQIACH_MSG_COMPRESSION, pcfRequest);
				AddChannelField(chlpropModeName, MQC.MQCACH_MODE_NAME, pcfRequest);
				AddChannelField(chlpropMessageExit, MQC.MQCACH_MSG_EXIT_NAME, pcfRequest);
				AddChannelField(chlpropMessageRetryCount, MQC.MQIACH_MR_COUNT, pcfRequest);
				AddChannelField(chlpropMessageRetryExit, MQC.MQCACH_MR_EXIT_NAME, pcfRequest);
				AddChannelField(chlpropMessageRetryInterval, MQC.MQIACH_MR_INTERVAL, pcfRequest);
				AddChannelField(chlpropMessageRetryUserData, MQC.MQCACH_MR_EXIT_USER_DATA, pcfRequest);
				AddChannelField(chlpropMessageUserData, MQC.MQCACH_MSG_EXIT_USER_DATA, pcfRequest);
				AddChannelField(chlpropNetworkPriority, MQC.MQIACH_NETWORK_PRIORITY, pcfRequest);
				AddChannelField((int[])(object)chlpropNonPersistentMessageSpeed, MQC.MQIACH_NPM_SPEED, pcfRequest);
				AddChannelField(chlpropPassword, MQC.MQCACH_PASSWORD, pcfRequest);
				AddChannelField((int[])(object)chlpropPutAuthority, MQC.MQIACH_PUT_AUTHORITY, pcfRequest);
				AddChannelField(chlpropQueueManagerName, CMQC.MQCA_Q_MGR_NAME, pcfRequest);
				AddChannelField((int[])(object)chlpropQueueSharingGroupDisposition, 63, pcfRequest);
				AddChannelField(chlpropReceiveExit, MQC.MQCACH_RCV_EXIT_NAME, pcfRequest);
				AddChannelField(chlpropReceiveUserData, MQC.MQCACH_RCV_EXIT_USER_DATA, pcfRequest);
				AddChannelField(chlpropSecurityExit, MQC.MQCACH_SEC_EXIT_NAME, pcfRequest);
				AddChannelField(chlpropSecurityUserData, MQC.MQCACH_SEC_EXIT_USER_DATA, pcfRequest);
				AddChannelField(chlpropSendExit, MQC.MQCACH_SEND_EXIT_NAME, pcfRequest);
				AddChannelField(chlpropSendUserData, MQC.MQCACH_SEND_EXIT_USER_DATA, pcfRequest);
				AddChannelField(chlpropSequenceNumberWrap, MQC.MQIACH_SEQUENCE_NUMBER_WRAP, pcfRequest);
				AddChannelField(chlpropShortRetryCount, MQC.MQIACH_SHORT_RETRY, pcfRequest);
				AddChannelField(chlpropShortRetryInterval, MQC.MQIACH_SHORT_TIMER, pcfRequest);
				AddChannelField(chlpropSSLCipherSpecification, MQC.MQCACH_SSL_CIPHER_SPEC, pcfRequest);
				AddChannelField((int[])(object)chlpropSSLClientAuthentication, MQC.MQIACH_SSL_CLIENT_AUTH, pcfRequest);
				AddChannelField(chlpropSSLPeerName, MQC.MQCACH_SSL_PEER_NAME, pcfRequest);
				AddChannelField(chlpropTransactionProgramName, MQC.MQCACH_TP_NAME, pcfRequest);
				AddChannelField((int[])(object)chlpropTransportType, MQC.MQIACH_XMIT_PROTOCOL_TYPE, pcfRequest);
				AddChannelField(chlpropUserIdentifier, MQC.MQCACH_USER_ID, pcfRequest);
				AddChannelField(chlpropTransmissionQueueName, MQC.MQCACH_XMIT_Q_NAME, pcfRequest);

				// This is added after the template-driven fields, and its one-element array means
				// the template is never consulted for it.
				if (replace.ToBool())
				{
					AddChannelField(setreplace, MQC.MQIACF_REPLACE, pcfRequest);
				}
				// The same request object is reused for every queue manager. That is why the
				// string overload pads a copy of each array rather than the bound array itself.
				foreach(MQQueueManager queueManager in queueManagerList)
				{
					// Force skips ShouldProcess, and so its confirmation, unless WhatIf is given.
					// Queue manager names are trimmed of trailing blanks for the prompt text.
					if ((force && !MyInvocation.BoundParameters.ContainsKey("WhatIf")) || ShouldProcess("Create " + channelName + " on " + queueManager.Name.Trim(), "Creating " + channelName + " on " + queueManager.Name.Trim(), "Confirm creation of WebSphere MQ object"))
					{
						// A new agent per queue manager, connected only after the prompt is
						// accepted. Declining or -WhatIf therefore opens no connection.
						PCFMessageAgent pcfAgent = new PCFMessageAgent();
						try
						{
							// GetConnection receives this cmdlet. Connection failures that are not
							// PCFException are not caught here, so they leave the loop after the
							// finally block runs.
							pcfAgent.Connect(queueManager.GetConnection(this));
							// Only the first response message is read. A PCFException from the
							// send or the read drops into the catch below.
							PCFMessage[] pcfResponse = pcfAgent.Send(pcfRequest, true);
							pcfResponse[0].GetParameters();
						}
						catch(PCFException e)
						{
							// The completion and reason codes from the exception go into the
							// message text. WriteError keeps the loop going, so other queue
							// managers and channel names are still tried.
							ErrorRecord error = new ErrorRecord(new RuntimeException("Failed (" + e.CompCode + ") on " + queueManager.Name.Trim() + " due to reason code: " + e.ReasonCode, e), "Error creating channels on " + queueManager.Name.Trim(), ErrorCategory.WriteError, null);
							WriteError(error);
						}
						finally
						{
							// Runs after success and after a caught failure alike, so each agent
							// is disconnected before the next queue manager gets its own.
							pcfAgent.Disconnect();
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds one string attribute to the request, or nothing when neither the caller nor the
		/// template gives a value. One string is added as a single value, and several as a string
		/// list padded to a common width.
		/// </summary>
		private void AddChannelField(string[] channelproperty, int fieldid, PCFMessage pcfRequest)
		{
			// The template is used only when the caller gave no values. Any non-empty parameter
			// fully overrides the template's value for that field.
			if (channelproperty.Length == 0 && channelTemplate != null)
			{
				WriteDebug("using template");
				channelproperty = channelTemplate.GetStrProperties(fieldid);
			}
			// This covers both a single caller value and a single value read from the template.
			if (channelproperty.Length == 1)
			{
				pcfRequest.AddParameter(fieldid, channelproperty[0]);
				return;
			}
			// Multiple strings are sent as a list whose entries must all be the same length.
			if (channelproperty.Length > 1)
			{
				// Tracks the longest entry. For example, "AB" and "ABCDE" give 5.
				int strlength = 0;
				foreach (string property in channelproperty)
				{
					if (property.Length > strlength)
						strlength = property.Length;
				}
				// round up to the nearest 4-byte boundary
				strlength = (strlength / 4 + 1) * 4;
				// Worked examples of the step above: a longest entry of 5 gives (5/4+1)*4 = 8, and
				// a longest entry of 8 gives (8/4+1)*4 = 12.
				WriteDebug("strlength = " + strlength);
				// The copy is padded, so the array is the same for the next channel name.
				channelproperty = (string[])channelproperty.Clone();
				for (int i = 0; i < channelproperty.Length; i++)
				{
					// ensure that the strings are all of EQUAL length by PADDING them out
					channelproperty[i] = channelproperty[i].PadRight(strlength);
				}
				// After padding, every entry has length strlength, for example "AB" followed by
				// six spaces and "ABCDE" followed by three.
				pcfRequest.AddParameter(fieldid, channelproperty);
				return;
			}
			// Reached when the array is still empty after the template step, including when there
			// is no template. The attribute is left out of the request.
			WriteDebug("no values to modify");
		}

		/// <summary>
		/// Integer counterpart of the string overload, used for both plain int properties and enum
		/// properties cast to int arrays. It follows the same template fallback and
		/// single-versus-list choice, without any padding.
		/// </summary>
		private void AddChannelField(int[] channelproperty, int fieldid, PCFMessage pcfRequest)
		{
			// The template is asked by the same attribute id that the request uses. The id must
			// therefore match between the two.
			if (channelproperty.Length == 0 && channelTemplate != null)
			{
				WriteDebug("using template");
				channelproperty = channelTemplate.GetIntProperties(fieldid);
			}
			if (channelproperty.Length == 1)
			{
				pcfRequest.AddParameter(fieldid, channelproperty[0]);
				return;
			}
			if (channelproperty.Length > 1)
			{
				// Integer lists need no width alignment, so the array is passed as it is and is
				// not copied.
				pcfRequest.AddParameter(fieldid, channelproperty);
				return;
			}
			WriteDebug("no values to modify");
		}
	}
}
