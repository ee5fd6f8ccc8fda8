/*
 * Keeps one shared instance, built by the static initializer, whose public settings field stays
 * null until other code assigns an ApplicationSettingsBase to it.
 */
using System;
using System.Configuration;

namespace xplatform
{
    internal class WpfSettings
    {
        public ApplicationSettingsBase settings;

        private static readonly WpfSettings m_instance = new WpfSettings();
        private WpfSettings(WpfSettings other) { throw new System.InvalidOperationException("singleton cannot be copy-constructed"); }
        private WpfSettings() { }
        public static WpfSettings Instance { get { return m_instance; } }
    }
}
