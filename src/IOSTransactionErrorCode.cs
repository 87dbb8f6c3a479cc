/*
 * Transaction error codes with implicit values 0 to 5 in order.
 */
using UnityEngine;

public enum IOSTransactionErrorCode  {
	SKErrorUnknown,
	SKErrorClientInvalid,
	SKErrorPaymentCancelled,
	SKErrorPaymentInvalid,
	SKErrorPaymentNotAllowed,
	SKErrorStoreProductNotAvailable,
}
