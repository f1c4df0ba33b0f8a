/*
 * Shows one character card in a collection grid. Init finds the child widgets by path, caches them
 * and hides the card, so it must run before SetData. SetData then fills the name, icon and card
 * style from a character table row, dims the card unless the player's collection holds that
 * character group, and shows it.
 */
using UnityEngine;

public class CollectionChildRenderer : MonoBehaviour
{
    private UILabel m_lbName;
    private UITexture m_Icon;
    private UISprite m_spCollectionCard;
    private UISprite m_spCollectionDeco;
    private Transform m_darkBox;

    public void Init() {
        m_lbName = transform.Find("lb_name").GetComponent<UILabel>();
        m_Icon = transform.Find("Icon").GetComponent<UITexture>();
        m_spCollectionCard = transform.GetComponent<UISprite>();
        m_spCollectionDeco= transform.Find("sp_CollectionDeco").GetComponent<UISprite>();
        m_darkBox = transform.Find("DarkBox").transform;
        gameObject.SetActive(false);
    }

    //캐릭터 이름 잘라내는 함수
    public void SetData(NobTableData.CharTableData data, int collectionIndex) {

        CollectData collectionData = Singleton<WorldData>.Instance.m_playerData.m_collectionData.GetCollectionData(collectionIndex);

        // The label shows only the text after the last space; a name with no space is shown whole,
        // so "A B C" shows as "C".
        int splitIndex = data.name.LastIndexOf(" ");
        if (splitIndex < 0) { m_lbName.text = data.name; }
        else {
            string subName = data.name.Substring(0, splitIndex);
            string subName2 = data.name.Substring(splitIndex + 1);
            m_lbName.text = Util.CombineString(new string[] { subName2 });
        }

        // The dark overlay stays on when there is no collection record for this index, or when the
        // record's list lacks this character's group.
        if (collectionData == null) {
            m_darkBox.gameObject.SetActive(true);
        }
        else {
            m_darkBox.gameObject.SetActive(collectionData.collection_list.Contains(data.groupIndex) ? false : true);
        }

        m_Icon.mainTexture = ResourcesLoader.Load(Util.CombineString(new string[] { "UITexture/Character/" , data.basePath})) as Texture2D;
        // A group minimum value above 3 gives the gold card with a red decoration, and 3 or less
        // gives silver with gray.
        m_spCollectionCard.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(data.groupIndex) > 3 ? "Collection_Gold" : "Collection_Silver";
        m_spCollectionDeco.color = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(data.groupIndex) > 3 ? Color.red : Color.gray;

        SetActive(true);
    }

    public void SetActive(bool b) {
        gameObject.SetActive(b);
    }
}
