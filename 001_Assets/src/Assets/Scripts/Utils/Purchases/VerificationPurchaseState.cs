namespace Assets.Scripts.Utils.Purchases
{
    /// <summary>
    /// The state of a purchase as the receipt validator answers it (VerificationPurchaseResult.Status).
    /// Fake is 2: StoreKitManager.onEndValidationPurchaseHandler compares Status with 2.
    /// </summary>
    public enum VerificationPurchaseState
    {
        Error = 0,
        Fake = 2
    }
}
