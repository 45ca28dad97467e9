// Stands in for Mono.Android's Android.App: activities, the action bar's tabs, fragments and the progress dialog
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Activity : Context
	{
		ActionBar actionBar;
		internal View Content;
		internal ProgressDialog Dialog;

		public Intent Intent { get; set; }
		public string Title { get; set; }

		public ActionBar ActionBar
		{
			get { return actionBar ??= new ActionBar(this); }
		}

		protected internal virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected internal virtual void OnSaveInstanceState(Bundle outState)
		{
		}

		public void SetContentView(int layoutResID)
		{
			Content = LayoutInflater.From(this).Inflate(layoutResID, null, false);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return Content.FindViewById<T>(id);
		}
	}

	public enum ActionBarNavigationMode
	{
		Standard,
		Tabs = 2
	}

	public class ActionBar : Java.Lang.Object
	{
		readonly Activity activity;
		internal readonly List<Tab> Tabs = new List<Tab>();
		Tab selected;

		internal ActionBar(Activity activity)
		{
			this.activity = activity;
		}

		public ActionBarNavigationMode NavigationMode { get; set; }

		public int SelectedNavigationIndex
		{
			get { return selected?.Position ?? -1; }
		}

		public Tab NewTab()
		{
			return new Tab();
		}

		public void AddTab(Tab tab)
		{
			tab.Position = Tabs.Count;
			Tabs.Add(tab);
			if (selected == null)
			{
				SetSelectedNavigationItem(tab.Position);
			}
		}

		public void SetSelectedNavigationItem(int position)
		{
			if (Tabs[position] != selected)
			{
				selected = Tabs[position];
				var transaction = new FragmentTransaction(activity);
				selected.Select(transaction);
				transaction.Commit();
			}
		}

		public class Tab : Java.Lang.Object
		{
			public event EventHandler<TabEventArgs> TabSelected;

			public string Text { get; private set; }
			public int Position { get; internal set; }

			public Tab SetText(int resId)
			{
				Text = Host.Text("@string/" + Host.Name("String", resId));
				return this;
			}

			/// <summary>
			/// Ignores the icon in this stub, unlike Android, which shows it on the tab.
			/// </summary>
			public Tab SetIcon(int resId)
			{
				return this;
			}

			internal void Select(FragmentTransaction transaction)
			{
				TabSelected?.Invoke(this, new TabEventArgs(transaction));
			}
		}

		public class TabEventArgs : EventArgs
		{
			public TabEventArgs(FragmentTransaction ft)
			{
				FragmentTransaction = ft;
			}

			public FragmentTransaction FragmentTransaction { get; }
		}
	}

	public class Fragment : Java.Lang.Object
	{
		public Activity Activity { get; internal set; }

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public void StartActivity(Intent intent)
		{
			Activity.StartActivity(intent);
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly Activity activity;
		int containerViewId;
		Fragment fragment;

		internal FragmentTransaction(Activity activity)
		{
			this.activity = activity;
		}

		public FragmentTransaction Replace(int containerViewId, Fragment fragment)
		{
			this.containerViewId = containerViewId;
			this.fragment = fragment;
			return this;
		}

		/// <summary>
		/// Runs at once in this stub, replacing the container's children with the new fragment's
		/// view; Android's commit is scheduled to run later on the main thread.
		/// </summary>
		internal void Commit()
		{
			var container = activity.FindViewById<ViewGroup>(containerViewId);
			container.Children.Clear();
			fragment.Activity = activity;
			container.Children.Add(fragment.OnCreateView(LayoutInflater.From(activity), container, null));
		}
	}

	public enum ProgressDialogStyle
	{
		Spinner
	}

	public class ProgressDialog : Java.Lang.Object
	{
		readonly Activity activity;
		internal string Message;

		public ProgressDialog(Context context)
		{
			activity = (Activity)context;
		}

		/// <summary>
		/// Does nothing in this stub, unlike Android, where it decides whether back dismisses the
		/// dialog.
		/// </summary>
		public void SetCancelable(bool flag)
		{
		}

		public void SetMessage(string message)
		{
			Message = message;
		}

		public void SetProgressStyle(ProgressDialogStyle style)
		{
		}

		public void Show()
		{
			activity.Dialog = this;
		}

		public void Dismiss()
		{
			activity.Dialog = null;
		}
	}
}
