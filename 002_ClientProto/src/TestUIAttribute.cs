/*
 * Shows one unit's Hp and Sp as current/max text and as bars scaled on x by current over max, so 7
 * of 10 gives 0.7. A max of 0 yields an infinite or NaN scale, not an exception.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestUIAttribute : MonoBehaviour
{
    [SerializeField]
    Text m_TxtHp;

    [SerializeField]
    Image m_ImgHp;

    [SerializeField]
    Text m_TxtSp;

    [SerializeField]
    Image m_ImgSp;

    public void SetHp(int hp, int maxhp)
    {
        m_TxtHp.text = hp + "/" + maxhp;
        m_ImgHp.transform.localScale = new Vector3((float)hp / (float)maxhp, 1, 1);
    }

    public void SetSp(int sp, int maxsp)
    {
        m_TxtSp.text = sp + "/" + maxsp;
        m_ImgSp.transform.localScale = new Vector3((float)sp / (float)maxsp, 1, 1);
    }
}
