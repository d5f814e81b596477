/*
 * Byte-backed purchase category; Other is zero, the default, followed by Gold, Silver, Helicopter.
 */
namespace Assets.Scripts.Utils.StoreKit
{
    public enum PurchaseType:byte
    {
        Other,
        Gold,
        Silver,
        Helicopter        
    }
}
