// Stand-in for the MQ .NET class IBM.WMQ.PCF.PCFParameter: one parameter id and its value (an
// int, a string, or a list of either).
namespace IBM.WMQ.PCF
{
    public class PCFParameter
    {
        public readonly int Parameter;
        public readonly object Value;

        internal PCFParameter(int parameter, object value)
        {
            Parameter = parameter;
            Value = value;
        }
    }
}
