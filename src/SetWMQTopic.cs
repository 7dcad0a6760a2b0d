/*
 * Changes attributes of existing publish/subscribe topic objects on their queue managers from
 * PowerShell. Each optional parameter is stored in a private array that starts empty. For every
 * topic received, ProcessRecord walks the attributes in a fixed order and hands each array to
 * ModifyTopicField, which skips empty arrays, asks for confirmation unless Force is set without
 * WhatIf, and sends the first element as one PCF change-topic request. SendPCFRequest opens a new
 * PCF agent on the topic's queue manager connection for each request and disconnects it
 * afterwards. A change is copied onto the local MQTopic only after its request succeeds, and
 * PassThru then writes the topic out.
 */
using System;
using System.Management.Automation;
using IBM.WMQ;
using IBM.WMQ.PCF;

namespace WebSphereMQ
{
    /// <summary> 
    /// This Cmdlet implements the ability to set some properties on
    /// a WMQ Topic Object.
    /// </summary> 
    [Cmdlet (VerbsCommon.Set, "WMQTopic", SupportsShouldProcess=true)]
    public class SetWMQTopic : PSCmdlet
    {
        /// <summary>
        /// These are the topics to change. Each element must have TopicName and QueueManager set,
        /// since both are read to build the request and the prompts; ValidateNotNullOrEmpty rejects
        /// a null or empty list.
        /// </summary>
        [Alias("Topic", "Name")]
        [Parameter(Position=0, Mandatory=true, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        [ValidateNotNullOrEmpty]
        public MQTopic[] TopicName
        {
            get { return topicObjects; }
            set { topicObjects = value; }
        }

        [Alias("TOPICSTR")]
        [ValidateNotNullOrEmpty]
        [Parameter(Position=1, Mandatory=true, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        public string[] TopicString
        {
            get { return topicpropTopicString; }
            set { topicpropTopicString = value; }
        }

        /// <summary>
        /// Checked once per topic after every attribute has been tried.
        /// </summary>
        [Parameter]
        public SwitchParameter PassThru
        {
            get { return passThru; }
            set { passThru = value; }
        }

        /// <summary>
        /// Force lets changes go through without a prompt, but only when WhatIf is not bound (see
        /// ModifyTopicField).
        /// </summary>
        [Parameter]
        public SwitchParameter Force
        {
            get { return force; }
            set { force = value; }
        }

        /// <summary>
        /// Like every array parameter here, only element 0 is sent; any further elements are
        /// ignored.
        /// </summary>
        [Alias("DESCR", "TopicDescription")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public string[] TopicDesc
        {
            get { return topicpropDescription; }
            set { topicpropDescription = value; }
        }

        /// <summary>
        /// Enum arrays like this one reach ModifyTopicField as int[], so both the prompt and the
        /// request carry the underlying number rather than the enum name.
        /// </summary>
        [Alias("PUB")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.InhibitPubTypes[] InhibitPublications
        {
            get { return topicpropInhibitPub; }
            set { topicpropInhibitPub = value; }
        }

        [Alias("SUB")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.InhibitSubTypes[] InhibitSubscriptions
        {
            get { return topicpropInhibitSub; }
            set { topicpropInhibitSub = value; }
        }

        [Alias("PUBSCOPE")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]        
	    public MQC.PubSubScopeTypes[] PublicationScope
        {
            get { return topicpropPubScope; }
            set { topicpropPubScope = value; }
        }

        /// <summary>
        /// Shares the PubSubScopeTypes enum with PublicationScope but is sent under the
        /// subscription-scope attribute id.
        /// </summary>
        [Alias("SUBSCOPE")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.PubSubScopeTypes[] SubscriptionScope
        {
            get { return topicpropSubScope; }
            set { topicpropSubScope = value; }
        }

        [Alias("CLUSTER")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public string[] ClusterName
        {
            get { return topicpropClusterName; }
            set { topicpropClusterName = value; }
        }

        /// <summary>
        /// Bound as an enum array and sent as its integer value under the topic default-persistence
        /// id.
        /// </summary>
        [Alias("DEFPSIST", "TopicDefaultPersistence", "DefaultPersistence")]
        [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = false)]
        public MQC.TopicDefaultPersistentTypes[] DefPersistence
        {
            get { return topicpropTopicDefaultPersistence; }
            set { topicpropTopicDefaultPersistence = value; }
        }

        [Alias("DEFPRTY", "TopicDefaultPriority", "DefaultPriority")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public int[] DefPriority
        {
            get { return topicpropTopicDefaultPriority; }
            // The check reads only value[0]; a value outside -2 and 0..9 fails the binding with an
            // error, leaving the field empty so no priority change is sent. An empty array would
            // throw on the index.
            set { 
                // -2 takes the priority from the parent topic
                if (value[0] == -2 || value[0] >= 0 && value[0] <= 9)
                {
                    topicpropTopicDefaultPriority = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("DefPriority", value[0], "The default priority must be -2 or 0 to 9.");
                }
            }
        }

        [Alias("MDURMDL")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public string[] DurableModelQName
        {
            get { return topicpropDurableModelQName; }
            set { topicpropDurableModelQName = value; }
        }

        [Alias("MNDURMDL")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public string[] NonDurableModelQName
        {
            get { return topicpropNonDurableModelQName; }
       	    set { topicpropNonDurableModelQName = value; }
        }

        [Alias("TYPE")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.TopicTypes[] TopicType
        {
            get { return topicpropTopicType; }
            set { topicpropTopicType = value; }
        }

        [Alias("DEFPRESP", "DefaultPutResponse")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.DefPutResponseTypes[] DefPutResponse
        {
            get { return topicpropDefPutResponse; }
            set { topicpropDefPutResponse = value; }
        }

        /// <summary>
        /// Sent under the durable-subscription attribute id as the enum's integer value.
        /// </summary>
        [Alias("DURSUB")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.DurableSubscriptionTypes[] DurableSubscriptions
        {
            get { return topicpropDurableSubscriptions; }
            set { topicpropDurableSubscriptions = value; }
        }

        [Alias("NPMSGDLV")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.MsgDeliveryTypes[] NonPersistentMsgDelivery
        {
            get { return topicpropNonPersistentMsgDelivery; }
            set { topicpropNonPersistentMsgDelivery = value; }
        }

        [Alias("PMSGDLV")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.MsgDeliveryTypes[] PersistentMsgDelivery
        {
            get { return topicpropPersistentMsgDelivery; }
            set { topicpropPersistentMsgDelivery = value; }
        }

        [Alias("PROXYSUB")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.ProxySubscriptionsTypes[] ProxySubscriptions
        {
            get { return topicpropProxySubscriptions; }
            set { topicpropProxySubscriptions = value; }
        }

        [Alias("WILDCARD")]
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=false)]
        public MQC.WildcardOperationTypes[] WildcardOperation
        {
            get { return topicpropWildcardOperation; }
            set { topicpropWildcardOperation = value; }
        }

        /// <summary>
        /// This method gets called once for each input object in the pipeline
        /// </summary> 
        protected override void ProcessRecord()
        {
            // Every topic receives all requested changes before the next topic is processed. A
            // failing request writes an error, and the loop continues with the next attribute.
            foreach (MQTopic topicObject in topicObjects)
            {
                WriteDebug("Modifying " + topicObject.TopicName 
                            + " on " + topicObject.QueueManager.Name.Trim());
                // The (int[])(object) cast is a reference cast that reuses the same enum array as
                // an int[], which the runtime allows for int-based enums, so the int overload of
                // ModifyTopicField can take it.
                if (ModifyTopicField((int[])(object)topicpropTopicDefaultPersistence, topicObject, CMQC.MQIA_TOPIC_DEF_PERSISTENCE))
                {
                    // The local MQTopic is updated only when a request was sent and accepted, not
                    // when the user declined or the queue manager rejected the change.
                    topicObject.DefPersistence = topicpropTopicDefaultPersistence[0];
                }                
                // DefPriority is already an int[], and its setter has limited element 0 to -2 or 0
                // to 9 before anything is sent.
                if (ModifyTopicField(topicpropTopicDefaultPriority, topicObject, CMQC.MQIA_DEF_PRIORITY))
                {
                    topicObject.DefPriority = topicpropTopicDefaultPriority[0];
                }
                // String attributes take the string overload, which adds the value to the request
                // as a string parameter rather than an integer one.
                if (ModifyTopicField(topicpropDescription, topicObject, CMQC.MQCA_TOPIC_DESC))
                {
                    topicObject.TopicDesc = topicpropDescription[0];
                }
                if (ModifyTopicField((int[])(object)topicpropInhibitPub, topicObject, CMQC.MQIA_INHIBIT_PUB))
                {
                    topicObject.InhibitPublications = topicpropInhibitPub[0];
                }
                if (ModifyTopicField((int[])(object)topicpropInhibitSub, topicObject, CMQC.MQIA_INHIBIT_SUB))
                {
                    topicObject.InhibitSubscriptions = topicpropInhibitSub[0];
                }
                // Publication scope and subscription scope use one enum type but go to different
                // attribute ids, so swapping the two ids here would change the wrong setting.
                if (ModifyTopicField((int[])(object)topicpropPubScope, topicObject, CMQC.MQIA_PUB_SCOPE))
                {
                    topicObject.PublicationScope = topicpropPubScope[0];
                }
                if (ModifyTopicField((int[])(object)topicpropSubScope, topicObject, CMQC.MQIA_SUB_SCOPE))
                {
                    topicObject.SubscriptionScope = topicpropSubScope[0];
                }
                if (ModifyTopicField(topicpropClusterName, topicObject, CMQC.MQCA_CLUSTER_NAME))
                {
                    topicObject.ClusterName = topicpropClusterName[0];
                }
                if (ModifyTopicField(topicpropDurableModelQName, topicObject, CMQC.MQCA_MODEL_DURABLE_Q))
                {
                    topicObject.DurableModelQName = topicpropDurableModelQName[0];
                }
                if (ModifyTopicField(topicpropNonDurableModelQName, topicObject, CMQC.MQCA_MODEL_NON_DURABLE_Q))
                {
                    topicObject.NonDurableModelQName = topicpropNonDurableModelQName[0];
                }
                if (ModifyTopicField((int[])(object)topicpropTopicType, topicObject, CMQC.MQIA_TOPIC_TYPE))
                {
                    topicObject.TopicType = topicpropTopicType[0];
                }
                if (ModifyTopicField((int[])(object)topicpropDefPutResponse, topicObject, CMQC.MQIA_DEF_PUT_RESPONSE_TYPE))
                {
                    topicObject.DefPutResponse = topicpropDefPutResponse[0];
                }
                if (ModifyTopicField((int[])(object)topicpropDurableSubscriptions, topicObject, CMQC.MQIA_DURABLE_SUB))
                {
                    topicObject.DurableSubscriptions = topicpropDurableSubscriptions[0];
                }
                if (ModifyTopicField((int[])(object)topicpropNonPersistentMsgDelivery, topicObject, CMQC.MQIA_NPM_DELIVERY))
                {
                    topicObject.NonPersistentMsgDelivery = topicpropNonPersistentMsgDelivery[0];
                }
                if (ModifyTopicField((int[])(object)topicpropPersistentMsgDelivery, topicObject, CMQC.MQIA_PM_DELIVERY))
                {
                    topicObject.PersistentMsgDelivery = topicpropPersistentMsgDelivery[0];
                }
                if (ModifyTopicField((int[])(object)topicpropProxySubscriptions, topicObject, CMQC.MQIA_PROXY_SUB))
                {
                    topicObject.ProxySubscriptions = topicpropProxySubscriptions[0];
                }
                if (ModifyTopicField((int[])(object)topicpropWildcardOperation, topicObject, CMQC.MQIA_WILDCARD_OPERATION))
                {
                    topicObject.WildcardOperation = topicpropWildcardOperation[0];
                }                
                // Runs after every attribute has been tried, so with PassThru the topic is written
                // even if each change was declined or rejected; its fields then reflect only the
                // accepted changes.
                if (passThru.ToBool()) // send the topic object down the pipeline if requested to do so
                    WriteObject(topicObject);
            }
        } // end ProcessRecord()

         /// <summary>
         /// The two overloads differ only in the value type, which decides whether BuildPCFRequest
         /// adds a string or an integer parameter. Both send through SendPCFRequest and return its
         /// result.
         /// </summary>
         private bool SendPCFModifyCommand(int id, string newval, string objname, MQQueueManager hostqmgr)
        {
            PCFMessage pcfRequest = BuildPCFRequest(id, newval, objname);
            return SendPCFRequest(pcfRequest, hostqmgr);
        }

        private bool SendPCFModifyCommand(int id, int newval, string objname, MQQueueManager hostqmgr)
        {
            PCFMessage pcfRequest = BuildPCFRequest(id, newval, objname);
            return SendPCFRequest(pcfRequest, hostqmgr);
        }

        /// <summary>
        /// A new agent is made for each request and connected over the queue manager's connection.
        /// The request counts as accepted when Send and the read of the first reply both finish
        /// without a PCFException.
        /// </summary>
        private bool SendPCFRequest(PCFMessage pcfRequest, MQQueueManager hostqmgr)
        {
            PCFMessageAgent pcfAgent = new PCFMessageAgent();
            try
            {
            	pcfAgent.Connect(hostqmgr.GetConnection(this));
                PCFMessage[] pcfResponses = pcfAgent.Send(pcfRequest, true);
                pcfResponses[0].GetParameters(); // get response ok... 
                return true;
            }
            catch (PCFException mqex)
            {
                // Turns the failure into a non-terminating error carrying the completion and
                // reason codes, so the cmdlet goes on with the next attribute and topic.
                // Exceptions of other types are not caught here and leave the method after the
                // finally block runs.
                ErrorRecord er = new ErrorRecord
                    (new RuntimeException
                        ("Failed (" + mqex.CompCode + ") due to reason code: " + mqex.ReasonCode, mqex),
                    "Error accessing topics",
                    ErrorCategory.NotSpecified, null);
                WriteError(er);
                return false;
            }
            finally 
            {
                // Runs on success, on a PCFException and on any other exception, so each agent is
                // disconnected before the next request creates a new one.
                pcfAgent.Disconnect();
            }
        }

        /// <summary>
        /// The topic name is added first to name the object, then the single attribute id and its
        /// value, so each request changes exactly one attribute. For example, a priority of 5 on
        /// topic SPORTS gives a change-topic message carrying the name SPORTS and MQIA_DEF_PRIORITY
        /// set to 5.
        /// </summary>
        private PCFMessage BuildPCFRequest(int id, int newval, string objname)
        {
            PCFMessage pcfRequest = new PCFMessage(CMQCFC.MQCMD_CHANGE_TOPIC);
            pcfRequest.AddParameter(CMQC.MQCA_TOPIC_NAME, objname);
            pcfRequest.AddParameter(id, newval);
            return pcfRequest;
        }

        /// <summary>
        /// Same layout as the integer builder; only the type of the added value differs.
        /// </summary>
        private PCFMessage BuildPCFRequest(int id, string newval, string objname)
        {
            PCFMessage pcfRequest = new PCFMessage(CMQCFC.MQCMD_CHANGE_TOPIC);
            pcfRequest.AddParameter(CMQC.MQCA_TOPIC_NAME, objname);
            pcfRequest.AddParameter(id, newval);
            return pcfRequest;
        }

        /// <summary>
        /// Returns true when a change request was sent, either confirmed by the user or forced, and
        /// accepted; returns false when the parameter was not given, the user declined or the
        /// queue manager rejected it. The property array
        /// must not be null, since Length is read without a check.
        /// </summary>
        private bool ModifyTopicField(int[] topicproperty, MQTopic topicobject, int fieldid)
        {
            // An empty array means no value was given, because every field starts as a zero-length
            // array; nothing is sent and false is returned.
            if (topicproperty.Length > 0)
            {
                // confirm this change...                   
                if (!force || MyInvocation.BoundParameters.ContainsKey("WhatIf"))
                {
                    // The first text is shown for WhatIf and verbose output, and the second as the
                    // confirmation query. Enum values arrive as int[] and so print as numbers, for
                    // example "Modify <label> of SPORTS on QM1 to 5", where the label comes from
                    // MQTopic.GetPropertyDescription.
                    if (ShouldProcess("Modify " + MQTopic.GetPropertyDescription(fieldid) +
                                        " of " + topicobject.TopicName +
                                        " on " + topicobject.QueueManager.Name.Trim() + 
                                        " to " + topicproperty[0], 
                        "Modifying " + MQTopic.GetPropertyDescription(fieldid) +
                                        " of " + topicobject.TopicName + 
                                        " on " + topicobject.QueueManager.Name.Trim() +
                                        " to " + topicproperty[0],
                        "Confirm change to WebSphere MQ object"))                        
                    {
                        return SendPCFModifyCommand(fieldid, topicproperty[0],
                            topicobject.TopicName, topicobject.QueueManager);
                    }
                }
                else
                {
                    return SendPCFModifyCommand(fieldid, topicproperty[0],
                        topicobject.TopicName, topicobject.QueueManager);
                }
            }
            // Reached when no value was given or ShouldProcess returned false.
            return false;
        }

        /// <summary>
        /// Same flow as the integer overload: the first string appears in the prompts as it is and
        /// is sent as a string parameter.
        /// </summary>
        private bool ModifyTopicField(string[] topicproperty, MQTopic topicobject, int fieldid)
        {
            if (topicproperty.Length > 0)
            {
                // confirm this change...                   
                if (!force || MyInvocation.BoundParameters.ContainsKey("WhatIf"))
                {
                    if (ShouldProcess("Modify " + MQTopic.GetPropertyDescription(fieldid) + 
                        	            " of " + topicobject.TopicName + 
                                        " on " + topicobject.QueueManager.Name.Trim() + 
                                        " to " + topicproperty[0],
                        "Modifying " + MQTopic.GetPropertyDescription(fieldid) + 
                    	                " of " + topicobject.TopicName +
                                        " on " + topicobject.QueueManager.Name.Trim() +
                                        " to " + topicproperty[0],
                        "Confirm change to WebSphere MQ object"))
                    {
                        return SendPCFModifyCommand(fieldid, topicproperty[0],
                        	topicobject.TopicName, topicobject.QueueManager);
                    }
                }
                else
                {
                    return SendPCFModifyCommand(fieldid, topicproperty[0],
                    	topicobject.TopicName, topicobject.QueueManager);
                }
            }
            return false;
        }

        /// <summary>
        /// This is the parameter storage. Every array starts empty, so ModifyTopicField sees an
        /// unbound parameter as no change instead of as null.
        /// </summary>
        private MQTopic[] topicObjects = new MQTopic[0];

        private string[] topicpropTopicString = new string[0];
        /// <summary>
        /// Both switches stay off until they are bound.
        /// </summary>
        private SwitchParameter passThru = false;
        private SwitchParameter force = false;
        private string[] topicpropDescription = new string[0];
        private MQC.InhibitPubTypes[] topicpropInhibitPub = new MQC.InhibitPubTypes[0];
        private MQC.InhibitSubTypes[] topicpropInhibitSub = new MQC.InhibitSubTypes[0];
        private MQC.PubSubScopeTypes[] topicpropPubScope = new MQC.PubSubScopeTypes[0];
        private MQC.PubSubScopeTypes[] topicpropSubScope = new MQC.PubSubScopeTypes[0];
        private string[] topicpropClusterName = new string[0];
        private MQC.TopicDefaultPersistentTypes[] topicpropTopicDefaultPersistence = new MQC.TopicDefaultPersistentTypes[0];
        /// <summary>
        /// Set only through the DefPriority setter, which checks element 0 before storing the
        /// array.
        /// </summary>
        private int[] topicpropTopicDefaultPriority = new Int32[0];
        private string[] topicpropDurableModelQName = new string[0];
        private string[] topicpropNonDurableModelQName = new string[0];
        private MQC.TopicTypes[] topicpropTopicType = new MQC.TopicTypes[0];
        private MQC.DefPutResponseTypes[] topicpropDefPutResponse = new MQC.DefPutResponseTypes[0];
        private MQC.DurableSubscriptionTypes[] topicpropDurableSubscriptions = new MQC.DurableSubscriptionTypes[0];
        private MQC.MsgDeliveryTypes[] topicpropNonPersistentMsgDelivery = new MQC.MsgDeliveryTypes[0];
        private MQC.MsgDeliveryTypes[] topicpropPersistentMsgDelivery = new MQC.MsgDeliveryTypes[0];
        private MQC.ProxySubscriptionsTypes[] topicpropProxySubscriptions = new MQC.ProxySubscriptionsTypes[0];
        private MQC.WildcardOperationTypes[] topicpropWildcardOperation = new MQC.WildcardOperationTypes[0];
    }
}
