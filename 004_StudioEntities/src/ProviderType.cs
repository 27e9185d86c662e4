/*
 * External provider kinds; only QuickBooksOnline, numbered one, is defined.
 */
namespace Studio.Entities
{
    public enum ProviderType
    {
        QuickBooksOnline = 1
    }   
}
