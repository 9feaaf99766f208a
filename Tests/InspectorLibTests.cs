/*
 * Tests TextFileInspector's log file, OperationCallLog.txt in the current directory. One test goes
 * through a real ServiceHost with TextFileInspectorServiceBehavior, and Programs.Dispatch runs the
 * inspectors for two calls. The other calls two inspector instances directly from 400 parallel
 * iterations. Each test deletes the file first, so only its own entries are read, and blank lines
 * are dropped before counting.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel;
using InspectorLib;
using Xunit;
using ZalviFen;

namespace Tests
{
    public class InspectorLibTests
    {
        [Fact]
        public void TextFileInspectorAppendsEachEntryOnce()
        {
            string log = Path.Combine(Directory.GetCurrentDirectory(), "OperationCallLog.txt");
            File.Delete(log);
            ServiceHost host = new ServiceHost(typeof(AccountService));
            host.Description.Behaviors.Add(new TextFileInspectorServiceBehavior());
            host.Open();
            try
            {
                Programs.Dispatch(host, new AccountService(), "GetTotalSalaryByDepartment", "IT");
                Programs.Dispatch(host, new AccountService(), "GetTotalGains");
            }
            finally
            {
                host.Close();
            }

            string[] lines = File.ReadAllLines(log).Where(l => l != "").ToArray();
            // Eleven lines: six for the first call (header, "Inputs", "IT", header, "Return
            // Value", 1245000) and five for GetTotalGains, which has no input after "Inputs".
            Assert.Equal(11, lines.Length);
            Assert.Matches(@"^Before Call -> Service AccountService, Time .+, Operation Name GetTotalSalaryByDepartment$", lines[0]);
            Assert.Equal(new[] { "Inputs", "IT" }, lines.Skip(1).Take(2));
            Assert.Matches(@"^After Call -> Service AccountService, Time .+, Operation Name GetTotalSalaryByDepartment$", lines[3]);
            Assert.Equal(new[] { "Return Value", "1245000" }, lines.Skip(4).Take(2));
            Assert.Matches(@"^Before Call -> Service AccountService, Time .+, Operation Name GetTotalGains$", lines[6]);
            Assert.Equal("Inputs", lines[7]);
            Assert.Matches(@"^After Call -> Service AccountService, Time .+, Operation Name GetTotalGains$", lines[8]);
            Assert.Equal(new[] { "Return Value", "2500000" }, lines.Skip(9).Take(2));
        }

        [Fact]
        public void TextFileInspectorKeepsConcurrentCallsWhole()
        {
            string log = Path.Combine(Directory.GetCurrentDirectory(), "OperationCallLog.txt");
            File.Delete(log);
            // Two separate instances write the same file, so entries must stay whole across
            // instances as well as within one.
            TextFileInspector[] inspectors = { new TextFileInspector("AccountService"), new TextFileInspector("AccountService") };
            Parallel.For(0, 400, i =>
            {
                object state = inspectors[i % 2].BeforeCall("GetTotalSalaryByDepartment", new object[] { "IT" });
                // BeforeCall's returned state is handed back to AfterCall, as the dispatcher does.
                inspectors[i % 2].AfterCall("GetTotalSalaryByDepartment", new object[0], 1245000m, state);
            });

            string[] lines = File.ReadAllLines(log).Where(l => l != "").ToArray();
            // Each iteration writes one Before and one After entry of three lines each, so 400 × 6
            // = 2400.
            Assert.Equal(400 * 6, lines.Length);
            // Stepping by three, every header must be followed by its own two lines; an
            // interleaved entry would put another entry's line there.
            for (int i = 0; i < lines.Length; i += 3)
                Assert.Equal(lines[i].StartsWith("Before") ? new[] { "Inputs", "IT" } : new[] { "Return Value", "1245000" }, lines.Skip(i + 1).Take(2));
        }
    }
}
