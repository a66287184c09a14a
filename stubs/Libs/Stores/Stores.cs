// Stand-in for the in-app purchase plugin (namespace Stores): a purchase answers unpaid. Nothing here
// pays by itself; only a test's own code may set Paid.
namespace Stores
{
    public static class Store
    {
        /// <summary>Whether a purchase is paid; false unless a test sets it.</summary>
        public static bool Paid;

        /// <summary>Buys the package key and answers done with whether it was paid.</summary>
        public static void Buy(string key, System.Action<bool> done)
        {
            done(Paid);
        }
    }
}
