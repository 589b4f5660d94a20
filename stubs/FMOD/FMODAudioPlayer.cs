// Stand-in for the FMOD audio engine, which can't be had here. It keeps the engine's time for
// each tone and writes the tone to the console instead of sounding it.
using System;
using System.Diagnostics;
using System.Globalization;

namespace SoundCheckAudio
{
	public class FMODAudioPlayer
	{
		// Called by SystemUpdate once a tone has played to its end.
		public static Action toneDonePlaying;
		
		private Stopwatch clock = Stopwatch.StartNew();
		// The clock's time (ms) at which the tone in progress ends; -1 without one.
		private long toneEnd = -1;
		
		public void Initialize()
		{
		}
		
		public void SystemUpdate()
		{
			if (toneEnd >= 0 && !isPlaying())
			{
				toneEnd = -1;
				if (toneDonePlaying != null)
				{
					toneDonePlaying();
				}
			}
		}
		
		public bool isPlaying()
		{
			return clock.ElapsedMilliseconds < toneEnd;
		}
		
		public void stopTone()
		{
			toneEnd = -1;
		}
		
		public void PlayTone(int frequency, int pulses, int toneMs, int silenceMs, float level, int pan)
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "FMOD: tone {0} Hz level {1:0.000} pan {2}", frequency, level, pan));
			toneEnd = clock.ElapsedMilliseconds + pulses * (toneMs + silenceMs);
		}
	}
}
