namespace WebSphereMQ
{
    /// <summary>
    /// Listener data object, used as the model (-Like) of New-WMQListener. It holds the attributes
    /// of every transport type and answers the lookups under the ids New-WMQListener sends them
    /// with; a class for one transport type adds its own attributes.
    /// </summary>
    public class MQListener
    {
        public MQC.TransmissionProtocolTypes TransportType; // MQIACH_XMIT_PROTOCOL_TYPE
        public string Description = null; // MQCACH_LISTENER_DESC
        public MQC.StartModeTypes StartMode; // MQIACH_LISTENER_CONTROL
        public int Backlog = 0; // MQIACH_BACKLOG

        /// <summary>
        /// Returns the value as a one-element array; an unknown or integer id gives an empty array.
        /// </summary>
        public virtual string[] GetStrProperties(int propertyid)
        {
            switch (propertyid)
            {
                case 3555:
                    return new string[] { Description };
                default:
                    return new string[0];
            }
        } // end GetStrProperties(int)

        /// <summary>
        /// The start mode is returned as its integer value.
        /// </summary>
        public virtual int[] GetIntProperties(int propertyid)
        {
            switch (propertyid)
            {
                case 1601:
                    return new int[] { (int)StartMode };
                case 1602:
                    return new int[] { Backlog };
                default:
                    return new int[0];
            }
        } // end GetIntProperties(int)
    }
}
