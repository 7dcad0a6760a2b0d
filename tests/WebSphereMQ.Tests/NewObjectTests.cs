/*
 * Checks the three New-WMQ cmdlets and MQSub by running scripts against the temporary queue
 * managers and reading back the objects file. In that file each sent parameter appears as a line
 * "TYPE NAME id=value", and a list value gives one line per element. Most tests compare the lines
 * of one definition, gathered by Definition, and expect Errors to stay empty. The others check how
 * a repeated name, a missing type and a string list are handled, and how MQSub answers lookups by
 * id.
 */
using IBM.WMQ.PCF;
using Xunit;

namespace WebSphereMQ.Tests
{
    public class NewObjectTests : CmdletTest
    {
        /// <summary>
        /// The trailing space in the prefix keeps a name from matching a longer one: for "CHANNEL"
        /// and "TO.QM2", a line starting "CHANNEL TO.QM2X " is left out. Lines keep their file
        /// order, which Assert.Equal relies on.
        /// </summary>
        private string[] Definition(string queueManagerName, string type, string name) =>
            Lines(queueManagerName).Where(line => line.StartsWith(type + " " + name + " ")).ToArray();

        [Fact]
        public void NewWMQChannelDefinesTheChannelWithTheGivenAttributes()
        {
            Run("New-WMQChannel TO.QM2 -ChannelType Sender -ConnectionName 'localhost(1415)' -TransmissionQueueName QM2 -MCAUserIdentifier mca -UserIdentifier usr -QmgrName QM1 -Force");

            // Assert.Equal compares in order, so the expected lines must follow the order in which
            // the cmdlet wrote them.
            Assert.Equal(new[] { "CHANNEL TO.QM2 3501=TO.QM2", "CHANNEL TO.QM2 1511=1", "CHANNEL TO.QM2 3506=localhost(1415)", "CHANNEL TO.QM2 3527=mca",
                "CHANNEL TO.QM2 3517=usr", "CHANNEL TO.QM2 3505=QM2" },
                Definition("QM1", "CHANNEL", "TO.QM2"));
            Assert.Empty(Errors);
        }

        [Fact]
        public void NewWMQListenerDefinesTheListenerWithTheGivenAttributes()
        {
            Run("New-WMQListener TCP.LSTR -TransportType TCP -Port 1415 -QmgrName QM2 -Force");

            Assert.Equal(new[] { "LISTENER TCP.LSTR 3554=TCP.LSTR", "LISTENER TCP.LSTR 1501=2", "LISTENER TCP.LSTR 1522=1415" },
                Definition("QM2", "LISTENER", "TCP.LSTR"));
            Assert.Empty(Errors);
        }

        [Fact]
        public void NewWMQServiceDefinesTheServiceWithTheGivenAttributes()
        {
            Run("New-WMQService TRIG -StartCommand /bin/true -StartArguments '-x' -ServiceType Command -QmgrName QM1 -Force");

            Assert.Equal(new[] { "SERVICE TRIG 2077=TRIG", "SERVICE TRIG 121=0", "SERVICE TRIG 2080=-x", "SERVICE TRIG 2079=/bin/true" },
                Definition("QM1", "SERVICE", "TRIG"));
            Assert.Empty(Errors);
        }

        [Fact]
        public void AModelFillsWhatIsNotGivenAndAGivenValueWins()
        {
            // Get-WMQQueueManager yields both QM1 and QM2 from mqs.ini, so the piped
            // New-WMQChannel defines APP.CONN on each, and the loop below checks both folders.
            Run("Get-WMQQueueManager | New-WMQChannel APP.CONN -ConnectionName 'given(1)' -Force -Like ([WebSphereMQ.MQClientConnectionChannel]@{ ChannelType = 'ClientConnection'; ConnectionName = 'model(2)'; QueueManagerName = 'QM1'; UserId = 'app'; HeaderCompression = 'None','System' })");
            // Sessions is given as 9 on the command line while the model carries 4, so the
            // asserted value 9 shows the given value taking the model's place; Backlog 20 and the
            // other fields come only from the model.
            Run("New-WMQListener NB.LSTR -QmgrName QM1 -Sessions 9 -Force -Like ([WebSphereMQ.MQNetBIOSListener]@{ TransportType = 'NetBIOS'; Adapter = 1; LocalName = 'MQLSTR'; Sessions = 4; Backlog = 20 })");
            // The given /bin/true must win over the model's /bin/false, while StopCommand
            // /bin/echo comes from the model alone.
            Run("New-WMQService TRIG -QmgrName QM1 -StartCommand /bin/true -Force -Like ([WebSphereMQ.MQService]@{ StartCommand = '/bin/false'; StopCommand = '/bin/echo'; StartMode = 'Manual' })");

            foreach (string queueManagerName in new[] { "QM1", "QM2" })
            {
                string[] channel = Definition(queueManagerName, "CHANNEL", "APP.CONN");
                // HeaderCompression holds two values, so the model yields two lines for the same
                // id, 1575=0 and 1575=8; Superset allows any other lines the cmdlet sends.
                Assert.Superset(new HashSet<string> { "CHANNEL APP.CONN 1511=6", "CHANNEL APP.CONN 3506=given(1)", "CHANNEL APP.CONN 2015=QM1",
                    "CHANNEL APP.CONN 3517=app", "CHANNEL APP.CONN 1575=0", "CHANNEL APP.CONN 1575=8" }, channel.ToHashSet());
                // The model's ConnectionName must not be sent alongside the given one.
                Assert.DoesNotContain("CHANNEL APP.CONN 3506=model(2)", channel);
            }
            Assert.Superset(new HashSet<string> { "LISTENER NB.LSTR 1501=3", "LISTENER NB.LSTR 1519=1", "LISTENER NB.LSTR 3521=MQLSTR",
                "LISTENER NB.LSTR 1518=9", "LISTENER NB.LSTR 1602=20" }, Definition("QM1", "LISTENER", "NB.LSTR").ToHashSet());
            Assert.Superset(new HashSet<string> { "SERVICE TRIG 2079=/bin/true", "SERVICE TRIG 2081=/bin/echo", "SERVICE TRIG 139=2" },
                Definition("QM1", "SERVICE", "TRIG").ToHashSet());
            Assert.Empty(Errors);
        }

        [Fact]
        public void ASecondCreateOfTheSameNameFailsWith4001AndSucceedsWithReplace()
        {
            foreach (string create in new[] { "New-WMQChannel C -ChannelType Receiver", "New-WMQListener L -TransportType TCP", "New-WMQService S" })
            {
                Run(create + " -Description first -QmgrName QM1 -Force");
                Run(create + " -Description second -QmgrName QM1 -Force");
                // Errors gathers across every Run in this test, so exactly one record here means
                // the first create went through and only the second failed.
                Assert.Contains("4001", Assert.Single(Errors).Exception.Message);

                // Cleared so the Replace run is checked on its own and the next pass of the loop
                // starts with no errors.
                Errors.Clear();
                Run(create + " -Description third -QmgrName QM1 -Force -Replace");
                Assert.Empty(Errors);
            }
            Assert.Superset(new HashSet<string> { "CHANNEL C 3502=third", "LISTENER L 3555=third", "SERVICE S 2078=third" }, Lines("QM1").ToHashSet());
            // No first description may be left after the replacements, and no line carrying id
            // 1006 may remain either.
            Assert.DoesNotContain(Lines("QM1"), line => line.Contains("=first") || line.Contains(" 1006="));
        }

        [Fact]
        public void NoTypeAndNoModelStopsBeforeAnythingIsSent()
        {
            string[] before = Lines("QM1");

            Run("New-WMQChannel X -QmgrName QM1 -Force");
            Run("New-WMQListener Y -QmgrName QM1 -Force");

            // Each cmdlet reports its own message, in the order the scripts ran, and the file
            // comparison below shows that neither sent a line.
            Assert.Equal(new[] { "Missing required parameter: channel type", "Missing required parameter: transport type" },
                Errors.Select(error => error.Exception.Message));
            Assert.Equal(before, Lines("QM1"));
        }

        [Fact]
        public void AStringListOfSeveralValuesIsSentPaddedToACommonLength()
        {
            Run("New-WMQChannel LST -ChannelType Receiver -MessageExit 'a','bcdef' -SecurityExit 'one' -QmgrName QM2 -Force");

            // 'a' and 'bcdef' both come out eight characters long, the longer one padded as well,
            // while 'one', alone in its list, is sent as it is.
            Assert.Superset(new HashSet<string> { "CHANNEL LST 3509=a       ", "CHANNEL LST 3509=bcdef   ", "CHANNEL LST 3508=one" },
                Definition("QM2", "CHANNEL", "LST").ToHashSet());
        }

        [Fact]
        public void MQSubAnswersItsLookupsAndLabels()
        {
            // DestClass Provided is expected back as 2 through GetIntProperties below.
            var sub = new MQSub { SubName = "S1", TopicString = "Sport", Expiry = 30, DestClass = MQC.SubDestClass.Provided };

            Assert.Equal(new[] { "S1" }, sub.GetStrProperties(CMQCFC.MQCACF_SUB_NAME));
            Assert.Equal(new[] { "Sport" }, sub.GetStrProperties(CMQC.MQCA_TOPIC_STRING));
            // Id 3135 gives a one-element array holding null, not an empty one. Id 1244 has no
            // string value but gives Expiry's 30 as an int, and a string id asked for as an int
            // gives nothing.
            Assert.Equal(new string[] { null }, sub.GetStrProperties(3135));
            Assert.Empty(sub.GetStrProperties(1244));
            Assert.Equal(new[] { 30 }, sub.GetIntProperties(1244));
            Assert.Equal(new[] { 2 }, sub.GetIntProperties(CMQCFC.MQIACF_DESTINATION_CLASS));
            Assert.Empty(sub.GetIntProperties(CMQCFC.MQCACF_SUB_NAME));
            // Known ids get a lower-case label, and an unknown id comes back as its number in
            // text, so 9999 gives "9999".
            Assert.Equal("subscription name", MQSub.GetPropertyDescription(CMQCFC.MQCACF_SUB_NAME));
            Assert.Equal("creation date", MQSub.GetPropertyDescription(CMQC.MQCA_CREATION_TIME));
            Assert.Equal("9999", MQSub.GetPropertyDescription(9999));
        }
    }
}
