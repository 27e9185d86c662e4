/*
 * Returns vendors as lightweight views together with a Length.
 */
using Studio.Entities;
using System.Collections.Generic;

namespace Studio.Entities.Vendors
{
    public class VendorSearch
    {
        /// <summary>
        /// Length is set separately, so it need not equal the number of items in Vendors.
        /// </summary>
        public long Length { get; set; }

        public IEnumerable<VendorView> Vendors { get; set; }
    }

    public class VendorView
    {
        public long Id { get; set; }

        public string Company { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// The open balance is held as text, not as a number.
        /// </summary>
        public string Open_Balance { get; set; }
    }
}
