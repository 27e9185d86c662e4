/*
 * Resolves customer credit from a scanned barcode and lists the driver's QR-code credits.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface ICreditService
    {
        Task<CustomerCredit> GetCreditFromQrcode(string barcode);
        Task<List<CustomerCredit>> GetDriverQrCodes();
    }
}
