using System.Collections.ObjectModel;
using System.Management.Automation;
using WebSphereMQ;
using Xunit;

// The tests point MQ_DATA_PATH, which the whole process shares, at their own folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebSphereMQ.Tests
{
    /// <summary>
    /// Gives each test its own MQ data folder, with QM1 (defining topic SPORTS) and QM2, and runs
    /// scripts in a PowerShell runspace with the module imported.
    /// </summary>
    public abstract class CmdletTest : IDisposable
    {
        protected readonly string DataPath = Directory.CreateTempSubdirectory("wmq").FullName;
        protected readonly List<ErrorRecord> Errors = new List<ErrorRecord>();

        protected CmdletTest()
        {
            Environment.SetEnvironmentVariable("MQ_DATA_PATH", DataPath);
            WriteMqsIni("QM1", "QM2");
            Directory.CreateDirectory(Path.Combine(DataPath, "qmgrs", "QM1"));
            Directory.CreateDirectory(Path.Combine(DataPath, "qmgrs", "QM2"));
            File.WriteAllLines(ObjectsFile("QM1"), new[] { "TOPIC SPORTS 2094=Sport" });
        }

        protected void WriteMqsIni(params string[] queueManagerNames)
        {
            var ini = new List<string> { "ApiExitCommon:", "   Name=ExitName", "AllQueueManagers:", "   DefaultPrefix=/var/mqm" };
            foreach (string name in queueManagerNames)
                ini.AddRange(new[] { "QueueManager:", "   Name=" + name, "   Directory=" + name });
            File.WriteAllLines(Path.Combine(DataPath, "mqs.ini"), ini);
        }

        protected string ObjectsFile(string queueManagerName) => Path.Combine(DataPath, "qmgrs", queueManagerName, "objects.txt");

        protected string[] Lines(string queueManagerName) => File.ReadAllLines(ObjectsFile(queueManagerName));

        /// <summary>
        /// Runs the script; its error records, terminating or not, are kept in Errors.
        /// </summary>
        protected Collection<PSObject> Run(string script)
        {
            using PowerShell shell = PowerShell.Create();
            shell.AddCommand("Import-Module").AddArgument(typeof(GetWMQQueueManager).Assembly.Location).Invoke();
            shell.Commands.Clear();
            try
            {
                return shell.AddScript(script).Invoke();
            }
            catch (RuntimeException e)
            {
                Errors.Add(e.ErrorRecord);
                return new Collection<PSObject>();
            }
            finally
            {
                Errors.AddRange(shell.Streams.Error);
            }
        }

        public void Dispose() => Directory.Delete(DataPath, true);
    }
}
