using System;
using Lorrovan.Controller;
using Xunit;
using Code = Lorrovan.Application.LorrovanController.AzureTokenRetrievalCode;

// The core keeps its texts in one shared LocalizedRm: test classes run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorrovan.Tests
{
    public unsafe class StartTests
    {
        // The start asks for a token and completes on its answer; a silent sign-in keeps the token and its expiry.
        [Fact]
        public void StartCompletesOnceWithTheSignInAnswer()
        {
            // Create hands back a native object that only Delete frees; the finally block runs
            // Delete even when an assertion throws.
            AppController* app = AppController.Create();
            try
            {
                long tid = app->beginTokenRequest();
                DateTimeOffset expires = DateTimeOffset.UtcNow.AddHours(1);

                Assert.True(app->tokenRetrieved(tid, (int)Code.successSilently, "access", "{\"name\":\"a\"}", expires, ""));
                Assert.True(app->isSignedIn());
                Assert.Equal("access", app->accessToken());
                // Compared as UTC ticks, so the check does not depend on the offset the expiry
                // comes back with.
                Assert.Equal(expires.UtcTicks, app->tokenExpiresOn().UtcTicks);

                long again = app->beginTokenRequest();
                Assert.False(app->tokenRetrieved(again, (int)Code.success, "access2", "", expires, ""));
                Assert.Equal("access2", app->accessToken());
            }
            finally
            {
                AppController.Delete(app);
            }
        }

        // A failed answer signs out and keeps the reason; the start still completes.
        [Fact]
        public void FailedSignInIsKeptAsSignedOutWithTheReason()
        {
            AppController* app = AppController.Create();
            try
            {
                // This first answer completes the start, so the failing answer below returns
                // false.
                app->tokenRetrieved(app->beginTokenRequest(), (int)Code.success, "access", "", DateTimeOffset.UtcNow.AddHours(1), "");

                Assert.False(app->tokenRetrieved(app->beginTokenRequest(), (int)Code.networkError, "", "", DateTimeOffset.UtcNow, "server not reachable"));
                Assert.False(app->isSignedIn());
                Assert.Equal((int)Code.networkError, app->signInCode());
                Assert.Equal("server not reachable", app->signInError());
                // A failed answer also clears the token kept from the earlier success.
                Assert.Null(app->accessToken());
            }
            finally
            {
                AppController.Delete(app);
            }
        }
    }
}
