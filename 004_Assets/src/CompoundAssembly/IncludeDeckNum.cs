/*
 * Colors a deck-number button. invalidate(true) gives the background a fixed tint and the label
 * m_Selected; false makes the background black and the label m_Normal.
 */
using UnityEngine;

public class IncludeDeckNum : MonoBehaviour
{
    public NobDefine.DECK_NUM deckNum;

    public Color m_Normal = Color.gray;
    public Color m_Selected = Color.white;

    public void invalidate(bool isInclude = false)
    {
        if (isInclude)
        {
            transform.GetComponent<UISprite>().color = new Color(0.247f, 0.003f, 1f);
            transform.Find("Label").GetComponent<UILabel>().color = m_Selected;
        }
        else
        {
            transform.GetComponent<UISprite>().color = Color.black;
            transform.Find("Label").GetComponent<UILabel>().color = m_Normal;
        }
    }
}
