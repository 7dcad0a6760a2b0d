/*
 * Holds one WMQ topic's attributes as public fields, each tagged with the MQ attribute constant it
 * stands for, along with the queue manager the topic belongs to. The static GetPropertyDescription
 * maps those same CMQC attribute ids to short readable labels, which are kept as protected
 * constants. With these labels, a message about an attribute can name it in words instead of by
 * number. Nothing here talks to a queue manager, and the fields are plain data with no checks on
 * what is stored in them.
 */
using IBM.WMQ.PCF;

namespace WebSphereMQ
{
    /// <summary>
    /// This class provides access to the underlying properties of the
    /// WMQ Topic object; Set-WMQTopic changes them on the topic's queue manager.
    /// </summary>
    public class MQTopic
    {
        /// <summary>
        /// Starts null, and nothing in this class sets or reads it.
        /// </summary>
        public MQQueueManager QueueManager = null;
        /// <summary>
        /// String attributes start null, so an attribute that was never given a value is null
        /// rather than an empty string.
        /// </summary>
        public string TopicName = null; // MQCA_TOPIC_NAME
        public string TopicString = null; // MQCA_TOPIC_STRING
        public string TopicDesc = null; // MQCA_TOPIC_DESC
        /// <summary>
        /// Enum attributes have no initializer, so until they are assigned they hold the enum's
        /// zero value, which need not be one of its named members.
        /// </summary>
        public MQC.TopicDefaultPersistentTypes DefPersistence; // MQIA_TOPIC_DEF_PERSISTENCE
        /// <summary>
        /// Starts at 0, and no range check is made on values stored here.
        /// </summary>
        public int DefPriority = 0; // MQIA_DEF_PRIORITY
        public MQC.InhibitPubTypes InhibitPublications; // MQIA_INHIBIT_PUB
        public MQC.InhibitSubTypes InhibitSubscriptions; // MQIA_INHIBIT_SUB
        public MQC.PubSubScopeTypes PublicationScope; // MQIA_PUB_SCOPE
        public MQC.PubSubScopeTypes SubscriptionScope; // MQIA_SUB_SCOPE
        public string ClusterName = null; // MQCA_CLUSTER_NAME
        public string DurableModelQName = null; // MQCA_MODEL_DURABLE_Q
        public string NonDurableModelQName = null; // MQCA_MODEL_NON_DURABLE_Q
        public MQC.TopicTypes TopicType; // MQIA_TOPIC_TYPE
        public MQC.DefPutResponseTypes DefPutResponse; // MQIA_DEF_PUT_RESPONSE_TYPE
        public MQC.DurableSubscriptionTypes DurableSubscriptions; // MQIA_DURABLE_SUB
        public MQC.MsgDeliveryTypes NonPersistentMsgDelivery; // MQIA_NPM_DELIVERY
        public MQC.MsgDeliveryTypes PersistentMsgDelivery; // MQIA_PM_DELIVERY
        public MQC.ProxySubscriptionsTypes ProxySubscriptions; // MQIA_PROXY_SUB
        public MQC.WildcardOperationTypes WildcardOperation; // MQIA_WILDCARD_OPERATION

        /// <summary>
        /// These are the labels GetPropertyDescription returns. They are protected so a derived
        /// class can reuse them, and because they are const their text is compiled into that class,
        /// so changing one means rebuilding it.
        /// </summary>
        protected const string LABEL_TOPIC_NAME = "topic object name";
        protected const string LABEL_TOPIC_DESC = "topic description";
        protected const string LABEL_DEF_PERSISTENCE = "default persistence";
        protected const string LABEL_DEF_PRIORITY = "default priority";
        protected const string LABEL_INHIBIT_PUB = "publications allowed";
        protected const string LABEL_INHIBIT_SUB = "subscriptions allowed";
        protected const string LABEL_PUB_SCOPE = "publication scope";
        protected const string LABEL_SUB_SCOPE = "subscription scope";
        protected const string LABEL_CLUSTER_NAME = "cluster name";
        protected const string LABEL_MODEL_DURABLE_Q = "durable model queue";
        protected const string LABEL_MODEL_NON_DURABLE_Q = "non-durable model queue";
        protected const string LABEL_TOPIC_TYPE = "topic type";
        protected const string LABEL_DEF_PUT_RESPONSE = "default put response";
        protected const string LABEL_DURABLE_SUB = "durable subscriptions";
        protected const string LABEL_NPM_DELIVERY = "non-persistent message delivery";
        protected const string LABEL_PM_DELIVERY = "persistent message delivery";
        protected const string LABEL_PROXY_SUB = "proxy subscriptions";
        protected const string LABEL_WILDCARD_OPERATION = "wildcard operation";

        /// <summary>
        /// Works without an instance, and each case is a CMQC attribute id; for example,
        /// CMQC.MQIA_DEF_PRIORITY gives "default priority". The ids must stay distinct constants,
        /// since C# rejects duplicate or non-constant case labels.
        /// </summary>
        public static string GetPropertyDescription(int propertyid)
        {
            switch (propertyid)
            {
                case CMQC.MQCA_TOPIC_NAME:
                    return LABEL_TOPIC_NAME;
                case CMQC.MQCA_TOPIC_DESC:
                    return LABEL_TOPIC_DESC;
                case CMQC.MQIA_TOPIC_DEF_PERSISTENCE:
                    return LABEL_DEF_PERSISTENCE;
                case CMQC.MQIA_DEF_PRIORITY:
                    return LABEL_DEF_PRIORITY;
                case CMQC.MQIA_INHIBIT_PUB:
                    return LABEL_INHIBIT_PUB;
                case CMQC.MQIA_INHIBIT_SUB:
                    return LABEL_INHIBIT_SUB;
                case CMQC.MQIA_PUB_SCOPE:
                    return LABEL_PUB_SCOPE;
                case CMQC.MQIA_SUB_SCOPE:
                    return LABEL_SUB_SCOPE;
                case CMQC.MQCA_CLUSTER_NAME:
                    return LABEL_CLUSTER_NAME;
                case CMQC.MQCA_MODEL_DURABLE_Q:
                    return LABEL_MODEL_DURABLE_Q;
                case CMQC.MQCA_MODEL_NON_DURABLE_Q:
                    return LABEL_MODEL_NON_DURABLE_Q;
                case CMQC.MQIA_TOPIC_TYPE:
                    return LABEL_TOPIC_TYPE;
                case CMQC.MQIA_DEF_PUT_RESPONSE_TYPE:
                    return LABEL_DEF_PUT_RESPONSE;
                case CMQC.MQIA_DURABLE_SUB:
                    return LABEL_DURABLE_SUB;
                case CMQC.MQIA_NPM_DELIVERY:
                    return LABEL_NPM_DELIVERY;
                case CMQC.MQIA_PM_DELIVERY:
                    return LABEL_PM_DELIVERY;
                case CMQC.MQIA_PROXY_SUB:
                    return LABEL_PROXY_SUB;
                case CMQC.MQIA_WILDCARD_OPERATION:
                    return LABEL_WILDCARD_OPERATION;
                // An id with no case is not an error: its decimal text comes back instead, so
                // 12345 gives "12345", and the result is never null.
                default:
                    return propertyid.ToString();
            }
        } // end GetPropertyDescription(int)
    }
}
