// Stands in for the Android host: Android.Media (stream volumes, and a microphone that plays
// the launcher's --mic WAV file in real time).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Runtime;

namespace Android.Media
{
    public enum Stream { Music = 3 }
    [Flags] public enum VolumeNotificationFlags { ShowUi = 1 }
    public enum AudioSource { Mic = 1 }
    public enum ChannelIn { Mono = 16 }
    public enum Encoding { Pcm16bit = 2 }

    public class AudioManager : Java.Lang.Object
    {
        readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int> { [Stream.Music] = 11 };
        /// <summary>
        /// Fixed at 15 here, with Music starting at 11, where Android gives the device's values; a
        /// stream other than Music throws on reading its volume.
        /// </summary>
        public int GetStreamMaxVolume(Stream streamType) => 15;
        public int GetStreamVolume(Stream streamType) => volumes[streamType];

        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags)
        {
            index = Math.Max(0, Math.Min(GetStreamMaxVolume(streamType), index));
            if (index == GetStreamVolume(streamType)) return;
            volumes[streamType] = index;
            Phone.Current.Print($"volume {streamType.ToString().ToLowerInvariant()}: {index}/{GetStreamMaxVolume(streamType)}");
        }
    }

    /// <summary>Reads the --mic WAV file (looping; silence without one), returning no faster than the samples would arrive.</summary>
    public class AudioRecord : Java.Lang.Object
    {
        readonly short[] mic = Phone.Current.Mic;
        readonly int rate;
        readonly Stopwatch clock = new Stopwatch();
        long position, read;

        public AudioRecord(AudioSource audioSource, int sampleRateInHz, ChannelIn channelConfig, Encoding audioFormat, int bufferSizeInBytes) { rate = sampleRateInHz; }
        /// <summary>
        /// A fixed 1/25 s of 16-bit samples here (16000 Hz gives 1280 bytes), not a size from the
        /// hardware.
        /// </summary>
        public static int GetMinBufferSize(int sampleRateInHz, ChannelIn channelConfig, Encoding audioFormat) => sampleRateInHz / 25 * 2;
        bool recording;
        public void StartRecording() { recording = true; read = 0; clock.Restart(); }
        public void Stop() => recording = false;
        public void Release() => Stop();

        public int Read(short[] audioData, int offsetInShorts, int sizeInShorts)
        {
            if (!recording) return -3;
            for (int i = 0; i < sizeInShorts; i++)
                audioData[offsetInShorts + i] = mic == null || mic.Length == 0 ? (short)0 : mic[position++ % mic.Length];
            read += sizeInShorts;
            var wait = read * 1000 / rate - clock.ElapsedMilliseconds;
            if (wait > 0) Thread.Sleep((int)wait);
            return sizeInShorts;
        }
    }
}
