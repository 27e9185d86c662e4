/*
 * Reasons a location is flagged at risk; only one is defined.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public enum LocationRiskReasons
    {
        NoTransactionsInLastDay = 0
    }
}
