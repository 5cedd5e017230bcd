/*
 * Performs one-time app start-up: it sets the time scale, stores the system language name, starts
 * OneSignal notifications, creates the persistent ad, video and blackout objects, initializes
 * sound, and then destroys its own object. The static flag makes any later Start call return at
 * once, so this set-up runs a single time per app session.
 */
using UnityEngine;

public class Initializer : MonoBehaviour
{
    public static bool isInitialized = false;

    public static string language;

    void Start()
    {
        if(isInitialized) return;

        Time.timeScale = 1f;

		language = Application.systemLanguage.ToString();

		//OneSignalバージョン3.0対応
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
            .HandleNotificationOpened(HandleNotificationOpened)
            .EndInit();

        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

        isInitialized = true;

        //広告コントローラーの反映
        GameObject adController = new GameObject("AdController");
        adController.AddComponent<AdController>();
        DontDestroyOnLoad(adController);

        GameObject videoScript = new GameObject("VideoScript");
        videoScript.AddComponent<VideoScript>();
        DontDestroyOnLoad(videoScript);

        GameObject prefabs = Instantiate(Resources.Load("Prefabs/BlackOut")) as GameObject;
        DontDestroyOnLoad(prefabs);

        Sound.Initialize();

        //シーン遷移繰り返した時の対策
        Destroy(gameObject);
    }

	public enum PlatformMode
	{
		Auto,
		Editor,
		Android,
		iOS
	};

	private static PlatformMode _platformMode;

	/// <summary>
	/// Reads return Android whatever value was assigned; URL chooses its store addresses from this
	/// value.
	/// </summary>
	public static PlatformMode platformMode
	{
		get { return PlatformMode.Android; }
		set { _platformMode = value; }
	}



    static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {

    }


}
