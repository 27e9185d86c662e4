/*
 * Lists companies from the companies resource and posts a user-to-company binding. The binding
 * call discards the reply, so callers learn only whether it succeeded or threw.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class CompanyService : BaseService, ICompanyService
	{
        public async Task<IList<Company>> GetCompanies()
        {
            var response = await Request<JArray>("companies", HttpMethod.Get);
            return response.ToObject<IList<Company>>();
        }

        public async Task PostUserCompanyBinding(UserCompanyBindingRequest userCompanyBinding)
        {
            await Request<object>("bindcompany", HttpMethod.Post, userCompanyBinding);
        }
    }
}
