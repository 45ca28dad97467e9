/*
 * Tutorial tab. It builds module headers from the Main elements in tutorial.xml and numbered
 * subtopic lines from their Item descendants, then shows them in an expandable list. Tapping a
 * subtopic opens ContentsActivity with the tapped group and child positions. ContentsActivity
 * rebuilds the "module.subtopic" key from those positions, so the order of Main and Item elements
 * here has to line up with the ids in contents.xml. As on the course tab, expanding one group
 * collapses the previous one.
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
	public class TutorialFragment : Fragment
	{
		ExpandableListAdapter listAdapter;

		ExpandableListView expListView;

		List<string> listDataHeader;

		Dictionary<string, List<string>> listDataChild;

		public override View OnCreateView(LayoutInflater inflater,	ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.tutorial, container, false);
			expListView = view.FindViewById<ExpandableListView>(Resource.Id.lvExp);
			FnGetListData();
			
			listAdapter = new ExpandableListAdapter(this.Activity, listDataHeader, listDataChild);

			expListView.SetAdapter(listAdapter);

			FnClickEvents();
			return view;
		}

		/// <summary>
		/// -1 until a group is first expanded.
		/// </summary>
		private int previousGroup = -1;

		private void FnClickEvents()
		{
			// Positions are zero-based; ContentsActivity adds 1 to each to form its lookup key.
			expListView.ChildClick += (object sender, ExpandableListView.ChildClickEventArgs e) =>
			{
				Intent intent = new Intent(this.Activity, typeof(ContentsActivity));
				intent.PutExtra("gp", e.GroupPosition);
				intent.PutExtra("cp", e.ChildPosition);
				StartActivity(intent);
			};

			expListView.GroupExpand += (object sender, ExpandableListView.GroupExpandEventArgs e) =>
			{
				// Collapses the earlier group only when a different one opens.
				if (e.GroupPosition != previousGroup)
				{
					expListView.CollapseGroup(previousGroup);
				}
				previousGroup = e.GroupPosition;
			};

			expListView.GroupCollapse += (object sender, ExpandableListView.GroupCollapseEventArgs e) =>
			{
			};
		}

		private void FnGetListData()
		{
			listDataHeader = new List<string>();
			listDataChild = new Dictionary<string, List<string>>();
			AssetManager assets = this.Activity.Assets;
			XElement contentList = XElement.Load(assets.Open("tutorial.xml"));
			IEnumerable<XElement> elements = contentList.Descendants("Main");
			string strMainheading = string.Empty;
			int count = 0;

			foreach (XElement elt in elements)
			{
				strMainheading = elt.Attribute("title").Value;
				listDataHeader.Add(strMainheading); //List of Module is Module heading

				List<string> strSubHeadList = new List<string>();
				IEnumerable<XElement> subelements = elt.Descendants("Item");
				foreach (XElement subitem in subelements)
				{
					// listDataHeader.Count already counts the current module, so it is that
					// module's 1-based number; for example, the third item of the second module
					// gives "2.3 ".
					string sno = listDataHeader.Count + "." + (strSubHeadList.Count + 1) + " ";
					strSubHeadList.Add(sno + subitem.Value); //Module heading Subtitles
				}

				// count matches the index of the header just added, which keeps each module paired
				// with its own subtopics.
				listDataChild.Add(listDataHeader[count++], strSubHeadList);
			}
		}
	}
}
