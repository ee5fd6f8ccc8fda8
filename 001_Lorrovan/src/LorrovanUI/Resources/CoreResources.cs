/*
 * Exposes localized UI strings as static read-only properties, each of which forwards to
 * ResourceManager.GetString with a fixed key and the shared resourceCulture. No value is cached
 * here, so every read performs a fresh lookup and a change to resourceCulture takes effect on the
 * next property access. Each key literal matches its property name, and text comes back only when
 * an entry with that exact key exists in the resources.
 */
namespace Lorrovan.Resources {
    public partial class CoreResources {
        
        public static string VoucherUnableToRetrieveText {
            get {
                // GetString(name, culture) returns null rather than throwing when no entry is
                // found for the key, so callers that format, concatenate or measure this text must
                // allow for null.
                return ResourceManager.GetString("VoucherUnableToRetrieveText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title and Text for the same message are separate keys, so each is looked up on its own,
        /// and one can resolve while the other does not.
        /// </summary>
        public static string VoucherUnableToRetrieveTitle {
            get {
                return ResourceManager.GetString("VoucherUnableToRetrieveTitle", resourceCulture);
            }
        }
        
        public static string VSTPresetRemoveText {
            get {
                // Keys are matched case-sensitively unless the manager is set to ignore case, so
                // the uppercase VST prefix in the literal must match the stored entry exactly.
                return ResourceManager.GetString("VSTPresetRemoveText", resourceCulture);
            }
        }
        
        public static string VSTPresetRemoveTitle {
            get {
                return ResourceManager.GetString("VSTPresetRemoveTitle", resourceCulture);
            }
        }
        
        public static string VSTSettingsNoneAvail {
            get {
                return ResourceManager.GetString("VSTSettingsNoneAvail", resourceCulture);
            }
        }
        
        public static string VSTSetupSaveButton {
            get {
                return ResourceManager.GetString("VSTSetupSaveButton", resourceCulture);
            }
        }
        
        public static string VSTSetupTitle {
            get {
                return ResourceManager.GetString("VSTSetupTitle", resourceCulture);
            }
        }
        
        public static string WarningAudioExclusivePlaybackPopupText {
            get {
                return ResourceManager.GetString("WarningAudioExclusivePlaybackPopupText", resourceCulture);
            }
        }
        
        public static string WarningAudioExclusivePlaybackPopupTitle {
            get {
                return ResourceManager.GetString("WarningAudioExclusivePlaybackPopupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WarningAudioVolumeTooLoud entries are three independent keys (Proceed, Text, Title);
        /// nothing here ties them together or checks that all three exist.
        /// </summary>
        public static string WarningAudioVolumeTooLoudProceed {
            get {
                return ResourceManager.GetString("WarningAudioVolumeTooLoudProceed", resourceCulture);
            }
        }
        
        public static string WarningAudioVolumeTooLoudText {
            get {
                return ResourceManager.GetString("WarningAudioVolumeTooLoudText", resourceCulture);
            }
        }
        
        public static string WarningAudioVolumeTooLoudTitle {
            get {
                return ResourceManager.GetString("WarningAudioVolumeTooLoudTitle", resourceCulture);
            }
        }
        
        public static string WarningPopupAudioSettingLockedText {
            get {
                return ResourceManager.GetString("WarningPopupAudioSettingLockedText", resourceCulture);
            }
        }
        
        public static string WarningPopupAudioSettingLockedTitle {
            get {
                return ResourceManager.GetString("WarningPopupAudioSettingLockedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key reads WarningPopupAudioSettings with a plural, unlike the two keys above;
        /// renaming the property leaves the literal unchanged, but editing the literal requires a
        /// resource entry with the new name.
        /// </summary>
        public static string WarningPopupAudioSettingsLockedUnlockButton {
            get {
                return ResourceManager.GetString("WarningPopupAudioSettingsLockedUnlockButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a single shared key with no Title or Text partner.
        /// </summary>
        public static string WarningPopupNotShowOption {
            get {
                return ResourceManager.GetString("WarningPopupNotShowOption", resourceCulture);
            }
        }
        
        public static string WarningPopupSettingsLocalRemoveFolderText {
            get {
                return ResourceManager.GetString("WarningPopupSettingsLocalRemoveFolderText", resourceCulture);
            }
        }
        
        public static string WarningPopupSettingsLocalRemoveFolderTitle {
            get {
                return ResourceManager.GetString("WarningPopupSettingsLocalRemoveFolderTitle", resourceCulture);
            }
        }
        
        public static string Webview2NeedInstallButton {
            get {
                return ResourceManager.GetString("Webview2NeedInstallButton", resourceCulture);
            }
        }
        
        public static string Webview2NeedInstallText {
            get {
                return ResourceManager.GetString("Webview2NeedInstallText", resourceCulture);
            }
        }
        
        public static string Webview2NeedInstallTitle {
            get {
                return ResourceManager.GetString("Webview2NeedInstallTitle", resourceCulture);
            }
        }
        
        public static string WhatsNewTitle {
            get {
                return ResourceManager.GetString("WhatsNewTitle", resourceCulture);
            }
        }
        
        public static string WhatsNewWin {
            get {
                return ResourceManager.GetString("WhatsNewWin", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Minor suffix is part of the key itself, so WhatsNewWin and WhatsNewWinMinor are
        /// distinct entries rather than variants chosen by culture.
        /// </summary>
        public static string WhatsNewWinMinor {
            get {
                return ResourceManager.GetString("WhatsNewWinMinor", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Wikipedia keys are fetched independently, like every other getter here.
        /// </summary>
        public static string WikipediaLicenseHolder {
            get {
                return ResourceManager.GetString("WikipediaLicenseHolder", resourceCulture);
            }
        }
        
        public static string WikipediaLicenseLinkTitle {
            get {
                return ResourceManager.GetString("WikipediaLicenseLinkTitle", resourceCulture);
            }
        }
        
        public static string WikipediaReadMore {
            get {
                return ResourceManager.GetString("WikipediaReadMore", resourceCulture);
            }
        }
        
        public static string WindowsOriginReleaseNotes {
            get {
                return ResourceManager.GetString("WindowsOriginReleaseNotes", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the getter above it, this returns the entry for resourceCulture, or null when no
        /// entry exists for that key.
        /// </summary>
        public static string WindowsReleaseNotes {
            get {
                return ResourceManager.GetString("WindowsReleaseNotes", resourceCulture);
            }
        }
    }
}
