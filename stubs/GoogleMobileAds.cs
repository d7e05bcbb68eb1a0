// Stand-in for the Google Mobile Ads plug-in: no ad service is reached. A request fills at once;
// a shown ad is said on the console and closed at once, and the host reads what was shown.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	public class AdRequest {
		public class Builder {
			public Builder AddTestDevice(string deviceId) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView {
		public static List<BannerView> shown = new List<BannerView>(); // host
		public AdSize size;
		public AdPosition position;
		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			size = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request) { loaded = true; }

		public void Show() {
			if (!loaded)
				return;
			shown.Add(this);
			Console.WriteLine("Ad: banner " + size + " at " + position);
		}
	}

	public class InterstitialAd {
		public static List<string> shown = new List<string>(); // host: the ad unit of each ad shown
		public event EventHandler<EventArgs> AdClosed;
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void Show() {
			if (!loaded)
				return;
			loaded = false;
			shown.Add(adUnitId);
			Console.WriteLine("Ad: interstitial " + adUnitId);
			if (AdClosed != null)
				AdClosed(this, EventArgs.Empty);
		}
	}
}
