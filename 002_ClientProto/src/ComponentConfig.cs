/*
 * Singleton ECS component holding boolean switches for the magnifier, slide painting and two
 * items.
 */
using Libra.Runtime.ECS;
using UnityEngine;

[ECSComponent]
public class ComponentConfig : LIBComponentSingleton<ComponentConfig>
{
    public bool disableMagnifier; //屏蔽放大镜
    public bool enableSlide;//隔格涂色
    public bool enableItemBomb; //引爆炸弹
    public bool enableItemFill; //填涂道具
}
