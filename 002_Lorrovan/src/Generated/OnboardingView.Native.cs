using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Lorrovan.Streaming
{
    // Streaming services, numbered as their settings' ServiceId.
    public enum Service
    {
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
}

// A library folder as the settings and the onboarding list it.
public class SettingsFolderItem
{
	public string Path { get; set; }
}

// A streaming service as the settings and the onboarding list it.
public class SettingsService : INotifyPropertyChanged
{
	public SettingsService(int serviceId)
	{
		ServiceId = serviceId;
	}

	public int ServiceId { get; }

	public bool IsLogging { get; set; }

	public event PropertyChangedEventHandler PropertyChanged;

	public void NotifyPropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
}

namespace Lorrovan.Controller
{
    // Drives the first-start setup: library folders and streaming logins.
    public unsafe struct OnboardingController
    {
        // Acts on the streaming services chosen during the setup.
        public struct Callback
        {
            public void loginService(Lorrovan.Streaming.Service service) { }
            public void logoutService(Lorrovan.Streaming.Service service, bool silent) { }
            public void selectQuality(Lorrovan.Streaming.Service service, int quality, bool silent) { }
            public void getVoucher(Lorrovan.Streaming.Service service) { }
            public void setEditorial(Lorrovan.Streaming.Service service, bool silent) { }
        }

        Callback* m_callback;

        public Callback* callback()
        {
            return m_callback;
        }

        public void syncFolder(string path)
        {
        }
    }
}
