/*
 * Settings categories numbered one to seven, so zero names none.
 */
namespace Studio.Entities.Settings
{
    public enum SettingsType { 
        Refunds = 1,
        MissingProducts = 2, 
        RequestProduct = 3, 
        SalesLeads = 4, 
        ShoppingCartProblems = 5, 
        TransactionCanceledProblems = 6,
        ProductDelivery = 7
    };

}
