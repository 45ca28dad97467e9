/*
 * Binds the flat Contents list to ListView rows and reuses recycled row views. When a row is first
 * inflated it gets a ContentsViewHolder in its Tag, so later binds skip the FindViewById lookups.
 * A row with an ImageUrl shows that picture, loaded through ImageManager's cache, and hides the
 * heading. A row without one shows the heading and hides the picture.
 */
using System.Collections.Generic;
using Android.Graphics.Drawables;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;


namespace MyTallyToYours
{
	public class ContentsListAdapter: BaseAdapter<Contents>
	{
		List<Contents> contents;

		public ContentsListAdapter(List<Contents> contents) : base() {
			this.contents = contents;
		}

		public override Contents this[int position] {
			get { return contents[position]; }
		}

		public override int Count {
			get { return contents.Count; }
		}

		public override long GetItemId(int position)
		{
			// The position doubles as the item id.
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;

			if (view == null)
			{ // no view to re-use, create new
				view = LayoutInflater.From(parent.Context)
					.Inflate(Resource.Layout.ContentsRow, parent, false);
				TextView txtHeading = view.FindViewById<TextView>(Resource.Id.txtHeading);
				TextView txtContent = view.FindViewById<TextView>(Resource.Id.txtContent);
				ImageView photoImageView = view.FindViewById<ImageView>(Resource.Id.txtPhoto);

				view.Tag = new ContentsViewHolder() { Photo = photoImageView, Heading = txtHeading, Contents = txtContent };
			}

			// A recycled view already carries the holder set when it was first inflated.
			var holder = (ContentsViewHolder)view.Tag;
			holder.Heading.Text = contents[position].Heading;
			holder.Contents.Text = contents[position].Content;

			// Each branch sets the visibility of both views because a recycled row may last have
			// shown the other kind of entry.
			if (contents[position].ImageUrl != null)
			{
				holder.Photo.SetImageDrawable(ImageManager.Get(parent.Context, contents[position].ImageUrl));
				holder.Photo.Visibility = ViewStates.Visible;
				holder.Heading.Visibility = ViewStates.Gone;
			}
			else
			{
				holder.Heading.Visibility = ViewStates.Visible;
				holder.Photo.Visibility = ViewStates.Gone;
			}
			return view;
		}
	}
}
