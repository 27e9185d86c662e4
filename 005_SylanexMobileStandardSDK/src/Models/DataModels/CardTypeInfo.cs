using System.Linq;

namespace Sylanex.Mobile.Standard.SDK.Models.DataModels
{
    public enum CreditCardType
    {
        Invalid,
        MasterCard,
        VISA,
        AmericanExpress,
        DinersClub,
        JCB,
        Discover
    }

    /// <summary>
    /// A card brand as its issuer numbers it: the number starts with one of the prefixes, or with a
    /// number in the range [Low, High] of PrefixLength digits, and has one of the lengths.
    /// </summary>
    public class CardTypeInfo
    {
        readonly int low;
        readonly int high;
        readonly int prefixLength;
        readonly int[] lengths;

        public CreditCardType Type { get; }

        CardTypeInfo(CreditCardType type, int low, int high, params int[] lengths)
        {
            Type = type;
            this.low = low;
            this.high = high;
            prefixLength = low.ToString().Length;
            this.lengths = lengths;
        }

        static readonly CardTypeInfo[] cardTypes =
        {
            new CardTypeInfo(CreditCardType.AmericanExpress, 34, 34, 15),
            new CardTypeInfo(CreditCardType.AmericanExpress, 37, 37, 15),
            new CardTypeInfo(CreditCardType.VISA, 4, 4, 13, 16, 19),
            new CardTypeInfo(CreditCardType.MasterCard, 51, 55, 16),
            new CardTypeInfo(CreditCardType.MasterCard, 2221, 2720, 16),
            new CardTypeInfo(CreditCardType.Discover, 6011, 6011, 16, 19),
            new CardTypeInfo(CreditCardType.Discover, 644, 649, 16, 19),
            new CardTypeInfo(CreditCardType.Discover, 65, 65, 16, 19),
            new CardTypeInfo(CreditCardType.DinersClub, 300, 305, 14, 16),
            new CardTypeInfo(CreditCardType.DinersClub, 36, 36, 14, 16),
            new CardTypeInfo(CreditCardType.DinersClub, 38, 39, 14, 16),
            new CardTypeInfo(CreditCardType.JCB, 3528, 3589, 16, 17, 18, 19),
        };

        bool Matches(string digits)
        {
            if (!lengths.Contains(digits.Length))
                return false;
            int prefix = int.Parse(digits.Substring(0, prefixLength));
            return prefix >= low && prefix <= high;
        }

        /// <summary>
        /// The brand of a card number (spaces and dashes ignored); Invalid when it holds anything
        /// but digits or matches no brand's prefix and length.
        /// </summary>
        public static CreditCardType GetCardType(string cardNumber)
        {
            var digits = (cardNumber ?? "").Replace(" ", "").Replace("-", "");
            if (digits.Length == 0 || !digits.All(char.IsDigit))
                return CreditCardType.Invalid;
            var info = cardTypes.FirstOrDefault(c => c.Matches(digits));
            return info != null ? info.Type : CreditCardType.Invalid;
        }
    }
}
