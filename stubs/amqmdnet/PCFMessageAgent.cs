// Stand-in for the MQ .NET class IBM.WMQ.PCF.PCFMessageAgent. It carries out the commands itself,
// on the connected queue manager's objects.txt: one "<TYPE> <object name> <parameter id>=<value>"
// line per value, and one line per item of a list.
using System;
using System.Collections.Generic;
using System.IO;

namespace IBM.WMQ.PCF
{
    public class PCFMessageAgent
    {
        private MQQueueManager queueManager;

        public void Connect(MQQueueManager qmgr)
        {
            queueManager = qmgr;
        }

        /// <summary>
        /// Safe to call on an agent that never connected.
        /// </summary>
        public void Disconnect()
        {
            queueManager = null;
        }

        /// <summary>
        /// Returns the one response; when check is true, a failed command throws PCFException.
        /// </summary>
        public PCFMessage[] Send(PCFMessage request, bool check)
        {
            // Always returns exactly one response, built from local file edits, unlike the real
            // agent, which sends the command to the queue manager's command server and may return
            // several.
            PCFMessage response = new PCFMessage(request.Command);
            response.Reason = Execute(request);
            if (response.Reason != CMQC.MQRC_NONE)
            {
                response.CompCode = CMQC.MQCC_FAILED;
                if (check)
                    throw new PCFException(response.CompCode, response.Reason);
            }
            return new PCFMessage[] { response };
        }

        /// <summary>
        /// Applies the command to the definitions and gives its reason code.
        /// </summary>
        private int Execute(PCFMessage request)
        {
            PCFParameter[] parameters = request.GetParameters();
            string type;
            string name;
            switch (request.Command)
            {
                case CMQCFC.MQCMD_CHANGE_Q_MGR:
                    type = "QMGR";
                    name = queueManager.Name;
                    break;
                case CMQCFC.MQCMD_CHANGE_TOPIC:
                    type = "TOPIC";
                    name = ValueOf(parameters, CMQC.MQCA_TOPIC_NAME);
                    break;
                case CMQCFC.MQCMD_CREATE_CHANNEL:
                    type = "CHANNEL";
                    name = ValueOf(parameters, CMQCFC.MQCACH_CHANNEL_NAME);
                    break;
                case CMQCFC.MQCMD_CREATE_LISTENER:
                    type = "LISTENER";
                    name = ValueOf(parameters, CMQCFC.MQCACH_LISTENER_NAME);
                    break;
                case CMQCFC.MQCMD_CREATE_SERVICE:
                    type = "SERVICE";
                    name = ValueOf(parameters, CMQC.MQCA_SERVICE_NAME);
                    break;
                // Any other command fails with MQRCCF_COMMAND_FAILED here, where a real queue
                // manager would carry it out.
                default:
                    return CMQCFC.MQRCCF_COMMAND_FAILED;
            }

            string file = Path.Combine(queueManager.Folder, "objects.txt");
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
            string prefix = type + " " + name + " ";
            bool defined = lines.Exists(line => line.StartsWith(prefix, StringComparison.Ordinal));
            bool create = type != "QMGR" && type != "TOPIC";
            if (create)
            {
                if (defined && ValueOf(parameters, CMQCFC.MQIACF_REPLACE) != "1")
                    return CMQCFC.MQRCCF_OBJECT_ALREADY_EXISTS;
                lines.RemoveAll(line => line.StartsWith(prefix, StringComparison.Ordinal));
            }
            else if (type == "TOPIC" && !defined)
            {
                return CMQC.MQRC_UNKNOWN_OBJECT_NAME;
            }

            // Ids and values are stored without checks, whereas a real queue manager rejects
            // parameters that are invalid for the command.
            foreach (PCFParameter parameter in parameters)
            {
                if (create && parameter.Parameter == CMQCFC.MQIACF_REPLACE)
                    continue;
                string key = prefix + parameter.Parameter + "=";
                lines.RemoveAll(line => line.StartsWith(key, StringComparison.Ordinal));
                if (parameter.Value is Array)
                {
                    foreach (object item in (Array)parameter.Value)
                        lines.Add(key + item);
                }
                else
                {
                    lines.Add(key + parameter.Value);
                }
            }
            File.WriteAllLines(file, lines);
            return CMQC.MQRC_NONE;
        }

        private static string ValueOf(PCFParameter[] parameters, int id)
        {
            foreach (PCFParameter parameter in parameters)
            {
                if (parameter.Parameter == id)
                    return Convert.ToString(parameter.Value);
            }
            return null;
        }
    }
}
