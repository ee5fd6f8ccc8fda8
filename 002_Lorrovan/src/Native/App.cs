/*
 * Start and sign-in state of the application, held in a struct in native memory. Create allocates
 * it zeroed, and Delete frees the token and error handles and then the memory. Strings are held
 * through GCHandles because the struct lives outside the managed heap; each setter frees the old
 * handle before allocating the new one. beginTokenRequest issues increasing request ids, and
 * tokenRetrieved records an answer and reports whether it was the first, which completes the
 * start. Static helpers give a persistent device id, the assembly version, an exception log and
 * opening a URL.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Lorrovan.Controller
{
    // Application state of the core: the start sequence and the account's sign-in state.
    public unsafe struct AppController
    {
        // Sign-in settings handed to the identity library by the application.
        public const string AzClientId = "6f1c2a9e-4b7d-4c1a-9a53-2d8e1f0b7c41";
        public const string AzTenant = "renvenia.onmicrosoft.com";
        public const string AzSignInPolicy = "B2C_1_studio_signin";
        public const string AzResetPasswordPolicy = "B2C_1_studio_reset";
        public const string AzAuthorityBase = "https://renvenia.b2clogin.com/tfp/";
        public const string AzScope = "https://renvenia.onmicrosoft.com/studio/user.read";
        public const string SubscriptionPageUrl = "https://www.renvenia.com/studio/subscribe";

        /// <summary>
        /// m_lastTid counts the request ids issued; m_pendingTid is the one still awaited, or 0
        /// when none is.
        /// </summary>
        long m_lastTid;
        long m_pendingTid;
        bool m_startCompleted;
        bool m_uiReady;
        bool m_signedIn;
        int m_signInCode;
        long m_tokenExpiresOnTicks;
        /// <summary>
        /// An unallocated handle reads as null in the getters, so a cleared string and one never
        /// set look the same.
        /// </summary>
        GCHandle m_accessToken;
        GCHandle m_idToken;
        GCHandle m_error;
        long m_remoteSignInTid;
        GCHandle m_remoteSignInUri;
        long m_browserTid;
        bool m_browserSuccess;
        GCHandle m_browserInfo;

        public static AppController* Create()
        {
            // Zeroed memory leaves every flag false, every id 0 and every handle unallocated.
            return (AppController*)NativeMemory.AllocZeroed((nuint)sizeof(AppController));
        }

        public static void Delete(AppController* controller)
        {
            // setStrings with nulls frees the token and error handles before the memory is
            // released.
            if (controller == null) return;
            controller->setStrings(null, null, null);
            NativeMemory.Free(controller);
        }

        public long beginTokenRequest()
        {
            // The counter starts at 0, so ids start at 1 and 0 can mean that nothing is pending;
            // for example, the third call returns 3 and makes 3 the pending id.
            m_pendingTid = ++m_lastTid;
            return m_pendingTid;
        }

        // Keeps the answer of the sign-in request: signed in with its token and expiry,
        // or signed out with the reason (a sign-out's success carries no token). Returns true when this answer completes the start.
        public bool tokenRetrieved(long tid, int code, string accessToken, string idToken, DateTimeOffset expiresOn, string error)
        {
            var result = (Lorrovan.Application.LorrovanController.AzureTokenRetrievalCode)code;
            m_signInCode = code;
            // A success code counts only with a non-empty access token; a success with an empty
            // token leaves the user signed out and keeps the error instead.
            m_signedIn = (result == Lorrovan.Application.LorrovanController.AzureTokenRetrievalCode.success
                || result == Lorrovan.Application.LorrovanController.AzureTokenRetrievalCode.successSilently) && !string.IsNullOrEmpty(accessToken);
            if (m_signedIn)
            {
                // Stored as UTC ticks so that tokenExpiresOn can rebuild the value at offset zero.
                m_tokenExpiresOnTicks = expiresOn.UtcTicks;
                setStrings(accessToken, idToken, null);
            }
            else
            {
                m_tokenExpiresOnTicks = 0;
                setStrings(null, null, error);
            }
            // Only the awaited request clears the pending id; an answer to an older request leaves
            // a newer one pending.
            if (tid == m_pendingTid) m_pendingTid = 0;
            // The first answer of any kind completes the start; later answers only update the
            // state and return false.
            if (m_startCompleted) return false;
            m_startCompleted = true;
            return true;
        }

        // Where the user signs in from another device; null once the sign-in flow is over.
        public void remoteSignInUrisReceived(long tid, string authorizationUri, string redirectUri)
        {
            m_remoteSignInTid = tid;
            if (m_remoteSignInUri.IsAllocated) m_remoteSignInUri.Free();
            // A null authorizationUri leaves the handle freed, so remoteSignInUri then returns
            // null.
            if (authorizationUri != null) m_remoteSignInUri = GCHandle.Alloc(authorizationUri);
        }

        public string remoteSignInUri() { return m_remoteSignInUri.IsAllocated ? (string)m_remoteSignInUri.Target : null; }

        // Result of a page shown in the embedded browser: whether it reached its redirect, and the redirect's query.
        public void embeddedBrowserRedirected(long tid, bool success, string info)
        {
            m_browserTid = tid;
            m_browserSuccess = success;
            if (m_browserInfo.IsAllocated) m_browserInfo.Free();
            if (info != null) m_browserInfo = GCHandle.Alloc(info);
        }

        /// <summary>
        /// True only for the id of the latest redirect; a result asked for with an older id reads
        /// as failed.
        /// </summary>
        public bool embeddedBrowserSucceeded(long tid) { return tid == m_browserTid && m_browserSuccess; }

        public void uiInitCompleted() { m_uiReady = true; }

        public bool isUiReady() { return m_uiReady; }

        public bool isSignedIn() { return m_signedIn; }

        public int signInCode() { return m_signInCode; }

        // Signed out other than by a network error (signed out by the user, cancelled, sign-in needed): only the browser sign-in can sign in.
        public bool needsInteractiveSignIn() { return !m_signedIn && m_signInCode != (int)Lorrovan.Application.LorrovanController.AzureTokenRetrievalCode.networkError; }

        public string accessToken() { return m_accessToken.IsAllocated ? (string)m_accessToken.Target : null; }

        public string idToken() { return m_idToken.IsAllocated ? (string)m_idToken.Target : null; }

        public string signInError() { return m_error.IsAllocated ? (string)m_error.Target : null; }

        /// <summary>
        /// When signed out the ticks are 0, which gives DateTimeOffset.MinValue at offset zero.
        /// </summary>
        public DateTimeOffset tokenExpiresOn() { return new DateTimeOffset(m_tokenExpiresOnTicks, TimeSpan.Zero); }

        void setStrings(string accessToken, string idToken, string error)
        {
            // All three handles are freed first, so a null argument clears that string instead of
            // keeping the old one.
            if (m_accessToken.IsAllocated) m_accessToken.Free();
            if (m_idToken.IsAllocated) m_idToken.Free();
            if (m_error.IsAllocated) m_error.Free();
            if (accessToken != null) m_accessToken = GCHandle.Alloc(accessToken);
            if (idToken != null) m_idToken = GCHandle.Alloc(idToken);
            if (error != null) m_error = GCHandle.Alloc(error);
        }

        // Identifier of this computer, made once and kept in the user's application data.
        public static string hardwareUuid()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorrovan");
            string file = Path.Combine(folder, "device-id");
            if (File.Exists(file))
            {
                string saved = File.ReadAllText(file).Trim();
                // A file that holds no valid GUID is replaced with a new one below.
                if (Guid.TryParse(saved, out _)) return saved;
            }
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            string id = Guid.NewGuid().ToString();
            File.WriteAllText(file, id);
            return id;
        }

        public static string appVersion()
        {
            Version v = typeof(AppController).Assembly.GetName().Version;
            return v.ToString();
        }

        public static void logException(Exception e)
        {
            // Appends to a log file in a folder on the user's desktop, creating the folder first.
            // Each entry is a blank line, the local time, the message, and then the stack trace.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Lorrovan", "Log");
            Directory.CreateDirectory(folder);
            using (StreamWriter w = new StreamWriter(Path.Combine(folder, "LorrovanLog.txt"), true))
            {
                w.WriteLine(w.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " - " + e.Message);
                w.WriteLine(e.StackTrace);
            }
        }

        public static void openUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return;
            // UseShellExecute lets the shell open the URL with its default handler.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
