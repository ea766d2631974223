using System.Security.Cryptography;
using System.Text;

namespace Taldeto.DeskSetup
{
    public static class LicenseClient
    {
        // The key is kept with the current user's data protection, so it must work here.
        public static void ProtectionRoundtrip()
        {
            var scope = DataProtectionScope.CurrentUser;
            byte[] probe = Encoding.UTF8.GetBytes(ProductInfo.LicenseProductId);
            byte[] back = ProtectedData.Unprotect(ProtectedData.Protect(probe, null, scope), null, scope);
            if (Encoding.UTF8.GetString(back) != ProductInfo.LicenseProductId)
                throw new InstallException("Data protection returned another value.");
        }
    }
}
