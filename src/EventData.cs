/*
 * Plain holder for one event's data string, its click-wait and item-get settings, and the number
 * of the item it gives.
 */
using UnityEngine;

public class EventData
{
    public string data;
    public bool clickWaitFlag;
    public bool itemGet;
    public int getItemNumber;
}
