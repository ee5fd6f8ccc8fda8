using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorrovan.Streaming
{
    // Streaming services, numbered as their settings' ServiceId.
    public enum Service
    {
        qobuz,
        tidal,
        highResAudio
    }
}

namespace Lorrovan.View
{
public partial class OnboardingView
{
	private unsafe void syncFolder(object parameter)
	{
		SettingsFolderItem folder = parameter as SettingsFolderItem;
		if (m_controller != null && folder != null)
		{
			m_controller->syncFolder(folder.Path);
		}
		GC.KeepAlive(this);
	}

	public unsafe void AddFolder(string path)
	{
		if (m_controller != null) m_controller->addFolder(path);
		GC.KeepAlive(this);
	}

	public unsafe void RemoveFolder(SettingsFolderItem folder)
	{
		if (m_controller != null && folder != null) m_controller->removeFolder(folder);
		GC.KeepAlive(this);
	}

	public unsafe void OnboardingCompleted(bool productTourCompleted)
	{
		if (m_controller != null) m_controller->completed(productTourCompleted);
		GC.KeepAlive(this);
	}
}

// A library folder as the settings and the onboarding list it.
public class SettingsFolderItem
{
	public string Path { get; set; }
}

// A streaming service as the settings and the onboarding list it: its account and options.
public class SettingsService : INotifyPropertyChanged
{
	public SettingsService(int serviceId)
	{
		ServiceId = serviceId;
	}

	public int ServiceId { get; }

	public string Name { get; set; }

	public bool IsLogging { get; set; }

	public bool IsConnected { get; set; }

	public string ConnectedState { get; set; }

	public string UserName { get; set; }

	public List<string> SelectableQualities { get; set; }

	public int SelectedQuality { get; set; }

	public bool Autoplay { get; set; }

	public bool Editorial { get; set; }

	public event PropertyChangedEventHandler PropertyChanged;

	public void NotifyPropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
}

namespace Lorrovan.Application
{
public partial class LorrovanController
{
	// The first-start setup's view (library folders, streaming accounts, product tour).
	public Lorrovan.View.OnboardingView onboardingView { get; set; }
}
}

namespace Lorrovan.Controller
{
    // Drives the first-start setup: the folders chosen are scanned into the library when the setup
    // is finished; the streaming accounts are those of the Streaming settings.
    public unsafe struct OnboardingController
    {
        // Acts on the streaming services chosen during the setup.
        public struct Callback
        {
            public Lorrovan.Settings.Streaming* streaming;

            public void loginService(Lorrovan.Streaming.Service service) { Lorrovan.Settings.Streaming.login(streaming, service); }
            public void logoutService(Lorrovan.Streaming.Service service, bool silent) { Lorrovan.Settings.Streaming.logout(streaming, service, silent); }
            public void selectQuality(Lorrovan.Streaming.Service service, int quality, bool silent) { Lorrovan.Settings.Streaming.setServiceQuality(streaming, service, quality, silent); }
            public void getVoucher(Lorrovan.Streaming.Service service) { Lorrovan.Settings.Streaming.getVoucher(streaming, service); }
            public void setEditorial(Lorrovan.Streaming.Service service, bool editorial) { Lorrovan.Settings.Streaming.setEditorial(streaming, service, editorial); }
        }

        Callback m_callback;
        LorrovanControllerImpl* m_impl;
        Data.LibraryDatabase* m_db;
        Lorrovan.Settings.Local* m_local;
        GCHandle m_view;

        // impl is null when the setup runs without the application.
        public static OnboardingController* Create(LorrovanControllerImpl* impl, Data.LibraryDatabase* db, Lorrovan.Settings.Local* local, Lorrovan.Settings.Streaming* streaming)
        {
            OnboardingController* c = (OnboardingController*)NativeMemory.AllocZeroed((nuint)sizeof(OnboardingController));
            c->m_impl = impl;
            c->m_db = db;
            c->m_local = local;
            c->m_callback.streaming = streaming;
            c->m_view = GCHandle.Alloc(new View.OnboardingView(c) { Folders = new ObservableCollection<View.SettingsFolderItem>(), Services = streaming->services() });
            return c;
        }

        public static void Delete(OnboardingController* c)
        {
            c->view().close();
            c->m_view.Free();
            NativeMemory.Free(c);
        }

        public View.OnboardingView view()
        {
            return (View.OnboardingView)m_view.Target;
        }

        public Callback* callback()
        {
            return (Callback*)Unsafe.AsPointer(ref m_callback);
        }

        // The setup opens on a library without folder, until it has been finished once.
        public static bool needed(Data.LibraryDatabase* db)
        {
            return !db->setting("OnboardingCompleted", false) && db->folders().Count == 0;
        }

        public void addFolder(string path)
        {
            foreach (View.SettingsFolderItem folder in view().Folders) if (folder.Path == path) return;
            view().Folders.Add(new View.SettingsFolderItem { Path = path });
        }

        public void removeFolder(View.SettingsFolderItem folder)
        {
            view().Folders.Remove(folder);
        }

        // Scans the folder into the library now.
        public void syncFolder(string path)
        {
            m_local->addFolder(path);
        }

        // Scans the folders chosen into the library and closes the setup for good; a product tour started
        // again later finishes without adding them again.
        public void completed(bool productTourCompleted)
        {
            foreach (View.SettingsFolderItem folder in view().Folders) m_local->addFolder(folder.Path);
            view().Folders.Clear();
            m_db->setSetting("OnboardingCompleted", true);
            if (m_impl != null) closeSetup(m_impl, view());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void closeSetup(LorrovanControllerImpl* impl, View.OnboardingView view)
        {
            view.ClosePopup?.Invoke();
            impl->libraryChanged();
        }
    }
}
