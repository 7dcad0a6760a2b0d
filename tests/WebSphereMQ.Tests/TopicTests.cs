/*
 * Checks Set-WMQTopic on topic SPORTS, which the constructor defines on QM1. The tests cover a
 * change of several attributes, an undefined topic in the middle of a pipeline, and the range
 * check on the default priority.
 */
using Xunit;

namespace WebSphereMQ.Tests
{
    public class TopicTests : CmdletTest
    {
        /// <summary>
        /// Builds script text that casts a hashtable to MQTopic, bound to QM1 through
        /// Get-WMQQueueManager, so a test can pipe it into Set-WMQTopic.
        /// </summary>
        private static string Topic(string name) =>
            "([WebSphereMQ.MQTopic]@{ TopicName = '" + name + "'; TopicString = 'Sport'; QueueManager = (Get-WMQQueueManager QM1) })";

        [Fact]
        public void SetWMQTopicChangesTheTopicOnItsQueueManagerAndTheObject()
        {
            var output = Run(Topic("SPORTS") + " | Set-WMQTopic -DefPriority 5 -TopicDesc 'Scores' -InhibitPublications Disabled -Force -PassThru");

            var topic = (MQTopic)Assert.Single(output).BaseObject;
            Assert.Equal(5, topic.DefPriority);
            Assert.Equal("Scores", topic.TopicDesc);
            Assert.Equal(MQC.InhibitPubTypes.Disabled, topic.InhibitPublications);
            Assert.Superset(new HashSet<string> { "TOPIC SPORTS 6=5", "TOPIC SPORTS 2093=Scores", "TOPIC SPORTS 181=1" }, Lines("QM1").ToHashSet());
            Assert.Empty(Errors);
        }

        [Fact]
        public void AnUndefinedTopicGivesReason2085AndTheNextTopicIsStillChanged()
        {
            // NOSUCH comes first, so the later SPORTS change proves the 2085 error does not end
            // the pipeline.
            Run(Topic("NOSUCH") + ", " + Topic("SPORTS") + " | Set-WMQTopic -TopicDesc 'Scores' -Force");

            Assert.Contains("2085", Assert.Single(Errors).Exception.Message);
            Assert.Contains("TOPIC SPORTS 2093=Scores", Lines("QM1"));
            Assert.DoesNotContain(Lines("QM1"), line => line.StartsWith("TOPIC NOSUCH"));
        }

        [Fact]
        public void ADefaultPriorityOutsideMinusTwoAndZeroToNineSendsNothing()
        {
            string[] before = Lines("QM1");
            // 12 lies outside both allowed ranges, so the file must stay as it was, while the -2
            // sent just after is accepted.
            Run(Topic("SPORTS") + " | Set-WMQTopic -DefPriority 12 -Force");
            Assert.Equal(before, Lines("QM1"));

            Run(Topic("SPORTS") + " | Set-WMQTopic -DefPriority -2 -Force");
            Assert.Contains("TOPIC SPORTS 6=-2", Lines("QM1"));
        }
    }
}
