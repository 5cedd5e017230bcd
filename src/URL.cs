/*
 * Supplies the web addresses the UI opens: store pages for this and other titles, a developer
 * listing, a fixed address from GetTwitterURL and a privacy policy page. The store methods share
 * one pattern. Each starts from the Android store address, replaces it with the iOS store address
 * when Initializer.platformMode is iOS, and sets the Android address again when it is Android;
 * Auto and Editor keep the starting value. Because the getter shown in Initializer returns
 * Android, these methods return their Android addresses.
 */
using UnityEngine;

public class URL
{

    /// <summary>
    /// ウェブ上のレビュー
    /// </summary>
    public static string GetStoreURL()
    {

        // This default is used when the platform is neither iOS nor Android.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatStrangeMuseum";

        // For iOS the address is replaced; for Android it is set to the same string as the
        // default, so the result equals the default.
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1457547058?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatStrangeMuseum";
        }

        return url;

    }


    public static string OtherAppURL()
    {

        // Developer listing opened by TitleManager.OnClickOtherApp, using the same platform switch
        // as GetStoreURL.
        string url = "https://play.google.com/store/apps/developer?id=Pelvobex";

        // The iOS counterpart is selected only when platformMode reads iOS.
        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/developer/sample-developer/id1366842081?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/developer?id=Pelvobex";
        }


        return url;
    }


    public static string GetTwitterURL()
    {

        // A fixed address with no platform check.
        return "https://twitter.com/pelvobex_22?lang=ja";
    }

    public static string HelpTheCat9URL()
    {

        // Same shape as GetStoreURL: with platformMode Android, the first and last assignments
        // agree, so the Android address is returned.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatDragonCastle";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1455724847?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatDragonCastle";
        }

        return url;

    }

    public static string HelpTheCat8URL()
    {

        // Another store page using the same switch; only the two address literals differ between
        // these methods.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatIceCastle";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1450659328?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatIceCastle";
        }

        return url;

    }



    public static string HelpTheCat7URL()
    {

        // Same pattern; a platform value of Auto or Editor skips both branches and returns this
        // default.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyanderella";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1447952734?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyanderella";
        }

        return url;
    }

    public static string HelpTheCat6URL()
    {

        // Changing an address here means editing both the default and the Android branch, which
        // hold the same string.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyalice";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1443689679?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyalice";
        }

        return url;  
    }

    public static string HelpTheCat5URL()
    {

        // Same switch; the iOS literal is the only value that differs by platform.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatMysteriousHouse";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1440705182?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatMysteriousHouse";
        }

        return url;
    }

    public static string EscapeBakeryURL()
    {

        // Same pattern; no state is kept between calls, so each call reads platformMode again.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1435426893?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";
        }

        return url;
    }

    public static string HelpTheCat4URL()
    {

        // Same pattern, with this title's pair of addresses.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1423408500?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";
        }

        return url;
    }

    public static string HelpTheCat3URL()
    {

        // Same platform switch as the other store methods.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1414699512?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";
        }

        return url;
    }


    public static string HelpTheCat2URL()
    {

        // Same switch; the Android literal appears twice, as the default and in the Android
        // branch.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1410559618?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";
        }

        return url;
    }

    public static string HelpTheCat1URL()
    {

        // Store page opened by TitleManager.OnClickBanner, using the same platform switch.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1396907693?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";
        }

        return url;
    }

    public static string CatHouseURL()
    {

        // Same pattern; every path returns a non-null string.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1387701678?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";
        }

        return url;
    }

    public static string YandereURL()
    {

        // Same pattern as the store methods above.
        string url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";

        if (Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            url = "https://itunes.apple.com/jp/app/-/id1366842082?mt=8";
        }
        else if (Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            url = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";
        }

        return url;
    }

    /// <summary>
    /// プライバシーポリシー
    /// </summary>
    public static string PrivacyPolicyURL()
    {
        // Fixed address opened by TitleManager.OnClickPrivacyPolicy, the same on every platform.
        return "http://developer-site.example/privacy.html";
    }
}
