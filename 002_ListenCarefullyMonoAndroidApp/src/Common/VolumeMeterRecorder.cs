using System;
using System.Threading;
using Android.Media;

namespace SoundCheckMono.Common
{
    /// <summary>
    /// Reads the microphone through AudioRecord on a background thread and reports the sound
    /// level in dB for every buffer read.
    /// </summary>
    public class VolumeMeterRecorder
    {
        const int SampleRate = 44100;

        /// <summary>
        /// The level of a full-scale signal, where a phone microphone clips. A placeholder, not a
        /// calibration.
        /// </summary>
        public const float FullScaleLevel = 120f;

        public event Action<float> LevelMeasured;

        // Each recording loop runs while this is its own token, so a Stop and Start in quick
        // succession cannot leave two loops running.
        object _recording;

        public void Start()
        {
            if (_recording != null)
            {
                return;
            }
            var token = new object();
            _recording = token;
            new Thread(() => Record(token)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _recording = null;
        }

        void Record(object token)
        {
            // A tenth of a second a buffer.
            int size = Math.Max(AudioRecord.GetMinBufferSize(SampleRate, ChannelIn.Mono, Encoding.Pcm16bit), SampleRate / 10);
            var record = new AudioRecord(AudioSource.Mic, SampleRate, ChannelIn.Mono, Encoding.Pcm16bit, size * 2);
            var buffer = new short[size];
            record.StartRecording();
            while (_recording == token)
            {
                int read = record.Read(buffer, 0, buffer.Length);
                var handler = LevelMeasured;
                if (read > 0 && handler != null && _recording == token)
                {
                    handler(LevelFromSamples(buffer, read));
                }
            }
            record.Stop();
            record.Release();
        }

        /// <summary>
        /// The RMS level of 16-bit samples in dB, with a full-scale signal at FullScaleLevel;
        /// silence reads 0.
        /// </summary>
        public static float LevelFromSamples(short[] samples, int count)
        {
            double sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += (double)samples[i] * samples[i];
            }
            double rms = Math.Sqrt(sum / count);
            if (rms < 1)
            {
                return 0;
            }
            return (float)Math.Max(0, FullScaleLevel + 20 * Math.Log10(rms / 32768));
        }
    }
}
