using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 需要常驻缓存的PNG名单，放在 PNGAtlas/ConstantPNGContainer 上
/// </summary>
public class ConstantPNG : MonoBehaviour
{
    public List<string> imageNameList = new List<string>();
}
