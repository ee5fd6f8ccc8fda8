/*
 * Three popup controllers live in unmanaged memory from NativeMemory, and each reaches its managed
 * objects (view, callbacks, device list) through GCHandles so the struct can be passed around by
 * pointer. Each Create must be paired with its Delete, which closes the view, frees each handle it
 * allocated and then the memory. ModalPopupController fills its view on show, keeps the button
 * callback and link, and on buttonPressed closes the popup before calling the callback.
 * AudioDeviceSelectionController keeps the uid of the device that plays, hands each choice to the
 * settings and the playback, and refills its view through reload. AudioVolumeSettingsController
 * reads and writes the audio settings and registers its reload as a settings listener, so its view
 * is refreshed after each change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Stubs.AudioDevices;

namespace Lorrovan.Controller.Popup
{
    // The in-window modal popup: fills its view, and hands the pressed button to whoever asked for the popup.
    public unsafe struct ModalPopupController
    {
        /// <summary>
        /// Each view is given the controller pointer, so the struct must stay at its native
        /// address; the handles keep the managed objects alive while only unmanaged memory refers
        /// to them.
        /// </summary>
        GCHandle m_view;
        GCHandle m_fieldsChanged;
        GCHandle m_onButton;
        GCHandle m_link;

        // fieldsChanged tells the window that the popup's fields (and whether it is open) changed.
        public static ModalPopupController* Create(Action fieldsChanged)
        {
            // AllocZeroed starts every field at its default, and all four handles are allocated
            // before the pointer is returned.
            ModalPopupController* c = (ModalPopupController*)NativeMemory.AllocZeroed((nuint)sizeof(ModalPopupController));
            c->m_view = GCHandle.Alloc(new View.ModalPopupView(c));
            c->m_fieldsChanged = GCHandle.Alloc(fieldsChanged);
            // The handle is allocated with a null target so that show and close only set its
            // Target; Delete frees it either way.
            c->m_onButton = GCHandle.Alloc(null);
            c->m_link = GCHandle.Alloc(null);
            return c;
        }

        public static void Delete(ModalPopupController* c)
        {
            // The view is closed before m_view is freed, because view() reads m_view.Target.
            c->view().close();
            c->m_view.Free();
            c->m_fieldsChanged.Free();
            c->m_onButton.Free();
            c->m_link.Free();
            NativeMemory.Free(c);
        }

        public View.ModalPopupView view()
        {
            return (View.ModalPopupView)m_view.Target;
        }

        // Text of the core's resources (null before the application has given them).
        public static string text(string key)
        {
            return Lorrovan.Common.LocalizedRm.Instance.rm?.GetString(key);
        }

        // Shows a popup. Once a button is pressed the popup closes and onButton gets the button's index
        // and the popup's text: what was typed, or the model chosen for a certified device.
        // link is the page the popup's link opens.
        public void show(View.ModalPopupView.Type type, string title, string message, IList<string> buttons, Action<int, string> onButton, string link = null)
        {
            View.ModalPopupView v = view();
            v.ViewType = type;
            v.Title = title;
            v.Message = message;
            // Only htmlAlert passes the message as HTML; every other type sets HtmlMessage to
            // null.
            v.HtmlMessage = type == View.ModalPopupView.Type.htmlAlert ? message : null;
            // The buttons are copied into a new list, so later changes to the caller's list do not
            // reach the popup.
            v.Buttons = new Collection<string>(new List<string>(buttons));
            // These lines reset what a previous popup left behind: typed text, chosen model, and
            // progress, which starts indeterminate at zero with the bar shown only for
            // progressOperation.
            v.InputText = "";
            v.DeviceSelectModelRequest = null;
            v.progressShowBar = type == View.ModalPopupView.Type.progressOperation;
            v.progressIsIndeterminate = true;
            v.progressPercent = 0;
            v.progressCurrentText = "";
            v.IsOpen = true;
            // Each show replaces the callback, so a popup shown over an open one drops the earlier
            // callback without calling it.
            m_onButton.Target = onButton;
            m_link.Target = link;
            changed();
        }

        public void showAlert(string title, string message)
        {
            // With a null callback, pressing OK only closes the popup.
            show(View.ModalPopupView.Type.alert, title, message, new[] { text("OkButton") }, null);
        }

        // Progress of a progressOperation popup, shown until the core closes it; a negative percent has no known end.
        public void updateProgress(double percent, string currentText)
        {
            View.ModalPopupView v = view();
            // A percent of -1 gives an indeterminate bar with progressPercent 0, while 42 gives a
            // determinate bar at 42.
            v.progressIsIndeterminate = percent < 0;
            v.progressPercent = Math.Max(percent, 0);
            v.progressCurrentText = currentText;
            changed();
        }

        public void close()
        {
            view().IsOpen = false;
            m_onButton.Target = null;
            changed();
        }

        public void buttonPressed(int index)
        {
            View.ModalPopupView v = view();
            // The text is read before close; a certifiedDevice popup gives the chosen model, which
            // stays null if none was picked after show, and any other popup gives the typed text.
            string text = v.ViewType == View.ModalPopupView.Type.certifiedDevice ? v.DeviceSelectModelRequest : v.InputText;
            // The callback is taken before close clears m_onButton, and it runs after close, so a
            // popup it shows is not closed by this press.
            Action<int, string> onButton = (Action<int, string>)m_onButton.Target;
            close();
            onButton?.Invoke(index, text);
        }

        public void linkToURL()
        {
            // This opens the link given to the latest show, which is null when that call passed
            // none.
            AppController.openUrl((string)m_link.Target);
        }

        public void deviceSelectModel(ulong index)
        {
            View.ModalPopupView v = view();
            // The index is cast to int and must lie within DeviceModels.
            v.DeviceSelectModelRequest = v.DeviceModels[(int)index];
            changed();
        }

        void changed()
        {
            // An empty property name tells the view that all of its properties changed; the
            // window's callback runs after that.
            view().NotifyPropertyChanged(string.Empty);
            ((Action)m_fieldsChanged.Target)();
        }
    }

    // The audio device popup: the devices of the chosen local engine, the network renderers
    // found on the chosen network interface, and which device plays.
    public unsafe struct AudioDeviceSelectionController
    {
        GCHandle m_view;
        GCHandle m_devices;
        GCHandle m_active;
        GCHandle m_openAudioSettings;
        ModalPopupController* m_popups;
        Settings.Audio* m_settings;
        Audio.PlaybackController* m_playback;
        ulong m_netInterface;

        /// <summary>
        /// A key's position in this array is the engine number stored under LocalAudioEngine, and
        /// reload marks the engine whose position equals it as selected.
        /// </summary>
        public static readonly string[] EngineNameKeys = { "SettingsAudioWinEngineWasapi", "SettingsAudioWinEngineKernel" };

        // The device chosen last (kept in the settings) is handed to the playback's output.
        public static AudioDeviceSelectionController* Create(ModalPopupController* popups, Settings.Audio* settings, Audio.PlaybackController* playback, Action openAudioSettings)
        {
            AudioDeviceSelectionController* c = (AudioDeviceSelectionController*)NativeMemory.AllocZeroed((nuint)sizeof(AudioDeviceSelectionController));
            DeviceList devices = new DeviceList();
            c->m_view = GCHandle.Alloc(new View.AudioDeviceSelectionView(c));
            c->m_devices = GCHandle.Alloc(devices);
            // The first local device is the default, so Local must hold at least one device.
            c->m_active = GCHandle.Alloc(devices.Local[0].Uid);
            c->m_openAudioSettings = GCHandle.Alloc(openAudioSettings);
            c->m_popups = popups;
            c->m_settings = settings;
            c->m_playback = playback;
            string stored = settings->get<string>("OutputDevice");
            // The stored uid is used only if it is still among the local devices; otherwise the
            // first local device stays active.
            if (devices.Local.Exists(d => d.Uid == stored)) c->m_active.Target = stored;
            // The playback gets its device before the view is filled for the first time.
            playback->selectDevice(c->activeDevice(), c->activeDeviceInfo().Name);
            c->reload();
            return c;
        }

        public static void Delete(AudioDeviceSelectionController* c)
        {
            c->view().close();
            c->m_view.Free();
            c->m_devices.Free();
            c->m_active.Free();
            c->m_openAudioSettings.Free();
            NativeMemory.Free(c);
        }

        public View.AudioDeviceSelectionView view()
        {
            return (View.AudioDeviceSelectionView)m_view.Target;
        }

        DeviceList devices()
        {
            return (DeviceList)m_devices.Target;
        }

        public bool isPlaying()
        {
            return m_playback->isPlaying();
        }

        // Uid of the device that plays.
        public string activeDevice()
        {
            return (string)m_active.Target;
        }

        public ulong localEngine()
        {
            return (ulong)m_settings->get<int>("LocalAudioEngine");
        }

        // The device that plays, as the device list describes it.
        public DeviceList.Device activeDeviceInfo()
        {
            string uid = activeDevice();
            // The search covers local devices, then network ones, and yields null when the uid is
            // no longer listed, which selectDevice handles with ?.
            return devices().Local.Concat(devices().Network).FirstOrDefault(d => d.Uid == uid);
        }

        // Fills the popup with the devices, engines and network interfaces known now.
        public void reload()
        {
            View.AudioDeviceSelectionView v = view();
            // The last argument of fill becomes each row's Type: 0 for local devices and 1 for
            // network devices.
            fill(v.LocalDevicesList, devices().Local, 0);
            fill(v.NetworkDevicesList, devices().Network, 1);
            v.LocalEnginesList.Clear();
            for (int i = 0; i < EngineNameKeys.Length; i++)
            {
                v.LocalEnginesList.Add(new View.AudioDeviceSelectionView.Engine { Name = ModalPopupController.text(EngineNameKeys[i]), Selected = (ulong)i == localEngine() });
            }
            v.NetworkInterfaces.Clear();
            foreach (string name in DeviceList.networkInterfaces()) v.NetworkInterfaces.Add(name);
            // The index is kept even when the interfaces change; for example, index 2 with two
            // interfaces leaves no interface selected.
            v.selectedNetworkInterface = m_netInterface < (ulong)v.NetworkInterfaces.Count ? v.NetworkInterfaces[(int)m_netInterface] : null;
            // The interface choice is offered only when there is more than one interface.
            v.CanSelectNetworkInterface = v.NetworkInterfaces.Count > 1;
            v.ShowNetworkList = true;
            v.ShowNetworkDevicesList = v.NetworkDevicesList.Count > 0;
            v.NotifyPropertyChanged(string.Empty);
        }

        void fill(ObservableCollection<View.AudioDeviceSelectionView.Device> list, List<DeviceList.Device> found, int type)
        {
            list.Clear();
            foreach (DeviceList.Device d in found)
            {
                list.Add(new View.AudioDeviceSelectionView.Device { Name = d.Name, Uid = d.Uid, Type = type, IsTheActiveOne = d.Uid == activeDevice() });
            }
        }

        // The chosen device becomes the playback's output; the audio settings' pages show it.
        public void selectDevice(string uid)
        {
            // The active uid is set first, because activeDeviceInfo and reload read it; the
            // settings are told of the change only after the view is refilled.
            m_active.Target = uid;
            m_settings->store("OutputDevice", uid);
            m_playback->selectDevice(uid, activeDeviceInfo()?.Name);
            reload();
            m_settings->changed();
        }

        public void selectLocalEngine(ulong index)
        {
            // The engine is stored before reload so that the engine list marks the new one; the
            // device lists are refilled as they are, not searched again.
            m_settings->setLocalAudioEngine(index);
            reload();
        }

        public void selectNetInterface(ulong index)
        {
            m_netInterface = index;
            rescanUpnp();
        }

        // Searches the network renderers again; when none answers, the popup says so.
        public void rescanUpnp()
        {
            devices().rescan(view().selectedNetworkInterface);
            reload();
            // The warning is set after reload, and only UpnpWarning is notified, because reload
            // has already notified all other properties.
            view().UpnpWarning = devices().Network.Count == 0 ? ModalPopupController.text("SettingsAudioNoNetworkDevice") : null;
            view().NotifyPropertyChanged("UpnpWarning");
        }

        public void showUpnpError()
        {
            // The alert's message is the warning left by the latest rescan, which is null if that
            // rescan found renderers.
            m_popups->showAlert(ModalPopupController.text("UpnpInitErrorTitle"), view().UpnpWarning);
        }

        public void openAudioSettings()
        {
            ((Action)m_openAudioSettings.Target)();
        }
    }

    // The volume popup: levelling, software volume, maximum level and the step of the volume buttons,
    // the same audio settings the detailed settings show.
    public unsafe struct AudioVolumeSettingsController
    {
        GCHandle m_view;
        GCHandle m_isPlaying;
        GCHandle m_openAudioSettings;
        GCHandle m_reload;
        Settings.Audio* m_settings;

        public static AudioVolumeSettingsController* Create(Settings.Audio* settings, Func<bool> isPlaying, Action openAudioSettings)
        {
            AudioVolumeSettingsController* c = (AudioVolumeSettingsController*)NativeMemory.AllocZeroed((nuint)sizeof(AudioVolumeSettingsController));
            c->m_view = GCHandle.Alloc(new View.AudioVolumeSettingsView(c));
            c->m_isPlaying = GCHandle.Alloc(isPlaying);
            c->m_openAudioSettings = GCHandle.Alloc(openAudioSettings);
            c->m_settings = settings;
            // The lambda rebuilds the pointer from p, so it calls reload on this native instance;
            // the delegate is kept in m_reload so that Delete can remove the same delegate.
            IntPtr p = (IntPtr)c;
            Action reload = () => ((AudioVolumeSettingsController*)p)->reload();
            c->m_reload = GCHandle.Alloc(reload);
            settings->addListener(reload);
            c->reload();
            return c;
        }

        public static void Delete(AudioVolumeSettingsController* c)
        {
            // The listener is removed first, so a later settings change cannot call reload on
            // memory that is then freed.
            c->m_settings->removeListener((Action)c->m_reload.Target);
            c->view().close();
            c->m_view.Free();
            c->m_isPlaying.Free();
            c->m_openAudioSettings.Free();
            c->m_reload.Free();
            NativeMemory.Free(c);
        }

        public View.AudioVolumeSettingsView view()
        {
            return (View.AudioVolumeSettingsView)m_view.Target;
        }

        public bool isPlaying()
        {
            return ((Func<bool>)m_isPlaying.Target)();
        }

        public Audio.ReplayGainNormalization levelingType()
        {
            return (Audio.ReplayGainNormalization)m_settings->get<uint>("VolumeLevelingType");
        }

        public bool useSwControl()
        {
            return m_settings->get<bool>("VolumeUseSwControl");
        }

        public double maxLevelPercent()
        {
            return m_settings->get<double>("VolumeMaxLevelPercent");
        }

        public double volumeStepInDb()
        {
            return m_settings->get<double>("VolumeStepInDb");
        }

        public void setLevelingType(Audio.ReplayGainNormalization type)
        {
            m_settings->set("VolumeLevelingType", (uint)type);
        }

        public void setUseSwControl(bool use)
        {
            m_settings->set("VolumeUseSwControl", use);
        }

        public void setMaxLevelPercent(double percent)
        {
            m_settings->set("VolumeMaxLevelPercent", percent);
        }

        public void increaseStep()
        {
            // Each press changes the volume by a fixed half decibel; the step shown in the popup
            // is not used here.
            m_settings->stepVolumeBy(0.5);
        }

        public void decreaseStep()
        {
            m_settings->stepVolumeBy(-0.5);
        }

        public void openAudioSettings()
        {
            ((Action)m_openAudioSettings.Target)();
        }

        public void reload()
        {
            View.AudioVolumeSettingsView v = view();
            // These controls are enabled only while nothing plays, and since reload runs on each
            // settings change, the flag is checked again then.
            v.VolumeCanUseSwControlAndNotPlaying = !isPlaying();
            // A step of 1.5 shows as "1.5 dB" and 2 as "2.0 dB", with the current culture's
            // decimal separator.
            v.VolumeStepInDb = volumeStepInDb().ToString("0.0") + " dB";
            v.NotifyPropertyChanged(string.Empty);
        }
    }
}
