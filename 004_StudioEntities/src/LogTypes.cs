/*
 * Network connection kinds and log entry kinds; ConnectionType uses zero for Unknown.
 */
namespace Studio.Entities
{
    public enum ConnectionType
    {
        Unknown = 0,
        Ethernet = 1,
        Wifi = 2,
        Cellular = 3,
    }

    /// <summary>
    /// Log kinds mix failures, timings and info, numbered zero to eight.
    /// </summary>
    public enum LogType
    {
        BadCreditCardSwipe =0,
        UserCanceled = 1,
        TimeToCheckout = 2,
        TimeToSearchForFood =3,
        Error = 4,
        Mobile = 5,
        Info = 6,
        MissingProduct =7,
        ProcessorDeclinedCreditCard=8
    }
}
