/*
 * Runs the WPF application object: it checks prerequisites and the EULA at startup, applies the
 * stored theme, font and language, then creates the central controller and wires every controller
 * callback to window handling in this class. Startup is ordered: OnStartup gates the process,
 * Application_Startup builds the controller, the MSAL client and the splash, and the controller's
 * InitCompleted callback then replaces the splash with the main window or mini player. Sign-in
 * requests from the controller go through interactive, remote or silent MSAL flows whose outcome
 * is packed into AzResult and reported back with the caller's id. Closing goes through
 * PerformClose, and the controller answers through Controller_CloseCompleted, which can relaunch
 * the executable.
 */
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensibility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Windows.ApplicationModel;
using Windows.Storage;
using Lorrovan.Application;
using static Lorrovan.Application.LorrovanController;
using System.Linq;
using System.Xml.Serialization;

namespace Lorrovan;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : System.Windows.Application
{
    /// <summary>
    /// Read-only access to the shared MSAL client; it stays null until Application_Startup builds
    /// it, so token calls made before then would fail.
    /// </summary>
    public static IPublicClientApplication PublicClientApp { get { return _clientApp; } }

    /// <summary>
    /// Main window, created in Controller_InitCompleted; many handlers test it for null because
    /// controller events can arrive before init completes.
    /// </summary>
    MainWindow LorrovanMainPlayer = null;
    /// <summary>
    /// Splash shown during controller Init; set back to null once it is closed by the first modal
    /// popup or by InitCompleted, so it is closed at most once.
    /// </summary>
    Window SplashWindow = null;
    /// <summary>
    /// True while a remote sign-in is awaiting its result; it blocks a second remote sign-in and
    /// gates forwarding of received code URIs.
    /// </summary>
    bool InitiatedRemoteSignIn = false;
    /// <summary>
    /// Custom MSAL web UI used by the remote sign-in flow; one instance is reused for every
    /// attempt, so its event subscription and tid are reset per call.
    /// </summary>
    private readonly Tools.RemoteWebUi remoteWebUi = new();
    private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
        // The controller may not exist yet when the failure happens during early startup, so
        // logging is skipped then and only the message box is shown.
        if (LorrovanController != null) LorrovanController.logException(e.Exception);
        MessageBox.Show("UnhandledException: " + e.Exception.Message, "Lorrovan", MessageBoxButton.OK, MessageBoxImage.Error);
        // Marking the exception handled keeps the dispatcher running, so the app survives
        // UI-thread exceptions after showing the message.
        e.Handled = true;
    }

    /// <summary>
    /// Backing field of PublicClientApp; static so other classes can reach the MSAL client without
    /// the App instance.
    /// </summary>
    static IPublicClientApplication _clientApp;
    /// <summary>
    /// Created in Application_Startup; all windows receive this same instance.
    /// </summary>
    internal Application.LorrovanController LorrovanController;
    /// <summary>
    /// Created lazily the first time the mini player is needed, then reused; its window frame is
    /// restored once on creation and saved on close or switch back.
    /// </summary>
    Lorrovan.MiniPlayer.MiniPlayer LorrovanMiniPlayer;

    protected override void OnStartup(StartupEventArgs e)
    {
        // Playback cannot work without Media Foundation, so the process exits with code 1 before
        // any window or setting is touched.
        if (!Lorrovan.Tools.NativeMethods.IsMediaFoundationAvailable())
        {
            MessageBox.Show(Lorrovan.Resources.CoreResources.MediaFoundationMissingMessage, Lorrovan.Resources.CoreResources.MediaFoundationMissingTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            System.Environment.Exit(1);
        }

        try
        {
            // Single-instance handling comes first so a second launch does not reach the EULA or
            // log steps.
            WpfSingleInstance.Make();
            // Must run before anything that can start the pen/ink subsystem; see
            // PreventPimcManagerDeadlock.
            PreventPimcManagerDeadlock();

            bool showTermsWindow = false;
            ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;
            // The EULA dialog is shown only when the key is absent; its stored value is never
            // checked, so any value counts as accepted.
            showTermsWindow = !localSettings.Values.ContainsKey("EulaStudioAccept");
            if (showTermsWindow)
            {
                // ShowDialog blocks until the EULA window closes, so the version below is stored
                // only after the user has dealt with the dialog.
                StartupModalPopup.ModalPopupEULA modl = new StartupModalPopup.ModalPopupEULA(LorrovanController);
                modl.ShowDialog();

                // Get current version
                PackageVersion versionName = global::Windows.ApplicationModel.Package.Current.Id.Version;
                // Each part is padded to two digits with invariant culture, so package version
                // 3.5.12 is stored as "03.05.12"; the revision is left out.
                localSettings.Values["LastVersion"] = $"{versionName.Major.ToString("D2", CultureInfo.InvariantCulture)}.{versionName.Minor.ToString("D2", CultureInfo.InvariantCulture)}.{versionName.Build.ToString("D2", CultureInfo.InvariantCulture)}";
            }
        }
        catch (System.IO.FileLoadException loadEx)
        {
            // Assembly load failures get their own message with the file name and fusion log,
            // since they point at broken installs rather than runtime errors.
            MessageBox.Show("OnStartup: FileLoadException on File " + loadEx.FileName + "\n Fusion log in: " + loadEx.FusionLog + "\n Target site: " + loadEx.TargetSite.Name + "\n " + loadEx.Message, "Lorrovan", MessageBoxButton.OK, MessageBoxImage.Error);
            // When the controller field is still null, PerformClose ends the process with exit
            // code 1.
            PerformClose();
        }
        catch (Exception ex)
        {
            // Startup errors are logged to a folder on the desktop because the controller's logger
            // does not exist yet at this point.
            string logFolderPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), "Lorrovan", "Log");
            // CreateDirectory does nothing when the folder already exists, so repeated failures
            // append to the same file.
            Directory.CreateDirectory(logFolderPath);
            string logFilePath = logFolderPath;
            logFilePath = System.IO.Path.Combine(logFolderPath, "LorrovanLog.txt");
            // Opened in append mode, so earlier entries are kept; each entry is a blank line, a
            // timestamp such as "2024-01-31 09:15:00 - message", then the stack trace.
            using (StreamWriter w = new StreamWriter(logFilePath, true))
            {
                w.WriteLine(w.NewLine + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " - " + ex.Message);
                w.WriteLine(ex.StackTrace);
            }

            MessageBox.Show("OnStartup: " + ex.Message, "Lorrovan", MessageBoxButton.OK, MessageBoxImage.Error);
            PerformClose();
        }
        // base.OnStartup raises the Startup event, so Startup handlers run only after the
        // single-instance and EULA steps above.
        base.OnStartup(e);

        // Attached after startup, so exceptions inside the try block above are handled by its
        // catch blocks, not by this handler.
        DispatcherUnhandledException += App_DispatcherUnhandledException;

        ComboBoxDropDownWheel.Install();
    }


    // Workaround for a known deadlock in System.Printing.XpsPrintJob worker thread.
    // PimcManager.EntryProcessingInProgress.WaitOne() inside UnsafeNativeMethods static ctor is crashing IsolatedStorageFile.GetFilename() at startup.
    private static void PreventPimcManagerDeadlock()
    {
        try
        {
            // Timeline lives in PresentationCore, so its assembly is used to reach the internal
            // pen input type by name.
            Assembly presentationCore = typeof(System.Windows.Media.Animation.Timeline).Assembly;
            // throwOnError false makes a missing type return null instead of throwing, so other
            // framework builds just skip the workaround.
            Type unsafeNative = presentationCore.GetType("MS.Win32.Penimc.UnsafeNativeMethods", throwOnError: false, ignoreCase: true);
            if (unsafeNative == null) return;
            // The private static field is looked up only to touch the type; its value is not used.
            System.Reflection.FieldInfo pimc = unsafeNative.GetField("_pimcManager", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            if (pimc == null) return;
            // Reading a static field through reflection runs the type's static constructor first,
            // so that initialization happens here on the startup thread instead of later.
            _ = pimc.GetValue(null);

        }
        catch { }
    }
    private void Application_Startup(object sender, StartupEventArgs e)
    {
        // This AppDomain handler sees exceptions from any thread, including those the dispatcher
        // handler above never gets.
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(App_UnhandledException);

        /* INIT APP THEME */
        string selectedLanguage = null;
        ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;
        // Light mode is chosen only when DarkMode is stored as a long equal to 0; a missing key or
        // any other type gives the dark skin.
        object darkmode = localSettings.Values["DarkMode"];
        bool lightModeNeeded = darkmode is long && (long)darkmode == 0L;
        object usefontlarge = localSettings.Values["UseLargeFont"];
        // Large font only when UseLargeFont is a nonzero long; missing or other-typed values give
        // the default font.
        bool useLargeFont = usefontlarge is long && (long)usefontlarge != 0L;
        // The language is taken only when stored as a string; other types are ignored and the
        // system UI culture is used.
        if (localSettings.Values.ContainsKey("ApplicationLanguage") && localSettings.Values["ApplicationLanguage"] is string)
        {
            selectedLanguage = localSettings.Values["ApplicationLanguage"] as string;
        }

        // One skin and one font dictionary are merged; Controller_ReloadUI later swaps them with
        // the same settings logic.
        System.Windows.Application.Current.Resources.MergedDictionaries.Add((ResourceDictionary)System.Windows.Application.LoadComponent(new Uri("/Skins/" + (lightModeNeeded ? "LightSkin" : "DarkSkin") + ".xaml", UriKind.Relative)));
        System.Windows.Application.Current.Resources.MergedDictionaries.Add((ResourceDictionary)System.Windows.Application.LoadComponent(new Uri("/Skins/" + (useLargeFont ? "LargeFont" : "DefaultFont") + ".xaml", UriKind.Relative)));

        /* FORCE APP DISPLAY LANGUAGE */
        if (!string.IsNullOrWhiteSpace(selectedLanguage))
        {
            // Both the default for new threads and the current thread are set, so later threads
            // and resource lookups use the chosen language.
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo(selectedLanguage);
            System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo(selectedLanguage);
            // WPF allows this metadata override only once per type in a process, so this branch
            // and the else branch are mutually exclusive and must not run again.
            System.Windows.FrameworkElement.LanguageProperty.OverrideMetadata(typeof(System.Windows.FrameworkElement), new System.Windows.FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(selectedLanguage)));

            /* LOAD HELP TEXT */
            Lorrovan.Resources.InAppHelp.Culture = new System.Globalization.CultureInfo(selectedLanguage);
        }
        else
        {
            // Without a stored language, elements get the system UI culture tag, for example
            // "en-US", so bindings format numbers and dates in that culture.
            System.Windows.FrameworkElement.LanguageProperty.OverrideMetadata(typeof(System.Windows.FrameworkElement), new System.Windows.FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentUICulture.IetfLanguageTag)));

            /* LOAD HELP TEXT */
            Lorrovan.Resources.InAppHelp.Culture = CultureInfo.CurrentUICulture;
        }

        CheckNotRunAsAdministrator();

        /* LOAD CONTROLLER */
        LorrovanController = new Application.LorrovanController(Lorrovan.Resources.CoreResources.ResourceManager, Lorrovan.Resources.InAppHelp.ResourceManager, Lorrovan.Properties.Resources.ResourceManager);
        // All controller events are attached before Init below, so no callback raised during init
        // is lost.
        LorrovanController.ShowModalWindow += new PopupDelegate(Controller_ShowModalWindow);
        LorrovanController.UpdateModalWindow += new PopupUpdateDelegate(Controller_UpdateModalWindow);
        LorrovanController.UpdateModalWindowFirstButtonTitle += new StringDelegate(Controller_UpdateModalWindowFirstButtonTitle);
        LorrovanController.CloseModalWindow += new VoidDelegate(Controller_CloseModalWindow);
        LorrovanController.InitCompleted += new BoolDelegate(Controller_InitCompleted);
        LorrovanController.CompleteCloseApplication += new BoolDelegate(Controller_CloseCompleted);
        LorrovanController.SourceListPanelCollapsedChanged += new Lorrovan.Application.VoidDelegate(Controller_SourceListPanelCollapsedChanged);
        LorrovanController.ViewChanged += new Lorrovan.Application.VoidDelegate(Controller_ViewChanged);
        LorrovanController.SwitchPlaylistsPanelVisibility += new Application.BoolDelegate(SwitchPlaylistsPanelVisibility);
        LorrovanController.RestartApplication += new Lorrovan.Application.VoidDelegate(Controller_RestartApplication);
        LorrovanController.ReloadUI += new Application.VoidDelegate(Controller_ReloadUI);
        LorrovanController.ShowOnboarding += new Application.Int64Delegate(Controller_ShowOnboarding);
        LorrovanController.ShowAudioDeviceSelectionPopup += new Application.BoolDelegate(Controller_ShowAudioDeviceSelectionPopup);
        LorrovanController.ShowAudioVolumeSettingsPopup += new Application.BoolDelegate(Controller_ShowAudioVolumeSettings);

        // These are plain delegate assignments, not event subscriptions, so each one replaces any
        // previous handler.
        LorrovanController.EnableMediaKeys = new Lorrovan.Application.BoolBoolDelegate(EnableMediaKeys);

        // Sign-in callbacks are synchronous wrappers that start async work and report back later
        // through AzureTokenRetrieved with the same tid.
        LorrovanController.RetrieveAzureAccessToken = RetrieveAzureAccessToken;
        LorrovanController.AzureInteractiveSignIn = AzureInteractiveSignIn;
        LorrovanController.AzureRemoteSignIn = AzureRemoteSignIn;
        LorrovanController.AzureHandleRemoteReceivedCodeUri = AzureHandleRemoteReceivedCodeUri;
        LorrovanController.AzureCancelSignIn = AzureCancelSignIn;
        LorrovanController.AzureSignOut = AzureSignOut;

        LorrovanController.ShowEmbeddedBrowser = ShowEmbeddedBrowser;

        LorrovanController.StartSearching = Controller_StartSearching;
        LorrovanController.DoSwitchToMiniPlayer = Controller_SwitchToMiniPlayer;
        // Evaluated on each call, so it reports false until the mini player exists and while it is
        // hidden.
        LorrovanController.IsMiniPlayerVisible = () => LorrovanMiniPlayer != null && LorrovanMiniPlayer.IsVisible;
        LorrovanController.GetMainWindowPopupHandle = GetMainWindowPopupHandle;

        // The MSAL client uses the controller's client id and B2C authority with a localhost
        // redirect; it must exist before Init, because Init may request tokens.
        _clientApp = PublicClientApplicationBuilder.Create(LorrovanController.azCLientId())
            .WithB2CAuthority(LorrovanController.azB2cAuthority())
            .WithRedirectUri("http://localhost")
            .Build();
        // The token cache is bound before any account lookup, so cached accounts from earlier runs
        // are visible to silent sign-in.
        Tools.TokenCacheHelper.Bind(_clientApp.UserTokenCache);

        PackageVersion vName = global::Windows.ApplicationModel.Package.Current.Id.Version;
        AppSplashDataContext cntx = new AppSplashDataContext()
        {
            AppName = "Renvenia Studio",
            AppVersion = string.Format(CultureInfo.InvariantCulture, Lorrovan.Resources.CoreResources.AppReleaseVersionDisplay, string.Format(CultureInfo.InvariantCulture, $"{vName.Major}.{vName.Minor}.{vName.Build}.{vName.Revision}")),
            CanClose = true
        };
        SplashWindow = new StartupModalPopup.AppSplash(cntx);
        SplashWindow.Title = "Renvenia Studio";
        SplashWindow.Show();

        // Init comes last, after the splash is visible; the controller later raises InitCompleted,
        // which closes the splash.
        LorrovanController.Init();
    }

    /// <summary>
    /// Result of one MSAL attempt, handed to the controller field by field in AzureTokenRetrieved.
    /// </summary>
    private struct AzResult
    {
        public Application.LorrovanController.AzureTokenRetrievalCode status;
        public string errorString;

        public string accessToken;
        public string idToken;
        public string rawIdToken;

        public DateTimeOffset expiresOn;

        /// <summary>
        /// Failure results use this constructor alone: empty tokens and an expiry of now; success
        /// paths overwrite the token fields with an object initializer.
        /// </summary>
        public AzResult(Application.LorrovanController.AzureTokenRetrievalCode st, string errmsg)
        {
            status = st;
            errorString = errmsg;

            accessToken = "";
            idToken = "";
            rawIdToken = "";

            expiresOn = DateTimeOffset.UtcNow;
        }
    }

    /// <summary>
    /// Cancellation source for the sign-in in progress; 20 * 60 * 1000 gives 1,200,000 ms (20
    /// minutes). It is null when no interactive or remote sign-in is pending, which
    /// AzureCancelSignIn relies on.
    /// </summary>
    private CancellationTokenSource IdentitySignInTimeOut = null;
    /// <summary>
    /// The controller's delegate is synchronous, so this starts the async work and returns at once;
    /// the result arrives later through AzureTokenRetrieved.
    /// </summary>
    private void RetrieveAzureAccessToken(long tid)
    {
        DoRetrieveAzureAccessToken(tid);
    }
    private void AzureInteractiveSignIn(long tid)
    {
        DoAzureInteractiveSignIn(tid);
    }
    private void AzureRemoteSignIn(long tid, bool resetPassword)
    {
        DoAzureRemoteSignIn(tid, resetPassword);
    }
    private async void DoRetrieveAzureAccessToken(long tid)
    {
        // ConfigureAwait(true) resumes on the UI thread, so the controller is called back on the
        // same thread that asked.
        AzResult result = await IdentityRetrieveTokenExecute().ConfigureAwait(true);
        LorrovanController.AzureTokenRetrieved(tid, result.status, result.accessToken, result.idToken, result.rawIdToken, result.expiresOn, result.errorString);
    }
    private async void DoAzureInteractiveSignIn(long tid)
    {
        AzResult result = await IdentityInteractiveSignInExecute().ConfigureAwait(true);
        LorrovanController.AzureTokenRetrieved(tid, result.status, result.accessToken, result.idToken, result.rawIdToken, result.expiresOn, result.errorString);
    }

    private async void DoAzureRemoteSignIn(long tid, bool resetPassword)
    {
        // A second remote sign-in while one is pending is answered at once with null URIs and does
        // not start MSAL again.
        if (InitiatedRemoteSignIn)
        {
            LorrovanController.AzureOAuthUrisReceived(tid, null, null);
            return;
        }
        InitiatedRemoteSignIn = true;

        // The flag is cleared only after the result has been reported, so code URIs that arrive
        // during the flow still reach remoteWebUi.
        AzResult result = await IdentityRemoteSignIn(tid, resetPassword).ConfigureAwait(true);
        LorrovanController.AzureTokenRetrieved(tid, result.status, result.accessToken, result.idToken, result.rawIdToken, result.expiresOn, result.errorString);

        InitiatedRemoteSignIn = false;
    }
    /// <summary>
    /// Maps MSAL errors to controller codes: "authentication_canceled" gives userCancelled,
    /// "authentication_ui_failed" with "not found" in the message gives networkError, and anything
    /// else gives other with the MSAL message.
    /// </summary>
    private AzResult AzResultFromException(MsalException msalex)
    {
        try
        {
            if (msalex.ErrorCode == "authentication_canceled")
            {
                return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.userCancelled, "");
            }
            else if (msalex.ErrorCode == "authentication_ui_failed" && msalex.Message.Contains("not found"))
            {
                return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.networkError, "");
            }
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.other, msalex.Message);
        }
        catch (Exception ex)
        {
            // If reading the exception itself throws, the result falls back to networkError with
            // that exception's message.
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.networkError, ex.Message);
        }
    }
    async private Task<AzResult> IdentityRetrieveTokenExecute()
    {
        AuthenticationResult authResult = null;
        IPublicClientApplication app = PublicClientApp;

        List<string> scopes = LorrovanController.azB2cScopes();
        IEnumerable<IAccount> accounts = (await app.GetAccountsAsync().ConfigureAwait(true));
        // Only the first cached account is tried; when the cache is empty the account is null and
        // MSAL asks for UI, which lands in the catch below.
        IAccount account = accounts.FirstOrDefault();

        try
        {
            authResult = await app.AcquireTokenSilent(scopes, account).ExecuteAsync().ConfigureAwait(true);
        }
        catch (MsalUiRequiredException)
        {
            // When silent renewal needs UI, the cached account is removed first, so the next
            // interactive sign-in starts without a stale account.
            await IdentitySignOut();
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.interactiveSignInNeeded, "");
        }
        catch (MsalException ex)
        {
            return AzResultFromException(ex);
        }
        catch (Exception)
        {
            // Any non-MSAL failure, such as a transport error, is reported as networkError without
            // a message.
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.networkError, "");
        }
        if (authResult == null)
        {
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.other, "");
        }

        currentIdToken = authResult.IdToken;
        // The id token is a JWT; index 1 after splitting on '.' is its payload, which is decoded
        // to JSON text for the controller while the full token is passed as rawIdToken.
        string[] idTokenString = authResult.IdToken.Split('.');
        string base64 = idTokenString[1];
        // successSilently tells the controller that no user interaction took place, unlike the
        // success code of the interactive paths.
        AzResult res = new AzResult(Lorrovan.Application.LorrovanController.AzureTokenRetrievalCode.successSilently, "")
        {
            idToken = Base64UrlDecode(base64),
            rawIdToken = authResult.IdToken?? "",
            accessToken = authResult.AccessToken?? "",
            expiresOn = authResult.ExpiresOn
        };
        return res;
    }
    async private Task<AzResult> IdentityInteractiveSignInExecute()
    {
        AuthenticationResult authResult = null;
        IPublicClientApplication app = PublicClientApp;

        List<string> scopes = LorrovanController.azB2cScopes();

        IEnumerable<IAccount> accounts = (await app.GetAccountsAsync().ConfigureAwait(true));
        IAccount account = accounts.FirstOrDefault();

        try
        {
            {
                // Marks that an interactive sign-in has been started; this method does not clear
                // it.
                InitiatedSignIn = true;
                IdentitySignInTimeOut = new CancellationTokenSource(20 * 60 * 1000);
                // Opens the system browser with the account matching the sign-in policy (null if
                // none), a redirect success page and client details as extra query parameters; the
                // bool in each pair is MSAL's include-in-cache-key flag, set only for client_os.
                authResult = await app.AcquireTokenInteractive(scopes)
                    .WithAccount(GetAccountByPolicy(accounts, LorrovanController.azB2cSignInPolicy()))
                    .WithUseEmbeddedWebView(false)
                    .WithSystemWebViewOptions(new SystemWebViewOptions() { BrowserRedirectSuccess= new Uri("https://login.example/successful-login/") })
                    .WithExtraQueryParameters(new Dictionary<string, (string, bool)>()
                    {
                        { "client_uuid", (LorrovanController.hardwareUuid(), false) },
                        { "client_devName", (LorrovanController.computerName(), false) },
                        { "client_type", ("studio", false) },
                        { "client_os", ("windows", true) },
                        { "client_ver", (LorrovanController.appVersion(), false) }
                    })
                    .ExecuteAsync(IdentitySignInTimeOut.Token).ConfigureAwait(true);
            }
        }
        catch (MsalException ex)
        {
            if (ex.Message.Contains("AADB2C90118")) // User chose to reset forgotten password.
            {
                try
                {
                    // The new source is assigned to the field as well as the local, so
                    // AzureCancelSignIn can also cancel the password-reset browser flow.
                    CancellationTokenSource IdentitySignInResetPasswordTimeOut = IdentitySignInTimeOut = new CancellationTokenSource(20 * 60 * 1000);
                    // The reset flow uses the reset-password authority and forces account
                    // selection; on success it falls through to the token handling below.
                    authResult = await app.AcquireTokenInteractive(scopes)
                        .WithPrompt(Prompt.SelectAccount)
                        .WithB2CAuthority(LorrovanController.azB2cResetPasswordAuthority())
                        .WithUseEmbeddedWebView(false)
                        .WithExtraQueryParameters(new Dictionary<string, (string, bool)>()
                        {
                            { "client_uuid", (LorrovanController.hardwareUuid(), false) },
                            { "client_devName", (LorrovanController.computerName(), false) },
                            { "client_type", ("studio", false) },
                            { "client_os", ("windows", true) },
                            { "client_ver", (LorrovanController.appVersion(), false) }
                        })
                        .ExecuteAsync(IdentitySignInResetPasswordTimeOut.Token).ConfigureAwait(true);
                }
                catch (MsalException resetEx)
                {
                    return AzResultFromException(resetEx);
                }
                catch (OperationCanceledException)
                {
                    // Cancelling via AzureCancelSignIn or reaching the 20-minute timeout surfaces
                    // here and is reported as a user cancel.
                    return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.userCancelled, "");
                }
                catch (Exception resetEx)
                {
                    return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.networkError, resetEx.Message);
                }
            }
            else
            {
                return AzResultFromException(ex);
            }
        }
        catch (OperationCanceledException)
        {
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.userCancelled, "");
        }
        catch (Exception)
        {
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.networkError, "");
        }
        finally
        {
            // Runs after every branch, including returns from the nested reset catches, so a
            // finished attempt can no longer be cancelled.
            IdentitySignInTimeOut = null;
        }
        // A completed call without a result is reported as other rather than success.
        if (authResult == null)
        {
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.other, "");
        }

        currentIdToken = authResult.IdToken;
        string[] idTokenString = authResult.IdToken.Split('.');
        string base64 = idTokenString[1];
        AzResult res = new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.success, "")
        {
            idToken = Base64UrlDecode(base64),
            rawIdToken = authResult.IdToken ?? "",
            accessToken = authResult.AccessToken ?? "",
            expiresOn = authResult.ExpiresOn
        };
        return res;
    }
    /// <summary>
    /// Same token flow as the interactive sign-in, but the browser step goes through remoteWebUi,
    /// which raises OAuthUrisReceived and waits for AzureHandleRemoteReceivedCodeUri to supply the
    /// result URI.
    /// </summary>
    async private Task<AzResult> IdentityRemoteSignIn(long tid, bool resetPassword)
    {
        AuthenticationResult authResult = null;
        IPublicClientApplication app = PublicClientApp;

        List<string> scopes = LorrovanController.azB2cScopes();

        IEnumerable<IAccount> accounts = (await app.GetAccountsAsync().ConfigureAwait(true));
        IAccount account = accounts.FirstOrDefault();

        try
        {
            {
                IdentitySignInTimeOut = new CancellationTokenSource(20 * 60 * 1000);
                // Removing before adding keeps exactly one subscription on the shared remoteWebUi,
                // even after many remote sign-ins.
                remoteWebUi.OAuthUrisReceived -= new Tools.RemoteWebUi.OAuthUrisReceivedDelegate(LorrovanController.AzureOAuthUrisReceived);
                remoteWebUi.OAuthUrisReceived += new Tools.RemoteWebUi.OAuthUrisReceivedDelegate(LorrovanController.AzureOAuthUrisReceived);

                // The web UI stores the caller's id so the URIs it sends to the controller can be
                // matched to this request.
                remoteWebUi.tid= tid;
                // resetPassword selects the reset authority with account selection; otherwise the
                // normal authority is used with the account matching the sign-in policy.
                if(resetPassword)
                    authResult = await app.AcquireTokenInteractive(scopes)
                    .WithCustomWebUi(remoteWebUi)
                    .WithPrompt(Prompt.SelectAccount)
                    .WithB2CAuthority(LorrovanController.azB2cResetPasswordAuthority())
                    .WithExtraQueryParameters(new Dictionary<string, (string, bool)>()
                    {
                        { "client_uuid", (LorrovanController.hardwareUuid(), false) },
                        { "client_devName", (LorrovanController.computerName(), false) },
                        { "client_type", ("studio", false) },
                        { "client_os", ("windows", true) },
                        { "client_ver", (LorrovanController.appVersion(), false) }
                    })
                    .ExecuteAsync(IdentitySignInTimeOut.Token).ConfigureAwait(true);
                else
                    authResult = await app.AcquireTokenInteractive(scopes)
                    .WithCustomWebUi(remoteWebUi)
                    .WithAccount(GetAccountByPolicy(accounts, LorrovanController.azB2cSignInPolicy()))
                    .WithExtraQueryParameters(new Dictionary<string, (string, bool)>()
                    {
                        { "client_uuid", (LorrovanController.hardwareUuid(), false) },
                        { "client_devName", (LorrovanController.computerName(), false) },
                        { "client_type", ("studio", false) },
                        { "client_os", ("windows", true) },
                        { "client_ver", (LorrovanController.appVersion(), false) }
                    })
                    .ExecuteAsync(IdentitySignInTimeOut.Token).ConfigureAwait(true);
            }
        }
        catch (MsalException ex)
        {
            // Unlike the interactive path, the reset is not started here; passwordReset is
            // reported to the controller, and a reset is only run when a later call passes
            // resetPassword true.
            if (ex.Message.Contains("AADB2C90118") && !resetPassword) // User chose to reset forgotten password.
            {
                return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.passwordReset, "");
            }
            else
            {
                return AzResultFromException(ex);
            }
        }
        catch (OperationCanceledException)
        {
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.userCancelled, "");
        }
        catch (Exception)
        {
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.networkError, "");
        }
        finally
        {
            IdentitySignInTimeOut = null;
        }
        if (authResult == null)
        {
            return new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.other, "");
        }

        currentIdToken = authResult.IdToken;
        string[] idTokenString = authResult.IdToken.Split('.');
        string base64 = idTokenString[1];
        AzResult res = new AzResult(Application.LorrovanController.AzureTokenRetrievalCode.success, "")
        {
            idToken = Base64UrlDecode(base64),
            rawIdToken = authResult.IdToken ?? "",
            accessToken = authResult.AccessToken ?? "",
            expiresOn = authResult.ExpiresOn
        };
        return res;
    }
    private bool AzureHandleRemoteReceivedCodeUri(Uri resultUri)
    {
        // Returns false when no remote sign-in is pending, so the caller knows the URI was not
        // consumed.
        if (!InitiatedRemoteSignIn)
        {
            return false;
        }
        remoteWebUi.HandleResultUri(resultUri);
        return true;
    }

    private bool AzureCancelSignIn()
    {
        // Cancelling makes the awaiting MSAL call throw OperationCanceledException, which the
        // sign-in methods report as userCancelled; false means nothing was pending.
        if (IdentitySignInTimeOut != null)
        {
            IdentitySignInTimeOut.Cancel();
            return true;
        }
        return false;
    }
    internal bool InitiatedSignIn;
    /// <summary>
    /// Raw id token of the last successful sign-in, written by every success path.
    /// </summary>
    private string currentIdToken;
    private void AzureSignOut(long tid)
    {
        doRetrieveAzureSignOut(tid);
    }
    async private void doRetrieveAzureSignOut(long tid)
    {
        Application.LorrovanController.AzureTokenRetrievalCode result = await IdentitySignOut().ConfigureAwait(true);
        // Sign-out reports only a code; tokens are empty and the expiry is now.
        LorrovanController.AzureTokenRetrieved(tid, result, "", "", "", DateTimeOffset.UtcNow, "");
    }
    async private Task<Application.LorrovanController.AzureTokenRetrievalCode> IdentitySignOut()
    {
        IPublicClientApplication app = PublicClientApp;
        IEnumerable<IAccount> accounts = await app.GetAccountsAsync().ConfigureAwait(true);
        // No cached account counts as success; otherwise only the first cached account is removed,
        // and any failure is reported as networkError.
        if (accounts.Any())
        {
            try
            {
                await app.RemoveAsync(accounts.FirstOrDefault()).ConfigureAwait(true);
            }
            catch (MsalException)
            {
                return Application.LorrovanController.AzureTokenRetrievalCode.networkError;
            }
            catch (Exception)
            {
                return Application.LorrovanController.AzureTokenRetrievalCode.networkError;
            }
        }
        return Application.LorrovanController.AzureTokenRetrievalCode.success;
    }
    /// <summary>
    /// Matches an account when the part of its home object id before the first '.' ends with the
    /// lowercased policy, for example "abc-b2c_1_signin.xyz" against "B2C_1_SignIn"; only the
    /// policy is lowercased, and the first match wins.
    /// </summary>
    private static IAccount GetAccountByPolicy(IEnumerable<IAccount> accounts, string policy)
    {
        foreach (var account in accounts)
        {
            var userIdentifier = account.HomeAccountId.ObjectId.Split('.')[0];
            if (userIdentifier.EndsWith(policy.ToLowerInvariant(), StringComparison.InvariantCulture)) return account;
        }
        return null;
    }
    /// <summary>
    /// Turns base64url into standard base64 and restores padding: a 10-character input gets (4 - 10
    /// % 4) % 4 = 2 '=' characters, and a 12-character input gets (4 - 0) % 4 = 0.
    /// </summary>
    private static string Base64UrlDecode(string s)
    {
        s = s.Replace('-', '+').Replace('_', '/');
        s = s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
        // FromBase64String throws on characters that are not valid base64; callers do not catch
        // that here.
        var byteArray = Convert.FromBase64String(s);
        var result = System.Text.Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);
        return result;
    }

    private void ShowEmbeddedBrowser(long tid, string popupTitle, string sourceUrl, string redirectUri, string bearerToken)
    {
        doShowEmbeddedBrowser(tid, popupTitle, sourceUrl, redirectUri, bearerToken);
    }
    async private void doShowEmbeddedBrowser(long tid, string popupTitle, string sourceUrl, string redirectUri, string bearerToken)
    {
        // The browser result is awaited on the UI thread and passed back with the caller's tid, so
        // the controller can match it to its request.
        Lorrovan.Controls.WpfEmbeddedBrowser.Result result = await Lorrovan.Controls.WpfEmbeddedBrowser.InvokeAsync(popupTitle, sourceUrl, redirectUri, bearerToken).ConfigureAwait(true);
        LorrovanController.EmbedBrowserRedirected(tid, result.Success, result.Info);
    }

    /// <summary>
    /// Re-reads the same settings as Application_Startup, removes the dictionary of the opposite
    /// choice and adds the selected one, so theme or font changes take effect without a restart.
    /// </summary>
    private void Controller_ReloadUI()
    {
        ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;
        object darkmode = localSettings.Values["DarkMode"];
        bool lightModeNeeded = darkmode is long && (long)darkmode == 0L;
        object usefontlarge = localSettings.Values["UseLargeFont"];
        bool useLargeFont = usefontlarge is long && (long)usefontlarge != 0L;

        System.Windows.Application.Current.Resources.MergedDictionaries.Remove((ResourceDictionary)System.Windows.Application.LoadComponent(new Uri("/Skins/" + (lightModeNeeded ? "DarkSkin" : "LightSkin") + ".xaml", UriKind.Relative)));
        System.Windows.Application.Current.Resources.MergedDictionaries.Add((ResourceDictionary)System.Windows.Application.LoadComponent(new Uri("/Skins/" + (lightModeNeeded ? "LightSkin" : "DarkSkin") + ".xaml", UriKind.Relative)));

        System.Windows.Application.Current.Resources.MergedDictionaries.Remove((ResourceDictionary)System.Windows.Application.LoadComponent(new Uri("/Skins/" + (useLargeFont ? "DefaultFont" : "LargeFont") + ".xaml", UriKind.Relative)));
        System.Windows.Application.Current.Resources.MergedDictionaries.Add((ResourceDictionary)System.Windows.Application.LoadComponent(new Uri("/Skins/" + (useLargeFont ? "LargeFont" : "DefaultFont") + ".xaml", UriKind.Relative)));
    }

    private void Controller_ShowOnboarding(long step)
    {
        // Requires the main window to exist, so this only works after Controller_InitCompleted.
        LorrovanMainPlayer.StartInitialSetup(step);
    }

    private void App_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        // Only the exception text is logged, wrapped in a new Exception; the handler does not stop
        // the runtime's own shutdown for such exceptions.
        if (LorrovanController != null) LorrovanController.logException(new Exception(e.ExceptionObject.ToString()));
        MessageBox.Show("AppUnhandledException: " + e.ExceptionObject.ToString(), "Lorrovan", MessageBoxButton.OK, MessageBoxImage.Error);
    }

    /// <summary>
    /// Set by Controller_RestartApplication and read in Controller_CloseCompleted, which starts a
    /// new process before shutting down.
    /// </summary>
    bool AppShouldRestart = false;
    private void Controller_RestartApplication()
    {
        AppShouldRestart = true;
        PerformClose();
    }

    Window modalPopup = null;
    private void Controller_ShowModalWindow(bool showProgress, string popupTitle, string popupText, List<string> popupButtons)
    {
        // The first modal popup replaces the splash; CanClose is turned off and announced before
        // Close, the same sequence as in Controller_InitCompleted.
        if (SplashWindow != null)
        {
            (SplashWindow.DataContext as AppSplashDataContext).CanClose = false;
            (SplashWindow.DataContext as AppSplashDataContext).OnChanged("CanClose");
            SplashWindow.Close();
            SplashWindow = null;
        }

        ModalPopupDataContext cntx = new ModalPopupDataContext()
        {
            PopupTitle = popupTitle,
            PopupText = popupText,
            HasProgress = showProgress,
            TotalSteps = 1,
            CurrentStep = 0,
            ProgressText = ""
        };

        // The first button is taken out of the caller's list, so ["OK", "Cancel"] gives
        // FirstPopupButton "OK" and OtherPopupButtons ["Cancel"]; the caller's list is changed. An
        // empty list leaves both unset.
        if (popupButtons.Count > 0)
        {
            cntx.FirstPopupButton = popupButtons.First();
            popupButtons.RemoveAt(0);
            cntx.OtherPopupButtons = popupButtons;
        }

        StartupModalPopup.ModalPopupGeneric showpop = new StartupModalPopup.ModalPopupGeneric(LorrovanController, cntx);
        // Stored so update, button and close callbacks and activation handling can reach the
        // current popup.
        modalPopup = showpop;
        showpop.Show();
        showpop.Activate();
        // Setting Topmost true then false brings the popup to the front once without keeping it
        // above other windows.
        showpop.Topmost = true;
        showpop.Topmost = false;
        showpop.Focus();
    }

    private void Controller_UpdateModalWindow(ulong totalSteps, ulong currentStep, string progressText)
    {
        if (modalPopup != null && modalPopup as StartupModalPopup.ModalPopupGeneric is StartupModalPopup.ModalPopupGeneric modalPop)
        {
            // TotalSteps is re-announced only when it changes, while step and text are announced
            // on every update.
            if (totalSteps != modalPop.ModalPopupDataContext.TotalSteps)
            {
                modalPop.ModalPopupDataContext.TotalSteps = totalSteps;
                modalPop.ModalPopupDataContext.OnChanged("TotalSteps");
            }

            modalPop.ModalPopupDataContext.CurrentStep = currentStep;
            modalPop.ModalPopupDataContext.ProgressText = progressText;

            modalPop.ModalPopupDataContext.OnChanged("CurrentStep");
            modalPop.ModalPopupDataContext.OnChanged("ProgressText");
        }
    }

    private void Controller_UpdateModalWindowFirstButtonTitle(string firstButtonTitle)
    {
        if (modalPopup != null && modalPopup as StartupModalPopup.ModalPopupGeneric is StartupModalPopup.ModalPopupGeneric modalPop)
        {
            modalPop.ModalPopupDataContext.FirstPopupButton = firstButtonTitle;
            modalPop.ModalPopupDataContext.OnChanged("FirstPopupButton");
        }
    }

    private void Controller_CloseModalWindow()
    {
        // Closing twice is harmless because the field is cleared after the first close.
        if (modalPopup != null)
        {
            modalPopup.Close();
            modalPopup = null;
        }
    }

    private void Application_Activated(object sender, EventArgs e)
    {
        if (modalPopup != null)
        {
            // While a popup is open, activating the app raises it above the main window and keeps
            // it topmost.
            modalPopup.Activate();
            modalPopup.Topmost = true;
            modalPopup.Focus();
        }
    }

    private void Application_Deactivated(object sender, EventArgs e)
    {
        if (modalPopup != null)
        {
            // Dropping topmost on deactivation lets other applications cover the popup.
            modalPopup.Topmost = false;
        }
    }

    private void Controller_ShowAudioDeviceSelectionPopup(bool showing)
    {
        if (LorrovanMainPlayer != null)
        {
            // Opens or closes the transport control's device popup; ignored before the main window
            // exists.
            LorrovanMainPlayer.MainTransportControl.AudioDeviceSelectionPopup.IsOpen = showing;
        }
    }

    private void Controller_ShowAudioVolumeSettings(bool showing)
    {
        if (LorrovanMainPlayer != null)
        {
            LorrovanMainPlayer.MainTransportControl.AudioVolumeSettingPopup.IsOpen = showing;
        }
    }

    private void Controller_StartSearching()
    {
        if (LorrovanMainPlayer != null)
        {
            // The main window is raised first and any modal popup is then put back on top, before
            // search starts in the search box.
            LorrovanMainPlayer.Activate();
            LorrovanMainPlayer.Topmost = true;
            LorrovanMainPlayer.Topmost = false;
            LorrovanMainPlayer.Focus();
            if (modalPopup != null)
            {
                modalPopup.Activate();
                modalPopup.Topmost = true;
                modalPopup.Focus();
            }
            LorrovanMainPlayer.Search_TextBox.StartSearching();
        }
    }

    //Hot keys.
    public void EnableMediaKeys(bool capture, bool volCtrl)
    {
        // Each hotkey is created only when its field is null, so repeated capture calls do not
        // register twice; releasing unregisters and clears each field.
        if (capture)
        {
            if (mediaPrevKey == null)
            {
                mediaPrevKey = new HotKey(Key.MediaPreviousTrack, KeyModifiers.None, OnHotKeyHandler, true);
            }
            if (mediaNextKey == null)
            {
                mediaNextKey = new HotKey(Key.MediaNextTrack, KeyModifiers.None, OnHotKeyHandler, true);
            }
            if (mediaPlayKey == null)
            {
                mediaPlayKey = new HotKey(Key.MediaPlayPause, KeyModifiers.None, OnHotKeyHandler, true);
            }
            if (mediaStopKey == null)
            {
                mediaStopKey = new HotKey(Key.MediaStop, KeyModifiers.None, OnHotKeyHandler, true);
            }
        }
        else
        {
            if (mediaPrevKey != null)
            {
                mediaPrevKey.Unregister();
                mediaPrevKey = null;
            }
            if (mediaNextKey != null)
            {
                mediaNextKey.Unregister();
                mediaNextKey = null;
            }
            if (mediaPlayKey != null)
            {
                mediaPlayKey.Unregister();
                mediaPlayKey = null;
            }
            if (mediaStopKey != null)
            {
                mediaStopKey.Unregister();
                mediaStopKey = null;
            }
        }

        // Volume keys are held only when capture and volCtrl are both true; (true, false) keeps
        // the four transport keys and releases volume keys, while capture false releases all
        // seven.
        if (capture && volCtrl)
        {
            if (mediaVolMuteKey == null)
            {
                mediaVolMuteKey = new HotKey(Key.VolumeMute, KeyModifiers.None, OnHotKeyHandler, true);
            }
            if (mediaVolDnKey == null)
            {
                mediaVolDnKey = new HotKey(Key.VolumeDown, KeyModifiers.None, OnHotKeyHandler, true);
            }
            if (mediaVolUpKey == null)
            {
                mediaVolUpKey = new HotKey(Key.VolumeUp, KeyModifiers.None, OnHotKeyHandler, true);
            }
        }
        else
        {
            if (mediaVolMuteKey != null)
            {
                mediaVolMuteKey.Unregister();
                mediaVolMuteKey = null;
            }
            if (mediaVolDnKey != null)
            {
                mediaVolDnKey.Unregister();
                mediaVolDnKey = null;
            }
            if (mediaVolUpKey != null)
            {
                mediaVolUpKey.Unregister();
                mediaVolUpKey = null;
            }
        }
    }

    /// <summary>
    /// Non-null exactly while the matching key is registered; EnableMediaKeys keeps that state.
    /// </summary>
    private HotKey mediaPrevKey;
    private HotKey mediaNextKey;
    private HotKey mediaPlayKey;
    private HotKey mediaStopKey;
    private HotKey mediaVolMuteKey;
    private HotKey mediaVolDnKey;
    private HotKey mediaVolUpKey;

    private void OnHotKeyHandler(HotKey hotKey)
    {
        // Keys map to controller codes 0 previous, 1 next, 2 play/pause, 3 stop, 4 mute, 5 volume
        // up and 6 volume down; the second argument is always true here.
        switch (hotKey.Key)
        {
            case Key.MediaPreviousTrack:
                LorrovanController.mediaKeyPressed(0, true);
                break;
            case Key.MediaNextTrack:
                LorrovanController.mediaKeyPressed(1, true);
                break;
            case Key.MediaPlayPause:
                LorrovanController.mediaKeyPressed(2, true);
                break;
            case Key.MediaStop:
                LorrovanController.mediaKeyPressed(3, true);
                break;
            case Key.VolumeMute:
                LorrovanController.mediaKeyPressed(4, true);
                break;
            case Key.VolumeDown:
                LorrovanController.mediaKeyPressed(6, true);
                break;
            case Key.VolumeUp:
                LorrovanController.mediaKeyPressed(5, true);
                break;
        }
    }

    private void Controller_InitCompleted(bool startWithMainWindow)
    {
        if (SplashWindow != null)
        {
            (SplashWindow.DataContext as AppSplashDataContext).CanClose = false;
            (SplashWindow.DataContext as AppSplashDataContext).OnChanged("CanClose");
            SplashWindow.Close();
            SplashWindow = null;
        }

        // The main window is always created, even when startup goes to the mini player, because
        // other handlers and MainWindow depend on it.
        LorrovanMainPlayer = new MainWindow(LorrovanController);
        MainWindow.Title = "Renvenia Studio";
        if (startWithMainWindow)
        {
            LorrovanMainPlayer.Show();
        }
        // Setting MainWindow explicitly makes this window the application's main window even when
        // it stays hidden.
        MainWindow = LorrovanMainPlayer;

        // Subscribed only once the main window exists, since the handler is a method of that
        // window.
        LorrovanController.UpdatePopupHtmlText += new Application.VoidDelegate(LorrovanMainPlayer.UpdatePopupHtmlText);

        if (startWithMainWindow)
        {
            LorrovanMainPlayer.Activate();
            LorrovanMainPlayer.Topmost = true;
            LorrovanMainPlayer.Topmost = false;
            LorrovanMainPlayer.Focus();            
        }
        else
        {
            // The mini player is created and its saved frame restored only once; later starts
            // reuse it.
            if (LorrovanMiniPlayer == null)
            {
                LorrovanMiniPlayer = new Lorrovan.MiniPlayer.MiniPlayer(LorrovanController);
                LorrovanMiniPlayer.RestoreWindowFrame();
            }
            LorrovanMiniPlayer.Show();
            LorrovanMiniPlayer.MaximizeWindow();
            LorrovanMiniPlayer.Activate();
            LorrovanMiniPlayer.Topmost = true;
            LorrovanMiniPlayer.Topmost = false;
            LorrovanMiniPlayer.Focus();
        }

        // A modal popup shown during init is put back above the newly shown window.
        if (modalPopup != null)
        {
            modalPopup.Activate();
            modalPopup.Topmost = true;
            modalPopup.Focus();
        }

        // First Init FinalPart
        LorrovanController.UIInitCompleted();
    }


    private void Controller_SourceListPanelCollapsedChanged()
    {
        // Before the main window exists there is no column to size, so the event is ignored.
        if (LorrovanMainPlayer == null)
        {
        }
        else if (LorrovanController.SourceListPanelCollapsed)
        {
            // A collapsed panel keeps a fixed 85-unit column; expanded, it uses the controller's
            // stored width.
            LorrovanMainPlayer.SourceListColumn.Width = new System.Windows.GridLength(85);
        }
        else
        {
            LorrovanMainPlayer.SourceListColumn.Width = new System.Windows.GridLength(LorrovanController.SourceListPanelWidth);
        }
    }
    private void Controller_ViewChanged()
    {
        // Needs the main window; after switching view, the onboarding tour moves to its settings
        // step or steps back once the view leaves settings.
        LorrovanMainPlayer.ChangeMainStackView(LorrovanController.mainStackView);
        if (LorrovanController.OnboardingTourShow)
        {
            if (LorrovanController.mainStackView.isSettings())
            {
                LorrovanMainPlayer.ObdPdtGoToStepSettings();
            }
            else if (LorrovanMainPlayer.ObdPdtPendingStepBack)
            {
                LorrovanMainPlayer.ObdPdtGoBackBeforeSettings();
            }
        }
    }

    private IntPtr GetMainWindowPopupHandle()
    {
        // Returns IntPtr.Zero when there is no main window, the popup is closed, or its content
        // has no HwndSource.
        if (LorrovanMainPlayer == null) return IntPtr.Zero;

        System.Windows.Controls.Primitives.Popup popup = LorrovanMainPlayer.ModalPopupPopup;
        if (!popup.IsOpen) return IntPtr.Zero;

        // Get the popup content = top-level window created by the Popup
        var src = System.Windows.PresentationSource.FromVisual(popup.Child) as System.Windows.Interop.HwndSource;
        return src != null ? src.Handle : IntPtr.Zero;
    }
    internal void PerformClose()
    {
        // The flag makes PerformClose run once; later calls, such as from a second error, return
        // at once.
        if (closeProcessInitiated) return;

        closeProcessInitiated = true;
        if (MainWindow != null)
        {
            try
            {
                // Saves playlist panel width and mini-player frame before closing; any error is
                // swallowed so closing still proceeds.
                CloseCurrentPlaylistsPanel();
                if (LorrovanMiniPlayer != null) LorrovanMiniPlayer.SaveWindowFrame();
            }
            catch
            {

            }
        }
        if (LorrovanController == null) System.Environment.Exit(1);
        // The controller does the shutdown work and raises CompleteCloseApplication, whose handler
        // Controller_CloseCompleted ends the app.
        LorrovanController.CloseApplication();
    }
    bool closeProcessInitiated;
    private void Controller_CloseCompleted(bool terminate)
    {
        if (AppShouldRestart)
        {
            // For a restart the current executable is launched again before this instance shuts
            // down, so both run briefly.
            string moduleName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            System.Diagnostics.Process.Start(moduleName);
        }
        System.Windows.Application.Current.Shutdown();
    }

    internal static Rect GetRect(Rect value, WpfScreenHelper.Screen scr)
    {
        // Scales a rect by the ratio of the primary work area to the given screen's working area;
        // with widths 1280 and 2560 the factor is 0.5, so X 1000 becomes 500.
        double scaleWidth = System.Windows.SystemParameters.WorkArea.Width / scr.WorkingArea.Width;
        double scaleHeight = System.Windows.SystemParameters.WorkArea.Height / scr.WorkingArea.Height;
        return new Rect { X = value.X * scaleWidth, Y = value.Y * scaleHeight, Width = value.Width * scaleWidth, Height = value.Height * scaleHeight };
    }

    private Lorrovan.Panels.PlaylistsEditor CloseCurrentPlaylistsPanel()
    {
        // Returns null when no playlists editor is shown, so callers can reuse the returned editor
        // only if one existed.
        if (!(LorrovanMainPlayer.PlEditorLeft.Content is Lorrovan.Panels.PlaylistsEditor))
        {
            return null;
        }
        Lorrovan.Panels.PlaylistsEditor prevPlaylistsEditor = LorrovanMainPlayer.PlEditorLeft.Content as Lorrovan.Panels.PlaylistsEditor;
        // The width is stored in the shared playlists view before detaching, so reopening the
        // panel restores it.
        LorrovanController.playlistsView.PanelSavedWidth = LorrovanMainPlayer.PlEditorLeftCol.Width.Value;
        LorrovanMainPlayer.PlEditorLeft.Content = null;
        // MinWidth 0 and Auto width let the empty column collapse, and the splitter is hidden with
        // it.
        LorrovanMainPlayer.PlEditorLeftCol.MinWidth = 0;
        LorrovanMainPlayer.PlEditorLeftCol.Width = GridLength.Auto;
        LorrovanMainPlayer.PlEditorLeftSplitter.Visibility = Visibility.Hidden;
        return prevPlaylistsEditor;
    }

    private void SwitchPlaylistsPanelVisibility(bool visible)
    {
        bool prev = LorrovanController.CurrentPlaylistsVisibility;
        Lorrovan.Panels.PlaylistsEditor usePanel = null;

        // An open editor is detached first and reused when showing again, keeping its state
        // instead of creating a new one.
        if ((LorrovanMainPlayer.PlEditorLeft.Content is Lorrovan.Panels.PlaylistsEditor))
        {
            usePanel = CloseCurrentPlaylistsPanel();
        }

        if (visible)
        {
            if (usePanel == null)
            {
                // A new editor bound to the controller's playlists view is created only when none
                // was detached above.
                usePanel = (Lorrovan.Panels.PlaylistsEditor)Activator.CreateInstance(typeof(Lorrovan.Panels.PlaylistsEditor));
                usePanel.DataContext = LorrovanController.playlistsView;
            }

            LorrovanMainPlayer.PlEditorLeft.Content = usePanel;
            LorrovanMainPlayer.PlEditorLeftSplitter.Visibility = Visibility.Visible;
            // Width comes from the saved value, and the column limits follow the editor's own min
            // and max widths.
            LorrovanMainPlayer.PlEditorLeftCol.Width = new GridLength(LorrovanController.playlistsView.PanelSavedWidth);
            LorrovanMainPlayer.PlEditorLeftCol.MinWidth = usePanel.MinWidth;
            LorrovanMainPlayer.PlEditorLeftCol.MaxWidth = usePanel.MaxWidth;
            usePanel.BorderThickness = new Thickness(0, 0, 1, 0);
            usePanel.Focus();
        }
        else
        {
            usePanel = null;
        }

        // The header state is set and announced in both cases, so bindings follow whether the
        // editor is open.
        LorrovanController.HeaderEditPlaylistOpen = visible;
        LorrovanController.NotifyPropertyChanged("HeaderEditPlaylistOpen");
    }

    internal void SwitchToMiniPlayer(bool miniPlayer)
    {
        // Goes through the controller, which calls back into Controller_SwitchToMiniPlayer through
        // DoSwitchToMiniPlayer.
        LorrovanController.switchToMiniPlayer(miniPlayer);
    }

    private void Controller_SwitchToMiniPlayer(bool miniPlayerMode)
    {
        if (miniPlayerMode)
        {
            LorrovanMainPlayer.Hide();
            // The mini player is created and restored once, then reused for later switches.
            if (LorrovanMiniPlayer == null)
            {
                LorrovanMiniPlayer = new Lorrovan.MiniPlayer.MiniPlayer(LorrovanController);
                LorrovanMiniPlayer.RestoreWindowFrame();
            }
            LorrovanMainPlayer.Hide();
            LorrovanController.willSwitchToMiniPlayer(true);
            // When the technical transport view is active and either the playing-tracks or lyrics
            // view exists, the mini player's technical mode is turned off before showing.
            bool onboardingTechMiniPlayer = (LorrovanController.playingTracksPaneView != null || LorrovanController.lyricsTrackView != null) && LorrovanController.playbackTransportView.TechnicalView;
            if (onboardingTechMiniPlayer)
            {
                LorrovanController.playbackTransportView.switchMiniPlayerTechMode(false);
            }

            LorrovanMiniPlayer.Show();
        }
        else
        {
            // The frame is saved before hiding so the next restore places the mini player where it
            // was.
            if (LorrovanMiniPlayer != null) LorrovanMiniPlayer.SaveWindowFrame();
            LorrovanMiniPlayer.Hide();
            LorrovanController.willSwitchToMiniPlayer(false);
            LorrovanMainPlayer.Show();
            // Re-announcing IsPaused refreshes the main window's play state binding after it was
            // hidden.
            LorrovanController.playbackTransportView.NotifyPropertyChanged("IsPaused");
        }
    }
    internal bool IsShowingMiniPlayer()
    {
        // False until the mini player exists and whenever it is hidden.
        return LorrovanMiniPlayer != null && LorrovanMiniPlayer.IsVisible;
    }
    protected override void OnExit(ExitEventArgs e)
    {
        base.OnExit(e);
    }
}
