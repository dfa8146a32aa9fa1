/*
 * Data for one reward page, built either from a server list of reward items or from a single
 * picture. Only the field matching the constructor used is set, and the other stays null.
 */
using System.Collections.Generic;
using commonproto;

public class RewardPageData : UIScrollItemData
{
    public List<ItemData> itemDataList;
    public PictureData pictureData;

    public RewardPageData(List<MoleRewardItem> itemList)
    {
        itemDataList = new List<ItemData>();
        for (int i = 0; i < itemList.Count; i++)
        {
            // The server's item id and count are cast to int for ItemData.
            ItemData itemData = new ItemData((int)itemList[i].itemid, (int)itemList[i].count);
            itemDataList.Add(itemData);
        }
    }

    public RewardPageData(PictureData data)
    {
        pictureData = data;
    }
}
