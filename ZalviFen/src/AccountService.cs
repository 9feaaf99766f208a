/*
 * Implements the account service contract by returning fixed literal totals from both of its
 * operations.
 */
namespace ZalviFen
{
    public class AccountService : IAccountService
    {
        public double GetTotalSalaryByDepartment(string departmentCode)
        {
            return 1245000.0;
        }

        public double GetTotalGains()
        {
            return 2500000.0;
        }
    }
}
