/*
 * Shows the versus screen before a PvP battle. Init caches the child widgets by fixed child names
 * and hides the object, and it must run before ShowDuringTime, which reads every cached field.
 * ShowDuringTime fills both teams from the player and enemy data in WorldData and slides the two
 * team panels in from off-screen. It then uses Invoke to schedule ShowVSUI after one second and
 * Hide after the given duration. ShowVSUI shrinks the VS mark to normal size, and when that tween
 * completes, iTween calls PrintVS by name for a short punch.
 */
using UnityEngine;
using System.Collections;
using NobTableData;
using noblesse;

public class UIPvpStart : MonoBehaviour
{
    /// <summary>
    /// Cached widgets for one character slot: the slot root, the face texture on that root, and the
    /// level and name labels under its Back child.
    /// </summary>
    public struct UIObjects
    {
        public Transform uiTransform;
        public UITexture faceSprite;
        public UILabel levelLabel;
        public UILabel nameLabel;
    }

    private Transform m_transform;
    private Transform m_myTeamUI;
    private Transform m_enemyTeamUI;
    private Transform m_vsUI;
    private Transform m_hideSprite;
    private UIObjects[] m_myCharUI;
    private UIObjects[] m_enemyCharUI;
    private UILabel m_myNickName;
    private UILabel m_myScore;
    private UILabel m_myLevel;
    private UILabel m_enemyNickName;
    private UILabel m_enemyScore;
    private UILabel m_enemyLevel;

    public void Init()
    {
        m_transform = transform;
        // Hidden right away; only ShowDuringTime makes it visible again.
        NGUITools.SetActive(m_transform.gameObject, false);

        // One slot pair per deck member. Both arrays are sized from this constant, and
        // ShowDuringTime loops over the same constant, so MyTeam and EnemyTeam must each contain
        // Char0 up to Char(count-1). Otherwise Find returns null and the GetComponent calls below
        // throw.
        int charIndex = NobDefine.Constant.MY_DECK_COUNT;
        m_myTeamUI = m_transform.Find("MyTeam");
        m_enemyTeamUI = m_transform.Find("EnemyTeam");
        m_vsUI = m_transform.Find("VS");
        m_hideSprite = m_transform.Find("HideSlash");

        m_myCharUI = new UIObjects[charIndex];
        m_enemyCharUI = new UIObjects[charIndex];

        for (int i = 0; i < charIndex; ++i)
        {
            m_myCharUI[i] = new UIObjects();
            m_myCharUI[i].uiTransform = m_myTeamUI.Find("Char" + i);
            m_myCharUI[i].faceSprite = m_myCharUI[i].uiTransform.GetComponent<UITexture>();
            m_myCharUI[i].levelLabel = m_myCharUI[i].uiTransform.Find("Back/Level").GetComponent<UILabel>();
            m_myCharUI[i].nameLabel = m_myCharUI[i].uiTransform.Find("Back/Name").GetComponent<UILabel>();

            m_enemyCharUI[i] = new UIObjects();
            m_enemyCharUI[i].uiTransform = m_enemyTeamUI.Find("Char" + i);
            m_enemyCharUI[i].faceSprite = m_enemyCharUI[i].uiTransform.GetComponent<UITexture>();
            m_enemyCharUI[i].levelLabel = m_enemyCharUI[i].uiTransform.Find("Back/Level").GetComponent<UILabel>();
            m_enemyCharUI[i].nameLabel = m_enemyCharUI[i].uiTransform.Find("Back/Name").GetComponent<UILabel>();
        }

        m_myNickName = m_myTeamUI.Find("UserInfo/Name").GetComponent<UILabel>();
        m_myScore = m_myTeamUI.Find("UserInfo/Score").GetComponent<UILabel>();
        m_myLevel = m_myTeamUI.Find("UserInfo/Level").GetComponent<UILabel>();

        m_enemyNickName = m_enemyTeamUI.Find("UserInfo/Name").GetComponent<UILabel>();
        m_enemyScore = m_enemyTeamUI.Find("UserInfo/Score").GetComponent<UILabel>();
        m_enemyLevel = m_enemyTeamUI.Find("UserInfo/Level").GetComponent<UILabel>();
    }

    public void ShowDuringTime(float duringTime, Define.DungeonMode mode)
    {
        NGUITools.SetActive(m_transform.gameObject, true);

        PlayerData myData = Singleton<WorldData>.Instance.m_playerData;
        PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;

        DeckInfo myDeck = myData.GetCurDeck();
        // The own side uses its current deck and the enemy uses its main deck; chaos mode replaces
        // both below.
        DeckInfo enemyDeck = enemyData.GetDeck(NobDefine.DECK_NUM.DECK_MAIN);

        int myRank = myData.m_pvpInfo.allRank;
        int enemyRank = enemyData.m_pvpInfo.allRank;

        // Hidden by default so that only chaos mode shows it.
        m_hideSprite.gameObject.SetActive(false);

        // In chaos mode both sides show their first fierce-battle deck, both ranks become 0, and
        // HideSlash is shown.
        if ( mode.Equals(Define.DungeonMode.CHAOS_MODE) )
        {
            myDeck = myData.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1);
            enemyDeck = enemyData.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1);
            myRank = 0;
            enemyRank = 0;
            m_hideSprite.gameObject.SetActive(true);
        }

        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; ++i )
        {
            // my team
            CharData myCharData = null;
            // Deck positions are numbered from one, so UI slot i reads position i+1: slot 0 shows
            // the character at DECK_POS value 1.
            NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)(i + 1);
            if ( myDeck.CharacterList.ContainsKey(deckPos) )
            {
                myCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(myDeck.CharacterList[deckPos]);
            }
            
            // An empty deck position, or a null result from GetCharByDataIndex, hides the slot so
            // that no character from an earlier showing stays visible.
            if ( null == myCharData )
            {
                NGUITools.SetActive(m_myCharUI[i].uiTransform.gameObject, false);
            }            
            else
            {
                NGUITools.SetActive(m_myCharUI[i].uiTransform.gameObject, true);
                // The face texture path is UITexture/Character/ followed by the character table's
                // basePath; UIRipEffect uses the same basePath as a sprite name.
                m_myCharUI[i].faceSprite.mainTexture = ResourcesLoader.Load("UITexture/Character/"
                    + myCharData.tableData.basePath) as Texture2D;
                m_myCharUI[i].levelLabel.text = "Lv." + myCharData.GetCharLevelString();
                // Characters whose transcend level is above NORMAL_TRANSCEND_STEP get one NGUI
                // color tag on the level text, and all others get another; [-] closes the tag.
                // This assignment replaces the plain text set on the line above.
                if (myCharData.transLv > NobDefine.Constant.NORMAL_TRANSCEND_STEP)
                    m_myCharUI[i].levelLabel.text = "[FF2B2F]Lv." + myCharData.GetCharLevelString() + "[-]";
                else
                    m_myCharUI[i].levelLabel.text = "[00F4FF]Lv." + myCharData.GetCharLevelString() + "[-]";
                m_myCharUI[i].nameLabel.text = myCharData.tableData.name;
            }

            // enemy team
            CharData enemyCharData = null;
            // The enemy slot uses the same deck position but resolves the character through the
            // enemy's data.
            if (enemyDeck.CharacterList.ContainsKey(deckPos))
            {
                enemyCharData = Singleton<WorldData>.Instance.m_enemyData
                    .GetCharByDataIndex(enemyDeck.CharacterList[deckPos]);
            }

            if (null == enemyCharData)
            {
                NGUITools.SetActive(m_enemyCharUI[i].uiTransform.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(m_enemyCharUI[i].uiTransform.gameObject, true);
                m_enemyCharUI[i].faceSprite.mainTexture = ResourcesLoader.Load("UITexture/Character/"
                    + enemyCharData.tableData.basePath) as Texture2D;

                if (enemyCharData.transLv > NobDefine.Constant.NORMAL_TRANSCEND_STEP)
                    m_enemyCharUI[i].levelLabel.text = "[FF2B2F]Lv." + enemyCharData.GetCharLevelString() + "[-]";
                else
                    m_enemyCharUI[i].levelLabel.text = "[00F4FF]Lv." + enemyCharData.GetCharLevelString() + "[-]";
                m_enemyCharUI[i].nameLabel.text = enemyCharData.tableData.name;
            }
        }

        m_myNickName.text = myData.NickName;

        // The rank is formatted into the UiText_159 template. In friend battles both score labels
        // are left empty, and the friend-battle flag for both sides is read from the player's
        // stage data.
        string myScoreStr = Util.IntToStrBySpecificCulture(myRank);
        m_myScore.text = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? string.Empty :
            string.Format(LanguageManager.GetText("UiText_159"), myScoreStr);
        m_myLevel.text = "Lv." + myData.Level;

        m_enemyNickName.text = enemyData.NickName;

        string myScoreStr2 = Util.IntToStrBySpecificCulture(enemyRank);
        m_enemyScore.text = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? string.Empty :
            string.Format(LanguageManager.GetText("UiText_159"), myScoreStr2);
        m_enemyLevel.text = "Lv." + enemyData.Level;

        // Start state for the animation: VS hidden, and each team panel placed 1000 units off its
        // side at the height where it will end.
        NGUITools.SetActive(m_vsUI.gameObject, false);
        m_myTeamUI.localPosition = new Vector3(-1000f, 80f, 0f);
        m_enemyTeamUI.localPosition = new Vector3(1000f, 80f, 0f);

        // Each panel moves in local space over 0.5s to x -338 or 338 with easeOutBack, so it
        // overshoots a little before it settles.
        Hashtable argsMy = new Hashtable();
        argsMy.Add("position", new Vector3(-338f, 80f, 0f));
        argsMy.Add("time", 0.5f);
        argsMy.Add("islocal", true);
        argsMy.Add("easetype", iTween.EaseType.easeOutBack);
        iTween.MoveTo(m_myTeamUI.gameObject, argsMy);

        Hashtable argsEnemy = new Hashtable();
        argsEnemy.Add("position", new Vector3(338f, 80f, 0f));
        argsEnemy.Add("time", 0.5f);
        argsEnemy.Add("islocal", true);
        argsEnemy.Add("easetype", iTween.EaseType.easeOutBack);
        iTween.MoveTo(m_enemyTeamUI.gameObject, argsEnemy);

        // Invoke finds these methods by their string names, so renaming ShowVSUI or Hide means
        // changing these strings. With duringTime 3, the panels arrive at 0.5s, VS appears at 1s
        // and the screen hides at 3s.
        Invoke("ShowVSUI", 1f);
        Invoke("Hide", duringTime);
    }

    private void ShowVSUI()
    {
        NGUITools.SetActive(m_vsUI.gameObject, true);
        // Starts at 15 times normal size and scales to 1 over 0.5s with easeInQuint, which is slow
        // at first and fast at the end.
        m_vsUI.localScale = new Vector3(15, 15, 1);
        Hashtable args = new Hashtable();
        args.Add("scale", new Vector3(1f, 1f, 1f));
        args.Add("time", 0.5f);
        args.Add("easetype", iTween.EaseType.easeInQuint);
        // iTween calls PrintVS on this object by name once the scale-down finishes.
        args.Add("oncompletetarget", gameObject);
        args.Add("oncomplete", "PrintVS");
        iTween.ScaleTo(m_vsUI.gameObject, args);
    }

    private void PrintVS()
    {
        // Punches the scale by -0.2 on x and y for 0.4s, a brief squash after the VS mark lands.
        iTween.PunchScale(m_vsUI.gameObject,
            new Vector3(-0.2f, -0.2f, 0.0f), 0.4f);
    }

    private void Hide()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }
}
