// Stand-in for the StartApp plug-in: no ad service is reached. Banners are kept per position, an ad
// shows once one is loaded, and there is no exit ad, so onBackPressed answers false.
using System;
using System.Collections.Generic;

namespace StartApp {

	public static class StartAppWrapper {
		public enum BannerType { AUTOMATIC }

		public enum BannerPosition { TOP }

		public static HashSet<BannerPosition> banners = new HashSet<BannerPosition>(); // host
		public static int adsShown; // host
		public static bool adLoaded; // host

		public static void addBanner(BannerType type, BannerPosition position) { banners.Add(position); }

		public static void removeBanner(BannerPosition position) { banners.Remove(position); }

		public static void loadAd() { adLoaded = true; }

		public static void showAd() {
			if (!adLoaded)
				return;
			adLoaded = false;
			adsShown++;
			Console.WriteLine("Ad: StartApp ad");
		}

		public static bool onBackPressed(string gameObjectName) { return false; }
	}
}
