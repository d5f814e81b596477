using UnityUtils;

namespace Assets.Scripts.Utils.Purchases
{
    /// <summary>
    /// The receipt validator's answer once decrypted (JSON): the state of the purchase, the product
    /// it was for and the name of the receipt file it answers.
    /// </summary>
    public class VerificationPurchaseResult : JsonBase
    {
        public int Status { get; set; }

        public string ProductId { get; set; }

        public string FileName { get; set; }
    }
}
