/*
 * Runs the control's spinning storyboard only while it is visible. The storyboard comes from the
 * resources that InitializeComponent loads. It starts on load if visible, stops on unload, and
 * starts or stops as visibility changes. Passing true makes each Begin controllable, which
 * Stop(this) relies on.
 */
using Microsoft.Identity.Client;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media.Animation;

namespace Lorrovan.Controls
{
    public partial class AUDLogoProgressIndicator
    {
        public AUDLogoProgressIndicator()
        {
            InitializeComponent();

            _spin = (Storyboard)Resources["SpinStoryboard"];

            this.Loaded += (_, _) => { if (IsVisible) _spin.Begin(this, true); };
            this.Unloaded += (_, _) => _spin.Stop(this);
            this.IsVisibleChanged += (_, e) =>
            {
                if ((bool)e.NewValue) _spin.Begin(this, true);
                else _spin.Stop(this);
            };
        }

        private readonly Storyboard _spin;
    }
}
