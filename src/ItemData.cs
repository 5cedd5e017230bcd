/// <summary>
/// Item numbers, as ItemSetting numbers them.
/// </summary>
public class ItemData
{
    public enum ItemID
    {
        Coin = 1,
        Figure = 2,
        RoomKey = 5,
        Charcoal = 7,
        Driver = 8,
        Manga = 9,
        VoiceMachine = 10,
        CardKey = 12,
        Glass = 14,
        Scope = 15,
        Wrench = 19
    }
}
