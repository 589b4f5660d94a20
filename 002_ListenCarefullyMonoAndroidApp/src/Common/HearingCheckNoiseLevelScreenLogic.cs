/*
 * Connects a shared recorder to the noise level screen. Resume subscribes and starts the recorder;
 * Pause unsubscribes and stops it; Dispose pauses and then drops the screen. Each level arrives on
 * the recorder's thread and is posted to the captured context, where Display shows it unless the
 * screen has been dropped by then.
 */
using System;
using System.Threading;

namespace SoundCheckMono.Common
{
    /// <summary>
    /// Feeds the noise level step with the recorder's levels while it is shown. Levels are posted
    /// to the thread that made this object, the UI thread.
    /// </summary>
    public class HearingCheckNoiseLevelScreenLogic : IDisposable
    {
        IHearingCheckNoiseLevelScreen _screen;
        readonly VolumeMeterRecorder _recorder;
        readonly SynchronizationContext _uiContext;

        public HearingCheckNoiseLevelScreenLogic(IHearingCheckNoiseLevelScreen screen, VolumeMeterRecorder recorder)
        {
            _screen = screen;
            _recorder = recorder;
            // Captured when the object is built, so it must be built on a thread that has a
            // synchronization context; HandleLevelMeasured posts to it with no null check.
            _uiContext = SynchronizationContext.Current;
        }

        public void Resume()
        {
            _recorder.LevelMeasured += HandleLevelMeasured;
            _recorder.Start();
        }

        public void Pause()
        {
            _recorder.LevelMeasured -= HandleLevelMeasured;
            _recorder.Stop();
        }

        public void Dispose()
        {
            Pause();
            _screen = null;
        }

        void HandleLevelMeasured(float level)
        {
            _uiContext.Post(_ => Display(level), null);
        }

        void Display(float level)
        {
            // The field is read once into a local because Dispose may clear it while posts are
            // still queued; a post that runs after Dispose finds null and does nothing.
            var screen = _screen;
            if (screen == null)
            {
                return;
            }
            screen.DisplayCurrentLevel((int)level);
            screen.DisplayNoiseLevelCategory(NoiseLevels.CategoryFor(level));
            screen.DisplayNoiseLevelIsTooLoud(level > NoiseLevels.TooLoudForTest);
        }
    }
}
