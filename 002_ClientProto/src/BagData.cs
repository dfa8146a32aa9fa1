/*
 * Keeps the player's bag as a count per item id, held in one dictionary of every item plus one
 * dictionary per item type, with the Money item kept in a separate field. Reset empties the
 * dictionaries and replays a full item list from a server message through SetItemCount.
 * SetItemCount looks up each id's definition in ItemConfig to find its type, then creates, updates
 * or removes the entry. A count of zero removes an item, and a non-zero count either updates the
 * existing ItemData in place or adds a new one. ItemData pairs a definition with a count.
 */
using System.Collections.Generic;

public class BagData
{
    /// <summary>
    /// Set when a Money item is added or removed; Money items go into _itemDic but into no per-type
    /// dictionary.
    /// </summary>
    private ItemData _moleDouItem;
    private ItemData _itemData;                                             // 用于查询的临时对象

    /// <summary>
    /// Master table of every held item; each entry here is the same ItemData instance stored in its
    /// type dictionary, if there is one.
    /// </summary>
    private Dictionary<int, ItemData> _itemDic = new Dictionary<int, ItemData>();
    private Dictionary<int, ItemData> _foodDic = new Dictionary<int, ItemData>();
    private Dictionary<int, ItemData> _propsDic = new Dictionary<int, ItemData>();
    private Dictionary<int, ItemData> _blessingDic = new Dictionary<int, ItemData>();
    private Dictionary<int, ItemData> _specialtyDic = new Dictionary<int, ItemData>();
    private Dictionary<int, ItemData> _rareDic = new Dictionary<int, ItemData>();

	public BagData() { }

    /// <summary>
    /// A null message or null item list logs an error and keeps the current contents.
    /// </summary>
    public void Reset(BattleClientProto.SCGetAllItems_0x3132 msg)
    {
        if (msg == null || msg.items == null)
        {
            UnityEngine.Debug.LogError("Item Data is null !");
            return;
        }

        // ClearData runs before the replay, so ids absent from the message end up not held.
        ClearData();

        foreach (var item in msg.items)
        {
            SetItemCount((int)item.type, (int)item.count);
        }
    }

    /// <summary>
    /// An id unknown to ItemConfig is logged and ignored. Because _itemDic and the type dictionary
    /// share one ItemData, SetCount on an existing item updates both views at once.
    /// </summary>
    public void SetItemCount(int itemId, int count)
    {
        ItemDef itemDef = ItemConfig.GetDef(itemId);
        if (itemDef == null)
        {
            UnityEngine.Debug.LogError(string.Format("BagData --> Item.xml does't contains key of {0}", itemId));
            return;
        }

        ItemData itemData = null;
        ItemType type = (ItemType)itemDef.ItemType;
        if (_itemDic.TryGetValue(itemId, out itemData))
        {
            // Zero means the item is gone: it is dropped from its type dictionary and from
            // _itemDic.
            if (count == 0)
            {
                // 从字典移除
                switch (type)
                {
                    case ItemType.Food: _foodDic.Remove(itemDef.ID); break;
                    case ItemType.Blessing: _blessingDic.Remove(itemDef.ID); break;
                    case ItemType.Prop: _propsDic.Remove(itemDef.ID); break;
                    case ItemType.Specialty: _specialtyDic.Remove(itemDef.ID); break;            
                    case ItemType.Rare: _rareDic.Remove(itemDef.ID); break;
                    // When a Money item is removed, _moleDouItem still points at it, with its
                    // count set to zero.
                    case ItemType.Money: _moleDouItem = itemData; itemData.SetCount(0); break;
                }

                _itemDic.Remove(itemDef.ID);
            }
            else
            {
                itemData.SetCount(count);
            }
        }
        else
        {
            // Setting zero on an id not held does nothing, so no zero-count entries are ever
            // created.
            if (count == 0)
                return;

            // For example, SetItemCount(id, 5) on a new Food id creates one ItemData with count 5
            // and adds it to both _foodDic and _itemDic. A type with no case below goes into
            // _itemDic only.
            itemData = new ItemData(itemDef, count);

            // 添加到字典
            switch (type)
            {
                case ItemType.Food: _foodDic.Add(itemDef.ID, itemData); break;
                case ItemType.Blessing: _blessingDic.Add(itemDef.ID, itemData); break;
                case ItemType.Prop: _propsDic.Add(itemDef.ID, itemData); break;
                case ItemType.Specialty: _specialtyDic.Add(itemDef.ID, itemData); break;
                case ItemType.Rare: _rareDic.Add(itemDef.ID, itemData); break;
                case ItemType.Money: _moleDouItem = itemData; break;
            }
            _itemDic.Add(itemDef.ID, itemData);
        }
    }

    public ItemData GetItemData(int itemId)
    {
        // TryGetValue sets _itemData to null on a miss, so an unknown id returns null; the result
        // also stays in the shared _itemData field.
        _itemDic.TryGetValue(itemId, out _itemData);
        return _itemData;
    }

    public int GetItemCount(int itemId)
    {
        // An id not in the bag gives 0 instead of null.
        _itemDic.TryGetValue(itemId, out _itemData);
        if (_itemData == null)
            return 0;
        else
            return _itemData.count;
    }

    /// <summary>
    /// Empties all six dictionaries; _moleDouItem keeps whatever it last referenced.
    /// </summary>
    private void ClearData()
    {
        _itemDic.Clear();
        _foodDic.Clear();
        _propsDic.Clear();
        _blessingDic.Clear();
        _specialtyDic.Clear();
        _rareDic.Clear();
    }

    #region Properties
    /// <summary>
    /// These return the live dictionaries, so anything a caller changes in them changes the bag
    /// itself.
    /// </summary>
    public Dictionary<int, ItemData> ItemDic { get { return _itemDic; } }
    public Dictionary<int, ItemData> FoodDic { get { return _foodDic; } }
    public Dictionary<int, ItemData> PropsDic { get { return _propsDic; } }
    public Dictionary<int, ItemData> BlessingDic { get { return _blessingDic; } }
    public Dictionary<int, ItemData> SpecialtyDic { get { return _specialtyDic; } }
    public Dictionary<int, ItemData> RareDic { get { return _rareDic; } }

    public ItemData MoleDouItem { get { return _moleDouItem; } }
    #endregion
}

/// <summary>
/// Pairs an item definition with a count; Bomb and Fill name two item ids.
/// </summary>
public class ItemData
{
    public static readonly int Bomb = 7001;
    public static readonly int Fill = 7002;

    ItemDef _def;
    int _count;

    public ItemData(ItemDef def, int count)
    {
        _def = def;
        _count = count;
    }

    /// <summary>
    /// The definition comes from ItemConfig.GetDef and is not checked here.
    /// </summary>
    public ItemData(int id, int count)
    {
        _def = ItemConfig.GetDef(id);
        _count = count;
    }

    public void SetCount(int count)
    {
        this._count = count;
    }

    public ItemDef def
    {
        get { return _def; }
    }

    public int count
    {
        get { return _count; }
    }
}
