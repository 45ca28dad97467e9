/*
 * Plays one bundled-list video in landscape. The intent's "vidx" selects an Item in
 * videoslist.xml, which supplies the screen title and the src appended to a fixed base URL. A
 * spinner shows while the video buffers, and VideoLoader dismisses it and starts playback when the
 * player is prepared.
 */
using System.Linq;

using Android.App;

using Android.Views;
using Android.Widget;
using Android.OS;

using Android.Graphics;
using Android.Content;
using Android.Content.Res;
using Android.Media;
using Android.Net;
using Android.Util;
using System;
using System.Xml.Linq;
using Android.Content.PM;
namespace MyTallyToYours
{  
	[Activity(ScreenOrientation=ScreenOrientation.UserLandscape)]
	public class VideoViewActivity : Activity
	{
		protected async override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Defaults to 0 when the extra is absent, so the Item with id 0 is looked up.
			int vidx = this.Intent.GetIntExtra ("vidx", 0);
			AssetManager assets = this.Assets;
			var xdoc = XElement.Load(assets.Open("videoslist.xml"));
			// FirstOrDefault yields null when no Item matches, and then reading Attribute throws;
			// an Item lacking an id attribute throws on the int cast.
			var title = xdoc.Descendants("Item").FirstOrDefault(el => (int)el.Attribute("id") == vidx).Attribute("title").Value;
			this.Title= title;
			var src = xdoc.Descendants("Item").FirstOrDefault(el => (int)el.Attribute("id") == vidx).Attribute("src").Value;



			SetContentView (Resource.Layout.videoview);
			//Display a progress dialog while the video is buffering
			var videoView = this.FindViewById<VideoView>(Resource.Id.videoview1); //find video view from axml
		
			var progressDialog = new ProgressDialog(videoView.Context);
			progressDialog.SetCancelable(true);
			progressDialog.SetMessage("Loading Video...");

			progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
			progressDialog.Show();

			Android.Net.Uri uri = Android.Net.Uri.Parse("http://media.example/mytallytoyours/app/" + src);
			MediaController mediaController = new MediaController (this, true);
			videoView.SetMediaController (mediaController);
			videoView.SetVideoURI (uri);
			videoView.Visibility= Android.Views.ViewStates.Visible;
			// Playback is not started here; VideoLoader starts it after preparation completes.
			videoView.SetOnPreparedListener (new VideoLoader (videoView, progressDialog));
		}

		/// <summary>
		/// Keeps the view and dialog itself because the prepared callback receives only the
		/// MediaPlayer.
		/// </summary>
		public class VideoLoader: Java.Lang.Object, MediaPlayer.IOnPreparedListener
		{
			VideoView videoView; 
			ProgressDialog progressDialog;
			public VideoLoader(VideoView videoView, ProgressDialog progressDialog){

				this.videoView = videoView;
				this.progressDialog = progressDialog;

			}


			public void OnPrepared(MediaPlayer mp)
			{
				progressDialog.Dismiss();
				videoView.Start();
			}
		}
	}
}
