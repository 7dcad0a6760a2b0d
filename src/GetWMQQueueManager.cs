using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;

namespace WebSphereMQ
{
    /// <summary>
    /// Writes the queue managers of this machine whose names match any of the given patterns, as
    /// MQQueueManager objects. Nothing connects here; the objects connect on first use.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "WMQQueueManager")]
    public class GetWMQQueueManager : PSCmdlet
    {
        /// <summary>
        /// Defaults to "*", so a call without a name lists every queue manager.
        /// </summary>
        private string[] queueManagerNames = new string[] {"*"};
        [Parameter(Position=0, Mandatory=false)]
        [ValidateNotNullOrEmpty]
        public string[] Name
        {
            get { return queueManagerNames; }
            set { queueManagerNames = value; }
        }

        protected override void ProcessRecord()
        {
            WriteObject(GetMatchingQmgrsByName(this, queueManagerNames), true);
        }

        /// <summary>
        /// Reads mqs.ini in the MQ data folder (MQ_DATA_PATH, /var/mqm when unset) and keeps the
        /// Name of each QueueManager stanza that matches any of the wildcard patterns, in file
        /// order.
        /// </summary>
        public static List<MQQueueManager> GetMatchingQmgrsByName(PSCmdlet cmdlet, string[] names)
        {
            string dataPath = Environment.GetEnvironmentVariable("MQ_DATA_PATH");
            if (string.IsNullOrEmpty(dataPath))
                dataPath = "/var/mqm";
            List<WildcardPattern> patterns = new List<WildcardPattern>();
            foreach (string name in names)
                patterns.Add(new WildcardPattern(name, WildcardOptions.IgnoreCase));

            List<MQQueueManager> queueManagerList = new List<MQQueueManager>();
            bool inQueueManagerStanza = false;
            foreach (string line in File.ReadAllLines(Path.Combine(dataPath, "mqs.ini")))
            {
                string entry = line.Trim();
                // A stanza starts with a line such as "QueueManager:" and holds the Key=Value
                // lines below it.
                if (entry.EndsWith(":"))
                {
                    inQueueManagerStanza = entry == "QueueManager:";
                }
                else if (inQueueManagerStanza && entry.StartsWith("Name="))
                {
                    string qmgrName = entry.Substring("Name=".Length).Trim();
                    if (patterns.Exists(pattern => pattern.IsMatch(qmgrName)))
                    {
                        cmdlet.WriteDebug("found queue manager " + qmgrName);
                        MQQueueManager queueManager = new MQQueueManager();
                        queueManager.Name = qmgrName;
                        queueManagerList.Add(queueManager);
                    }
                }
            }
            return queueManagerList;
        }
    }
}
