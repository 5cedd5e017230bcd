/*
 * Sets up and runs the app's ads from three SDKs: AdMob banners (bottom, top and a medium
 * rectangle), IronSource interstitial, rewarded video and banner, and i-mobile inline and
 * full-screen spots. Start creates and loads the banners and the interstitial, and hides each
 * banner at once, so nothing shows until a screen calls one of the static Show methods. Those
 * static Show and Hide methods work through the static views and handle that Start assigns, so
 * they need Start to have run first. OnApplicationPause passes the pause state to IronSource and
 * records pauses and resumes in UserData.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class AdController : MonoBehaviour
{
	/// <summary>
	/// Static, so any scene can read it; nothing in this class writes it.
	/// </summary>
	public static bool watchMovie = false;//広告を見たかどうか

	//企業系広告の広告ID
	static int adViewId;

	//下バナー広告の宣言

	public static BannerView bannerView;
	private AdRequest request;

	//上バナー広告の宣言
	public static BannerView topBannerView;
	private AdRequest topRequest;

	public static BannerView rectangleBannerView;
	private AdRequest requestRectangle;

	private string ironSourceAppKey = "YOUR_IRONSOURCE_APP_KEY";

	/// <summary>
	/// Actions waiting to run on Unity's main thread; Update drains it every frame.
	/// </summary>
	readonly Queue<System.Action> _mainQueue = new Queue<System.Action>();//IronSourceで使用


	/// <summary>
	/// Each Request method loads its banner and then hides it, so the game starts with no banner
	/// visible. The trailing HideBottomBanner hides the AdMob bottom banner again, because it
	/// routes to HideAdXBottomBanner.
	/// </summary>
	void Start()
	{

		//企業広告の初期設定
		CompanyAdInit();

		//RequestBottomBanner()・・・下にバナー広告を表示するため

		RequestBottomBanner();
		//RequestTopBanner()・・・上にバナー広告を表示するため

		RequestTopBanner();

		RequestRectangleBanner();

		/*** IronSource広告 ***/
		IronSource.Agent.reportAppStarted();
		IronSourceConfig.Instance.setClientSideCallbacks(true);

		IronSource.Agent.init(ironSourceAppKey);
		IronSource.Agent.loadInterstitial();//インタースティシャル広告

		IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, IronSourceBannerPosition.BOTTOM);//下バナー広告

		HideBottomBanner();

	}

	private void Update()
	{
		//IronSourceで使用
		while (_mainQueue.Count > 0)
		{
			System.Action a;
			// The lock covers only the Dequeue and the action runs outside it, so an action that
			// queues another is run by the same while loop in the same frame.
			lock (_mainQueue)
			{
				a = _mainQueue.Dequeue();
			}
			a();
		}

	}

	//リワード動画を表示
	public static void ShowMovieAd()
	{
		IronSource.Agent.showRewardedVideo();
	}

	//広告を表示
	public static void ShowInterstitial()
	{
		IronSource.Agent.showInterstitial();
	}

	//バナー広告

	//下にバナー広告を表示

	//bannnerIDは広告ユニットID
	public void RequestBottomBanner()
	{
		string bannerID = "YOUR_ADMOB_BOTTOM_BANNER_ID";

		//バナーのサイズを320/50に設定
		//表示場所は下に設定
		bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Bottom);

		request = new AdRequest.Builder().Build();

		//広告を読み込む
		bannerView.LoadAd(request);
		HideAdXBottomBanner();
	}


	//下のバナー広告を表示する
	public static void ShowBottomBanner()
	{
		ShowAdXBottomBanner();
	}

	//下のバナー広告を非表示にする
	public static void HideBottomBanner()
	{
		HideAdXBottomBanner();
	}

	public static void ShowAdXBottomBanner()
	{
		// Hiding before showing means a call while the banner is already visible just shows the
		// same view again.
		HideAdXBottomBanner();
		bannerView.Show();
	}


	public static void HideAdXBottomBanner()
	{
		bannerView.Hide();
	}

	//上にバナー広告を表示

	//bannnerIDは広告ユニットID
	public void RequestTopBanner()
	{
		string topBannerID = "YOUR_ADMOB_TOP_BANNER_ID";

		//バナーのサイズを320/50に設定
		//表示場所は上に設定
		topBannerView = new BannerView(topBannerID, AdSize.Banner, AdPosition.Top);

		topRequest = new AdRequest.Builder().Build();

		//広告を読み込む
		topBannerView.LoadAd(topRequest);
		HideTopBanner();
	}

	//上のバナー広告を表示する
	public static void ShowTopBanner()
	{
		topBannerView.Show();
	}

	//上のバナー広告を非表示にする
	public static void HideTopBanner()
	{
		topBannerView.Hide();
	}



	//広告枠が大きいバナー
	//下にバナー広告を表示

	//bannnerIDは広告ユニットID
	public void RequestRectangleBanner()
	{
		string rectangleBannerID = "YOUR_ADMOB_RECTANGLE_BANNER_ID";

		//バナーのサイズを300/250に設定
		//表示場所は下に設定
		rectangleBannerView = new BannerView(rectangleBannerID, AdSize.MediumRectangle, AdPosition.Bottom);

		requestRectangle = new AdRequest.Builder().Build();

		//広告を読み込む
		rectangleBannerView.LoadAd(requestRectangle);
		HideRectangleBanner();
	}

	//大きいバナー広告を表示する
	public static void ShowRectangleBanner()
	{
		rectangleBannerView.Show();
	}

	//大きいバナー広告を非表示にする
	public static void HideRectangleBanner()
	{
		rectangleBannerView.Hide();
	}

	/*** I-mobile広告 ***/
	void CompanyAdInit()
	{
		IMobileSdkAdsUnityPlugin.registerInline("YOUR_IMOBILE_PUBLISHER_ID", "YOUR_IMOBILE_MEDIA_ID", "YOUR_IMOBILE_INLINE_SPOT_ID");
		IMobileSdkAdsUnityPlugin.start("YOUR_IMOBILE_INLINE_SPOT_ID");
		// The inline ad is placed at the right and top, then hidden at once by HideCompanyBanner;
		// adViewId keeps its handle for later toggling.
		adViewId = IMobileSdkAdsUnityPlugin.show("YOUR_IMOBILE_INLINE_SPOT_ID", IMobileSdkAdsUnityPlugin.AdType.Rectangle, IMobileSdkAdsUnityPlugin.AdAlignPosition.Right, IMobileSdkAdsUnityPlugin.AdValignPosition.Top, true);

		HideCompanyBanner();

		//スポット広告を設定
		IMobileSdkAdsUnityPlugin.registerFullScreen("YOUR_IMOBILE_PUBLISHER_ID", "YOUR_IMOBILE_MEDIA_ID", "YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
		// Registers this GameObject's name as the plugin's observer, so callbacks are addressed to
		// this object by name.
		IMobileSdkAdsUnityPlugin.addObserver(gameObject.name);
		IMobileSdkAdsUnityPlugin.start("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
	}

	//企業広告を非表示
	public static void HideCompanyBanner()
	{
		IMobileSdkAdsUnityPlugin.setVisibility(adViewId, false);
	}

	//企業広告を表示
	public static void ShowCompanyBanner()
	{
		IMobileSdkAdsUnityPlugin.setVisibility(adViewId, true);
	}


	//企業広告の表示
	public static void ShowCompanyAd()
	{
		// The full-screen spot id passed here always matches the check in
		// imobileSdkAdsSpotDidReady, so this call always shows the full-screen spot.
		imobileSdkAdsSpotDidReady("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
	}

	//スポットIDが一致すると広告が表示される
	static void imobileSdkAdsSpotDidReady(string spotId)
	{
		if (spotId == "YOUR_IMOBILE_FULLSCREEN_SPOT_ID")
		{
			IMobileSdkAdsUnityPlugin.show("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
		}
	}

	/*** ポーズ処理 ***/
	void OnApplicationPause(bool isPaused)
	{
		//IronSourceのポーズボタンを押したときの処理
		IronSource.Agent.onApplicationPause(isPaused);

		/*** IS広告表示のためのポーズ処理 ***/
		if (isPaused)
		{
			// Pausing only sets the pause flag; counting happens on resume.
			UserData.SetFlag("pause", true);
			Debug.Log("<color=red>onPause</color>");

		}
		else {
			// A resume while the Twetter flag is set clears the flag and returns without counting.
			if (UserData.GetFlag("Twetter"))
			{
				UserData.SetFlag("Twetter", false);
				return;
			}

			// Counts resumes in saved data, for example a stored 2 becomes 3.
			int pausedCount = UserData.GetInt("PausedCount");
			pausedCount++;
			UserData.SetInt("PausedCount", pausedCount);
		}
	}

	public static void Check()
	{

		switch (Application.internetReachability)
		{
			case NetworkReachability.NotReachable:
				break;

			case NetworkReachability.ReachableViaCarrierDataNetwork:
				break;
			case NetworkReachability.ReachableViaLocalAreaNetwork:
				break;
		}

	}
}
