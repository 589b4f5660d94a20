/*
 * Hosting activity contract: supplies the current test id, prepares emails, sends them.
 */
using SoundCheckMono.Common;

using Android.Support.V4;
using Android.Support.V4.App;

using Android.App;

namespace ListenCarefullyMono.AndroidApp
{
    public interface ITestResultParent
    {
        int GetCurrentTestId();

        void InitEmailResults(int testId);

        void EmailTest(int testId);
  
    }
}
