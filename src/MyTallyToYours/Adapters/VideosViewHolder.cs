/*
 * Pairs a thumbnail image view with a name text view; the Java.Lang.Object base lets Android APIs
 * hold instances.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;

using Android.Views.Animations;
using Android.Graphics;
using Square.Picasso;

namespace MyTallyToYours
{
	class VideosViewHolder: Java.Lang.Object
	{
		public ImageView Photo { get; set;}
		public TextView Name { get; set; }
	}
}
