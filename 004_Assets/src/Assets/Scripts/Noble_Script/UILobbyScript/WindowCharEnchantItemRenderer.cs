/*
 * An icon entry in a codex list that uses an NGUI toggle. Init joins toggle group 21, sets up the
 * add-on, finds the child sprites and stores a click callback. SetData fills the icons from a tree
 * node. When the toggle turns on, OnclickBtn plays a sound and passes that node to the callback.
 */
using System;
using UnityEngine;

public class CodexItemRenderer : MonoBehaviour
{
    public UIToggle toggle;
    private UIToggleAddOn addOn;
    private UISprite spIcon;
    public GameObject spSelected;
    private UISprite spType;

    public WindowCharCodex.CharTreeData m_TreeData;

    private Action<WindowCharCodex.CharTreeData> OnClickItem;

    public void Init(Action<WindowCharCodex.CharTreeData> onClick) {
        this.toggle = base.GetComponent<UIToggle>();
        this.toggle.group = 21;
        this.addOn = base.GetComponent<UIToggleAddOn>();
        // The add-on index is the entry's position among its siblings plus one, so the first child
        // gets 1.
        this.addOn.m_Index = base.transform.GetSiblingIndex() + 1;
        this.addOn.Init();
        this.spIcon = base.GetComponent<UISprite>();
        this.spSelected = base.transform.Find("Over").gameObject;
        this.spSelected.SetActive(false);
        this.spType = base.transform.Find("Type").GetComponent<UISprite>();
        // The toggle handler is only added while the toggle has none, so a second Init does not
        // register it twice on the toggle.
        if (this.toggle.onChange.Count <= 0) {
            this.toggle.onChange.Add(new EventDelegate(this, "OnclickBtn"));
        }
        spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
        this.OnClickItem += onClick;
    }

    public void SetData(WindowCharCodex.CharTreeData treeData) {
        this.m_TreeData = treeData;
        NobTableData.CharTableData data = this.m_TreeData.data;
        this.spIcon.spriteName = data.basePath;
        this.spType.spriteName = Util.GetCharacterCapaIconName(data);
        spType.color = Util.GetCharacterCapaBackgroundColor(data);
    }

    public void OnclickBtn() {
        // onChange also fires when the toggle turns off; only the on state plays the sound and
        // reports the node.
        if (this.toggle.value && this.OnClickItem != null) {
            Singleton<SoundManager>.Instance.PlayUISound("ui_select", 0, 1);
            this.OnClickItem(this.m_TreeData);
        }
    }

    private void OnDestroy() {
        // The callback is dropped on destroy so the entry no longer holds a reference to the
        // listener.
        this.OnClickItem = null;
    }
}
