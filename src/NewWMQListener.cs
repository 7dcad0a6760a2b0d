/*
 * Creates one or more listener objects on one or more queue managers by sending a create-listener
 * PCF command to each. ProcessRecord first picks the target queue managers from the bound
 * parameter set. It then makes sure a transport type is known, and for each listener name builds
 * one request. Each attribute in that request comes from the cmdlet's parameters or, where a
 * parameter was left empty, from the Like template. The same request goes to every target queue
 * manager after a confirmation check, and a PCF failure is written as a non-terminating error so
 * the remaining pairs are still tried.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace WebSphereMQ
{
    /// <summary>
    /// GetQmgr is the default parameter set, so a call that binds neither Qmgr nor QmgrName chooses
    /// queue managers by name, using the single "*" entry that queueManagerNames starts with.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "WMQListener", SupportsShouldProcess=true, DefaultParameterSetName="GetQmgr")]
    public class NewWMQListener : PSCmdlet
    {
        #region  Parameters (WebSphereMQ PowerShell Properties)
            #region Core params
            /// <summary>
            /// Listener names to create; each name gets its own request. The parameter is mandatory
            /// in both sets, and ValidateNotNullOrEmpty rejects a null or empty value.
            /// </summary>
            private string[] listenerNames = new string[0];
            [Parameter(Position=0, Mandatory=true, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="Default")]
            [Parameter(Position=0, Mandatory=true, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="GetQmgr")]
            [ValidateNotNullOrEmpty]
            [Alias("ListenerName")]
            public string[] Name
            {
                get { return listenerNames; }
                set { listenerNames = value; }
            }
            /// <summary>
            /// Target queue manager objects, used only in the Default set, where ProcessRecord
            /// copies them into qmgrList as given.
            /// </summary>
            private MQQueueManager[] queueManagers = new MQQueueManager[0];
            [Parameter(Position=1, Mandatory=false, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="Default")]
            [ValidateNotNullOrEmpty]
            [Alias("QueueManager")]
            public MQQueueManager[] Qmgr
            {
                get { return queueManagers;  }
                set { queueManagers = value; }
            }

            /// <summary>
            /// Name patterns handed to GetWMQQueueManager.GetMatchingQmgrsByName in the GetQmgr set
            /// to find the target queue managers.
            /// </summary>
            private string[] queueManagerNames = new string[]{"*"};
            [Parameter(Position=1, Mandatory=false, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="GetQmgr")]
            [ValidateNotNullOrEmpty]
            [Alias("QueueManagerName")]
            public string[] QmgrName
            {
                get { return queueManagerNames;  }
                set { queueManagerNames = value; }
            }

            /// <summary>
            /// Existing listener used as a model. Its attribute values fill in any attribute
            /// parameter left empty, and its transport type is used when TransportType is not
            /// bound.
            /// </summary>
            [Parameter(Mandatory=false, ParameterSetName="Default")]
            [Parameter(Mandatory=false, ParameterSetName="GetQmgr")]
            [ValidateNotNullOrEmpty]
            [Alias("ListenerModel", "Model")]
            public MQListener Like
            {
                get { return listenerTemplate; }
                set { listenerTemplate = value; }
            }
            private MQListener listenerTemplate;
            
            /// <summary>
            /// Force skips the ShouldProcess prompt unless -WhatIf is given, so -Confirm has no
            /// effect when it is set.
            /// </summary>
            private SwitchParameter force = new SwitchParameter(false);
            [Parameter]
            public SwitchParameter Force
            {
                get { return force; }
                set { force = value; }
            }

            /// <summary>
            /// When set, every request also carries the replace attribute, with the value held in
            /// setreplace.
            /// </summary>
            private SwitchParameter replace = new SwitchParameter(false);
            [Parameter]
            public SwitchParameter Replace
            {
                get { return replace; }
                set { replace = value; }
            }

            /// <summary>
            /// Stays at the enum's default of zero when not bound, and ProcessRecord treats zero as
            /// "not given".
            /// </summary>
            private MQC.TransmissionProtocolTypes lstrpropTransportType;
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("Type")]
            public MQC.TransmissionProtocolTypes TransportType
            {
                get { return lstrpropTransportType; }
                set { lstrpropTransportType = value; }
            }

            /// <summary>
            /// Holds a single element, so the integer AddListenerField overload sends it as one
            /// integer rather than as a list. Being static, it is shared by every instance.
            /// </summary>
            private static int[] setreplace = new int[]{1};
            #endregion
            #region Optional Listener params
            /// <summary>
            /// Each optional attribute below starts as an empty array, which AddListenerField reads
            /// as "not given". The template's value is then used if Like is set, and otherwise the
            /// attribute is left out. One entry is sent as a single value, several as a list.
            /// </summary>
            private int[] lstrpropAdapter = new int[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("AdapterNumber")]
            public int[] Adapter
            {
                get { return lstrpropAdapter;  }
                set { lstrpropAdapter = value; }
            }
            private int[] lstrpropBacklog = new int[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            public int[] Backlog
            {
                get { return lstrpropBacklog;  }
                set { lstrpropBacklog = value; }
            }
            private int[] lstrpropCommands = new int[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            public int[] Commands
            {
                get { return lstrpropCommands;  }
                set { lstrpropCommands = value; }
            }
            private string[] lstrpropIPAddress = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("IPADDR")]
            public string[] IPAddress
            {
                get { return lstrpropIPAddress;  }
                set { lstrpropIPAddress = value; }
            }
            private string[] lstrpropDescription = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("DESCR", "ListenerDesc", "ListenerDescription")]
            public string[] Description
            {
                get { return lstrpropDescription;  }
                set { lstrpropDescription = value; }
            }
            private string[] lstrpropLocalName = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("LOCLNAME")]
            public string[] LocalName
            {
                get { return lstrpropLocalName;  }
                set { lstrpropLocalName = value; }
            }
            private int[] lstrpropNetbiosNames = new int[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("NTBNAMES")]
            public int[] NetBIOSNames
            {
                get { return lstrpropNetbiosNames;  }
                set { lstrpropNetbiosNames = value; }
            }
            private int[] lstrpropPort = new int[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            public int[] Port
            {
                get { return lstrpropPort;  }
                set { lstrpropPort = value; }
            }
            private int[] lstrpropSessions = new int[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            public int[] Sessions
            {
                get { return lstrpropSessions;  }
                set { lstrpropSessions = value; }
            }
            private int[] lstrpropSocket = new int[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            public int[] Socket
            {
                get { return lstrpropSocket;  }
                set { lstrpropSocket = value; }
            }
            /// <summary>
            /// An enum array, which ProcessRecord casts through object to int[] so that the integer
            /// overload can add it.
            /// </summary>
            private MQC.StartModeTypes[] lstrpropStartMode = new MQC.StartModeTypes[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("CONTROL")]
            public MQC.StartModeTypes[] StartMode
            {
                get { return lstrpropStartMode;  }
                set { lstrpropStartMode = value; }
            }
            private string[] lstrpropTPName = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("TransactionProgram", "TransactionProgramName")]
            public string[] TPName
            {
                get { return lstrpropTPName;  }
                set { lstrpropTPName = value; }
            }
            #endregion
        #endregion

        /// <summary>
        /// Runs once per pipeline input. Fields changed here, such as a transport type copied from
        /// the template, keep their new value for later inputs in the same call.
        /// </summary>
        protected override void ProcessRecord ()
        {
            List<MQQueueManager> qmgrList;
            // Qmgr and QmgrName belong to different parameter sets, so the bound set decides where
            // the target list comes from.
            switch (ParameterSetName)
            {
                case "Default":
                    qmgrList = new List<MQQueueManager>(queueManagers);
                    break;
                case "GetQmgr":
                    qmgrList = GetWMQQueueManager.GetMatchingQmgrsByName(this, queueManagerNames);
                    break;
                default:
                    // ThrowTerminatingError stops the whole pipeline. The return ends the method
                    // on this path, where qmgrList has no value.
                    ThrowTerminatingError(new ErrorRecord(new ArgumentException("Bad ParameterSetName"), "UnableToAccessQmgrList", ErrorCategory.InvalidOperation, null));
                    return;
            }

            // If no transport type was given, the template's transport type is copied into the
            // field. The copied value then also applies to every later input in this call. Without
            // a template the call stops with a terminating error before any request is built.
            if (TransportType == 0)
            {
                if (listenerTemplate != null)
                {
                    lstrpropTransportType = listenerTemplate.TransportType;
                }
                else
                {
                    ThrowTerminatingError(new ErrorRecord(new ArgumentException("Missing required parameter: transport type"), "Unable to create listener", ErrorCategory.InvalidArgument, null));
                }
            }

            // Each listener name gets one request, built once and then sent unchanged to every
            // target queue manager.
            foreach (string listenerName in listenerNames)
            {
                // The name and transport type are always set. The other attributes are added only
                // when a parameter or the template supplies them.
                IBM.WMQ.PCF.PCFMessage pcfRequest = new IBM.WMQ.PCF.PCFMessage(IBM.WMQ.PCF.CMQCFC.MQCMD_CREATE_LISTENER);
                pcfRequest.AddParameter(IBM.WMQ.PCF.CMQCFC.MQCACH_LISTENER_NAME, listenerName);
                pcfRequest.AddParameter(MQC.MQIACH_XMIT_PROTOCOL_TYPE, (int)lstrpropTransportType);

                // Each call adds at most one attribute, and an explicitly given parameter value
                // wins over the template's value for the same field.
                AddListenerField(lstrpropAdapter,     IBM.WMQ.PCF.CMQCFC.MQIACH_ADAPTER, pcfRequest);
                AddListenerField(lstrpropBacklog,     1602, pcfRequest);
                AddListenerField(lstrpropCommands,    IBM.WMQ.PCF.CMQCFC.MQIACH_COMMAND_COUNT, pcfRequest);
                AddListenerField(lstrpropIPAddress,   3552, pcfRequest);
                AddListenerField(lstrpropDescription, 3555, pcfRequest);
                AddListenerField(lstrpropLocalName,   IBM.WMQ.PCF.CMQCFC.MQCACH_LOCAL_NAME, pcfRequest);
                AddListenerField(lstrpropNetbiosNames, IBM.WMQ.PCF.CMQCFC.MQIACH_NAME_COUNT, pcfRequest);
                AddListenerField(lstrpropPort,        1522, pcfRequest);
                AddListenerField(lstrpropSessions,    IBM.WMQ.PCF.CMQCFC.MQIACH_SESSION_COUNT, pcfRequest);
                AddListenerField(lstrpropSocket,      1521, pcfRequest);
                // The StartMode enum array is cast through object to int[] so that the integer
                // overload can add it.
                AddListenerField((int[])(object)lstrpropStartMode, 1601, pcfRequest);
                AddListenerField(lstrpropTPName,      MQC.MQCACH_TP_NAME, pcfRequest);

                // Because setreplace has one entry, replace goes into the request as a single
                // integer.
                if (replace)
                {
                    AddListenerField(setreplace,      MQC.MQIACF_REPLACE,  pcfRequest);
                }

                foreach (MQQueueManager qmgr in qmgrList)
                {
                    // The confirmation prompt is asked per listener and per queue manager, unless
                    // Force is set without WhatIf. Declining one pair skips only that pair.
                    if ((Force && !MyInvocation.BoundParameters.ContainsKey("WhatIf")) || ShouldProcess("Create " + listenerName + " on " + qmgr.Name.Trim(), "Creating " + listenerName + " on " + qmgr.Name.Trim(), "Confirm creation of WebSphere MQ object"))
                    {
                        // A new agent is made for each queue manager and connected through the
                        // connection that the MQQueueManager object returns. The finally block
                        // disconnects it whether the send succeeded or threw.
                        IBM.WMQ.PCF.PCFMessageAgent agent;
                        agent = new IBM.WMQ.PCF.PCFMessageAgent();
                        try
                        {
                            agent.Connect(qmgr.GetConnection(this));
                            IBM.WMQ.PCF.PCFMessage[] response = agent.Send(pcfRequest,true);
                            response[0].GetParameters();
                        }
                        catch (IBM.WMQ.PCF.PCFException pcfException)
                        {
                            // Only a PCFException is caught. It is turned into a non-terminating
                            // error that names the queue manager and carries the completion and
                            // reason codes, and the loop moves on to the next queue manager. Any
                            // other exception leaves the method.
                            ErrorRecord error = new ErrorRecord(
                                new RuntimeException("Failed (" + pcfException.CompCode + ") due to reason code: " + pcfException.ReasonCode, pcfException),
                                "Error creating listeners on " + qmgr.Name.Trim(),  ErrorCategory.WriteError, null);
                            WriteError(error);
                        }
                        finally
                        {
                            agent.Disconnect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one string attribute, identified by fieldid, to the request. An empty array means
        /// the parameter was not given, so the template's values for that field are used when Like
        /// is set. One value is added as a single string, several as a padded string list, and none
        /// leaves the request unchanged.
        /// </summary>
        private void AddListenerField(string[] listenerproperty, int fieldid, IBM.WMQ.PCF.PCFMessage pcfRequest)
        {
            if (listenerproperty.Length == 0 && listenerTemplate != null)
            {
                WriteDebug("using template");
                listenerproperty = listenerTemplate.GetStrProperties(fieldid);
            }
            if (listenerproperty.Length == 1)
            {
                pcfRequest.AddParameter(fieldid, listenerproperty[0]);
            }
            else if (listenerproperty.Length > 1)
            {
                // Finds the length of the longest entry; for example, entries "ab" and "abcde"
                // give 5.
                int strlength = 0;
                foreach (string str in listenerproperty)
                    if (str.Length > strlength) strlength = str.Length;
                // Pads every entry to one common length that is a multiple of 4 and always longer
                // than the longest entry, for example longest 5 gives 8, and longest 8 gives 12.
                // A copy is padded, so the array is the same for the next listener name.
                strlength = (strlength/4 + 1) * 4; // round up to nearest 4 char length
                WriteDebug("strlength = " + strlength);
                listenerproperty = (string[])listenerproperty.Clone();
                // PadRight adds trailing spaces, so with a common length of 8 the entry "ab"
                // becomes "ab" followed by six spaces.
                for (int ctrls=0; ctrls < listenerproperty.Length; ctrls++)
                {
                    listenerproperty[ctrls] = listenerproperty[ctrls].PadRight(strlength);
                }
                pcfRequest.AddParameter(fieldid, listenerproperty);
            }
            else 
            {
                WriteDebug("no values to modify");
            }
        }

        /// <summary>
        /// Makes the same choices as the string overload and reads template values through
        /// GetIntProperties, but several integers are added as a list with no padding.
        /// </summary>
        private void AddListenerField(int[] listenerproperty, int fieldid, IBM.WMQ.PCF.PCFMessage pcfRequest)
        {
            if (listenerproperty.Length == 0 && listenerTemplate != null)
            {
                WriteDebug("using template");
                listenerproperty = listenerTemplate.GetIntProperties(fieldid);
            }
            if (listenerproperty.Length == 1)
            {
                pcfRequest.AddParameter(fieldid, listenerproperty[0]);
            }
            else if (listenerproperty.Length > 1)
            {
                // A list is added even when it comes from the template, so a template with several
                // values for this field passes all of them on.
                pcfRequest.AddParameter(fieldid, listenerproperty);
            }
            else
            {
                WriteDebug("no values to modify");
            }
        }
    } // Close class
} // Close namespace
