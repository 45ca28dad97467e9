/*
 * Supplies group headers and child strings to an ExpandableListView. A group's children are found
 * by using the header at that position as the dictionary key, so every header needs an entry. Row
 * views are reused through convertView and are inflated from list_group or list_item only when
 * none is passed. OnGroupExpanded records the expanded group in previousGroup. GetGroupView checks
 * that value together with isExpanded to choose between the close and open icons.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace MyTallyToYours
{
	public partial class ExpandableListAdapter : BaseExpandableListAdapter
	{
		private Activity context;

		private List<string> listDataHeader; // Header Topics

		/// <summary>
		/// Lookups go through the header text, so a header's list is found only while its key
		/// matches the string in listDataHeader.
		/// </summary>
		private Dictionary<string, List<string>> listDataChild; // Key as Header, Value as Sub Topics

		private int previousGroup = -1;

		public ExpandableListAdapter(Activity context, List<string> listDataHeader, Dictionary<string, List<string>> listDataChild)
		{
			this.context = context;
			this.listDataHeader = listDataHeader;
			this.listDataChild = listDataChild;
		}

		public override bool IsChildSelectable(int groupPosition, int childPosition)
		{
			return true;
		}

		public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
		{
			// Two-step lookup: first the header at the group position, then the entry at the child
			// position in that header's list.
			return listDataChild[listDataHeader[groupPosition]][childPosition];
		}

		public override long GetChildId(int groupPosition, int childPosition)
		{
			// Positions serve as ids, in line with HasStableIds returning false.
			return childPosition; //SubTopic ID
		}

		public override View GetChildView(int groupPosition, int childPosition, bool isLastChild,
			View convertView, ViewGroup parent)
		{
			//generating Sub Topics			

			string childText = GetChild(groupPosition, childPosition).ToString();


			// Only inflate when there is no recycled row; otherwise the passed view is rebound.
			if (convertView == null)
			{
				LayoutInflater inflater = (LayoutInflater)context.
					GetSystemService(Context.LayoutInflaterService);
				convertView = inflater.Inflate(Resource.Layout.list_item, parent, false);
			}

			TextView txtListChild = convertView.FindViewById<TextView>(Resource.Id.lblListItem);
			txtListChild.Text = childText;

			return convertView;
		}
		public override int GetChildrenCount(int groupPosition)
		{
			// Throws if the header has no dictionary entry.
			return listDataChild[listDataHeader[groupPosition]].Count;
		}

		public override Java.Lang.Object GetGroup(int groupPosition)
		{
			return listDataHeader[groupPosition];
		}

		public override int GroupCount
		{
			get { return listDataHeader.Count; }
		}

		public override long GetGroupId(int groupPosition)
		{
			return groupPosition; //Header ID
		}

		public override bool HasStableIds
		{
			get { return false; }
		}

		public override void OnGroupExpanded(int groupPosition)
		{
			// Recorded before the base call so the next header redraw sees the expanded group.
			previousGroup = groupPosition;
			base.OnGroupExpanded(groupPosition);
		}

		public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
		{
			//generating Headers

			string headerTitle = (string)GetGroup(groupPosition);

			if (convertView == null)
			{
				LayoutInflater inflater = (LayoutInflater)context.
					GetSystemService(Context.LayoutInflaterService);
				convertView = inflater.Inflate(Resource.Layout.list_group, parent, false);
			}

			// Until some group has been expanded, previousGroup stays -1, so every header shows
			// the open icon.
			if ((previousGroup != -1) && (isExpanded))
			{
				convertView.FindViewById<ImageView>(Resource.Id.imgOpenClose).SetImageResource(Resource.Drawable.EW_Close);
			}
			else
			{
				convertView.FindViewById<ImageView>(Resource.Id.imgOpenClose).SetImageResource(Resource.Drawable.EW_Open);
			}

			TextView lblListHeader = convertView.FindViewById<TextView>(Resource.Id.lblListHeader);
			lblListHeader.Text = headerTitle;

			return convertView;
		}
	}
}
