/*
 * Shows a static information layout; InitView does nothing, and no view is made when there is no
 * container.
 */
using Android.App;
using Android.OS;
using Android.Views;

namespace ListenCarefullyMono.AndroidApp
{
    public class NoiseCheckInformationFragment : Fragment
    {

        public NoiseCheckInformationFragment()
        {
        }

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if(container == null)
            {
            	return null;
			}
			
			// The inflated view is returned but not kept in a field.
			var root = inflater.Inflate(Resource.Layout.InformationFragment,container, false);
			InitView ();
			return root;			
		}
		
		
		private void InitView(){
			
		}
		
		
		
    }
}
