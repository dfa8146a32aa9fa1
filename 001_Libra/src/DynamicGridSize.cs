/*
 * Keeps a grid layout's cell width equal to the width of its own rect. It sets the width once on
 * Awake, then checks every frame and writes again only when the rect width has changed.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(GridLayoutGroup))]
public class DynamicGridSize : MonoBehaviour
{
    private GridLayoutGroup m_GridLayoutGroup;
    private RectTransform m_GridLayoutTrans;
    Vector2 cellSize;

    void Awake()
    {
        m_GridLayoutGroup = GetComponent<GridLayoutGroup>();
        m_GridLayoutTrans = m_GridLayoutGroup.transform as RectTransform;
        // Starts from the configured cell size, so the height stays as set in the Inspector and
        // only x is replaced.
        cellSize = m_GridLayoutGroup.cellSize;
        cellSize.x = m_GridLayoutTrans.rect.size.x;
        m_GridLayoutGroup.cellSize = cellSize;
    }

    void Update()
    {
        if(cellSize.x != m_GridLayoutTrans.rect.size.x)
        {
            cellSize.x = m_GridLayoutTrans.rect.size.x;
            m_GridLayoutGroup.cellSize = cellSize;
        }    
    }
}
