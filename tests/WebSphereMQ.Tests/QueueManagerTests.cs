/*
 * Checks Get-WMQQueueManager filtering and Set-WMQQueueManager against the temporary mqs.ini and
 * objects files. The tests cover -WhatIf, a queue manager whose folder is missing, and the labels
 * given to parameter ids.
 */
using Xunit;

namespace WebSphereMQ.Tests
{
    public class QueueManagerTests : CmdletTest
    {
        /// <summary>
        /// Unwraps each PSObject the script returns to its MQQueueManager, so a result of any other
        /// type would throw here.
        /// </summary>
        private string[] Names(string script) => Run(script).Select(o => ((MQQueueManager)o.BaseObject).Name).ToArray();

        [Fact]
        public void GetWMQQueueManagerKeepsTheQueueManagersMatchingAnyPatternInFileOrder()
        {
            // Replaces the two-entry mqs.ini written by the constructor; APP.QM gets no folder
            // under qmgrs.
            WriteMqsIni("QM1", "APP.QM", "QM2");

            Assert.Equal(new[] { "QM1", "APP.QM", "QM2" }, Names("Get-WMQQueueManager"));
            Assert.Equal(new[] { "QM1" }, Names("Get-WMQQueueManager QM1"));
            // Results keep the file order, not the pattern order, and app.* matches APP.QM
            // regardless of case.
            Assert.Equal(new[] { "APP.QM", "QM2" }, Names("Get-WMQQueueManager QM2, app.*"));
        }

        [Fact]
        public void SetWMQQueueManagerSendsEachSettingAndUpdatesThePipedObject()
        {
            var output = Run("Get-WMQQueueManager QM1 | Set-WMQQueueManager -Description 'Payments hub' -MaximumHandles 512 -ClusterSenderMonitoring High -Force -PassThru");

            var queueManager = (MQQueueManager)Assert.Single(output).BaseObject;
            Assert.Equal("Payments hub", queueManager.QueueManagerDescription);
            Assert.Equal(512, queueManager.MaximumHandles);
            Assert.Equal(MQC.ChannelMonitoringTypes.High, queueManager.ClusterSenderMonitoring);
            // High is sent as 65 under id 124, the id labelled "cluster sender monitoring default"
            // in the last test.
            Assert.Superset(new HashSet<string> { "QMGR QM1 2014=Payments hub", "QMGR QM1 11=512", "QMGR QM1 124=65" }, Lines("QM1").ToHashSet());
            Assert.Empty(Errors);
        }

        [Fact]
        public void WhatIfSendsNothingAndLeavesTheObjectAsItWas()
        {
            string[] before = Lines("QM1");

            var output = Run("Get-WMQQueueManager QM1 | Set-WMQQueueManager -Description 'Payments hub' -MaximumHandles 512 -WhatIf -PassThru");

            var queueManager = (MQQueueManager)Assert.Single(output).BaseObject;
            // With -WhatIf the piped object is passed through unchanged, so its fields stay at
            // their defaults.
            Assert.Null(queueManager.QueueManagerDescription);
            Assert.Equal(0, queueManager.MaximumHandles);
            Assert.Equal(before, Lines("QM1"));
        }

        [Fact]
        public void AQueueManagerWithoutItsFolderStopsTheCmdletWithTheConnectionError()
        {
            // QM3 is listed first, but the constructor made folders only for QM1 and QM2.
            WriteMqsIni("QM3", "QM1");

            Run("Get-WMQQueueManager | Set-WMQQueueManager -MaximumHandles 3 -Force");

            // A single error, together with the absence of any QM1 line below, shows that the
            // failure on QM3 ends the whole pipeline rather than skipping ahead to QM1.
            string message = Assert.Single(Errors).Exception.Message;
            Assert.Contains("QM3", message);
            Assert.Contains("2058", message);
            Assert.DoesNotContain("QMGR QM1 11=3", Lines("QM1"));
        }

        [Fact]
        public void GetPropertyDescriptionLabelsTheIdsSentAndGivesAnUnknownIdAsItsNumber()
        {
            Assert.Equal("cluster sender monitoring default", MQQueueManager.GetPropertyDescription(124));
            Assert.Equal("9999", MQQueueManager.GetPropertyDescription(9999));
        }
    }
}
