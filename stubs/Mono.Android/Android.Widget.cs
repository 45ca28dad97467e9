// Stands in for Mono.Android's Android.Widget: text, pictures, lists, expandable lists and the video view
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public string Text { get; set; }
	}

	public class ImageView : View
	{
		internal string Picture;

		public void SetImageResource(int resId)
		{
			Picture = Host.Name("Drawable", resId);
		}

		public void SetImageDrawable(Drawable drawable)
		{
			Picture = "picture from the assets, " + drawable.Bytes.Length + " bytes";
		}
	}

	public abstract class AdapterView : ViewGroup
	{
		public class ItemClickEventArgs : EventArgs
		{
			public int Position { get; internal set; }
		}
	}

	public class ListView : AdapterView
	{
		public BaseAdapter Adapter { get; set; }

		public event EventHandler<ItemClickEventArgs> ItemClick;

		internal void Tap(int position)
		{
			ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
		}
	}

	public abstract class BaseAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
	}

	public abstract class BaseExpandableListAdapter : Java.Lang.Object
	{
		public abstract int GroupCount { get; }

		public abstract bool HasStableIds { get; }

		public abstract int GetChildrenCount(int groupPosition);

		public abstract Java.Lang.Object GetGroup(int groupPosition);

		public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);

		public abstract long GetGroupId(int groupPosition);

		public abstract long GetChildId(int groupPosition, int childPosition);

		public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

		public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

		public abstract bool IsChildSelectable(int groupPosition, int childPosition);

		public virtual void OnGroupExpanded(int groupPosition)
		{
		}

		public virtual void OnGroupCollapsed(int groupPosition)
		{
		}
	}

	public class ExpandableListView : AdapterView
	{
		internal BaseExpandableListAdapter Adapter;
		internal readonly HashSet<int> Expanded = new HashSet<int>();

		public event EventHandler<ChildClickEventArgs> ChildClick;
		public event EventHandler<GroupExpandEventArgs> GroupExpand;
		public event EventHandler<GroupCollapseEventArgs> GroupCollapse;

		public void SetAdapter(BaseExpandableListAdapter adapter)
		{
			Adapter = adapter;
		}

		public bool ExpandGroup(int groupPos)
		{
			if (!Expanded.Add(groupPos))
			{
				return false;
			}
			Adapter.OnGroupExpanded(groupPos);
			GroupExpand?.Invoke(this, new GroupExpandEventArgs { GroupPosition = groupPos });
			return true;
		}

		public bool CollapseGroup(int groupPos)
		{
			if (!Expanded.Remove(groupPos))
			{
				return false;
			}
			Adapter.OnGroupCollapsed(groupPos);
			GroupCollapse?.Invoke(this, new GroupCollapseEventArgs { GroupPosition = groupPos });
			return true;
		}

		internal void TapGroup(int groupPos)
		{
			if (!CollapseGroup(groupPos))
			{
				ExpandGroup(groupPos);
			}
		}

		internal void TapChild(int groupPos, int childPos)
		{
			ChildClick?.Invoke(this, new ChildClickEventArgs { GroupPosition = groupPos, ChildPosition = childPos });
		}

		public class ChildClickEventArgs : EventArgs
		{
			public int GroupPosition { get; internal set; }
			public int ChildPosition { get; internal set; }
		}

		public class GroupExpandEventArgs : EventArgs
		{
			public int GroupPosition { get; internal set; }
		}

		public class GroupCollapseEventArgs : EventArgs
		{
			public int GroupPosition { get; internal set; }
		}
	}

	public class VideoView : View
	{
		internal Net.Uri Uri;
		internal bool Playing;

		/// <summary>
		/// Does nothing in this stub, unlike Android, which attaches the controller's playback
		/// controls to the view.
		/// </summary>
		public void SetMediaController(MediaController controller)
		{
		}

		public void SetVideoURI(Net.Uri uri)
		{
			Uri = uri;
		}

		/// <summary>
		/// Calls the listener at once if a URI is already set, and never otherwise, unlike Android,
		/// which calls it later once the media is prepared.
		/// </summary>
		public void SetOnPreparedListener(MediaPlayer.IOnPreparedListener l)
		{
			if (Uri != null)
			{
				l.OnPrepared(new MediaPlayer());
			}
		}

		/// <summary>
		/// Only marks the view as playing in this stub; Android starts playback.
		/// </summary>
		public void Start()
		{
			Playing = true;
		}
	}

	public class MediaController : View
	{
		public MediaController(Context context, bool useFastForward)
		{
			Context = context;
		}
	}
}
