using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Lorrovan.View
{
	public partial class DetailedAudioSettingsView
	{
		// The stored settings as the controller pushed them, by property name.
		public readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

		/// <summary>
		/// Looks the value up under the calling property's name. It throws KeyNotFoundException if
		/// the controller has not pushed that name yet.
		/// </summary>
		object stored([CallerMemberName] string name = null)
		{
			return m_values[name];
		}

		string m_selectedTabName;

		// The tab shown: "computer", "loading", "dsp", "plugins", "upsampling", "volLevelling", "swVolume", "dacVolume" or "dacInput".
		public string SelectedTabName
		{
			get { return m_selectedTabName; }
			set { m_selectedTabName = value; }
		}

		public unsafe void recomputeAudioBufferMaxDuration()
		{
			if (m_controller != null)
				((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller)->recomputeBufferDuration();
		}

		public unsafe void audioVolumeDecreaseStep()
		{
			// With no controller, or when the settings come back null, the step is dropped. Each
			// call moves the volume by half a unit.
			var v = m_controller == null ? null : Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
			if (v != null) v->stepVolumeBy(-0.5);
		}

		public unsafe void audioVolumeIncreaseStep()
		{
			var v = m_controller == null ? null : Module1.settings((Lorrovan.Controller.Item.DetailedAudioSettingsController*)m_controller);
			if (v != null) v->stepVolumeBy(0.5);
		}

		// The DSP add-on is not part of this player: the built-in DSP and the plug-ins stay off.
		public bool DspOn
		{
			get { return false; }
		}

		public bool FxFiltersOn
		{
			// DspOn is always false, so && stops there and the dictionary is never read. A missing
			// "DspInternalDspOn" entry therefore cannot throw here.
			get { return DspOn && (bool)m_values["DspInternalDspOn"]; }
		}

		// The plug-in host has answered: it lists no plug-in.
		public bool VstListRetrieving
		{
			get { return false; }
		}

		public bool VstNone
		{
			// Reads the entry stored under "VstNone". The cast throws if that entry is not a boxed
			// bool.
			get { return (bool)stored(); }
		}

		public bool VstListAvailable
		{
			get { return !VstNone; }
		}
	}
}
