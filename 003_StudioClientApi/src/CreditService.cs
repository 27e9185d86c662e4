/*
 * Reads customer credits: either one credit scanned from a QR code, or the credits of the
 * waste-or-expired-product type.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class CreditService : BaseService, ICreditService
	{
        public async Task<CustomerCredit> GetCreditFromQrcode(string barcode)
        {
            // Lowercases the code and removes every "orb-" in it, so "ORB-" followed by a GUID
            // leaves just the GUID. Guid.Parse throws FormatException for anything else, and a
            // value equal to Guid.Empty is refused.
            barcode = barcode.ToLower().Replace("orb-", string.Empty);
            if (Guid.Parse(barcode) != Guid.Empty)
            {
                return await Request<CustomerCredit>($"CustomerCredit?id={barcode}", HttpMethod.Get);
            }
            else
            {
                throw new Exception("Invalid Credit");
            }
        }
        public async Task<List<CustomerCredit>> GetDriverQrCodes()
        {
            return await Request<List<CustomerCredit>>($"CustomerCredit?CreditType={(int)CreditType.Waste_Or_Expired_Product}", HttpMethod.Get);
        }
    }
}
