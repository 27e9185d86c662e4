/*
 * Card brands, and rules for what a discount applies to and who receives it.
 */
namespace Studio.Entities
{
    /// <summary>
    /// Only Unknown has a value; the rest count on in order, MasterCard 1 through enRoute 7.
    /// </summary>
    public enum CreditCardType
    {
        Unknown = 0,
        MasterCard,
        VISA,
        Amex,
        Discover,
        DinersClub,
        JCB,
        enRoute
    }

    /// <summary>
    /// Each discount is an amount or a percent, applied to the total or to items.
    /// </summary>
    public enum DiscountType
    {
        AmountOnTotal = 0,
        PercentOnTotal = 1,
        AmountOnItems = 2,
        PercentOnItems = 3,
    }

    public enum DiscountReceiverType
    {
        All = 0,
        Company,
        Location,
        User
    }
}
