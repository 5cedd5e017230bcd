/*
 * Gives a sprite button its press and release feedback, chosen once in Awake from the inspector
 * value actionType. Type 0 shrinks the object with a tween while it is pressed. Types 1 to 3 swap
 * the SpriteRenderer sprite between a pushed image and a normal image from
 * GameManager.atlasSprite2. Every type plays the same sound effect on press, and all handlers are
 * registered through ClickEvent, so no per-frame work follows Awake.
 */
using UnityEngine;
using DG.Tweening;

public class ButtonAction : MonoBehaviour
{

    /// <summary>
    /// Selects the feedback style; a value outside 0 to 3 matches no branch in Awake, so the button
    /// gets no handlers.
    /// </summary>
    public int actionType;
    public float scale;
    /// <summary>
    /// Only type 1 reads this; it is appended to the sprite name, so button 3 shows the sprite
    /// ending in Button3 and, while pressed, Button3Push.
    /// </summary>
    public int button;

    void Awake()
    {
        if (actionType == 0)
        {

            ActionType();

        }
        else if (actionType == 1)
        {

            ActionType1(button);

        }
        else if (actionType == 2)
        {

            ActionType2();

        }
        else if (actionType == 3)
        {

            ActionType3();

        }
    }

    private void ActionType()
    {

        // The pressed size is a fixed 10 units below the rest scale, for x and y only: scale 100
        // tweens to 90 on press and back to 100 on release, each over 0.2 seconds, with z kept at
        // 1.
        float smallScale = scale - 10f;

        ClickEvent.SetOnPressEvent(gameObject, () =>
        {
            Sound.PlaySE("pyoko");
            transform.DOScale(new Vector3(smallScale, smallScale, 1f), 0.2f);
        }, false, 0);

        ClickEvent.SetOnReleaseEvent(gameObject, () =>
        {
            transform.DOScale(new Vector3(scale, scale, 1f), 0.2f);

        }, false, 0);
    }

    private void ActionType1(int buttonNumber)
    {
        actionType = 1;


        ClickEvent.SetOnPressEvent(gameObject, () =>
        {
            Sound.PlaySE("pyoko");
             gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetaiFenceQuest_Button" + buttonNumber + "Push");
        }, true, 0);

        ClickEvent.SetOnReleaseEvent(gameObject, () =>
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetaiFenceQuest_Button" + buttonNumber);
        }, true, 0);
    }

    private void ActionType2()
    {
        actionType = 2;

        ClickEvent.SetOnPressEvent(gameObject, () =>
        {
            Sound.PlaySE("pyoko");
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailCageQuest_ButtonPush");

        }, false, 0);


        ClickEvent.SetOnReleaseEvent(gameObject, () =>
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailCageQuest_Button");


        }, false, 0);
    }

    private void ActionType3()
    {
        actionType = 3;

        ClickEvent.SetOnPressEvent(gameObject, () =>
        {
            Sound.PlaySE("pyoko");

            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailPillarQuest_ButtonFinishPush");


        }, false, 0);

        ClickEvent.SetOnReleaseEvent(gameObject, () =>
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailPillarQuest_ButtonFinish");


        }, false, 0);
    }
}
