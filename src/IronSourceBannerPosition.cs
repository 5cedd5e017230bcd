using UnityEngine;

/// <summary>
/// Values start at 1, so default(IronSourceBannerPosition) is 0, which names no member.
/// </summary>
public enum IronSourceBannerPosition {
   TOP = 1,
   /**
    * Place the banner to the bottom of the device screen .
    */
   BOTTOM = 2
}
