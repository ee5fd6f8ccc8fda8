/*
 * Backs the audio settings screen with plain stored values: the computer, the selected output
 * device, its supported rates and per-stage summaries of the playback chain. It also offers a few
 * actions that forward to the native audio settings controller. The controller pointer goes in
 * through the base constructor, and each action casts it back to AudioSettingsController* before
 * calling it, doing nothing once close has cleared it. Property setters only store values, so
 * whoever fills them decides when bindings see changes. The engine choice is written through
 * setLocalAudioEngine, which reaches the controller's settings object instead of the stored index.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Lorrovan.Audio;
using Lorrovan.Controller.Item;
using Lorrovan.Settings;
using Lorrovan.Utilities;
using CommandHandler = Lorrovan.Utilities.CommandHandler;

namespace Lorrovan.View
{
    public class AudioSettingsView : MainStackItemView
    {
        /// <summary>
        /// Each load is kept both as a double and as a preformatted string, stored independently.
        /// Nothing keeps the two forms in step, so set both together.
        /// </summary>
        string m_computerOsVersion;
        string m_computerTotalRam;
        double m_computerCpuLoad;
        string m_computerCpuLoadStr;
        double m_computerRamLoad;
        string m_computerRamLoadStr;
        /// <summary>
        /// The last engine index set through LocalAudioEngine. setLocalAudioEngine compares against
        /// it but never writes it.
        /// </summary>
        int m_LocalAudioEngine;
        /// <summary>
        /// Guard read by setLocalAudioEngine: while it is true, that method ignores every request.
        /// Code that pushes an engine value into the UI can set it before the update and clear it
        /// afterwards, so the value is not sent back to the settings.
        /// </summary>
        public bool settingLocalAudioEngineUiValue = false;
        string m_ComputerDacLinkName;
        string m_CurrentAudioDeviceName;
        AudioDeviceSelectionView m_audioDeviceSelectionView;
        /// <summary>
        /// The three rate lists are created empty in the constructor, so bindings start with empty
        /// lists instead of null. Their setters accept any list, including null.
        /// </summary>
        List<Rate> m_DevicePcm44_1Rates;
        List<Rate> m_DevicePcm48Rates;
        List<Rate> m_DeviceDsdRates;
        /// <summary>
        /// Placement values for the stage columns and the buffering span. This class stores them as
        /// given and computes none of them.
        /// </summary>
        int m_ProcessingColumn;
        int m_PluginsColumn;
        int m_UpsamplingColumn;
        int m_VolumeLevellingColumn;
        int m_SwVolumeColumn;
        int m_BufferingColumnSpan;
        /// <summary>
        /// Each stage has a summary string, and most also have an IsActive flag. The loading and
        /// DAC input summaries have no flag.
        /// </summary>
        string m_loadingSettingsSummary;
        string m_processingSettingsSummary;
        bool m_processingIsActive;
        string m_pluginsSettingsSummary;
        bool m_pluginsIsActive;
        string m_upsamplingSettingsSummary;
        bool m_upsamplingIsActive;
        string m_volumeLevellingSettingsSummary;
        bool m_volumeLevellingIsActive;
        string m_volumeControlSettingsSummary;
        bool m_volumeControlIsActive;
        string m_dacVolumeControlSettingsSummary;
        bool m_dacVolumeIsActive;
        string m_dacInputSettingsSummary;

        /// <summary>
        /// Per-stage state strings for the current track, parallel to the summaries above but set
        /// separately from them.
        /// </summary>
        string m_loadingTrackState;
        string m_processingTrackState;
        string m_pluginsTrackState;
        string m_upsampledTrackState;
        string m_volumeLevellingTrackState;
        string m_volumeControlTrackState;
        string m_dacVolControlState;
        string m_dacInputState;

        string m_DeviceName;
        string m_DeviceAudioChannels;
        string m_MqaDeviceOverriden;
        bool m_IsCertifiedDevice;
         
        /// <summary>
        /// Built on the first read of OpenAsioControlPanel and reused afterwards, so bindings
        /// always get the same command instance.
        /// </summary>
        ICommand openAsioControlPanelCmd = null;
        bool m_ShowAsioOpenControlPanel;

        /// <summary>
        /// The controller is cast to the base pointer type for storage. Every action here casts it
        /// back to AudioSettingsController*, so the pointer passed in must really point to one.
        /// </summary>
        unsafe public AudioSettingsView(AudioSettingsController* controller) : base((MainItemController*)controller)
        {
            m_DevicePcm44_1Rates = new List<Rate>();
            m_DevicePcm48Rates = new List<Rate>();
            m_DeviceDsdRates = new List<Rate>();
        }

        /// <summary>
        /// Clears the stored controller pointer. Afterwards every forwarding method does nothing
        /// and IsEditable reports false, while the stored values stay readable.
        /// </summary>
        public unsafe void close()
        {
            m_controller = null;
        }


        /// <summary>
        /// True only while a controller is attached and it reports that nothing is playing. With
        /// playback running it returns false, and after close it returns false without asking the
        /// controller.
        /// </summary>
        unsafe public bool IsEditable
        {
            get
            {
                if (m_controller == null)
                {
                    return false;
                }
                else
                {
                    AudioSettingsController* ctrl = (AudioSettingsController*)m_controller;
                    return !ctrl->isPlaying();
                }
            }
        }

       unsafe public void showSettingsLockedPopup() 
         {
              // Asks the controller to show its locked-settings warning; a detached view skips the
              // call.
              if (m_controller!=null) {
                  AudioSettingsController* ctrl=(AudioSettingsController *)m_controller;
                ctrl->onSettingLockedWarning();
              }
          }

        unsafe public void stopPlayback() 
         {
             // Forwards a stop request to the controller; with no controller attached the request
             // is ignored.
             if (m_controller!=null) {
         AudioSettingsController* ctrl=(AudioSettingsController*)m_controller;
                ctrl->onStop();
             }
         }


        unsafe public void openDetailedAudioSettingsAtTab(int tabIndex) {
            // tabIndex is passed through unchanged with no range check here, so the controller
            // decides what an out-of-range index does.
            if (m_controller!=null) {
                AudioSettingsController* ctrl=(AudioSettingsController *)m_controller;
                ctrl->open_detailed_at_tab(tabIndex);
            }
        }

        /// <summary>
        /// From here on, the plain properties store values with no validation and no change
        /// notification.
        /// </summary>
        public string computerOsVersion
        {
            get
            {
                return m_computerOsVersion;
            }
            set
            {
                m_computerOsVersion = value;
            }
        }

        public string computerTotalRam
        {
            get
            {
                return m_computerTotalRam;
            }
            set
            {
                m_computerTotalRam = value;
            }
        }

        public double computerCpuLoad
        {
            get
            {
                return m_computerCpuLoad;
            }
            set
            {
                m_computerCpuLoad = value;
            }
        }
        public string computerCpuLoadStr
        {
            get
            {
                return m_computerCpuLoadStr;
            }
            set
            {
                m_computerCpuLoadStr = value;
            }
        }

        public double computerRamLoad
        {
            get
            {
                return m_computerRamLoad;
            }
            set
            {
                m_computerRamLoad = value;
            }
        }

        public string computerRamLoadStr
        {
            get
            {
                return m_computerRamLoadStr;
            }
            set
            {
                m_computerRamLoadStr = value;
            }
        }

        /// <summary>
        /// The setter stores the index only and never reaches the settings; that is the job of
        /// setLocalAudioEngine.
        /// </summary>
        unsafe public int LocalAudioEngine
        {
            get
            {
                return m_LocalAudioEngine;
            }
            set
            {
                m_LocalAudioEngine = value;
            }
        }

        /// <summary>
        /// Sends a new engine index to the audio settings only when four checks pass: a controller
        /// is attached, the guard flag is false, the index differs from the stored one, and the
        /// controller has a settings object. If any check fails, the call returns silently.
        /// </summary>
        unsafe public void setLocalAudioEngine(int newIndex)
        {
            if (m_controller != null)
            {
                if (!settingLocalAudioEngineUiValue)
                {
                    // The check is made against the value last set through LocalAudioEngine, not
                    // against what the settings hold. For example, with a stored value of 1, a
                    // request for 1 is dropped and a request for 2 goes through.
                    if (newIndex != m_LocalAudioEngine)
                    {
                        AudioSettingsController* ctrl = (AudioSettingsController*)m_controller;
                        
                        Settings.Audio* settings = ctrl->settings;
                        if (settings == null) {
                             
                        } else {
                            // The int is cast to ulong, so in the default unchecked context a
                            // negative index such as -1 becomes 18446744073709551615 instead of
                            // failing. m_LocalAudioEngine is left as it was.
                            settings->setLocalAudioEngine((ulong)newIndex);
                             
                        }
                    }
                }
            }
        }

        public string ComputerDacLinkName
        {
            get
            {
                return m_ComputerDacLinkName;
            }
            set
            {
                m_ComputerDacLinkName = value;
            }
        }

        public string CurrentAudioDeviceName
        {
            get
            {
                return m_CurrentAudioDeviceName;
            }
            set
            {
                m_CurrentAudioDeviceName = value;
            }
        }

        public AudioDeviceSelectionView audioDeviceSelectionView
        {
            get
            {
                return m_audioDeviceSelectionView;
            }
            set
            {
                m_audioDeviceSelectionView = value;
            }
        }

        /// <summary>
        /// The getter hands out the live list, so callers that add to it change the view's data in
        /// place without any change event from this class.
        /// </summary>
        public List<Rate> DevicePcm44_1Rates
        {
            get
            {
                return m_DevicePcm44_1Rates;
            }
            set
            {
                m_DevicePcm44_1Rates = value;
            }
        }
        public List<Rate> DevicePcm48Rates
        {
            get
            {
                return m_DevicePcm48Rates;
            }
            set
            {
                m_DevicePcm48Rates = value;
            }
        }
        public List<Rate> DeviceDsdRates
        {
            get
            {
                return m_DeviceDsdRates;
            }
            set
            {
                m_DeviceDsdRates = value;
            }
        }


        public int ProcessingColumn
        {
            get
            {
                return m_ProcessingColumn;
            }
            set
            {
                m_ProcessingColumn = value;
            }
        }

        public int PluginsColumn
        {
            get
            {
                return m_PluginsColumn;
            }
            set
            {
                m_PluginsColumn = value;
            }
        }

        public int UpsamplingColumn
        {
            get
            {
                return m_UpsamplingColumn;
            }
            set
            {
                m_UpsamplingColumn = value;
            }
        }

        public int VolumeLevellingColumn
        {
            get
            {
                return m_VolumeLevellingColumn;
            }
            set
            {
                m_VolumeLevellingColumn = value;
            }
        }

        public int SwVolumeColumn
        {
            get
            {
                return m_SwVolumeColumn;
            }
            set
            {
                m_SwVolumeColumn = value;
            }
        }

        public int BufferingColumnSpan
        {
            get
            {
                return m_BufferingColumnSpan;
            }
            set
            {
                m_BufferingColumnSpan = value;
            }
        }

        /// <summary>
        /// Constant true, with no setter and no stored field behind it.
        /// </summary>
        public bool HasProcessingFeature
        {
            get
            {
                return true;
            }
        }

        public string loadingSettingsSummary
        {
            get
            {
                return m_loadingSettingsSummary;
            }
            set
            {
                m_loadingSettingsSummary = value;
            }
        }

        public string processingSettingsSummary
        {
            get
            {
                return m_processingSettingsSummary;
            }
            set
            {
                m_processingSettingsSummary = value;
            }
        }

        /// <summary>
        /// processingIsActive and its sibling flags are independent bools; nothing here derives
        /// them from the summary text.
        /// </summary>
        public bool processingIsActive
        {
            get
            {
                return m_processingIsActive;
            }
            set
            {
                m_processingIsActive = value;
            }
        }

        public string pluginsSettingsSummary
        {
            get
            {
                return m_pluginsSettingsSummary;
            }
            set
            {
                m_pluginsSettingsSummary = value;
            }
        }

        public bool pluginsIsActive
        {
            get
            {
                return m_pluginsIsActive;
            }
            set
            {
                m_pluginsIsActive = value;
            }
        }

        public string upsamplingSettingsSummary
        {
            get
            {
                return m_upsamplingSettingsSummary;
            }
            set
            {
                m_upsamplingSettingsSummary = value;
            }
        }

        public bool upsamplingIsActive
        {
            get
            {
                return m_upsamplingIsActive;
            }
            set
            {
                m_upsamplingIsActive = value;
            }
        }

        public string volumeLevellingSettingsSummary
        {
            get
            {
                return m_volumeLevellingSettingsSummary;
            }
            set
            {
                m_volumeLevellingSettingsSummary = value;
            }
        }

        public bool volumeLevellingIsActive
        {
            get
            {
                return m_volumeLevellingIsActive;
            }
            set
            {
                m_volumeLevellingIsActive = value;
            }
        }

        public string volumeControlSettingsSummary
        {
            get
            {
                return m_volumeControlSettingsSummary;
            }
            set
            {
                m_volumeControlSettingsSummary = value;
            }
        }

        public bool volumeControlIsActive
        {
            get
            {
                return m_volumeControlIsActive;
            }
            set
            {
                m_volumeControlIsActive = value;
            }
        }

        public string dacVolumeControlSettingsSummary
        {
            get
            {
                return m_dacVolumeControlSettingsSummary;
            }
            set
            {
                m_dacVolumeControlSettingsSummary = value;
            }
        }

        public bool dacVolumeIsActive
        {
            get
            {
                return m_dacVolumeIsActive;
            }
            set
            {
                m_dacVolumeIsActive = value;
            }
        }

        public string dacInputSettingsSummary
        {
            get
            {
                return m_dacInputSettingsSummary;
            }
            set
            {
                m_dacInputSettingsSummary = value;
            }
        }

        public string loadingTrackState
        {
            get
            {
                return m_loadingTrackState;
            }
            set
            {
                m_loadingTrackState = value;
            }
        }

        public string processingTrackState
        {
            get
            {
                return m_processingTrackState;
            }
            set
            {
                m_processingTrackState = value;
            }
        }

        public string pluginsTrackState
        {
            get
            {
                return m_pluginsTrackState;
            }
            set
            {
                m_pluginsTrackState = value;
            }
        }

        public string upsampledTrackState
        {
            get
            {
                return m_upsampledTrackState;
            }
            set
            {
                m_upsampledTrackState = value;
            }
        }

        public string volumeLevellingTrackState
        {
            get
            {
                return m_volumeLevellingTrackState;
            }
            set
            {
                m_volumeLevellingTrackState = value;
            }
        }

        public string volumeControlTrackState
        {
            get
            {
                return m_volumeControlTrackState;
            }
            set
            {
                m_volumeControlTrackState = value;
            }
        }

        public string dacVolControlState
        {
            get
            {
                return m_dacVolControlState;
            }
            set
            {
                m_dacVolControlState = value;
            }
        }

        public string dacInputState
        {
            get
            {
                return m_dacInputState;
            }
            set
            {
                m_dacInputState = value;
            }
        }

        /// <summary>
        /// Device description values shown with the rates, stored as given; IsCertifiedDevice is
        /// the only bool among them.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return m_DeviceName;
            }
            set
            {
                m_DeviceName = value;
            }
        }

        public string DeviceAudioChannels
        {
            get
            {
                return m_DeviceAudioChannels;
            }
            set
            {
                m_DeviceAudioChannels = value;
            }
        }

        public string MqaDeviceOverriden
        {
            get
            {
                return m_MqaDeviceOverriden;
            }
            set
            {
                m_MqaDeviceOverriden = value;
            }
        }

        public bool IsCertifiedDevice
        {
            get
            {
                return m_IsCertifiedDevice;
            }
            set
            {
                m_IsCertifiedDevice = value;
            }
        }

        public bool ShowAsioOpenControlPanel
        {
            get
            {
                return m_ShowAsioOpenControlPanel;
            }
            set
            {
              m_ShowAsioOpenControlPanel=value;  
            }
        }

        /// <summary>
        /// Wraps openAsioControlPanel in a CommandHandler so the view can bind a control to it,
        /// creating it lazily once.
        /// </summary>
        public ICommand OpenAsioControlPanel
        {
            get
            {
                if (openAsioControlPanelCmd == null)
                {
                    openAsioControlPanelCmd = new CommandHandler(() => openAsioControlPanel(), true);
                }
                return openAsioControlPanelCmd;
            }
        }

        /// <summary>
        /// Needs both the controller and its settings object, and does nothing if either one is
        /// null.
        /// </summary>
        unsafe public void showPwaPopup() {
            if (m_controller!=null) {
                AudioSettingsController* ctrl=(AudioSettingsController *)m_controller;
                 Settings.Audio* settings=ctrl->settings;
                if (settings==null) {
                }
                else {
                    settings->showPwaPopup();
                }
          }
        }

        /// <summary>
        /// Forwards to the controller unchanged when one is attached.
        /// </summary>
        unsafe public void setMiniPlayerToTech() {
            if (m_controller!=null) {
                AudioSettingsController* ctrl=(AudioSettingsController *)m_controller;
                ctrl->setMiniPlayerToTech();
            }
        }

        /// <summary>
        /// Private target of the OpenAsioControlPanel command. Like the public actions, it drops
        /// the request once close has run.
        /// </summary>
        unsafe private void openAsioControlPanel()
        {
            if (m_controller != null)
            {
                AudioSettingsController* ctrl = (AudioSettingsController*)m_controller;
                ctrl->onOpenAsioControlPanel();
            }
        }

        /// <summary>
        /// One row of a device rate list: a display name, an availability flag and a FullList
        /// string, all plain stored values.
        /// </summary>
        public class Rate
        {
            string m_Name;
            bool m_Available;
            string m_FullList;
            public string Name
            {
                get
                {
                    return m_Name;
                }
                set
                {
                    m_Name = value;
                }
            }

            public bool Available 
            {
                get
                {
                    return m_Available;
                }
                set
                {
                    m_Available = value;
                }
            }

            public string FullList
            {
                get
                {
                    return m_FullList;
                }
                set
                {
                    m_FullList = value;
                }
            }

        }
 
    }
 
}
