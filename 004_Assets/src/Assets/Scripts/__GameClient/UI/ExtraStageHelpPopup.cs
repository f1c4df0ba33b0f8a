/*
 * Shows a popup with a title and a localized description for one extra-stage type. Init caches the
 * close button and both labels and routes the button to Close. Show fills the labels and activates
 * the object, and Close hides it again. Init must run before Show, because Show writes to the
 * cached labels.
 */
using UnityEngine;

public class ExtraStageHelpPopup : MonoBehaviour {

    NoblessButton btnClose;
    private UILabel m_lbTitle;
    private UILabel m_lbDesc;

    public void Init() {
        btnClose = transform.Find("btnClose").GetComponent<NoblessButton>();
        btnClose.setMethod(gameObject, "Close", string.Empty, string.Empty);

        m_lbTitle = transform.Find("LabelTitle").GetComponent<UILabel>();
        m_lbDesc = transform.Find("LabelDesc").GetComponent<UILabel>();
    }

    public void Show( NobDefine.EXTRA_STAGE_TYPE type)
    {
        // The title is the enum name itself, so PVP gives "PVP". The description inserts that same
        // name into the localized format text.
        string title = type + "";
        string desc = string.Format( LanguageManager.GetText("UiText_366"), type );
        switch (type)
        {
            case NobDefine.EXTRA_STAGE_TYPE.None:
                break;
            case NobDefine.EXTRA_STAGE_TYPE.PVP:
                break;
            case NobDefine.EXTRA_STAGE_TYPE.Daily:
                break;
            case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
                break;
            case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
                break;
            case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
                break;
            case NobDefine.EXTRA_STAGE_TYPE.Max:
                break;
        }

        m_lbTitle.text = title;
        m_lbDesc.text = desc;
        gameObject.SetActive(true);
    }

    public void Close() {
        gameObject.SetActive(false);
    }
}
