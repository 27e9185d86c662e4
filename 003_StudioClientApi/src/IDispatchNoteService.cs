/*
 * Lists dispatch notes for a date passed as an int.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IDispatchNoteService
    {
        Task<IList<DispatchNote>> GetDispatchNoteByDate(int dateValue);
    }
}
