/*
 * Passes the volume settings view's changes to its native controller: the ReplayGain normalization
 * type, software volume use, the maximum level as a percentage, step increases and decreases, and
 * opening audio settings.
 */
using System;

namespace Lorrovan.View
{
	public partial class AudioVolumeSettingsView
	{
		/// <summary>
		/// Answers false when there is no controller, so the view reads as not playing.
		/// </summary>
		unsafe private bool iAPlaying()
		{
			return m_controller != null && m_controller->isPlaying();
		}

		unsafe private void soundNormalizChanged( Lorrovan.Audio.ReplayGainNormalization type )
		{
			m_controller->setLevelingType( type );
		}

		unsafe private void soundSwVolumeChanged( bool use )
		{
			m_controller->setUseSwControl( use );
		}

		unsafe private void soundVolumeLimitChanged( double percent )
		{
			m_controller->setMaxLevelPercent( percent );
		}

		unsafe private void iAvolumeIncreaseStepInDb()
		{
			m_controller->increaseStep();
		}

		unsafe private void iAvolumeDecreaseStepInDb()
		{
			m_controller->decreaseStep();
		}

		unsafe private void iAopenAudioSettings()
		{
			m_controller->openAudioSettings();
		}
	}
}
