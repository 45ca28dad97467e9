/*
 * Course tab. It reads courses.xml from assets and turns each Course into a "title (duration)"
 * header, with its Item descendants as numbered child lines. These are shown in an
 * ExpandableListView through ExpandableListAdapter. The data is loaded before the adapter is
 * created because the adapter keeps the header list and dictionary it is given. Expanding a group
 * collapses the one expanded before it, so at most one group stays open at a time.
 */
using System;
using System.Collections.Generic;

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
	public class CoursesFragment : Fragment
	{
		ExpandableListAdapter listAdapter;

		ExpandableListView expListView;

		List<string> listDataHeader;

		/// <summary>
		/// Keyed by the full header text, so two courses with the same title and duration would
		/// make Add throw.
		/// </summary>
		Dictionary<string, List<string>> listDataChild;

		public override View OnCreateView(LayoutInflater inflater,	ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.courses, container, false);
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
			expListView.ChildClick += (object sender, ExpandableListView.ChildClickEventArgs e) =>
			{
			};

			expListView.GroupExpand += (object sender, ExpandableListView.GroupExpandEventArgs e) =>
			{
				// Re-expanding the group already recorded skips the collapse; any other group
				// closes the earlier one first.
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
			XElement contentList = XElement.Load(assets.Open("courses.xml"));
			IEnumerable<XElement> elements = contentList.Descendants("Course");
			string strMainheading = string.Empty, strDuration = string.Empty;
			int count = 0;

			foreach (XElement elt in elements)
			{

				strMainheading = elt.Attribute("title").Value;
				strDuration = elt.Attribute("duration").Value;
				listDataHeader.Add(strMainheading + " (" + strDuration + ")"); //List of Course is Course heading

				List<string> strSubHeadList = new List<string>();
				IEnumerable<XElement> subelements = elt.Descendants("Item");
				foreach (XElement subitem in subelements)
				{
					// Numbering restarts for each course, giving "1. first", "2. second" and so
					// on.
					strSubHeadList.Add((strSubHeadList.Count + 1) + ". " + subitem.Value);//Course heading Subtitles
				}

				// count equals the index of the header added just above, which pairs each header
				// with its own child list.
				listDataChild.Add(listDataHeader[count++], strSubHeadList);
			}
		}
	}
}
