// Stand-in for the MQ .NET class IBM.WMQ.MQException: a failed MQ call with its completion and
// reason codes.
using System;

namespace IBM.WMQ
{
    public class MQException : Exception
    {
        public int CompCode;
        public int ReasonCode;

        public MQException(int compCode, int reasonCode)
            : base("MQ call failed with completion code " + compCode + ", reason " + reasonCode)
        {
            CompCode = compCode;
            ReasonCode = reasonCode;
        }
    }
}
