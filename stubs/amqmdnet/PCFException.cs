// Stand-in for the MQ .NET class IBM.WMQ.PCF.PCFException: a PCF command that the queue manager
// answered with a failure.
namespace IBM.WMQ.PCF
{
    public class PCFException : MQException
    {
        public PCFException(int compCode, int reasonCode) : base(compCode, reasonCode)
        {
        }
    }
}
