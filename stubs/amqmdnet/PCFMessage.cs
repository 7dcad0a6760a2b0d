// Stand-in for the MQ .NET class IBM.WMQ.PCF.PCFMessage: a PCF command, or the queue manager's
// response to one, with its parameters.
using System.Collections.Generic;

namespace IBM.WMQ.PCF
{
    public class PCFMessage
    {
        public readonly int Command;
        public int CompCode = CMQC.MQCC_OK;
        public int Reason = CMQC.MQRC_NONE;
        private readonly List<PCFParameter> parameters = new List<PCFParameter>();

        public PCFMessage(int command)
        {
            Command = command;
        }

        public void AddParameter(int parameter, int value)
        {
            parameters.Add(new PCFParameter(parameter, value));
        }

        public void AddParameter(int parameter, string value)
        {
            parameters.Add(new PCFParameter(parameter, value));
        }

        /// <summary>
        /// The values are copied one by one, so an enum array viewed as int[] is kept as numbers.
        /// </summary>
        public void AddParameter(int parameter, int[] values)
        {
            int[] copy = new int[values.Length];
            for (int i = 0; i < values.Length; i++)
                copy[i] = values[i];
            parameters.Add(new PCFParameter(parameter, copy));
        }

        public void AddParameter(int parameter, string[] values)
        {
            parameters.Add(new PCFParameter(parameter, values));
        }

        public PCFParameter[] GetParameters()
        {
            return parameters.ToArray();
        }
    }
}
