/*
 * Loads drawables from the app's asset files and caches them by asset path in a static dictionary.
 * Each path is opened only once for the life of the process, and every later caller gets the same
 * Drawable instance.
 */
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Content;

namespace MyTallyToYours
{
    public static class ImageManager
    {
        private static Dictionary<string, Drawable> cache = new Dictionary<string, Drawable>();

        public static Drawable Get(Context context, string url)
        {
            if (!cache.ContainsKey(url))
            {
                // Runs only on the first request for a path; the stream is opened from assets, not
                // fetched over a network.
                Drawable drawable = Drawable.CreateFromStream(context.Assets.Open(url), null);
                cache.Add(url, drawable);
            }
            return cache[url];
        }
    }
}
