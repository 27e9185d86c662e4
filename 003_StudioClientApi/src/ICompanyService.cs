/*
 * Lists companies and posts a request that binds a user to a company.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface ICompanyService
    {
        Task<IList<Company>> GetCompanies();
        Task PostUserCompanyBinding(UserCompanyBindingRequest userCompanyBinding);
    }
}
