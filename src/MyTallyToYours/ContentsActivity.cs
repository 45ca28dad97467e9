/*
 * Shows the content of one tutorial subtopic. It reads the group and child positions passed in the
 * starting intent and turns them into a 1-based "group.child" key. It takes the window title from
 * the matching module in tutorial.xml and collects the matching sub elements from contents.xml
 * into a flat list of Contents entries. Each sub element yields one text entry followed by one
 * entry per img child. LoadContents must run before the adapter is built, because the adapter is
 * given the static ListContents it fills.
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
using Android.Webkit;
using Android.Widget;

using System.Xml.Linq;

namespace MyTallyToYours
{
	[Activity(Label = "Contents")]			
	public class ContentsActivity : Activity
	{
		/// <summary>
		/// Zero-based positions of the tapped tutorial row; each falls back to 0 when its extra is
		/// absent.
		/// </summary>
		int GroupPosition, ChildPosition;

		ListView myList;

		/// <summary>
		/// Static, so the last loaded list stays reachable after this activity is gone and is
		/// replaced on each load.
		/// </summary>
		public static List<Contents> ListContents { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			GroupPosition = Intent.GetIntExtra("gp", 0);
			ChildPosition = Intent.GetIntExtra("cp", 0);

			SetContentView(Resource.Layout.contents);
			LoadContents();
			myList = FindViewById<ListView>(Resource.Id.lstViewContent);
			myList.Adapter = new ContentsListAdapter(ListContents);
		}

		private void LoadContents()
		{
			// Example: group 0, child 2 gives "1.3", which is compared with the id attribute of
			// each Item in contents.xml.
			String pos = (GroupPosition + 1) + "." + (ChildPosition + 1);
			AssetManager assets = this.Assets;

			XElement subtopicList = XElement.Load(assets.Open("tutorial.xml"));
			// Main ids are 1-based, so group 0 matches id 1; if no Main matches, FirstOrDefault
			// returns null and reading its title throws.
			String moduleTitle = subtopicList.Descendants("Main").FirstOrDefault(el => (int)el.Attribute("id") == GroupPosition + 1).Attribute("title").Value;
			this.Title = moduleTitle;

			XElement contentList = XElement.Load(assets.Open("contents.xml"));
			IEnumerable<XElement> element = contentList.Elements("Item").Elements("sub").Where(el => (string)el.Parent.Attribute("id") == pos);

			List<Contents> listcontents = new List<Contents>();
			foreach (XElement elt in element)
			{
				String heading = elt.Attribute("title").Value;
				String contents = elt.Value;
				String imageurl = null;
				String imgname = null;
				String imgdesc = null;

				listcontents.Add(new Contents { Heading = heading, Content = contents });

				IEnumerable<XElement> imgels = elt.Elements("img");
				foreach (XElement img in imgels)
				{
					imageurl = img.Attribute("src").Value;
					imgname = img.Attribute("name").Value;
					imgdesc = img.Attribute("desc").Value;
					// Image entries have no Heading; the adapter uses their ImageUrl to show the
					// picture in place of the heading.
					listcontents.Add(new Contents { Content = "Screenshot " + imgname + " : " + imgdesc, ImageUrl = imageurl }); 
				}
			}
			ListContents = listcontents;
		}
	}
}
