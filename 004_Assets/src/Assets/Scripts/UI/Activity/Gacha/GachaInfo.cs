/*
 * Fills gacha result cards for characters and items in an NGUI layout. GachaInfoBase.Init caches
 * the shared name and description labels and picks one of two star displays: an animated particle
 * row under StarAni, or a single rank sprite under Star/value. Each subclass has its own Init,
 * which runs the base Init first, and a SetData that writes its fields and ends in SetStar, so the
 * chosen star display matches the grade.
 */
using UnityEngine;
using System.Collections.Generic;
using static noblesse.Packet;

public class GachaInfoBase : MonoBehaviour
{
    protected UILabel m_lbDesc;
    protected UILabel m_lbName;
    protected UIGrid m_starGrid;
    protected List<GameObject> m_spStars;
    protected UISprite m_spRank;

    public virtual void Init() 
    {
        m_lbDesc = transform.Find("LabelDesc").GetComponent<UILabel>();
        m_lbName = transform.Find("LabelName").GetComponent<UILabel>();

        // When StarAni exists, each child becomes one star, and its particle delay grows with its
        // position so the stars appear one after another; a child at sibling index 3 waits 0.15
        // seconds.
        if (transform.Find("StarAni") != null)
        {
            m_starGrid = transform.Find("StarAni").GetComponent<UIGrid>();
            m_spStars = new List<GameObject>();
            foreach (Transform _child in m_starGrid.transform)
            {
                m_spStars.Add(_child.gameObject);
                if (_child.GetComponent<ParticleDelay>())
                    _child.GetComponent<ParticleDelay>().DelayTime = 0.05f * _child.GetSiblingIndex();
            }
        }

        Transform starTr = transform.Find("Star");
        if (starTr != null && starTr.Find("value") != null)
        {
            m_spRank = starTr.Find("value").GetComponent<UISprite>();
        }

        // Only one display is shown: the particle grid wins when present and hides Star, otherwise
        // Star is shown and SetStar later uses its rank sprite.
        if (m_starGrid != null)
        {
            m_starGrid.gameObject.SetActive(true);
            if (starTr != null)
            {
                starTr.gameObject.SetActive(false);
            }
        }
        else if (starTr != null)
        {
            starTr.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stars past starCnt are hidden, so a card with 3 stars in a 6-child grid shows the first
    /// three. The fallback branch needs Star/value to have been found at Init, and it writes a
    /// sprite name such as Rank03 for starCnt 3.
    /// </summary>
    protected void SetStar(int starCnt, NobDefine.AWAKE_TYPE type = NobDefine.AWAKE_TYPE.None)
    {
        if (m_starGrid != null)
        {
            float objscale = transform.parent.localScale.x;
            for (int i = 0; i < m_spStars.Count; i++)
            {
                m_spStars[i].SetActive(i < starCnt);

                ParticleScale pScale = m_spStars[i].GetComponent<ParticleScale>();

                // The texture is assigned to the shared material, so every renderer using that
                // material gets it; awakened cards use the PVE or PVP star image instead of the
                // plain one.
                string strTexture = "UITexture/Lobby/Star_Full";

                if (type != NobDefine.AWAKE_TYPE.None)
                    strTexture = type == NobDefine.AWAKE_TYPE.PVE_Awaken ?
                        "UITexture/Lobby/PVE_Star_Full" : "UITexture/Lobby/PVP_Star_Full";

                m_spStars[i].transform.Find("star").GetComponent<ParticleSystemRenderer>().sharedMaterial.mainTexture
                    = ResourcesLoader.Load(strTexture) as Texture;
                m_spStars[i].transform.Find("star/star (1)").GetComponent<ParticleSystemRenderer>().sharedMaterial.mainTexture
              = ResourcesLoader.Load(strTexture) as Texture;
                float scaleFactor = 1f;
                // Middle stars are enlarged: with 5 stars index 2 is 1.5 times, and with 6 stars
                // indices 2 and 3 are. The factor is then multiplied by the parent's x scale so
                // the particles follow the card's size.
                if (starCnt == 5 && i == 2 || starCnt == 6 && (i == 2 || i == 3))
                {
                    scaleFactor = 1.5f;
                }

                if (pScale != null)
                {
                    pScale.Init();
                    pScale.particleScale = scaleFactor * objscale;
                    pScale.Set();
                }
            }
            m_starGrid.repositionNow = true;
            m_starGrid.Reposition();
        }
        else
        {
            m_spRank.spriteName = Util.CombineString("Rank0", starCnt.ToString());
            m_spRank.MakePixelPerfect();
        }
    }
}

public class GachaInfoChar : GachaInfoBase
{
    private UITexture m_texChar;
    private UITexture m_texCharShadow;
    private UILabel m_lbType;
    private UISprite m_spType;

    public void Init()
    {
        base.Init();

        m_texChar = transform.Find("TextureChar").GetComponent<UITexture>();
        m_texCharShadow = transform.Find("TextureCharShadow").GetComponent<UITexture>();
        m_lbType = transform.Find("LabelType").GetComponent<UILabel>();
        m_spType = transform.Find("SpriteType").GetComponent<UISprite>();
    }

    public void SetData(NobTableData.CharTableData data)
    {
        // Loads the portrait by the table's base path, and the shadow image reuses the same
        // texture.
        Object texObj = ResourcesLoader.Load("UITexture/Character/" + data.basePath);
        //unload texture.
        m_texChar.mainTexture = null;
        m_texCharShadow.mainTexture = null;

        m_texChar.mainTexture = texObj as Texture2D;
        m_texCharShadow.mainTexture = m_texChar.mainTexture;

        //Desc 설정
        string temp = data.name;
        // The name is split at its last space, so 'Old Blue Knight' gives description 'Old Blue'
        // and name 'Knight'; with no space the description is empty and the whole text is the
        // name.
        int nameStart = temp.LastIndexOf(" ");
        if (nameStart < 0)
        {
            m_lbDesc.text = string.Empty;
            m_lbName.text = temp;
        }
        else
        {
            m_lbDesc.text = temp.Substring(0, nameStart);
            string charName = temp.Substring(nameStart + 1, temp.Length - (nameStart + 1));
            m_lbName.text = charName;
        }

        m_spType.spriteName = Util.GetCharacterCapaIconName(data);
        m_spType.color = Util.GetCharacterCapaBackgroundColor(data);
        m_lbType.text = Util.GetCharacterCapaToName(data);

        SetStar(data.value, data.wakenType);

        // Cards below 5 stars use the silver frame, and 5 stars and above use the gold one.
        string barName = data.value < 5 ? "Nobless_Silver_Bar" : "Nobless_Gold_Bar";
        GetComponent<UISprite>().spriteName = barName;
    }
}

public class GachaInfoItem : GachaInfoBase
{
    private UISprite m_spItemIcon;
    private UISprite m_spItemSet;

    private readonly float POS_X = -5f;
    private readonly float POS_Y_ITEM = 49f;
    private readonly float POS_Y_SUBITEM = 3f;

    public void Init()
    {
        base.Init();

        m_spItemIcon = transform.Find("SpriteIcon").GetComponent<UISprite>();
        m_spItemSet = transform.Find("SpriteIcon/SpriteSetIcon").GetComponent<UISprite>();
    }

    public void SetData(ItemData data)
    {
        string strAbility = string.Empty;
        float yPos = 0f;

        // Sub equipment gets no ability line, so its name sits lower at y 3; other items show the
        // blood stone text, with the name at y 49.
        if (data.tableData.type != NobDefine.ITEM_TYPE.Item_SubEquipItem)
        {
            strAbility = Util.GetMakeStringBloodStone(data);
            yPos = POS_Y_ITEM;
        }
        else
        {
            yPos = POS_Y_SUBITEM;
        }

        m_spItemIcon.spriteName = data.tableData.iconName;
        // Set icon sprites are named by set index, e.g. OffStoneSet_4.
        m_spItemSet.spriteName = Util.CombineString("OffStoneSet_", data.tableData.setIndex.ToString());
        m_lbName.text = data.tableData.name;
        m_lbDesc.text = strAbility;

        m_lbName.transform.localPosition = new Vector3(POS_X, yPos);

        // Items pass no awaken type, so their stars always use the plain star texture.
        SetStar((int)data.tableData.grade);
    }   
}
