/*
 * An icon for one collection entry that shows either the item's image or a placeholder, depending
 * on the owned flag. SetHave must be called before OnView. On its first call, OnView looks up the
 * child objects and caches them.
 */
using Libra.Util;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;

public class PokedexIcon : BaseIconView
{
    private Transform _noneTrans; 
    private Image _icon;

    private ItemDef _def;
    private bool _isHave;
    public ItemDef def
    {
        get
        { 
            return _def;
        }
    }

    public PokedexIcon(ItemDef def)
    {
        _def = def;
    }

    public void SetHave(bool isHave)
    {
        _isHave = isHave;
    }

    public override void OnView()
    {
        base.OnView();
        GetUI();

        // Unowned entries show only the placeholder and never load the item image.
        if (!_isHave)
        {
            SetNone(true);
            return;
        }

        SetNone(false);
        if (_icon != null)
        {
            PNGs.SetImage(_icon, _def.Icon, false);
        }
    }
	
	public override void OnDestroy()
	{
		base.OnDestroy();
	}

    private void SetNone(bool isNone)
    {
        if (_noneTrans != null)
        {
            TransUtils.SetActiveByScale(_noneTrans, isNone);
        }
        if (_icon != null)
        {
            TransUtils.SetActiveByScale(_icon.transform, !isNone);
        }
    }

    /// <summary>
    /// The lookups run lazily and are cached. A missing child leaves its field null, and SetNone
    /// and OnView both check for that.
    /// </summary>
    private void GetUI()
    {
        if (_noneTrans == null)
        {
            _noneTrans = comIcon.transform.Find("None");
        }
        if (_icon == null)
        {
            _icon = GetImage("Icon", true);
        }
    }
}
