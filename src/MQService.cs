namespace WebSphereMQ
{
    /// <summary>
    /// Service data object, used as the model (-Like) of New-WMQService; the lookups answer under
    /// the ids New-WMQService sends.
    /// </summary>
    public class MQService
    {
        public string Description = null; // MQCA_SERVICE_DESC
        public MQC.ServiceTypeTypes ServiceType; // MQIA_SERVICE_TYPE
        public string StartCommand = null; // MQCA_SERVICE_START_COMMAND
        public string StartArguments = null; // MQCA_SERVICE_START_ARGS
        public string StopCommand = null; // MQCA_SERVICE_STOP_COMMAND
        public string StopArguments = null; // MQCA_SERVICE_STOP_ARGS
        public string StdoutDestination = null; // MQCA_STDOUT_DESTINATION
        public string StderrDestination = null; // MQCA_STDERR_DESTINATION
        public MQC.StartModeTypes StartMode; // MQIA_SERVICE_CONTROL

        /// <summary>
        /// Returns the value as a one-element array; an unknown or integer id gives an empty array.
        /// </summary>
        public virtual string[] GetStrProperties(int propertyid)
        {
            switch (propertyid)
            {
                case 2078:
                    return new string[] { Description };
                case 2079:
                    return new string[] { StartCommand };
                case 2080:
                    return new string[] { StartArguments };
                case 2081:
                    return new string[] { StopCommand };
                case 2082:
                    return new string[] { StopArguments };
                case 2083:
                    return new string[] { StdoutDestination };
                case 2084:
                    return new string[] { StderrDestination };
                default:
                    return new string[0];
            }
        } // end GetStrProperties(int)

        /// <summary>
        /// Enum fields are returned as their integer values.
        /// </summary>
        public virtual int[] GetIntProperties(int propertyid)
        {
            switch (propertyid)
            {
                case 121:
                    return new int[] { (int)ServiceType };
                case 139:
                    return new int[] { (int)StartMode };
                default:
                    return new int[0];
            }
        } // end GetIntProperties(int)
    }
}
