/*
 * Keeps one shared instance, built by the static initializer; its three ResourceManager fields
 * stay null until other code sets them.
 */
using System;
using System.Resources;

namespace Lorrovan.Common
{
    internal class LocalizedRm
    {
        public ResourceManager rm;
        public ResourceManager inAppHelpRm;
        public ResourceManager wpfRm;

        private static readonly LocalizedRm m_instance = new LocalizedRm();
        /// <summary>
        /// Always throws, so copying never yields a second instance.
        /// </summary>
        private LocalizedRm(LocalizedRm other) { throw new System.InvalidOperationException("singleton cannot be copy-constructed"); }
        private LocalizedRm() { }
        public static LocalizedRm Instance { get { return m_instance; } }
    }
}
