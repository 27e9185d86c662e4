/*
 * Gets the dispatch notes for one date, given as an integer appended to the DateValue query value,
 * and converts the JSON array reply to DispatchNote objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;
using System.Net.Http;

namespace Studio.Client.Api
{
    public class DispatchNoteService : BaseService, IDispatchNoteService
    {
        public async Task<IList<DispatchNote>> GetDispatchNoteByDate(int dateValue)
        {
            JArray result = await Request<JArray>($"DispatchNotes?DateValue=" + dateValue, HttpMethod.Get);
                               
            return result.ToObject<IList<DispatchNote>>();
        }
    }
}
