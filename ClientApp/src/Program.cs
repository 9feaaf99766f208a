/*
 * Asks the user to confirm the finance service is running, then makes two blocking calls through
 * one client and prints the IT department's salary total, then the overall gains.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using ClientApp.ZalviFen;

namespace ClientApp
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Teste başlamak için servisin açık olduğundan emin olunuz ve bir tuşa basınız");
            Console.ReadLine();
            // The binding and address come from the endpoint configuration entry with this name.
            ZalviFenServicesClient _ws = new ZalviFenServicesClient("NetTcpBinding_ElnoZa.FinanceServices");
            double sonuc = _ws.GetTotalSalaryByDepartment("IT");
            Console.WriteLine(sonuc.ToString());
            System.Threading.Thread.Sleep(1000);
            double sonuc2 = _ws.GetTotalGains();
            Console.WriteLine(sonuc2.ToString());

        }
    }
}
