// Stands in for the Android host: Android.Media (stream volumes, and a microphone that plays
// the launcher's --mic WAV file in real time).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Runtime;

namespace Android.Media
{
    public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }
    [Flags] public enum VolumeNotificationFlags { ShowUi = 1, PlaySound = 4 }
    public enum AudioSource { Default = 0, Mic = 1 }
    public enum ChannelIn { Default = 1, Mono = 16, Stereo = 12 }
    public enum Encoding { Default = 1, Pcm16bit = 2, Pcm8bit = 3 }
    public enum RecordState { Stopped = 1, Recording = 3 }

    public class AudioManager : Java.Lang.Object
    {
        readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int> { [Stream.Music] = 11 };
        public int GetStreamMaxVolume(Stream streamType) => streamType == Stream.Music ? 15 : 7;
        public int GetStreamVolume(Stream streamType) => volumes.TryGetValue(streamType, out var v) ? v : 5;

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
        public static int GetMinBufferSize(int sampleRateInHz, ChannelIn channelConfig, Encoding audioFormat) => sampleRateInHz / 25 * 2;
        public RecordState RecordingState { get; private set; } = RecordState.Stopped;
        public void StartRecording() { RecordingState = RecordState.Recording; read = 0; clock.Restart(); }
        public void Stop() => RecordingState = RecordState.Stopped;
        public void Release() => Stop();

        public int Read(short[] audioData, int offsetInShorts, int sizeInShorts)
        {
            if (RecordingState != RecordState.Recording) return -3;
            for (int i = 0; i < sizeInShorts; i++)
                audioData[offsetInShorts + i] = mic == null || mic.Length == 0 ? (short)0 : mic[position++ % mic.Length];
            read += sizeInShorts;
            var wait = read * 1000 / rate - clock.ElapsedMilliseconds;
            if (wait > 0) Thread.Sleep((int)wait);
            return sizeInShorts;
        }
    }
}
