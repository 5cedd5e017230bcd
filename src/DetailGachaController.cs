//
// ガチャガチャの詳細図
//
using ADV_GameSystem.Scripts;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gacha machine as a flag-driven chain: coin into InputPort1, then the dial on InputPort2 spins
/// and drops a capsule, and tapping the capsule gives the figure. UserData.isAnimation blocks
/// closing, the dial and the capsule while the spin and drop are playing.
/// </summary>
public class DetailGachaController : LayoutController
{
    /// <summary> 各オブジェクト格納場所 </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary> ゲームマネージャ </summary>
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        //格納したオブジェクト取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        //全ての画像を非表示にする
        ObjectController.HideDictionary();
        //ゲームマネージャー取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        //矢印非表示
        gameManager.SetArrow(string.Empty);

        //クリックイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],
                                   () => {
                                       //アニメーション中
                                       if (UserData.isAnimation)
                                       {
                                           return;
                                       }

                                       gameManager.HideDetail();
                                       Sound.PlaySE("pyoko", 1.0f);
                                   }, false);
        // The coin slot has no animation guard, since the coin is used before any animation
        // starts.
        ClickEvent.SetOnClickEvent(roomGO["InputPort1"],
                                   () => {
                                       UseItemCoin();
                                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["InputPort2"],
                                   () => {
                                       //アニメーション中
                                       if (UserData.isAnimation)
                                       {
                                           return;
                                       }

                                       OnClickDial();
                                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["Capsule"],
                                   () => {
                                       //アニメーション中
                                       if (UserData.isAnimation)
                                       {
                                           return;
                                       }

                                       GetItemFigure();
                                   }, false);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切り替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
        //コインを使用したら
        if (UserData.GetFlag("UseItemCoin"))
        {
            // After the coin is used, the coin slot is hidden and the dial becomes tappable.
            roomGO["InputPort1"].SetActive(false);
            roomGO["InputPort2"].SetActive(true);
        }

        //ダイアルを回したら
        if (UserData.GetFlag("OnClickDial"))
        {
            roomGO["InputPort2"].SetActive(false);
            // This check runs after the coin check, so once both flags are set the dial is hidden
            // and InputPort1 is shown again; from then on, tapping it with a coin selected still
            // runs UseItemCoin.
            roomGO["InputPort1"].SetActive(true);
        }

        //カプセルが落下したら
        if (UserData.GetFlag("DropCapsule"))
        {
            //アニメーション停止
            UserData.isAnimation = false;

            // Animation ends here: the first call after DropCapsule has set its flag clears
            // isAnimation (the Invoke 0.5 s after the drop finishes, so about 1 s after the dial
            // tap). On reopening, the capsule is placed straight at the end point of the drop
            // tween.
            roomGO["Capsule"].SetActive(true);
            roomGO["Capsule"].transform.localPosition = new Vector3(0f, 0f, -4f);
        }

        //フィギュアを取得したら
        if (UserData.GetFlag("GetItemFigure"))
        {
            // This runs after the drop check, so after the figure is taken the capsule stays
            // hidden even though DropCapsule is also set.
            roomGO["Capsule"].SetActive(false);
        }
    }

    /// <summary>
    /// コインアイテムの処理
    /// </summary>
    private void UseItemCoin()
    {
        // Any other selected item, or none, leaves the slot unchanged with no message.
        if (UserData.selectedItem != (int)ItemData.ItemID.Coin)
        {
            return;
        }

        //使用したアイテムを外す
        gameManager.UseItem(false);

        UserData.SetFlag("UseItemCoin", true);
        Sound.PlaySE("mono_in", 1.0f);
        ChangeImagesByFlag();
    }

    /// <summary>
    /// ダイアルクリック処理
    /// </summary>
    private void OnClickDial()
    {
        // The dial turns only once for each save; the flag is set before the animation so repeated
        // taps are ignored.
        if (UserData.GetFlag("OnClickDial"))
        {
            return;
        }

        UserData.SetFlag("OnClickDial", true);

        //アニメーション開始
        UserData.isAnimation = true;

        Sound.PlaySE("gatya", 1.0f);
        // DOTween's FastBeyond360 turns the dial a full -360 degrees over 1 s; a shortest-path
        // rotation to -360 would not move it at all.
        roomGO["Dial"].transform.DORotate(new Vector3(0f, 0f, -360f), 1.0f, RotateMode.FastBeyond360);

        // Invoke looks the method up by its string name, so renaming ChangeImagesByFlag or
        // DropCapsule would quietly stop these calls.
        Invoke("ChangeImagesByFlag", 0.5f);
        Invoke("DropCapsule", 0.5f);
    }

    /// <summary>
    /// カプセルの落下処理
    /// </summary>
    private void DropCapsule()
    {
        UserData.SetFlag("DropCapsule", true);
        roomGO["Capsule"].SetActive(true);
        // The move lasts 0.5 s and ends at the same local position that ChangeImagesByFlag sets,
        // and the Invoke below runs just as the move finishes to clear isAnimation.
        roomGO["Capsule"].transform.DOLocalMove(new Vector3(0f, 0f, -4f), 0.5f);
        Invoke("ChangeImagesByFlag", 0.5f);
    }

    /// <summary>
    /// フィギュア獲得処理
    /// </summary>
    public void GetItemFigure()
    {
        // No flag check is made here; a second pickup is prevented because ChangeImagesByFlag then
        // hides the capsule.
        gameManager.GetItem((int)ItemData.ItemID.Figure, true);
        UserData.SetFlag("GetItemFigure", true);
        gameManager.ShowTapText("GetItemFigure");
        ChangeImagesByFlag();
    }
}
