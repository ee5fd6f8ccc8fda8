namespace Lorrovan.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class CoreResources {
        
        internal static string TransportMsgLoadingPrevTrack {
            get {
                return ResourceManager.GetString("TransportMsgLoadingPrevTrack", resourceCulture);
            }
        }
        
        internal static string TransportMsgLoadingTrack {
            get {
                return ResourceManager.GetString("TransportMsgLoadingTrack", resourceCulture);
            }
        }
        
        internal static string TransportToDacPrefix {
            get {
                return ResourceManager.GetString("TransportToDacPrefix", resourceCulture);
            }
        }
        
        internal static string TrialCountdownOneTitleBarMsg {
            get {
                return ResourceManager.GetString("TrialCountdownOneTitleBarMsg", resourceCulture);
            }
        }
        
        internal static string TrialCountdownTitleBarMsg {
            get {
                return ResourceManager.GetString("TrialCountdownTitleBarMsg", resourceCulture);
            }
        }
        
        internal static string TrialOngoingTitleBarMsg {
            get {
                return ResourceManager.GetString("TrialOngoingTitleBarMsg", resourceCulture);
            }
        }
        
        internal static string UndoActionDone {
            get {
                return ResourceManager.GetString("UndoActionDone", resourceCulture);
            }
        }
        
        internal static string UndoRedoPrefix {
            get {
                return ResourceManager.GetString("UndoRedoPrefix", resourceCulture);
            }
        }
        
        internal static string UndoUndoPrefix {
            get {
                return ResourceManager.GetString("UndoUndoPrefix", resourceCulture);
            }
        }
        
        internal static string UpdaterCheckUpdateButton {
            get {
                return ResourceManager.GetString("UpdaterCheckUpdateButton", resourceCulture);
            }
        }
        
        internal static string UpdaterNoUpdate {
            get {
                return ResourceManager.GetString("UpdaterNoUpdate", resourceCulture);
            }
        }
        
        internal static string UpdaterSkipThisVersionButton {
            get {
                return ResourceManager.GetString("UpdaterSkipThisVersionButton", resourceCulture);
            }
        }
        
        internal static string UpdaterUpdateAvailableText {
            get {
                return ResourceManager.GetString("UpdaterUpdateAvailableText", resourceCulture);
            }
        }
        
        internal static string UpdaterUpdateAvailableTitle {
            get {
                return ResourceManager.GetString("UpdaterUpdateAvailableTitle", resourceCulture);
            }
        }
        
        internal static string UpdaterUpdateButton {
            get {
                return ResourceManager.GetString("UpdaterUpdateButton", resourceCulture);
            }
        }
        
        internal static string UpnpDeviceErrorNoPcmFormat {
            get {
                return ResourceManager.GetString("UpnpDeviceErrorNoPcmFormat", resourceCulture);
            }
        }
        
        internal static string UpnpInitAlreadyUsedErrorText {
            get {
                return ResourceManager.GetString("UpnpInitAlreadyUsedErrorText", resourceCulture);
            }
        }
        
        internal static string UpnpInitErrorTitle {
            get {
                return ResourceManager.GetString("UpnpInitErrorTitle", resourceCulture);
            }
        }
        
        internal static string UpnpInitGenericErrorText {
            get {
                return ResourceManager.GetString("UpnpInitGenericErrorText", resourceCulture);
            }
        }
        
        internal static string VoucherAccountCreationQobuz {
            get {
                return ResourceManager.GetString("VoucherAccountCreationQobuz", resourceCulture);
            }
        }
        
        internal static string VoucherPreviouslyRetrievedMsg {
            get {
                return ResourceManager.GetString("VoucherPreviouslyRetrievedMsg", resourceCulture);
            }
        }
        
        internal static string VoucherRetrievedQobuzSignUpInfo {
            get {
                return ResourceManager.GetString("VoucherRetrievedQobuzSignUpInfo", resourceCulture);
            }
        }
        
        internal static string VoucherRetrievedSignUpInfo {
            get {
                return ResourceManager.GetString("VoucherRetrievedSignUpInfo", resourceCulture);
            }
        }
        
        internal static string VoucherRetrievedTitle {
            get {
                return ResourceManager.GetString("VoucherRetrievedTitle", resourceCulture);
            }
        }
        
        internal static string VoucherUnableToRetrieveText {
            get {
                return ResourceManager.GetString("VoucherUnableToRetrieveText", resourceCulture);
            }
        }
        
        internal static string VoucherUnableToRetrieveTitle {
            get {
                return ResourceManager.GetString("VoucherUnableToRetrieveTitle", resourceCulture);
            }
        }
        
        internal static string VSTPresetRemoveText {
            get {
                return ResourceManager.GetString("VSTPresetRemoveText", resourceCulture);
            }
        }
        
        internal static string VSTPresetRemoveTitle {
            get {
                return ResourceManager.GetString("VSTPresetRemoveTitle", resourceCulture);
            }
        }
        
        internal static string VSTSettingsNoneAvail {
            get {
                return ResourceManager.GetString("VSTSettingsNoneAvail", resourceCulture);
            }
        }
        
        internal static string VSTSetupSaveButton {
            get {
                return ResourceManager.GetString("VSTSetupSaveButton", resourceCulture);
            }
        }
        
        internal static string VSTSetupTitle {
            get {
                return ResourceManager.GetString("VSTSetupTitle", resourceCulture);
            }
        }
        
        internal static string WarningAudioExclusivePlaybackPopupText {
            get {
                return ResourceManager.GetString("WarningAudioExclusivePlaybackPopupText", resourceCulture);
            }
        }
        
        internal static string WarningAudioExclusivePlaybackPopupTitle {
            get {
                return ResourceManager.GetString("WarningAudioExclusivePlaybackPopupTitle", resourceCulture);
            }
        }
        
        internal static string WarningAudioVolumeTooLoudProceed {
            get {
                return ResourceManager.GetString("WarningAudioVolumeTooLoudProceed", resourceCulture);
            }
        }
        
        internal static string WarningAudioVolumeTooLoudText {
            get {
                return ResourceManager.GetString("WarningAudioVolumeTooLoudText", resourceCulture);
            }
        }
        
        internal static string WarningAudioVolumeTooLoudTitle {
            get {
                return ResourceManager.GetString("WarningAudioVolumeTooLoudTitle", resourceCulture);
            }
        }
        
        internal static string WarningPopupAudioSettingLockedText {
            get {
                return ResourceManager.GetString("WarningPopupAudioSettingLockedText", resourceCulture);
            }
        }
        
        internal static string WarningPopupAudioSettingLockedTitle {
            get {
                return ResourceManager.GetString("WarningPopupAudioSettingLockedTitle", resourceCulture);
            }
        }
        
        internal static string WarningPopupAudioSettingsLockedUnlockButton {
            get {
                return ResourceManager.GetString("WarningPopupAudioSettingsLockedUnlockButton", resourceCulture);
            }
        }
        
        internal static string WarningPopupNotShowOption {
            get {
                return ResourceManager.GetString("WarningPopupNotShowOption", resourceCulture);
            }
        }
        
        internal static string WarningPopupSettingsLocalRemoveFolderText {
            get {
                return ResourceManager.GetString("WarningPopupSettingsLocalRemoveFolderText", resourceCulture);
            }
        }
        
        internal static string WarningPopupSettingsLocalRemoveFolderTitle {
            get {
                return ResourceManager.GetString("WarningPopupSettingsLocalRemoveFolderTitle", resourceCulture);
            }
        }
        
        internal static string Webview2NeedInstallButton {
            get {
                return ResourceManager.GetString("Webview2NeedInstallButton", resourceCulture);
            }
        }
        
        internal static string Webview2NeedInstallText {
            get {
                return ResourceManager.GetString("Webview2NeedInstallText", resourceCulture);
            }
        }
        
        internal static string Webview2NeedInstallTitle {
            get {
                return ResourceManager.GetString("Webview2NeedInstallTitle", resourceCulture);
            }
        }
        
        internal static string WhatsNewTitle {
            get {
                return ResourceManager.GetString("WhatsNewTitle", resourceCulture);
            }
        }
        
        internal static string WhatsNewWin {
            get {
                return ResourceManager.GetString("WhatsNewWin", resourceCulture);
            }
        }
        
        internal static string WhatsNewWinMinor {
            get {
                return ResourceManager.GetString("WhatsNewWinMinor", resourceCulture);
            }
        }
        
        internal static string WikipediaLicenseHolder {
            get {
                return ResourceManager.GetString("WikipediaLicenseHolder", resourceCulture);
            }
        }
        
        internal static string WikipediaLicenseLinkTitle {
            get {
                return ResourceManager.GetString("WikipediaLicenseLinkTitle", resourceCulture);
            }
        }
        
        internal static string WikipediaReadMore {
            get {
                return ResourceManager.GetString("WikipediaReadMore", resourceCulture);
            }
        }
        
        internal static string WindowsOriginReleaseNotes {
            get {
                return ResourceManager.GetString("WindowsOriginReleaseNotes", resourceCulture);
            }
        }
        
        internal static string WindowsReleaseNotes {
            get {
                return ResourceManager.GetString("WindowsReleaseNotes", resourceCulture);
            }
        }
    }
}
