/*
 * Launcher activity that puts the action bar into tab mode with four tabs, each of which shows one
 * fragment in fragment_container. The fragments are created once and kept in _fragments, and a
 * tab's position indexes that array. The selected tab index is saved in OnSaveInstanceState and
 * restored in OnCreate once the tabs exist. Tapping the txtDevelopedAt text opens a web page.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using System.Resources;

namespace MyTallyToYours
{
    [Activity(Label = "@string/ApplicationName", MainLauncher = true, Icon = "@drawable/logo")]
    public class MainActivity : Activity
    {
        static readonly string Tag = "MyTallyToYours";
        Fragment[] _fragments;
        int selected_tab;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;
			SetContentView(Resource.Layout.ActMain);
			// Array order is what tab positions map to: the first tab added shows AboutFragment,
			// the second CoursesFragment, the third TutorialFragment and the fourth
			// VideosFragment, whatever the label strings say.
			_fragments = new Fragment[]
			{
				new AboutFragment(),
				new CoursesFragment(),
				new TutorialFragment(),
				new VideosFragment()
			};
			AddTabToActionBar(Resource.String.abTab2, Resource.Drawable.stopwatch);
			AddTabToActionBar(Resource.String.abTab1, Resource.Drawable.course);
			AddTabToActionBar(Resource.String.abTab4, Resource.Drawable.text);
			AddTabToActionBar(Resource.String.abTab3, Resource.Drawable.video);

			// The bundle is null on a fresh start, and the first tab added then stays selected.
			if (bundle != null)
			{
				selected_tab = bundle.GetInt("selected_tab", 0);
				// This must come after the tabs are added so the saved index refers to an existing
				// tab.
				ActionBar.SetSelectedNavigationItem(selected_tab);
				Log.Debug(GetType().FullName, "selected tab was " + selected_tab);
			}
			TextView msg = FindViewById<TextView>(Resource.Id.txtDevelopedAt);
			msg.Click += txtDevelopedAt_Click;
		}

		void txtDevelopedAt_Click(object sender, EventArgs e)
		{
			var uri = Android.Net.Uri.Parse("http://www.developer.example");
			// ActionView lets Android choose an app that can show the page.
			var intent = new Intent(Intent.ActionView, uri);
			StartActivity(intent);
		}

		void AddTabToActionBar(int labelResourceId, int iconResourceId)
		{
			ActionBar.Tab tab = ActionBar.NewTab()
				.SetText(labelResourceId)
				.SetIcon(iconResourceId);
			// Every tab shares one handler, which tells tabs apart by their position.
			tab.TabSelected += TabOnTabSelected;
			ActionBar.AddTab(tab);
		}

		void TabOnTabSelected(object sender, ActionBar.TabEventArgs tabEventArgs)
		{
			var tab = (ActionBar.Tab)sender;
			Log.Debug(Tag, "The tab {0} has been selected.", tab.Text);
			Fragment fragment = _fragments [tab.Position];
			// The action bar supplies and commits this transaction, so no Commit call is needed
			// here.
			tabEventArgs.FragmentTransaction.Replace(Resource.Id.fragment_container, fragment);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			Log.Debug (GetType ().FullName, "Saving state tab selected " + ActionBar.SelectedNavigationIndex);
			// Saved under the same key that OnCreate reads back.
			outState.PutInt ("selected_tab", ActionBar.SelectedNavigationIndex);
			base.OnSaveInstanceState (outState);
		}
    }
}
