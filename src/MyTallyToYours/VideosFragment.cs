/*
 * Video tab. It reads the title of each top-level Item in videoslist.xml into a list of Videos
 * entries that all use the same play icon. The list is shown with VideosListAdapter, and tapping a
 * row starts VideoViewActivity. LoadVideos fills the static ListVideos before the adapter is
 * created from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using System.Xml.Linq;

namespace MyTallyToYours
{
	public class VideosFragment : Fragment
	{
		ListView myList;

		public static List<Videos> ListVideos { get; private set; }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.videos, container, false);

			LoadVideos();
			myList = view.FindViewById<ListView>(Resource.Id.lstViewVideos);
			myList.Adapter = new VideosListAdapter(ListVideos);
			myList.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
			{
				Intent intent = new Intent(this.Activity, typeof(VideoViewActivity));
				// Sends a 1-based index, so the first row sends 1.
				intent.PutExtra("vidx", e.Position + 1);
				StartActivity(intent);
			};
			return view;
		}

		private void LoadVideos()
		{
			AssetManager assets = this.Activity.Assets;

			XElement contentList = XElement.Load(assets.Open("videoslist.xml"));
			// Only Item elements that are direct children of the root are read.
			IEnumerable<XElement> element = contentList.Elements("Item");

			List<Videos> listVids = new List<Videos>();
			foreach (XElement elt in element)
			{
				String name = elt.Attribute("title").Value;
				// Every entry gets the same asset path, so ImageManager decodes the icon once and
				// shares it.
				listVids.Add(new Videos { Name = name, ImageUrl = "images/play1.png" });
			}
			ListVideos = listVids;
		}
	}
}
