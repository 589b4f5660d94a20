/*
 * Lets fragments push their action bar title to the hosting activity.
 */
namespace ListenCarefullyMono.AndroidApp
{
    public interface IActionBar
    {
		void SetActionbarTitle(string title);
    }
}
