using System;
using UnityEngine;

/// <summary>
/// Members after BANNER take 2 to 5 implicitly, so inserting or reordering one renumbers everything
/// below it. default is 0, which matches no member.
/// </summary>
public enum IronSourceBannerSize {
   /** 
  * 320x50, the standard size for phones.
  * However it is recommended to use SMART unit for phones since smaller pixels 
  * will be cheaper for advertisers.
  * <br> This banner size is supported only for phones.
  */
   BANNER = 1,
   /** 
    * 320x90, large mobile banner, available for tablets only.
    * <br> This banner size is supported only for tablets.
    */
   LARGE_BANNER,
   /** 
    * 300x250, IAB medium rectangle.
    * <br> This banner size is supported only for tablets.
    */
   RECTANGLE_BANNER,
   /**
    * Deprecated please use Rectangle banner
    */
   [Obsolete]
   TABLET_BANNER,
   /**
   * Smart banner size which adapts to different device screens.
   * <br> Provides the best resolution for all devices.
   */
   SMART_BANNER
}
