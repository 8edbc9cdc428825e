// Stand-in of the phone store's billing service (in-app purchase), which InAppPurchaser asks to buy
// a product. No store is reached and nothing is charged: every purchase answers unpaid (purchase
// failed). Only a test's own call to PaidAnswers() makes it answer paid, for as long as the test
// keeps the returned scope; no setting, start or game class can.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Billing
{
    public static class Store
    {
        static int paidScopes;
        /// <summary>Every product asked for, in order.</summary>
        public static readonly List<string> asked = new List<string>();

        /// <summary>Asks to buy a product; the answer (paid or not) comes back through the callback.</summary>
        public static void Purchase(string productId, Action<string, bool> answer)
        {
            asked.Add(productId);
            answer(productId, paidScopes > 0);
        }

        /// <summary>For tests only: purchases answer paid until the returned scope is disposed.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDisposable PaidAnswers()
        {
            if (Assembly.GetCallingAssembly().GetName().Name != "Tests")
                throw new InvalidOperationException("only a test may make the billing stand-in answer paid");
            paidScopes++;
            return new Scope();
        }

        sealed class Scope : IDisposable
        {
            bool done;
            public void Dispose() { if (!done) { done = true; paidScopes--; } }
        }
    }
}
