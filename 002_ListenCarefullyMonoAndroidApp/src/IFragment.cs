namespace ListenCarefullyMono.AndroidApp
{
    public interface IFragment
    {
		// The title of every fragment gets set whenever it is attached.
		string GetActionbarTitle ();
    }
}
