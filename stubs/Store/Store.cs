// Stand-in for the app store's billing service: no purchase is paid here. It answers unpaid, and
// only a test's own call to SetPaidForTest makes later purchases paid.
namespace Billing
{
    public static class Store
    {
        static bool paid;

        public static void SetPaidForTest(bool value)
        {
            paid = value;
        }

        /// <summary>Calls onPurchased only when the purchase is paid.</summary>
        public static void Purchase(string productId, System.Action onPurchased)
        {
            UnityEngine.Debug.Log("purchase " + productId + (paid ? ": paid" : ": unpaid"));
            if (paid) onPurchased();
        }
    }
}
