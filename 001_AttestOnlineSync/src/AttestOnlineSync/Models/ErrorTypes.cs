/*
 * Six categories, Article through Currency, numbered 0 to 5 in declaration order.
 */
namespace AttestOnlineSync.Models
{
    public enum ErrorTypes
    {
        Article,
        Customer,
        PriceList,
        Order,
        WayOfTransport,
        Currency
    }
}
