/*
 * Runs the hint screen: it works out the player's stage from saved progress flags, then offers
 * three levels of help for that stage, a first hint, a second hint and the answer. The second hint
 * and the answer stay locked per stage until a movie popup is watched. ShowHintSecond or
 * ShowAnswer records the request in buttonName, and Update waits for AdController.watchMovie to
 * become true, then saves the unlock flag, fills the text and redraws the menu sprites. Panel
 * switching, banner placement and one analytics event per viewed hint happen along the way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using TMPro;
using DG.Tweening;

public class HintManager : LayoutController
{
    private AtlasSprite atlasSprite; 
    private HintSettingBase hintData;
    private HintSetting hintSetting;
    /// <summary>
    /// Records whether the pending movie is for the second hint or for the answer;
    /// movieFinishAction reads it.
    /// </summary>
    private string buttonName;
    private int hintCount = 17;
    public GameObject popup;
    /// <summary>
    /// Maps object names under Canvas to their GameObjects; every panel, text and button lookup
    /// below goes through this dictionary, so a renamed object makes its key lookup throw.
    /// </summary>
    private Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    /// <summary>
    /// 現在のヒント番号を返す
    /// </summary>
    private int showHintNumber()
    {
        // Returns the position, counting from 1, of the first unset flag in this chain. Each
        // branch pairs a flag with the next one, and because every earlier branch has already
        // failed, the first unset flag decides the result. Example: FenceQuestClear and
        // StatueQuestClear are set and UseItemFigure is not, which gives 3. When every flag is
        // set, GameClear included, the else also returns 17.
        if(!UserData.GetFlag("FenceQuestClear"))
        {
            return 1;
        }
        else if(UserData.GetFlag("FenceQuestClear") && !UserData.GetFlag("StatueQuestClear"))
        {
            return 2;
        }
        else if (UserData.GetFlag("StatueQuestClear") && !UserData.GetFlag("UseItemFigure"))
        {
            return 3;
        }
        else if (UserData.GetFlag("UseItemFigure") && !UserData.GetFlag("VisitRoom5"))
        {
            return 4;
        }
        else if (UserData.GetFlag("VisitRoom5") && !UserData.GetFlag("UseItemRoomKey"))
        {
            return 5;
        }
        else if (UserData.GetFlag("UseItemRoomKey") && !UserData.GetFlag("GetItemDriver"))
        {
            return 6;
        }
        else if (UserData.GetFlag("GetItemDriver") && !UserData.GetFlag("GetItemVoiceMachine"))
        {
            return 7;
        }
        else if (UserData.GetFlag("GetItemVoiceMachine") && !UserData.GetFlag("UseItemJerky"))
        {
            return 8;
        }
        else if (UserData.GetFlag("UseItemJerky") && !UserData.GetFlag("VisitRoom9"))
        {
            return 9;
        }
        else if (UserData.GetFlag("VisitRoom9") && !UserData.GetFlag("OperationBoardQuestClear"))
        {
            return 10;
        }
        else if (UserData.GetFlag("OperationBoardQuestClear") && !UserData.GetFlag("BookShelfQuestClear"))
        {
            return 11;
        }
        else if (UserData.GetFlag("BookShelfQuestClear") && !UserData.GetFlag("OnClickVenusHead"))
        {
            return 12;
        }
        else if (UserData.GetFlag("OnClickVenusHead") && !UserData.GetFlag("StandRightQuestClear"))
        {
            return 13;
        }
        else if (UserData.GetFlag("StandRightQuestClear") && !UserData.GetFlag("PotteryQuestClear"))
        {
            return 14;
        }
        else if (UserData.GetFlag("PotteryQuestClear") && !UserData.GetFlag("GetItemWrench"))
        {
            return 15;
        }
        else if (UserData.GetFlag("GetItemWrench") && !UserData.GetFlag("UseItemCharcoal"))
        {
            return 16;
        }
        else if (UserData.GetFlag("UseItemCharcoal") && !UserData.GetFlag("GameClear"))
        {
            return 17;
        }
        else
        {
            return 17;
        }
    }

    /// <summary>
    /// Order matters here: the object dictionary and hintSetting must both be filled before
    /// SetHintMenu, which reads both of them.
    /// </summary>
    public override IEnumerator OnActiveLayout()
    {
        //全ゲームオブジェクトの取得
        ObjectController.GetAllGameObject(GameObject.Find("Canvas"));
        GO = ObjectController.ObjectGO;

        //全ゲームオブジェクトの非表示
        ObjectController.HideDictionary();

        UserData.SetFlag("IsHint", true);
        atlasSprite = new AtlasSprite("Images/GameUI_Texture");

        // Counts visits to the hint screen; each activation adds one to the saved value.
        int showHintCount = UserData.GetInt("showHintCount");
        showHintCount++;
        UserData.SetInt("showHintCount", showHintCount);

        hintSetting = GameObject.Find("HintSetting").GetComponent<HintSetting>();

        SetHintMenu();


        AdController.HideCompanyBanner();

        yield return null;
    }

    private void Update()
    {
        // Polled every frame. movieFinishAction resets the flag, so one finished movie triggers
        // one unlock.
        if (!AdController.watchMovie) return;

        movieFinishAction();
    }

    private void SetHintMenu()
    {
        hintData = hintSetting.GetHintData(showHintNumber());

        // The Before and After sprites show whether the current stage's second hint is still
        // locked or already unlocked; the answer button below follows the same rule with its own
        // flag.
        if(!UserData.GetFlag("HintSecondOpen_" + showHintNumber()))
        {
            GO["ButtonHintSecond"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseBefore");
            GO["KeyHint"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyBefore");
        }
        else
        {
            GO["ButtonHintSecond"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseAfter");
            GO["KeyHint"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyAfter");
        }

        if (!UserData.GetFlag("AnswerOpen_" + showHintNumber()))
        {
            GO["ButtonAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseBefore");
            GO["KeyAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyBefore");
        }
        else
        {
            GO["ButtonAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseAfter");
            GO["KeyAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyAfter");
        }

        AdController.ShowRectangleBanner();
        AdController.HideBottomBanner();
        AdController.HideTopBanner();
    }

    private void SetHintFirst()
    {
        hintData = hintSetting.GetHintData(showHintNumber());

        // The text comes from the HintSetting entry for the current stage, and an analytics event
        // then records which stage number the hint was read for.
        GO["TextFirst"].GetComponent<TextMeshProUGUI>().text = hintData.hintFirst;

        AdController.HideRectangleBanner();
        AdController.ShowBottomBanner();

        // 1回目のヒント解析取得
        Analytics.CustomEvent("HintFirst", new Dictionary<string, object>
        {
            { "HintFirst", showHintNumber() }
        });
    }

    private void SetHintSecond()
    {
        hintData = hintSetting.GetHintData(showHintNumber());

        // Same pattern as the first hint, reading hintSecond. This runs when the page is opened
        // and also right after an unlocking movie.
        GO["TextSecond"].GetComponent<TextMeshProUGUI>().text = hintData.hintSecond;

        AdController.HideRectangleBanner();
        AdController.ShowBottomBanner();

        // 2回目のヒント解析取得
        Analytics.CustomEvent("HintSecond", new Dictionary<string, object>
        {
            { "HintSecond", showHintNumber() }
        });
    }

    private void SetAnswer()
    {
        hintData = hintSetting.GetHintData(showHintNumber());
        GO["TextAnswer"].GetComponent<TextMeshProUGUI>().text = hintData.answer;

        // Stages 8 and 14 also show a picture; for stage 8, the object named ImageAnswer8 is
        // activated, so that key must exist in GO.
        if (showHintNumber() == 8 || showHintNumber() == 14)
        {
            GO["ImageAnswer" + showHintNumber()].SetActive(true);
        }

        AdController.HideRectangleBanner();
        AdController.ShowBottomBanner();

        // 答えを見るの解析取得
        Analytics.CustomEvent("Answer", new Dictionary<string, object>
        {
            { "Answer", showHintNumber() }
        });
    }

    private void OpenPopupShowMovie()
    {
        // Parenting with worldPositionStays false keeps the prefab's own local layout inside the
        // popup container.
        GameObject prefabs = Instantiate(Resources.Load("Prefabs/Popup/Popup_ShowMovie")) as GameObject;
        prefabs.transform.SetParent(popup.transform, false);
    }

    private void OpenPopupNoMovie()
    {
        GameObject prefabs = Instantiate(Resources.Load("Prefabs/Popup/Popup_NoMovie")) as GameObject;
        prefabs.transform.SetParent(popup.transform, false);
    }

    private void movieFinishAction()
    {
        // buttonName decides which unlock to save for the current stage; any other value only
        // redraws the menu and clears the flag.
        if (buttonName == "Hint")
        {
            UserData.SetFlag("HintSecondOpen_" + showHintNumber(), true);
            SetHintSecond();
        }
        else if (buttonName == "Answer")
        {
            UserData.SetFlag("AnswerOpen_" + showHintNumber(), true);
            SetAnswer();
        }

        SetHintMenu();
        // Clearing the flag stops Update from repeating the unlock on the next frame.
        AdController.watchMovie = false;
    }

    public void ShowHintMenu()
    {
        // Each Show method activates one of the four panels and hides the other three.
        GO["HintMenu"].SetActive(true);
        GO["HintFirst"].SetActive(false);
        GO["HintSecond"].SetActive(false);
        GO["Answer"].SetActive(false);

        SetHintMenu();
    }

    public void ShowHintFirst()
    {
        GO["HintMenu"].SetActive(false);
        GO["HintFirst"].SetActive(true);
        GO["HintSecond"].SetActive(false);
        GO["Answer"].SetActive(false);

        SetHintFirst();
    }

    public void ShowHintSecond()
    {
        // An unlocked second hint opens at once. Otherwise the request is stored and the movie
        // popup is opened, and the text is filled only after watchMovie becomes true.
        if (UserData.GetFlag("HintSecondOpen_" + showHintNumber()))
        {
            GO["HintMenu"].SetActive(false);
            GO["HintFirst"].SetActive(false);
            GO["HintSecond"].SetActive(true);
            GO["Answer"].SetActive(false);

            SetHintSecond();
        }
        else
        {
            buttonName = "Hint";
            OpenPopupShowMovie();
        }
    }

    public void ShowAnswer()
    {
        // Mirrors ShowHintSecond, using the AnswerOpen flag of the current stage.
        if (UserData.GetFlag("AnswerOpen_" + showHintNumber()))
        {
            GO["HintMenu"].SetActive(false);
            GO["HintFirst"].SetActive(false);
            GO["HintSecond"].SetActive(false);
            GO["Answer"].SetActive(true);

            SetAnswer();
        }
        else
        {
            buttonName = "Answer";
            OpenPopupShowMovie();
        }
    }



    public void OnClickButtonBack()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("GameScene");
    }

    public void OpenPopupTutorial()
    {
        GameObject prefabs = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
        prefabs.transform.SetParent(popup.transform, false);
    }
}
