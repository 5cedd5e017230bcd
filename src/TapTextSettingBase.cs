/*
 * Mutable record for one text entry: every field is public, and it has no logic.
 */
using UnityEngine;

public class TapTextSettingBase
{
    public string id;
    public int roomNumber;
    public string text;
    public string iconImage;
    public string se;
    public bool continuation;
}
