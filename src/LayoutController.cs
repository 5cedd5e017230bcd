using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of every screen, room, close-up and popup. OnActiveLayout runs each time the layout becomes
/// active, one frame later, so that what Initializer.Start makes (ad banners, sound) exists first.
/// </summary>
public class LayoutController : MonoBehaviour
{
    void OnEnable()
    {
        StartCoroutine(ActiveLayout());
    }

    IEnumerator ActiveLayout()
    {
        yield return null;
        yield return OnActiveLayout();
    }

    public virtual IEnumerator OnActiveLayout()
    {
        yield return null;
    }

    /// <summary>
    /// シーン遷移
    /// </summary>
    public static void ChangeScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
