/*
 * Compile-time constants for the setup program: names for the embedded resource, assembly and
 * setup, the text shown in the window (headline, install button, three feature rows, completion
 * steps), a license product id, a user-agent string and path prefixes for add-on sources.
 */
namespace Taldeto.DeskSetup
{
    public static class ProductInfo
    {
        /// <summary>
        /// Being const, these values are copied into any assembly that references them when it is
        /// compiled, so a change reaches that assembly only after it is rebuilt.
        /// </summary>
        public const string ProductCode = "copier";
        public const string SetupName = "LorleLix";
        public const string ResourceName = "TaldetoDeskPayload.zip";
        public const string AssemblyName = "TaldetoTradeCopierManual";
        public const string DisplayName = "Taldeto Trade Copier";
        public const string VersionLabel = "Taldeto Trade Copier";

        /// <summary>
        /// The embedded newline splits the headline over two lines.
        /// </summary>
        public const string Headline = "Copy the book\non this computer.";
        public const string Subline =
            "Trade Copier goes into NinjaTrader.\n" +
            "This computer is activated.";
        public const string InstallButton = "Install Trade Copier";

        public const string FeatureOneName = "Trade Copier";
        public const string FeatureOneDetail = "Tools → Taldeto Trade Copier";
        public const string FeatureTwoName = "License Manager";
        public const string FeatureTwoDetail = "Included. Paste the key once.";
        public const string FeatureThreeName = "Your key";
        public const string FeatureThreeDetail = "Turns the Copier on for this PC.";

        public const string DoneStep1 = "Open NinjaTrader.";
        public const string DoneStep2 = "Control Center → Tools → Taldeto Trade Copier.";
        public const string DoneStep3 = "Arm a leader when you are ready.";
        public const string DoneFilesLine = "Trade Copier and License Manager are in place.";

        public const string LicenseProductId = "taldeto-trade-copier";
        public const string UserAgent = "LorleLix/1.0";

        /// <summary>
        /// Verbatim strings with backslash separators, each ending in a backslash; unlike the
        /// constants, this array is built once when the type initializes.
        /// </summary>
        public static readonly string[] SourceCompilePrefixes = new[]
        {
            @"AddOns\TaldetoTradeCopier\",
            @"AddOns\TaldetoLicenseManager\",
        };
    }
}
