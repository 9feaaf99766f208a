/*
 * Runs a WCF customer service in a console process. Main opens a ServiceHost for CustomerService,
 * waits for Enter, then closes it, and the one operation ignores its region argument.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace NorthwindServices
{
    [ServiceContract(Name = "Northwind.CustomerService", Namespace = "http://northwind/services/customerservice")]
    public interface ICustomerService
    {
        /// <summary>
        /// Clients see this operation as GetNorthwindCustomersByRegion, not GetCustomers.
        /// </summary>
        [OperationContract(Name = "GetNorthwindCustomersByRegion")]
        String[] GetCustomers(String regionName);
    }

    public class CustomerService : ICustomerService
    {
        public String[] GetCustomers(String regionName)
        {
            // Every call returns the same three fixed names, whatever region is passed.
            String[] list = new String[3];
            list[0] = "Alice";
            list[1] = "Oscar";
            list[2] = "Carol";
            return list;
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost host = new ServiceHost(typeof(CustomerService));
            host.Open();
            Console.WriteLine("Servis açık {0}", DateTime.Now.ToLongTimeString());
            Console.WriteLine("Kapatmak için Enter'a basınız");
            // This blocks the main thread, and the host keeps serving requests until Enter is
            // pressed.
            Console.ReadLine();
            host.Close();
        }
    }
}
