using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Identity.Client.Extensibility;

namespace Lorrovan.Tools
{
    /// <summary>
    /// Sign-in page shown on another device: the authorization and redirect addresses are handed to the core,
    /// which passes them on; the address the sign-in finally redirected to comes back through HandleResultUri.
    /// </summary>
    public class RemoteWebUi : ICustomWebUi
    {
        public delegate void OAuthUrisReceivedDelegate(long tid, Uri authorizationUri, Uri redirectUri);

        public event OAuthUrisReceivedDelegate OAuthUrisReceived;

        // Request id of the sign-in in progress, given back with the addresses.
        public long tid { get; set; }

        private TaskCompletionSource<Uri> pendingResult;

        public async Task<Uri> AcquireAuthorizationCodeAsync(Uri authorizationUri, Uri redirectUri, CancellationToken cancellationToken)
        {
            TaskCompletionSource<Uri> result = new TaskCompletionSource<Uri>(TaskCreationOptions.RunContinuationsAsynchronously);
            pendingResult = result;
            using (cancellationToken.Register(() => result.TrySetCanceled(cancellationToken)))
            {
                long requestId = tid;
                System.Windows.Application.Current.Dispatcher.Invoke(() => OAuthUrisReceived?.Invoke(requestId, authorizationUri, redirectUri));
                try
                {
                    return await result.Task.ConfigureAwait(false);
                }
                finally
                {
                    Interlocked.CompareExchange(ref pendingResult, null, result);
                }
            }
        }

        // Completes the pending sign-in with the address the sign-in page redirected to (it carries the code).
        public void HandleResultUri(Uri resultUri)
        {
            Interlocked.Exchange(ref pendingResult, null)?.TrySetResult(resultUri);
        }
    }
}
