/*
 * Declares a WCF service contract with two operations that return a department's salary total and
 * the overall gains as doubles.
 */
using System.ServiceModel;


namespace ZalviFen
{
    [ServiceContract(Namespace = "http://ElnoZa/Finance/Services", Name = "ElnoZa.FinanceServices")]
    public interface IAccountService
    {
        [OperationContract]
        double GetTotalSalaryByDepartment(string departmentCode);

        [OperationContract]
        double GetTotalGains();
    }
}
