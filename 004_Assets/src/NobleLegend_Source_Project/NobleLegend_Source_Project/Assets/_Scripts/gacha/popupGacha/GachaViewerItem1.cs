/*
 * Shows a single drawn item. SetItemData resets and opens the card's cover, and intoPlaying
 * triggers PopupGacha's white overlay after m_whiteOutWaitTime. intoResult sets the overlay again
 * with 0 as the second alpha value while showing highUI, and intoAllFinish then shows OK and, if
 * present, retry.
 */
using UnityEngine;

public class GachaViewerItem1 : GachaViewer
{
    GachaItemRenderer m_singleRenderer;
    
    public override void Init()
    {
		base.Init();

        m_singleRenderer = m_Result.transform.Find("highUI/Item").GetComponent<GachaItemRenderer>();
        m_singleRenderer.Init();
    }

    public override void SetItemData(ItemData data)
    {
        m_singleRenderer.SetData(data);

		m_singleRenderer.CloseCover();

        m_singleRenderer.isShowable = true;
        m_singleRenderer.OpenCover();
    }

    public override void Show()
    {
        gameObject.SetActive(true);
        intoPlaying();
    }

    protected override void intoPlaying()
    {
		base.intoPlaying();

        // SetWhiteInvoke is called by its string name, so renaming it must keep this string in
        // step.
        Invoke("SetWhiteInvoke", m_whiteOutWaitTime);
    }

    void SetWhiteInvoke()
    {
        PopupGacha.instance.showWhite(true);
        PopupGacha.instance.SetWhiteAlpha(1f, 1f, m_whiteOutPlayTime, 0f, null );
    }

	protected override void intoResult()
	{
		base.intoResult();

		PopupGacha.instance.SetWhiteAlpha(1f, 0f, m_whiteOutEndPlayTime, 0f, null );

		m_highUI.gameObject.SetActive(true);

		CheckQuestGuide();
	}

    protected override void intoAllFinish()
    {
		base.intoAllFinish();

		if (m_btnRetry != null)
		{
			m_btnRetry.gameObject.SetActive(true);
		}

        m_btnOK.gameObject.SetActive(true);
    }
}
