/*
 * Describes a client-connection channel through public string fields and answers string property
 * lookups by PCF parameter id, returning the matching field as a one-element array. Ids it does
 * not match, and every integer lookup, go to the MQChannel base, so one object answers for both
 * its own and the inherited channel attributes.
 */
using System.Management.Automation;
using IBM.WMQ;
using IBM.WMQ.PCF;

namespace WebSphereMQ
{
    public class MQClientConnectionChannel : MQChannel
    {
        public string LocalAddress;
        public string ModeName;
        public string TransactionProgramName;
        public string QueueManagerName;
        public string ConnectionName;
        public string UserId;
        public string Password;

        /// <summary>
        /// A field that was never set yields an array holding one null, not an empty array, since
        /// these fields have no initial value.
        /// </summary>
        public override string[] GetStrProperties(int propertyid)
        {
            switch (propertyid)
            {
                case CMQCFC.MQCACH_CONNECTION_NAME: // Connection Name
                    return new string[] { ConnectionName };
                case CMQCFC.MQCACH_LOCAL_ADDRESS: // Local Address
                    return new string[] { LocalAddress };
                case CMQCFC.MQCACH_MODE_NAME: // Mode Name
                    return new string[] { ModeName };
                case CMQCFC.MQCACH_PASSWORD: // Password
                    return new string[] { Password };
                // The queue manager name is keyed by a CMQC attribute constant, while the other
                // cases here use CMQCFC channel constants.
                case CMQC.MQCA_Q_MGR_NAME: // Queue Manager Name
                    return new string[] { QueueManagerName };
                case CMQCFC.MQCACH_USER_ID: // User id
                    return new string[] { UserId };
                case CMQCFC.MQCACH_TP_NAME: // Transaction Program Name
                    return new string[] { TransactionProgramName };
                default:
                    return base.GetStrProperties(propertyid);
            }
        }

        public override int[] GetIntProperties(int propertyid)
        {
            return base.GetIntProperties(propertyid);
        }

    }
}
