using System;
using System.Resources;
using Lorrovan.View;

namespace Lorrovan.Tests
{
    // The program's texts, read from its CoreResources (a ResourceManager of the assembly would read its WPF attributes).
    sealed class TestTexts : ResourceManager
    {
        /// <summary>
        /// Read by manifest name from the assembly that holds ModalPopupView.
        /// </summary>
        readonly ResourceSet m_set = new ResourceSet(typeof(ModalPopupView).Assembly.GetManifestResourceStream("Lorrovan.Resources.CoreResources.resources"));

        /// <summary>
        /// Only GetString is overridden; every text the core asks for by name comes from this set.
        /// </summary>
        public override string GetString(string name) { return m_set.GetString(name); }

        // Hands these texts to the core, as the controller's constructor does with the program's resources.
        public static TestTexts Use()
        {
            TestTexts texts = new TestTexts();
            Type localizedRm = typeof(ModalPopupView).Assembly.GetType("Lorrovan.Common.LocalizedRm");
            // Sets the field rm on the static Instance. This state is shared across the process,
            // which is why the assembly turns off parallel tests.
            localizedRm.GetField("rm").SetValue(localizedRm.GetProperty("Instance").GetValue(null), texts);
            return texts;
        }
    }
}
