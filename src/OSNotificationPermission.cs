/*
 * Notification permission states; explicit values keep each int stable if members are reordered.
 */
using UnityEngine;

public enum OSNotificationPermission {
  NotDetermined = 0, Denied = 1, Authorized = 2
}
