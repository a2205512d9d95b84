using Syravo.Auxiliary;

namespace Syravo.Monetization
{
    /// <summary>
    /// The user's coins, kept in the settings store.
    /// </summary>
    public static class CoinHelper
    {
        const string CoinsKey = "Coins";
        /// <summary>
        /// The check is inclusive, so a balance of exactly 10 counts as reached.
        /// </summary>
        const int MinBound = 10;

        public static int TotalCoins
        {
            get { return AppSettings.RetriveInt(CoinsKey); }
        }

        public static void AddCoins(int coins)
        {
            // AddCoins does no range check, so negative amounts subtract and the balance can drop
            // below zero.
            AppSettings.SaveInt(CoinsKey, TotalCoins + coins);
        }

        /// <summary>
        /// True when the balance is low enough for a rewarded ad to be offered.
        /// </summary>
        public static bool MinBoundReached()
        {
            return TotalCoins <= MinBound;
        }
    }
}
