/*
 * Tests the HostApp form by reading its private controls and calling its private click handlers
 * through reflection. One test checks that each open and close adds a line to the list and swaps
 * which button is enabled. Another runs ClientApp.exe first with no host and then with the form's
 * host opened. The third drives two calls through the opened host's parameter inspectors with
 * Programs.Dispatch and checks the lines the form lists before and after each call. The host is
 * closed in a finally, so the next test can open it again.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using HostApp;
using Xunit;
using ZalviFen;

namespace Tests
{
    public class HostAppTests
    {
        // Form1's controls and handlers are private, as the designer made them.
        static T Field<T>(Form1 form, string name)
        {
            // If the name matches no private instance field, GetField returns null and the call
            // throws NullReferenceException instead of returning a default.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Form1 form, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty, so it must not depend on which
            // control raised it.
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void OpenAndCloseListTheHostEventsAndSwitchTheButtons()
        {
            using (Form1 form = new Form1())
            {
                ListBox list = Field<ListBox>(form, "lstOperationCalls");
                Button open = Field<Button>(form, "btnOpen"), close = Field<Button>(form, "btnClose");
                Assert.True(open.Enabled);
                Assert.False(close.Enabled);

                Click(form, "btnOpen_Click");
                Assert.StartsWith("Servis açık ", (string)list.Items[0]);
                Assert.False(open.Enabled);
                Assert.True(close.Enabled);

                Click(form, "btnClose_Click");
                Assert.StartsWith("Servis kapatıldı ", (string)list.Items[1]);
                Assert.True(open.Enabled);
                Assert.False(close.Enabled);

                // A second open after a close shows that the host can be reopened; the total of
                // four items means open and close each add exactly one line.
                Click(form, "btnOpen_Click");
                Assert.StartsWith("Servis açık ", (string)list.Items[2]);
                Click(form, "btnClose_Click");
                Assert.Equal(4, list.Items.Count);
            }
        }

        [Fact]
        public void ClientAppGetsBothAnswersWhileOpenAndFailsWhileClosed()
        {
            // With no host open the client should fail, so a non-zero exit code and no 1245000
            // answer are expected.
            Process closed = Programs.Start("ClientApp.exe");
            // A line is written to standard input before reading to the end, so a client that
            // waits for Enter can finish instead of blocking the test.
            closed.StandardInput.WriteLine();
            string closedOutput = closed.StandardOutput.ReadToEnd();
            closed.WaitForExit();
            Assert.NotEqual(0, closed.ExitCode);
            Assert.DoesNotContain("1245000", closedOutput);

            using (Form1 form = new Form1())
            {
                Click(form, "btnOpen_Click");
                try
                {
                    Process client = Programs.Start("ClientApp.exe");
                    client.StandardInput.WriteLine();
                    // Splitting on both '\r' and '\n' with RemoveEmptyEntries gives the same lines
                    // whether output ends in CRLF or LF.
                    string[] lines = client.StandardOutput.ReadToEnd().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    client.WaitForExit();
                    Assert.Equal(0, client.ExitCode);
                    // The first output line is skipped; the next two must be the two service
                    // answers in order.
                    Assert.Equal(new[] { "1245000", "2500000" }, lines.Skip(1));
                }
                finally
                {
                    Click(form, "btnClose_Click");
                }
            }
        }

        [Fact]
        public void OpenedHostListsEachCallBeforeAndAfter()
        {
            using (Form1 form = new Form1())
            {
                Click(form, "btnOpen_Click");
                // The host is read only after btnOpen_Click, because that handler is what fills
                // the field.
                ServiceHost host = Field<ServiceHost>(form, "host");
                try
                {
                    Programs.Dispatch(host, new AccountService(), "GetTotalSalaryByDepartment", "IT");
                    Programs.Dispatch(host, new AccountService(), "GetTotalGains");
                }
                finally
                {
                    // Closing adds the last list item, so the list is read only after the finally
                    // has run.
                    Click(form, "btnClose_Click");
                }
                ListBox list = Field<ListBox>(form, "lstOperationCalls");
                // Six items: the open line, a Before and an After line for each of the two calls,
                // and the close line.
                Assert.Equal(6, list.Items.Count);
                // In Before lines the number is the input count: 1 for "IT" here and 0 for
                // GetTotalGains. In After lines it is the returned value.
                Assert.Matches(@"^AccountService GetTotalSalaryByDepartment 1 .+ \[Before Call\]$", (string)list.Items[1]);
                Assert.Matches(@"^AccountService GetTotalSalaryByDepartment 1245000 .+ \[After Call\]$", (string)list.Items[2]);
                Assert.Matches(@"^AccountService GetTotalGains 0 .+ \[Before Call\]$", (string)list.Items[3]);
                Assert.Matches(@"^AccountService GetTotalGains 2500000 .+ \[After Call\]$", (string)list.Items[4]);
            }
        }
    }
}
