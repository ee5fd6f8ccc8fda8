/*
 * MSAL calls the before-access callback to load the cache from the file and the after-access
 * callback to write it back. Both callbacks go through ProtectedData with the current-user scope
 * and take the same lock, so a read and a write from this process do not overlap.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Identity.Client;

namespace Lorrovan.Tools
{
    /// <summary>
    /// Keeps the sign-in token cache in a file of the user's local application data, encrypted for the current user.
    /// </summary>
    internal static class TokenCacheHelper
    {
        private static readonly string CacheFilePath = Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Lorrovan", "msalcache.bin3");

        private static readonly object FileLock = new object();

        public static void Bind(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }

        private static void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                byte[] data = null;
                // When no file exists yet, data stays null, the same as for an unreadable file.
                if (File.Exists(CacheFilePath))
                {
                    try
                    {
                        data = ProtectedData.Unprotect(File.ReadAllBytes(CacheFilePath), null, DataProtectionScope.CurrentUser);
                    }
                    catch (CryptographicException)
                    {
                        // Unreadable cache (other user, damaged file): start signed out.
                        data = null;
                    }
                }
                args.TokenCache.DeserializeMsalV3(data);
            }
        }

        private static void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // Nothing is saved when the access left the cache unchanged, such as a token read from
            // it.
            if (!args.HasStateChanged)
            {
                return;
            }
            lock (FileLock)
            {
                // The folder may not exist at the first save; CreateDirectory does nothing when it
                // already does.
                Directory.CreateDirectory(Path.GetDirectoryName(CacheFilePath));
                File.WriteAllBytes(CacheFilePath, ProtectedData.Protect(args.TokenCache.SerializeMsalV3(), null, DataProtectionScope.CurrentUser));
            }
        }
    }
}
