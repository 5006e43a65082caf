using System;

namespace Common
{
    public static class HelperFunctions
    {
        /// <summary>The key license.lic, STPConfig.xml and the service settings are enciphered
        /// with. It is the maker's and is not part of this build, so this always throws.</summary>
        public static byte[] GetSymmetricKey()
        {
            throw new InvalidOperationException("The symmetric key of the licence and settings files is the maker's and is not part of this build.");
        }
    }
}
