// Stands in for the audio output device (WASAPI/ASIO/network renderer) that plays the decoded audio.
// It takes the playing track's format, plays nothing, and moves a position clock in frames:
// in real time while playing (a timer), or by advance(frames) when driven directly.
using System;
using System.Diagnostics;
using System.Threading;

namespace Stubs.AudioOutput
{
    public class OutputDevice : IDisposable
    {
        public Action PositionChanged;
        public Action TrackEnded;

        uint m_sampleRate;
        ulong m_totalFrames;
        ulong m_position;
        bool m_playing;
        long m_lastTimestamp;
        readonly Timer m_timer;
        readonly SynchronizationContext m_context;

        // With realtimeClock the position moves with the time while playing; without, only advance() moves it.
        public OutputDevice(bool realtimeClock)
        {
            if (!realtimeClock) return;
            m_context = SynchronizationContext.Current;
            m_timer = new Timer(_ => { if (m_context != null) m_context.Post(__ => tick(), null); else tick(); }, null, 100, 100);
        }

        // The device of the device list that plays (its uid and name).
        public string DeviceUid { get; private set; } = "default";
        public string DeviceName { get; private set; }

        public void select(string uid, string name)
        {
            DeviceUid = uid;
            DeviceName = name;
        }

        public uint SampleRate => m_sampleRate;
        public int Channels { get; private set; }
        public int BitsPerSample { get; private set; }
        public ulong TotalFrames => m_totalFrames;
        public ulong Position => m_position;
        public bool IsPlaying => m_playing;

        public void open(uint sampleRate, int channels, int bitsPerSample, ulong totalFrames)
        {
            m_sampleRate = sampleRate;
            Channels = channels;
            BitsPerSample = bitsPerSample;
            m_totalFrames = totalFrames;
            m_position = 0;
            m_playing = false;
        }

        public void play()
        {
            m_lastTimestamp = Stopwatch.GetTimestamp();
            m_playing = true;
        }

        public void pause() { m_playing = false; }

        public void stop()
        {
            m_playing = false;
            m_position = 0;
        }

        public void seek(ulong frame) { m_position = Math.Min(frame, m_totalFrames); }

        // Moves the clock by the given number of frames; at the end of the track it stops and tells so.
        public void advance(ulong frames)
        {
            if (!m_playing) return;
            m_position = Math.Min(m_position + frames, m_totalFrames);
            PositionChanged?.Invoke();
            if (m_playing && m_position >= m_totalFrames)
            {
                m_playing = false;
                TrackEnded?.Invoke();
            }
        }

        void tick()
        {
            long now = Stopwatch.GetTimestamp();
            double seconds = (double)(now - m_lastTimestamp) / Stopwatch.Frequency;
            m_lastTimestamp = now;
            if (m_playing) advance((ulong)(seconds * m_sampleRate));
        }

        public void Dispose() { m_timer?.Dispose(); }
    }
}
