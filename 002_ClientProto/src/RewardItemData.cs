/// <summary>
/// Wraps one ItemData so it can be bound to a RewardItem scroll cell.
/// </summary>
public class RewardItemData : UIScrollItemData
{
    public ItemData itemData;

    public RewardItemData(ItemData data)
    {
        itemData = data;
    }
}
