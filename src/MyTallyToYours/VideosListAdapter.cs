/*
 * Binds the Videos list to ListView rows and reuses recycled views. A VideosViewHolder kept in the
 * view's Tag holds the icon and name views, so they are looked up only when a row is first
 * inflated. Each bind sets both the icon and the name because any recycled row may have shown
 * another entry.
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
	public class VideosListAdapter : BaseAdapter<Videos>
	{
		List<Videos> videos;

		public VideosListAdapter(List<Videos> videos) : base() {
			this.videos = videos;
		}

		public override Videos this[int position] {
			get { return videos[position]; }
		}

		public override int Count {
			get { return videos.Count; }
		}

		public override long GetItemId(int position) {
			// The position doubles as the item id.
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;
			if (view == null)
			{ // no view to re-use, create new
				view = LayoutInflater.From(parent.Context)
					.Inflate(Resource.Layout.VideosRow, parent, false);
				ImageView photoImageView = view.FindViewById<ImageView>(Resource.Id.txtPhoto);
				TextView txtName = view.FindViewById<TextView>(Resource.Id.txtVideoName);

				view.Tag = new VideosViewHolder() { Photo = photoImageView, Name = txtName };
			}

			var holder = (VideosViewHolder)view.Tag;
			// The drawable comes from ImageManager's cache, so a repeated path is opened only
			// once.
			holder.Photo.SetImageDrawable(ImageManager.Get(parent.Context, videos[position].ImageUrl));
			holder.Name.Text = videos[position].Name;

			return view;
		}
	}
}
