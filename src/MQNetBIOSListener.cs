/*
 * Adds NetBIOS listener settings to MQListener and answers property lookups by PCF parameter id.
 * The local name comes from the string lookup, and the adapter, command, name and session counts
 * come from the integer lookup, each wrapped in a one-element array. Any id not matched here goes
 * to the MQListener lookup of the same kind.
 */
using System.Management.Automation;
using IBM.WMQ;
using IBM.WMQ.PCF;

namespace WebSphereMQ
{
	public class MQNetBIOSListener : MQListener
	{
		public int Adapter;
		public int Commands;
		public string LocalName;
		public int NetBIOSNames;
		public int Sessions;

        public override string[] GetStrProperties(int propertyid)
        {
            switch (propertyid)
            {
                case CMQCFC.MQCACH_LOCAL_NAME: // NETBIOS Name
                    return new string[] { LocalName };
            }
            return base.GetStrProperties(propertyid);
        }

        public override int[] GetIntProperties(int propertyid)
        {
            switch (propertyid)
            {
                case CMQCFC.MQIACH_ADAPTER: // Adapter
                    return new int[] { Adapter };
                case CMQCFC.MQIACH_COMMAND_COUNT: // Commands
                    return new int[] { Commands };
                // The name-count id is answered from the NetBIOSNames field.
                case CMQCFC.MQIACH_NAME_COUNT:
                    return new int[] { NetBIOSNames };
                case CMQCFC.MQIACH_SESSION_COUNT: // Sessions
                    return new int[] { Sessions };
            }
            return base.GetIntProperties(propertyid);
        }
	}
}
