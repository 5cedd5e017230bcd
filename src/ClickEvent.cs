using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Puts a tap handler on an object's EventTrigger. Layouts set their handlers again each time they
/// become active, so an earlier entry of the same event type is replaced and a tap acts once.
/// </summary>
public static class ClickEvent
{
    /// <summary>
    /// Without repeat, a tap sooner than this after the handler's last one is ignored.
    /// </summary>
    const float RepeatInterval = 0.3f;

    public static void SetOnClickEvent(GameObject target, UnityAction action, bool repeat = false, int button = 0)
    {
        SetEvent(target, EventTriggerType.PointerClick, action, repeat, button);
    }

    public static void SetOnPressEvent(GameObject target, UnityAction action, bool repeat = false, int button = 0)
    {
        SetEvent(target, EventTriggerType.PointerDown, action, repeat, button);
    }

    public static void SetOnReleaseEvent(GameObject target, UnityAction action, bool repeat = false, int button = 0)
    {
        SetEvent(target, EventTriggerType.PointerUp, action, repeat, button);
    }

    static void SetEvent(GameObject target, EventTriggerType type, UnityAction action, bool repeat, int button)
    {
        EventTrigger trigger = target.GetComponent<EventTrigger>();
        if (trigger == null)
        {
            trigger = target.AddComponent<EventTrigger>();
        }
        trigger.triggers.RemoveAll(x => x.eventID == type);

        float lastTime = float.MinValue;
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = type;
        entry.callback.AddListener((data) =>
        {
            PointerEventData pointer = data as PointerEventData;
            if (pointer != null && (int)pointer.button != button)
            {
                return;
            }
            if (!repeat && Time.time - lastTime < RepeatInterval)
            {
                return;
            }
            lastTime = Time.time;
            action();
        });
        trigger.triggers.Add(entry);
    }
}
