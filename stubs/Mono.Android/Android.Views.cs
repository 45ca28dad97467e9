// Stands in for Mono.Android's Android.Views: views, view groups and the layout inflater over the app's axml files
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Gone = 8
	}

	public class View : Java.Lang.Object
	{
		public int Id { get; set; } = -1;
		public Java.Lang.Object Tag { get; set; }
		public ViewStates Visibility { get; set; }
		public Context Context { get; internal set; }

		public event EventHandler Click;

		public T FindViewById<T>(int id) where T : View
		{
			return All().OfType<T>().FirstOrDefault(view => view.Id == id);
		}

		internal virtual IEnumerable<View> All()
		{
			yield return this;
		}

		internal void PerformClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View>();

		internal override IEnumerable<View> All()
		{
			return Children.SelectMany(child => child.All()).Prepend(this);
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		LayoutInflater(Context context)
		{
			this.context = context;
		}

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater(context);
		}

		/// <summary>
		/// Ignores root and attachToRoot in this stub and always returns the new view tree, unlike
		/// Android, which adds the tree to root and returns root when attachToRoot is true.
		/// </summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			return Build(XElement.Load(Host.File("Resources", "layout", Host.Name("Layout", resource) + ".axml")));
		}

		View Build(XElement element)
		{
			View view = element.Name.LocalName switch
			{
				"TextView" => new TextView { Text = Host.Text((string)element.Attribute(android + "text")) },
				"ImageView" => new ImageView(),
				"ListView" => new ListView(),
				"ExpandableListView" => new ExpandableListView(),
				"VideoView" => new VideoView(),
				_ => new ViewGroup()
			};
			view.Context = context;
			string id = (string)element.Attribute(android + "id");
			if (id != null)
			{
				view.Id = Host.Id("Id", id.Substring(id.IndexOf('/') + 1));
			}
			foreach (XElement child in element.Elements())
			{
				((ViewGroup)view).Children.Add(Build(child));
			}
			return view;
		}
	}
}
