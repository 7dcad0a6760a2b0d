// Stand-in for the MQ .NET class IBM.WMQ.MQQueueManager. No queue manager runs here: connecting
// means finding the queue manager's folder, MQ_DATA_PATH/qmgrs/<name> (MQ_DATA_PATH is /var/mqm
// when unset), which holds its definitions in objects.txt.
using System;
using System.IO;
using IBM.WMQ.PCF;

namespace IBM.WMQ
{
    public class MQQueueManager
    {
        public readonly string Name;
        internal readonly string Folder;

        public MQQueueManager(string queueManagerName)
        {
            string dataPath = Environment.GetEnvironmentVariable("MQ_DATA_PATH");
            Folder = Path.Combine(string.IsNullOrEmpty(dataPath) ? "/var/mqm" : dataPath, "qmgrs", queueManagerName);
            if (!Directory.Exists(Folder))
                throw new MQException(CMQC.MQCC_FAILED, CMQC.MQRC_Q_MGR_NAME_ERROR);
            Name = queueManagerName;
        }
    }
}
