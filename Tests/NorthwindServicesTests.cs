/*
 * Starts NorthwindServices.exe as its own process and waits for its first output line. It then
 * calls GetCustomers("West") over BasicHttpBinding at a localhost address on port 8733, sends a
 * line on standard input, and expects exit code 0 within 30 seconds. The finally kills a process
 * that is still running, so a failed assertion does not leave it holding the port.
 */
using System.Diagnostics;
using System.ServiceModel;
using NorthwindServices;
using Xunit;

namespace Tests
{
    public class NorthwindServicesTests
    {
        [Fact]
        public void StartHostsCustomerServiceUntilEnter()
        {
            Process service = Programs.Start("NorthwindServices.exe");
            try
            {
                // ReadLine blocks until the host has printed its first line, so the call below
                // starts only after that.
                Assert.StartsWith("Servis açık ", service.StandardOutput.ReadLine());
                ChannelFactory<ICustomerService> factory = new ChannelFactory<ICustomerService>(new BasicHttpBinding(),
                    "http://localhost:8733/NorthwindServices/CustomerService");
                ICustomerService customers = factory.CreateChannel();
                Assert.Equal(new[] { "Alice", "Oscar", "Carol" }, customers.GetCustomers("West"));
                factory.Close();

                service.StandardInput.WriteLine();
                Assert.True(service.WaitForExit(30000));
                Assert.Equal(0, service.ExitCode);
            }
            finally
            {
                if (!service.HasExited)
                    service.Kill();
            }
        }
    }
}
