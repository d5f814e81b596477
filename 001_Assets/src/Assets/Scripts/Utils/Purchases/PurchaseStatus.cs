/*
 * Lists four purchase outcomes, implicitly numbered ServerError 0 through Success 3.
 */
namespace Assets.Scripts.Utils.Purchases
{
    public enum PurchaseStatus
    {
        ServerError,
        ValidationError,
        Faild,
        Success        
    }
}
