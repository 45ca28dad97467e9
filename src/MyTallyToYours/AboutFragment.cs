/*
 * Gives the fragment the about layout as its view, not attached to the container.
 */
using Android.App;
using Android.OS;
using Android.Views;

namespace MyTallyToYours
{
	public class AboutFragment : Fragment
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.about, container, false);
		}
	}
}
