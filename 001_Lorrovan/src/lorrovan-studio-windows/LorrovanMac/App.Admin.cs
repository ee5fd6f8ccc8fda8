using System.Security.Principal;
using System.Windows;

namespace Lorrovan;

public partial class App
{
    // The browser sign-in and the streaming logins fail when the application runs elevated: the user is warned.
    internal static void CheckNotRunAsAdministrator()
    {
        using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
        {
            if (!new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator))
            {
                return;
            }
        }
        MessageBox.Show(Lorrovan.Resources.CoreResources.AlertRunningAsAdminText, Lorrovan.Resources.CoreResources.AlertRunningAsAdminTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
    }
}
