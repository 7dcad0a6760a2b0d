/*
 * Holds the attributes of a publish/subscribe subscription in public fields and maps PCF parameter
 * ids onto them through three parallel switches: one gives a readable label, one gives string
 * values and one gives integer values. Each value lookup wraps the field in a one-element array
 * and returns an empty array for any id it does not handle, so the length of the result tells a
 * caller whether the id belongs to that lookup. The two value lookups are virtual, so a subclass
 * can extend them, while the label lookup is static and needs no instance.
 */
using System;
using System.Management.Automation;
using IBM.WMQ;
using IBM.WMQ.PCF;

namespace WebSphereMQ
{
    /// <summary>
    /// This class provides access to the underlying properties of the
    /// WMQ Subscription object. 
    /// </summary>
    public class MQSub
    {
        public MQQueueManager	QueueManager = null;
        /// <summary>
        /// A field is reachable by id only through a case in GetStrProperties or GetIntProperties,
        /// so adding a field needs a case there and a label in GetPropertyDescription.
        /// </summary>
        public string SubName = null; // MQCACF_SUB_NAME
        public string SubID = null; // MQBACF_SUB_ID
        public string TopicString = null; // MQCA_TOPIC_STRING
        public string TopicObject = null; // MQCA_TOPIC_NAME
        public string Destination = null; // MQCACF_DESTINATION
        public string DestQmgr = null; // MQCACF_DESTINATION_Q_MGR
        public string DestCorrelId = null; // MQBACF_DESTINATION_CORREL_ID
        /// <summary>
        /// Expiry is keyed by the bare id 1244 in both GetPropertyDescription and GetIntProperties,
        /// so both literals must be changed together.
        /// </summary>
        public int Expiry = 0;
        public int PubPriority = 0; // MQIACF_PUB_PRIORITY
        public string PubAccountingToken = null; // MQBACF_ACCOUNTING_TOKEN
        /// <summary>
        /// Keyed by the bare id 3135 in both the label and the string lookup, so the two literals
        /// must stay equal.
        /// </summary>
        public string PubApplicationId = null;
        public string Selector = null; // MQCACF_SUB_SELECTOR	
        public string UserData = null; // MQCACF_SUB_USER_DATA
        /// <summary>
        /// The enum fields below are served as integers, because GetIntProperties casts each one to
        /// int.
        /// </summary>
        public MQC.SubDestClass DestClass; // MQIACF_DESTINATION_CLASS
	    public MQC.PubSubProp PubSubProp; // MQIACF_PUBSUB_PROPERTIES
        public MQC.PubOnReq PublicationOnRequest; // MQIACF_REQUEST_ONLY
        public int SubLevel = 0; // MQIACF_SUB_LEVEL
        public string SubUser = null; // MQCACF_SUB_USER_ID
        public MQC.SubScope SubScope;
        public MQC.VariUser VarUser; // MQIACF_VARIABLE_USER_ID
        public MQC.WildcardSchema WildcardSchema; // MQIACF_WILDCARD_SCHEMA
        /// <summary>
        /// Date and time are kept together in one DateTime, so the label lookup maps both the date
        /// id and the time id to the same text; the field holds DateTime.MinValue until it is
        /// assigned.
        /// </summary>
        public DateTime CreationDateTime = DateTime.MinValue; // MQCA_CREATION_DATE and MQCA_CREATION_TIME
	    public DateTime AlterationDateTime = DateTime.MinValue; // MQCA_ALTERATION_DATE and MQCA_ALTERATION_TIME
        
        /// <summary>
        /// The labels are protected constants, so a subclass can reuse them in its own
        /// descriptions.
        /// </summary>
        protected const string LABEL_SUBNAME = "subscription name";
        protected const string LABEL_SUBID = "unique key identifying a subscription";
        protected const string LABEL_TOPIC_STRING = "topic string";
        protected const string LABEL_TOPIC_OBJECT = "topic object name";
        protected const string LABEL_DEST = "destination queue";
        protected const string LABEL_DEST_QMGR = "destination queue manager";
        protected const string LABEL_DEST_CORREL_ID = "correlation id";
        protected const string LABEL_EXPIRY = "expiry period";
        protected const string LABEL_PUB_PRIORITY = "priority";
        protected const string LABEL_PUB_ACCOUNT_TOKEN = "accouting token";
        protected const string LABEL_PUB_APPLICATION_ID = "application id";
        protected const string LABEL_SELECTOR = "selector string";
        protected const string LABEL_USER_DATA = "user data";
        protected const string LABEL_DEST_CLASS = "managed or provided destination";
        protected const string LABEL_PUB_SUB_PROP = "property mode";
        protected const string LABEL_PUB_ON_REQ = "publication delivery mode";
        protected const string LABEL_SUB_LEVEL = "subscription hierarchy level";
        protected const string LABEL_SUB_USER = "user id for security";
        protected const string LABEL_VAR_USER = "variable user access";
        protected const string LABEL_WILDCARD_SCHEMA = "wildcard schema";
        protected const string LABEL_CREATIONDATETIME = "creation date";
        protected const string LABEL_ALTERATIONDATETIME = "last altered date";

        /// <summary>
        /// Because it is static, a caller can label an id without a subscription instance. An id
        /// with no case comes back as its decimal text (42 gives "42"), so the result is never
        /// null.
        /// </summary>
        public static string GetPropertyDescription(int propertyid)
        {
            switch (propertyid)
            {
                case CMQCFC.MQCACF_SUB_NAME:
                    return LABEL_SUBNAME;
                case CMQCFC.MQBACF_SUB_ID:
                    return LABEL_SUBID;
                case CMQC.MQCA_TOPIC_STRING:                
                    return LABEL_TOPIC_STRING;
				case CMQC.MQCA_TOPIC_NAME:
					return LABEL_TOPIC_OBJECT;
				case CMQCFC.MQCACF_DESTINATION:
					return LABEL_DEST;
				case CMQCFC.MQCACF_DESTINATION_Q_MGR:
					return LABEL_DEST_QMGR;
				case CMQCFC.MQBACF_DESTINATION_CORREL_ID:
					return LABEL_DEST_CORREL_ID;
				case 1244:
					return LABEL_EXPIRY;
				case CMQCFC.MQIACF_PUB_PRIORITY:
					return LABEL_PUB_PRIORITY;
				case CMQCFC.MQBACF_ACCOUNTING_TOKEN:
					return LABEL_PUB_ACCOUNT_TOKEN;
				case 3135:
					return LABEL_PUB_APPLICATION_ID;
				case CMQCFC.MQCACF_SUB_SELECTOR:
					return LABEL_SELECTOR;
				case CMQCFC.MQCACF_SUB_USER_DATA:
					return LABEL_USER_DATA;
				case CMQCFC.MQIACF_DESTINATION_CLASS:
					return LABEL_DEST_CLASS;
				case CMQCFC.MQIACF_PUBSUB_PROPERTIES:
					return LABEL_PUB_SUB_PROP;
				case CMQCFC.MQIACF_REQUEST_ONLY:
					return LABEL_PUB_ON_REQ;
				case CMQCFC.MQIACF_SUB_LEVEL:
					return LABEL_SUB_LEVEL;
				case CMQCFC.MQCACF_SUB_USER_ID:
					return LABEL_SUB_USER;
				case CMQCFC.MQIACF_VARIABLE_USER_ID:
					return LABEL_VAR_USER;
				case CMQCFC.MQIACF_WILDCARD_SCHEMA:
					return LABEL_WILDCARD_SCHEMA;
				// Both halves of the timestamp share LABEL_CREATIONDATETIME, so a caller listing
				// ids sees the same text twice.
				case CMQC.MQCA_CREATION_DATE:
					return LABEL_CREATIONDATETIME;
				case CMQC.MQCA_CREATION_TIME:
					return LABEL_CREATIONDATETIME;
				case CMQC.MQCA_ALTERATION_DATE:
					return LABEL_ALTERATIONDATETIME;
				case CMQC.MQCA_ALTERATION_TIME:
					return LABEL_ALTERATIONDATETIME;
                default:
                    return propertyid.ToString();
            }
        } // end GetPropertyDescription(int)

        /// <summary>
        /// Each case returns one element even when the field is null, so an unset value shows as a
        /// one-element array holding null. Ids of integer properties and unknown ids give an empty
        /// array.
        /// </summary>
        public virtual string[] GetStrProperties(int propertyid)
        {
            switch (propertyid)
            {
                case CMQCFC.MQCACF_SUB_NAME: 
                    return new string[] { SubName };
                case CMQC.MQCA_TOPIC_STRING:                
					return new string[] { TopicString };
								
				case CMQC.MQCA_TOPIC_NAME:
					return new string[] { TopicObject };
					
				case CMQCFC.MQCACF_DESTINATION:
					return new string[] { Destination };
					
				case CMQCFC.MQCACF_DESTINATION_Q_MGR:
					return new string[] { DestQmgr };
					
				// The correlation id and accounting token are byte-string ids, but here they are
				// held and returned as strings.
				case CMQCFC.MQBACF_DESTINATION_CORREL_ID:
					return new string[] { DestCorrelId };
					
				case CMQCFC.MQBACF_ACCOUNTING_TOKEN:
					return new string[] { PubAccountingToken };
					
				case 3135:
					return new string[] { PubApplicationId };
					
				case CMQCFC.MQCACF_SUB_SELECTOR:
					return new string[] { Selector };
					
				case CMQCFC.MQCACF_SUB_USER_DATA:
					return new string[] { UserData };
					
				case CMQCFC.MQCACF_SUB_USER_ID:
					return new string[] { SubUser };
					
				case CMQCFC.MQBACF_SUB_ID:
					return new string[] { SubID };
				default:
                    return new string[0];
            }
        } // end GetStrProperties(int)

        /// <summary>
        /// Mirrors GetStrProperties for integer values: string ids and unknown ids give an empty
        /// array, so an empty result means the id is not an integer property here.
        /// </summary>
        public virtual int[] GetIntProperties(int propertyid)
        {
            switch (propertyid) 
            {
				case 1244:
					return new int[] { Expiry };

				case CMQCFC.MQIACF_DESTINATION_CLASS:
					// The enum is cast to its underlying int, so the caller gets the numeric code,
					// not the enum name.
					return new int[] { (int)DestClass };
					
				case CMQCFC.MQIACF_PUBSUB_PROPERTIES:
					return new int[] { (int)PubSubProp };
					
				case CMQCFC.MQIACF_REQUEST_ONLY:
					return new int[] { (int)PublicationOnRequest };
					
				case CMQCFC.MQIACF_PUB_PRIORITY:
					return new int[] { PubPriority };
					
				case CMQCFC.MQIACF_SUB_LEVEL:
					return new int[] { SubLevel };
					
				case CMQCFC.MQIACF_VARIABLE_USER_ID:
					return new int[] { (int)VarUser };
	
				case CMQCFC.MQIACF_WILDCARD_SCHEMA:
					return new int[] { (int)WildcardSchema };
                
				default:
                    return new int[0];
            }
        } // end GetIntProperties(int)
    }
}
