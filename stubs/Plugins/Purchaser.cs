// Billing stand-in (not the store the game sells through): there is no store here, so a purchase
// never goes through: BuyConsumable ends with status 2 (unpaid). Only a test's own call may set it.
using UnityEngine;

namespace CompleteProject
{
    public class Purchaser : MonoBehaviour
    {
        /// <summary>0 while a purchase runs, 1 when it was paid, 2 when it was not.</summary>
        public static int status;

        static int answer = 2;

        /// <summary>For tests only: what the next purchases report (1 paid, 2 unpaid).</summary>
        public static void AnswerForTests(int result) { answer = result; }

        public virtual void BuyConsumable()
        {
            status = answer;
            EngineHost.Report("purchase: " + (status == 1 ? "paid" : "not paid (no store)"));
        }
    }
}
