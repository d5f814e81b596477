/*
 * Receiver of store events, where each callback takes a single string: the order result, a
 * purchase that succeeded, failed or was cancelled, product list results, restore completion or
 * failure, receipt validation results and memory warnings.
 */
using UnityEngine;

public interface IStoreKitCallbacks
{
    void OrderCallback(string result);
    void productPurchaseCancelled(string error);
    void productPurchaseFailed(string error);
    void productPurchased(string returnValue);
    void productsReceived(string productString);
    void productsRequestDidFail(string error);
    void restoreCompletedTransactionsFailed(string error);
    void restoreCompletedTransactionsFinished(string empty);
    void validateReceiptFailed(string error);
    void validateReceiptFinished(string statusCode);
    void validateReceiptRawResponse(string response);
    void MemoryWarning(string error);
}
