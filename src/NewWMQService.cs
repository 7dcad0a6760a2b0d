/*
 * Creates one or more service objects on one or more queue managers by sending a create-service
 * PCF command to each. ProcessRecord picks the target queue managers from the bound parameter set,
 * then builds one request per service name. Each attribute in that request comes from the cmdlet's
 * parameters or, where a parameter was left empty, from the Like template through the
 * AddServiceField overloads. The same request is sent to every target queue manager after a
 * confirmation check, and a PCF failure becomes a non-terminating error so the other pairs are
 * still tried.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace WebSphereMQ
{
    /// <summary>
    /// GetQmgr is the default parameter set, so unless Qmgr is bound, queue managers are found by
    /// name through the "*" default held in queueManagerNames.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "WMQService",
                 SupportsShouldProcess=true, DefaultParameterSetName="GetQmgr")]
    public class NewWMQService : PSCmdlet
    {
        #region  Parameters (WebSphereMQ PowerShell Properties)
            #region Core params
            /// <summary>
            /// Service names to create; each name gets its own request. The parameter is mandatory
            /// in both sets and cannot be null or empty.
            /// </summary>
            private string[] serviceNames = new string[0];
            [Parameter(Position=0, Mandatory=true, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="Default")]
            [Parameter(Position=0, Mandatory=true, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="GetQmgr")]
            [ValidateNotNullOrEmpty]
            [Alias("ServiceName")]
            public string[] Name
            {
                get { return serviceNames; }
                set { serviceNames = value; }
            }

            /// <summary>
            /// Target queue manager objects for the Default set. If this array is empty, qmgrList
            /// is empty and no request is sent.
            /// </summary>
            private MQQueueManager[] queueManagers = new MQQueueManager[0];
            [Parameter(Position=1, Mandatory=false, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="Default")]
            [Alias("QueueManager")]
            public MQQueueManager[] Qmgr
            {
                get { return queueManagers;  }
                set { queueManagers = value; }
            }

            /// <summary>
            /// Name patterns that GetWMQQueueManager.GetMatchingQmgrsByName resolves to queue
            /// managers in the GetQmgr set.
            /// </summary>
            private string[] queueManagerNames = new string[]{"*"};
            [Parameter(Position=1, Mandatory=false, ValueFromPipelineByPropertyName=true, ValueFromPipeline=true, ParameterSetName="GetQmgr")]
            [Alias("QueueManagerName")]
            public string[] QmgrName
            {
                get { return queueManagerNames;  }
                set { queueManagerNames = value; }
            }

            /// <summary>
            /// Existing service whose attribute values fill in any attribute parameter left empty.
            /// </summary>
            [Parameter(Mandatory=false, ParameterSetName="Default")]
            [Parameter(Mandatory=false, ParameterSetName="GetQmgr")]
            [ValidateNotNullOrEmpty]
            [Alias("ServiceModel", "Model")]
            public MQService Like
            {
                get { return serviceTemplate; }
                set { serviceTemplate = value; }
            }
            private MQService serviceTemplate;

            /// <summary>
            /// When set, Force bypasses ShouldProcess unless -WhatIf is given.
            /// </summary>
            private SwitchParameter force = new SwitchParameter(false);
            [Parameter]
            public SwitchParameter Force
            {
                get { return force; }
                set { force = value; }
            }

            /// <summary>
            /// When set, each request also carries the replace attribute with the value held in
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
            /// Holds a single element, so the integer AddServiceField overload sends it as one
            /// integer rather than as a list.
            /// </summary>
            private static int[] setreplace = new int[]{1};
            #endregion
            #region Optional Service params
            /// <summary>
            /// Each optional attribute starts as an empty array, meaning "not given". A template
            /// value is then used if Like is set, and otherwise the attribute is omitted. One entry
            /// is sent as a single value, several as a list.
            /// </summary>
            private string[] servpropDescription = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("DESCR", "ServiceDesc", "ServiceDescription")]
            public string[] Description
            {
                get { return servpropDescription;  }
                set { servpropDescription = value; }
            }
            /// <summary>
            /// An enum array, which ProcessRecord casts through object to int[] so that the integer
            /// overload can add it.
            /// </summary>
            private MQC.ServiceTypeTypes[] servpropServiceType = new MQC.ServiceTypeTypes[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("SERVTYPE", "Type")]
            public MQC.ServiceTypeTypes[] ServiceType
            {
                get { return servpropServiceType;  }
                set { servpropServiceType = value; }
            }
            private string[] servpropStartArguments = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("STARTARG", "StartArgs")]
            public string[] StartArguments
            {
                get { return servpropStartArguments;  }
                set { servpropStartArguments = value; }
            }
            private string[] servpropStartCommand = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("STARTCMD")]
            public string[] StartCommand
            {
                get { return servpropStartCommand;  }
                set { servpropStartCommand = value; }
            }
            private MQC.StartModeTypes[] servpropStartMode = new MQC.StartModeTypes[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("CONTROL")]
            public MQC.StartModeTypes[] StartMode
            {
                get { return servpropStartMode;  }
                set { servpropStartMode = value; }
            }
            private string[] servpropStderrDestination = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("STDERR")]
            public string[] StderrDestination
            {
                get { return servpropStderrDestination;  }
                set { servpropStderrDestination = value; }
            }
            private string[] servpropStdoutDestination = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("STDOUT")]
            public string[] StdoutDestination
            {
                get { return servpropStdoutDestination;  }
                set { servpropStdoutDestination = value; }
            }
            private string[] servpropStopArguments = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("STOPARG")]
            public string[] StopArguments
            {
                get { return servpropStopArguments;  }
                set { servpropStopArguments = value; }
            }
            private string[] servpropStopCommand = new string[0];
            [Parameter(Mandatory=false, ValueFromPipelineByPropertyName=false)]
            [Alias("STOPCMD")]
            public string[] StopCommand
            {
                get { return servpropStopCommand;  }
                set { servpropStopCommand = value; }
            }
            #endregion
        #endregion

        /// <summary>
        /// Runs once per pipeline input. Unlike listener creation, there is no required attribute
        /// beyond the name, so no check comes before the requests are built.
        /// </summary>
        protected override void ProcessRecord ()
        {
            List<MQQueueManager> qmgrList;
            switch (ParameterSetName)
            {
                case "Default":
                    WriteDebug("using list of qmgrs");
                    qmgrList = new List<MQQueueManager>(queueManagers);
                    break;
                case "GetQmgr":
                    WriteDebug("getting list of qmgrs");
                    qmgrList = GetWMQQueueManager.GetMatchingQmgrsByName(this, queueManagerNames);
                    break;
                default:
                    // ThrowTerminatingError stops the pipeline. The return ends the method on this
                    // path, where qmgrList has no value.
                    ThrowTerminatingError(new ErrorRecord(new ArgumentException("Bad ParameterSetName"), "UnableToAccessQmgrList", ErrorCategory.InvalidOperation, null));
                    return;
            }

            // Each service name gets one request, built once and reused unchanged for every target
            // queue manager.
            foreach (string serviceName in serviceNames)
            {
                IBM.WMQ.PCF.PCFMessage pcfRequest = new IBM.WMQ.PCF.PCFMessage(IBM.WMQ.PCF.CMQCFC.MQCMD_CREATE_SERVICE);
                pcfRequest.AddParameter(IBM.WMQ.PCF.CMQC.MQCA_SERVICE_NAME, serviceName);

                // Each call adds at most one attribute, and a bound parameter value wins over the
                // template's value for the same field.
                AddServiceField(servpropDescription, 2078,       pcfRequest);
                // The enum arrays here and for StartMode are cast through object to int[] so that
                // the integer overload can add them.
                AddServiceField((int[])(object)servpropServiceType, 121, pcfRequest);
                AddServiceField(servpropStartArguments, 2080, pcfRequest);
                AddServiceField(servpropStartCommand, 2079,  pcfRequest);
                AddServiceField((int[])(object)servpropStartMode, 139,     pcfRequest);
                AddServiceField(servpropStderrDestination, 2084,  pcfRequest);
                AddServiceField(servpropStdoutDestination, 2083,  pcfRequest);
                AddServiceField(servpropStopArguments, 2082, pcfRequest);
                AddServiceField(servpropStopCommand, 2081,    pcfRequest);

                // Because setreplace has one entry, replace is added as a single integer.
                if (replace)
                {
                    AddServiceField(setreplace,      MQC.MQIACF_REPLACE,  pcfRequest);
                }

                WriteDebug("number of qmgrs: " + qmgrList.Count);
                foreach (MQQueueManager qmgr in qmgrList)
                {
                    // The confirmation prompt is asked per service and per queue manager, unless
                    // Force is set without WhatIf.
                    if ((Force && !MyInvocation.BoundParameters.ContainsKey("WhatIf")) || ShouldProcess("Create " + serviceName + " on " + qmgr.Name.Trim(), "Creating " + serviceName + " on " + qmgr.Name.Trim(), "Confirm creation of WebSphere MQ object"))
                    {
                        // A new agent is made for each queue manager, and the finally block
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
                            // Only a PCFException is caught. It becomes a non-terminating error
                            // naming the queue manager, with its completion and reason codes, and
                            // the loop continues with the next queue manager.
                            ErrorRecord error = new ErrorRecord(
                                new RuntimeException("Failed (" + pcfException.CompCode + ") due to reason code: " + pcfException.ReasonCode, pcfException),
                                "Error creating services on " + qmgr.Name.Trim(),  ErrorCategory.WriteError, null);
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
        /// Adds one string attribute, identified by fieldid. When the argument is empty and Like is
        /// set, the template's values for that field are used instead. One value is added as a
        /// single string, several as a padded list, and none leaves the request unchanged.
        /// </summary>
        private void AddServiceField(string[] serviceproperty, int fieldid, IBM.WMQ.PCF.PCFMessage pcfRequest)
        {
            if (serviceproperty.Length == 0 && serviceTemplate != null)
            {
                WriteDebug("using template");
                serviceproperty = serviceTemplate.GetStrProperties(fieldid);
            }
            if (serviceproperty.Length == 1)
            {
                pcfRequest.AddParameter(fieldid, serviceproperty[0]);
            }
            else if (serviceproperty.Length > 1)
            {
                // Finds the length of the longest entry, which decides the common padded length.
                int strlength = 0;
                foreach (string str in serviceproperty)
                    if (str.Length > strlength) strlength = str.Length;
                // Gives every entry the same length, a multiple of 4 that is strictly greater than
                // the longest entry. For example, entries of length 3 and 7 become 8 characters
                // each. A copy is padded, so the array is the same for the next service name.
                strlength = (strlength/4 + 1) * 4; // round up to nearest 4 char length
                WriteDebug("strlength = " + strlength);
                serviceproperty = (string[])serviceproperty.Clone();
                for (int ctrls=0; ctrls < serviceproperty.Length; ctrls++)
                {
                    // PadRight adds trailing spaces, so with a common length of 8 an entry of
                    // length 3 gets five spaces.
                    serviceproperty[ctrls] = serviceproperty[ctrls].PadRight(strlength);
                }
                pcfRequest.AddParameter(fieldid, serviceproperty);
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
        private void AddServiceField(int[] serviceproperty, int fieldid, IBM.WMQ.PCF.PCFMessage pcfRequest)
        {
            if (serviceproperty.Length == 0 && serviceTemplate != null)
            {
                WriteDebug("using template");
                serviceproperty = serviceTemplate.GetIntProperties(fieldid);
            }
            if (serviceproperty.Length == 1)
            {
                pcfRequest.AddParameter(fieldid, serviceproperty[0]);
            }
            else if (serviceproperty.Length > 1)
            {
                pcfRequest.AddParameter(fieldid, serviceproperty);
            }
            else
            {
                WriteDebug("no values to modify");
            }
        }
    } // Close class
} // Close namespace
