/*
 * Plays the enchant animation in which up to ten material slots fly into a target slot. Init
 * caches ten sets of start, trail and end effects, a flash sprite and an input-blocking collider;
 * it must run before GoAni. GoAni stores the request, blocks escape and input, and starts one
 * staggered PlayAni coroutine for each material. Each arrival updates the target, and the last one
 * plays the flash and calls OnEndProcess. OnEndProcess updates quest counts and lobby state for
 * the inventory type, restores input and calls the finish callback once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StrengthenProcess : MonoBehaviour
{
    /// <summary>
    /// Number of effect sets. PlayAni indexes both the effect lists and the material list by
    /// material index, so the count passed to GoAni must stay within this and within the list.
    /// </summary>
    private const int MAX_MATERIAL_COUNT = 10;

    private Transform m_transform;

    private NobDefine.INVENTORY_TYPE m_type;
    private int m_resultEnchant;
    private List<Transform> m_upgradeStart;
    private List<Transform> m_upgradeTrail;
    private List<Transform> m_upgradeEnd;
    private UISprite m_texture;
    private BoxCollider m_collider;
    private List<SlotData> list_slot;
    private SlotData m_resultSlot;
    private bool m_isPlaying = false;
    public bool IsPlaying {
        get { return m_isPlaying; }
        set { m_isPlaying = value; }
    }

    private Transform m_target;
    private Action finishAction;

    private int m_EnchantCount = 0;

    private int rotationCount = 1;
    public void Init()
    {
        m_transform = this.transform;
        list_slot = new List<SlotData>();

        m_upgradeStart = new List<Transform>();
        m_upgradeTrail = new List<Transform>();
        m_upgradeEnd = new List<Transform>();

        for (int i = 0; i < MAX_MATERIAL_COUNT; i++) {
            // The effect children are found by names ending in " (0)" through " (9)", and all
            // start hidden.
            m_upgradeStart.Add(m_transform.Find("Upgrade_start (" + i + ")"));
            m_upgradeTrail.Add(m_transform.Find("Upgrade_trail (" + i + ")"));
            m_upgradeEnd.Add(m_transform.Find("Upgrade_end (" + i + ")"));

            m_upgradeStart[i].gameObject.SetActive(false);
            m_upgradeTrail[i].gameObject.SetActive(false);
            m_upgradeEnd[i].gameObject.SetActive(false);
        }

        m_texture = m_transform.Find("Texture").GetComponent<UISprite>();
        NGUITools.SetActive(m_texture.gameObject, false);

        m_collider = m_transform.Find("collider").GetComponent<BoxCollider>();
        m_collider.enabled = false;
    }

    private void OnDisable()
    {
        // Dropping the callback here means a component disabled during a run never calls it.
        finishAction = null;
    }

    public void GoAni(List<SlotData> list, Transform target, int cnt, NobDefine.INVENTORY_TYPE type, int resultEnchant, Action acFinish) {
        IsPlaying = true;
        LobbyUIManager.Instance.b_ableEscape = false;

        finishAction = acFinish;
        m_type = type;
        m_target = target;
        m_resultEnchant = resultEnchant;
        m_collider.enabled = true;
        m_EnchantCount = cnt;

        list_slot = list;

        m_resultSlot = m_target.GetComponent<SlotData>();
        // The flash sprite goes to the target's world position and is then offset by 51, 52 in
        // local units.
        m_texture.transform.position = m_target.position;
        m_texture.transform.localPosition = m_texture.transform.localPosition + new Vector3(51, 52, 0);

        // When the first material has no character or item data, the run ends at once through
        // OnEndProcess. An unknown type is logged and returns without starting any animation.
        switch (m_type) {
            case NobDefine.INVENTORY_TYPE.Character:
                if (list_slot[0].GetCharData() == null) {
                    OnEndProcess();
                    return;
                }
                break;
            case NobDefine.INVENTORY_TYPE.Item:
            case NobDefine.INVENTORY_TYPE.SubItem:
                if (list_slot[0].GetItemData() == null) {
                    OnEndProcess();
                    return;
                }
                break;
            default:
                Debuger.Log("undefined type : " + m_type);
                return;
        }

        for (int i = 0; i < cnt; i++) {
            // Only the material at index cnt - 1 is marked last, and a count of zero starts
            // nothing.
            StartCoroutine(PlayAni(i, i.Equals(cnt - 1)));
        }
    }

    /// <summary>
    /// Each material starts 0.3 s after the one before. With three materials the last starts at 0.6
    /// s, arrives 1.1 s later, holds its end effect for 1 s and flashes for 1 s, so OnEndProcess
    /// runs at about 3.7 s.
    /// </summary>
    private IEnumerator PlayAni(int index, bool isLast) {
        yield return new WaitForSeconds(index * 0.3f);

        Singleton<SoundManager>.Instance.PlayUISound("ui_itemenchant1", 0, 1);

        SlotData tr_From = list_slot[index];
        Transform tr_To = m_target;
        Transform startEffect = m_upgradeStart[index];
        Transform trailEffect = m_upgradeTrail[index];
        Transform endEffect = m_upgradeEnd[index];

        // Except for sub-items, the material slot is hidden and slid by MoveUpSlotPosition.
        if (m_type != NobDefine.INVENTORY_TYPE.SubItem) {
            NGUITools.SetActive(tr_From.gameObject, false);
            StartCoroutine(MoveUpSlotPosition(tr_From));
        }

        startEffect.position = tr_From.transform.position;

        NGUITools.SetActive(startEffect.gameObject, true);
        NGUITools.SetActive(trailEffect.gameObject, true);

        // The trail flies along a two-point path: a random point between the source x and the
        // target x plus 0.5, and between the source y minus 0.2 and the target y plus 0.2, then
        // the target. The move takes 1 s with cubic ease-in.
        List<Vector3> path = new List<Vector3>();
        float minX = tr_From.transform.position.x;
        float maxX = tr_To.position.x + 0.5f;
        float minY = tr_From.transform.position.y - 0.2f;
        float maxY = tr_To.position.y + 0.2f;

        trailEffect.transform.position = tr_From.transform.position;

        path.Add(new Vector3(UnityEngine.Random.Range(minX, maxX), UnityEngine.Random.Range(minY, maxY), 0f));
        path.Add(tr_To.position);

        Hashtable hash = new Hashtable();

        hash.Add("path", path.ToArray());
        hash.Add("time", 1f);
        hash.Add("easetype", iTween.EaseType.easeInCubic);

        iTween.MoveTo(trailEffect.gameObject, hash);

        // Waiting 1.1 s lets the 1 s tween finish before the trail is hidden.
        yield return new WaitForSeconds(1.1f);

        NGUITools.SetActive(startEffect.gameObject, false);
        NGUITools.SetActive(trailEffect.gameObject, false);

        endEffect.position = tr_To.position;
        NGUITools.SetActive(endEffect.gameObject, true);
        OnUpdateProcess(tr_From);

        if(isLast) {
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemenchant2", 0, 1);
        }

        yield return new WaitForSeconds(1f);

        NGUITools.SetActive(endEffect.gameObject, false);

        if (isLast) {
            OnTextureEffect();
            yield return new WaitForSeconds(1f);
            OnEndProcess();
        }
    }

    /// <summary>
    /// Only characters change the target. The result level comes from EventLobbyCharacter with this
    /// material and is capped, so any value above MAX_CHAR_ENCHANT is stored as MAX_CHAR_ENCHANT
    /// and written back to the target slot.
    /// </summary>
    private void OnUpdateProcess(SlotData materialSlot) {
        if (m_type.Equals(NobDefine.INVENTORY_TYPE.Character)) {
            CharData materialCharData = materialSlot.GetCharData();
            CharData resultCharData = m_resultSlot.GetCharData();
            if (resultCharData != null) {
                int tempStr = EventLobbyCharacter.Instance.ResultCharacterStrengthen(materialCharData);
                resultCharData.str = tempStr > NobDefine.Constant.MAX_CHAR_ENCHANT ? NobDefine.Constant.MAX_CHAR_ENCHANT : tempStr;
                m_target.GetComponent<SlotData>().SetCharData(resultCharData);
            }
        }
    }

    private void OnTextureEffect() {
        StartCoroutine(TextureRotation());
    }

    private void OnEndProcess() {
        StopCoroutine("PlayAni");

        // Clears the playing flag and allows escape again before the per-type updates run.
        m_isPlaying = false;
        LobbyUIManager.Instance.b_ableEscape = true;

        switch (m_type) {
            case NobDefine.INVENTORY_TYPE.Character:
                //처리순서 주의!
                Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_ENCHANT, m_EnchantCount);

                EventLobbyCharacter.Instance.SetButtonState(true);
                EventLobbyCharacter.Instance.SetEnchantData(m_resultSlot.GetCharData().dbIndex);
                EventLobbyCharacter.Instance.ResultEnchantData(m_resultSlot.GetCharData().str);
                break;
            case NobDefine.INVENTORY_TYPE.Item:
                //처리순서 주의!
                Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT, m_EnchantCount);

                EventLobbyCharacter.Instance.SetStoneButtonState(true);
                EventLobbyCharacter.Instance.ResultStoneEnchantData();
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_ENCHANT, m_EnchantCount);
                break;
            default:
                break;
        }

        // The quest UI opens only when NaviManager reports a completed quest.
        if (Singleton<NaviManager>.Instance.IsCompleteQuest()) {
            Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
        }

        m_collider.enabled = false;
        m_EnchantCount = 0;
        // The callback is cleared after it runs, so it fires once per run.
        if (finishAction != null) {
            finishAction();
            finishAction = null;
        }
    }

    /// <summary>
    /// Same 7-frame flash as in the skill panel: 0.1 s per frame through nested restarts, then the
    /// sprite is hidden and the counter is reset to 1.
    /// </summary>
    private IEnumerator TextureRotation() {
        NGUITools.SetActive(m_texture.gameObject, true);
        m_texture.spriteName = "Strengthen_" + rotationCount;

        yield return new WaitForSeconds(0.1f);
        if (rotationCount < 7) {
            rotationCount++;
        } else {
            rotationCount = 1;
            NGUITools.SetActive(m_texture.gameObject, false);
            StopCoroutine(TextureRotation());
            yield break;
        }
        yield return StartCoroutine(TextureRotation());
    }

    /// <summary>
    /// Every 0.01 s the slot rises 9 units while its local y is below -80, then y is set to -207.
    /// From -207 that takes 15 steps up to -72, and then it snaps back.
    /// </summary>
    IEnumerator MoveUpSlotPosition(SlotData tr) {
        Vector3 pos = tr.transform.localPosition;
        yield return new WaitForSeconds(0.01f);
        if (tr.transform.localPosition.y < -80) {
            tr.transform.localPosition += new Vector3(0, 9, 0);
        } else {
            tr.transform.localPosition = new Vector3(pos.x, -207, pos.z);
            StopCoroutine("MoveUpSlotPosition");
            yield break;
        }
        yield return StartCoroutine(MoveUpSlotPosition(tr));
    }
}
