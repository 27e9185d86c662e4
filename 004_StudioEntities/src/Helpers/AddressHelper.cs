/*
 * Extension methods that format, convert, check and compare IAddress values, using only null and
 * equality tests on its properties.
 */
namespace Studio.Entities.Helpers
{
    public static class AddressHelper
    {
        /// <summary>
        /// Returns null unless street, city, state and postal code are all non-null. For example,
        /// street A, city B, state C and postal D give "A, B, C D".
        /// </summary>
        public static string ToAddressString(this IAddress address)
        {
            if (address.IsAddressComplete())
            {
                if (address.StreetAddress != null)
                    return $"{address.GetAddressFullStreet()}, {address.City}, {address.State} {address.PostalCode}";
                else
                    return $"{address.City} {address.State} {address.PostalCode}";
            }

            return null;
        }

        /// <summary>
        /// An argument that already is an Address comes back as the same instance, so later changes
        /// affect both. Any other IAddress has its fields, phone number included, copied into a new
        /// Address.
        /// </summary>
        public static Address GetAddress(this IAddress address)
        {
            if (address is Address castedAddress)
            {
                return castedAddress;
            }

            return new Address
            {
                StreetAddress = address.StreetAddress,
                City = address.City,
                State = address.State,
                PostalCode = address.PostalCode,
                Country = address.Country,
                Latitude = address.Latitude,
                Longitude = address.Longitude,
                PhoneNumber = address.PhoneNumber
            };
        }

        public static string GetAddressFullStreet(this IAddress address) => address.StreetAddress;

        /// <summary>
        /// Country is not checked, and empty strings count as present because only null is tested.
        /// </summary>
        public static bool IsAddressComplete(this IAddress address) => address.StreetAddress != null && address.City != null && address.State != null && address.PostalCode != null;

        /// <summary>
        /// Phone number is ignored, and strings compare case-sensitively, so "a" and "A" differ. A
        /// null other gives false, while a null address throws on its first property access.
        /// </summary>
        public static bool AddressEquals(this IAddress address, IAddress other)
        {
            if (other == null)
                return false;

            return address.StreetAddress == other.StreetAddress &&
                   address.City == other.City &&
                   address.State == other.State &&
                   address.PostalCode == other.PostalCode &&
                   address.Country == other.Country &&
                   address.Latitude == other.Latitude &&
                   address.Longitude == other.Longitude;
        }
    }
}
