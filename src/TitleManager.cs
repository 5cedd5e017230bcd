/*
 * Drives the title screen. On entry it clears the IsHint and StartGameOverAnimation flags,
 * restarts the title music, updates the play count, syncs the sound icons and sets the banners.
 * Start and Continue route the player by the saved GameStart flag, the link buttons open addresses
 * from URL, and the sound switch toggles Sound and redraws its two icons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class TitleManager : LayoutController
{
    public GameObject soundON;
    public GameObject soundOFF;
    public GameObject popup;

    public override IEnumerator OnActiveLayout()
    {
        UserData.SetFlag("IsHint", false);
        UserData.SetFlag("StartGameOverAnimation", false);

        Sound.StopAllSound();
        Sound.PlayBGM("Title");

        UserData.SetPlayCount();
        SoundSwitchImageChange();

        AdController.ShowCompanyBanner();
        AdController.HideBottomBanner();
        AdController.HideTopBanner();

        yield return null;
    }

    private void Update()
    {
    }

    /// <summary>
    /// スタートボタン
    /// </summary>
    public void OnClickStart()
    {
        Sound.PlaySE("pyoko");

        // A player without the GameStart flag goes to the comic scene; otherwise Start opens the
        // continue popup instead of changing scene.
        if (!UserData.GetFlag("GameStart"))
        {
            ChangeScene("MangaScene");
        }
        else
        {
            OpenPopupContinue();
        }
    }

    /// <summary>
    /// つづきからボタン
    /// </summary>
    public void OnClickContinue()
    {
        Sound.PlaySE("pyoko");

        // Continue with no saved start also falls back to the comic scene.
        if (!UserData.GetFlag("GameStart"))
        {
            ChangeScene("MangaScene");
        }
        else
        {
            ChangeScene("GameScene");
        }
    }

    /// <summary>
    /// 他のゲームボタン
    /// </summary>
    public void OnClickOtherApp()
    {
        Sound.PlaySE("pyoko");
        Analytics.CustomEvent("OnClickOtherApp");
        // An analytics event is logged before the platform's developer listing is opened.
        Application.OpenURL(URL.OtherAppURL());
    }

    /// <summary>
    /// バナークリック時
    /// </summary>
    public void OnClickBanner()
    {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.HelpTheCat1URL());
    }

    /// <summary>
    /// プライバシーポリシー
    /// </summary>
    public void OnClickPrivacyPolicy()
    {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.PrivacyPolicyURL());
    }

    /// <summary>
    /// 音楽のオン・オフ
    /// </summary>
    public void SoundSwitchChange()
    {
        // Toggles against the current state, then redraws so the icons match it.
        if (!Sound.isEnable)
        {
            Sound.SetSoundEnable();
        }
        else
        {
            Sound.SetSoundDisable();
        }
        SoundSwitchImageChange();
    }

    /// <summary>
    /// 音楽のオン・オフ画像の変更
    /// </summary>
    private void SoundSwitchImageChange()
    {
        // Exactly one of soundON and soundOFF is active, following Sound.isEnable.
        if (!Sound.isEnable)
        {
            soundON.gameObject.SetActive(false);
            soundOFF.gameObject.SetActive(true);
        }
        else
        {
            soundON.gameObject.SetActive(true);
            soundOFF.gameObject.SetActive(false);
        }
    }

    public void OpenPopupContinue()
    {
        // Popups are parented with worldPositionStays false, so they keep their prefab layout
        // inside the container.
        GameObject prefabs = Instantiate(Resources.Load("Prefabs/Popup/Popup_Continue")) as GameObject;
        prefabs.transform.SetParent(popup.transform, false);
    }

    public void OpenPopupReview()
    {
        GameObject prefabs = Instantiate(Resources.Load("Prefabs/Popup/Popup_Review")) as GameObject;
        prefabs.transform.SetParent(popup.transform, false);
    }

}
