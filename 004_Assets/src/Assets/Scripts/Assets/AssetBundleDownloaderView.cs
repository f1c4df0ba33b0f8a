/*
 * Shows the progress reported through AssetBundleDownloaderModel.OnUpdate as a fill gauge, percent
 * and megabyte labels, and a download speed. Init must run before the first update because it
 * looks up the child labels and the sprite.
 */
using BestHTTP;
using UnityEngine;


public class AssetBundleDownloaderView : MonoBehaviour {
    //다운로드 카운트 표시를 위한 라벨
    private UILabel m_lbCount;
    //다운로드 진행 상황을 시각적으로 표하기 위한 스프라이트
    private UISprite m_spGuage;

    //다운로드 양
    private double m_dCurByte;

    private double m_dMaxByte;

    public virtual void Init ()
    {
        m_lbCount = transform.Find ("LabelPercent").GetComponent<UILabel>();
        m_spGuage = transform.Find ("SpriteGuage").GetComponent<UISprite >();

        m_lbCount.text = string.Empty;
        m_spGuage.fillAmount = 0;

        m_lbSpeed = transform.Find ("LabelSpeed").GetComponent<UILabel>();
        m_lbSpeed.text = string.Empty;
        m_lbDownload = transform.Find ("LabelDownload").GetComponent<UILabel>();
        m_lbDownload.text = string.Empty;
    }

    float beforeTime = 0;
    const float REFRESH_TIME = 2f;
    double beforeDownloaded = 0;
    double beforeSpeed = 0;
    double speed = 0;

    UILabel m_lbSpeed;

    /// <summary>
    /// Progress is (completed + in-flight bytes) / total. Speed is measured again only after more
    /// than 2 seconds of real time since the last measurement: 10 MB gained in 2.5 s gives 4 MB/s.
    /// Between measurements, or when the result is zero or negative, the previous speed is shown.
    /// </summary>
    public void OnUpdateDownload (AssetBundleDownloaderModel.DownloadByteInfo info)
    {
        double fAllDataByte = info.m_AllDataByte;
        double fDownloadedByte = info.m_downloadedByte;
        double fCurDownloadedByte = info.m_CurByte;
        double fDoneByte = fDownloadedByte + fCurDownloadedByte;

        float per = (float)(fDoneByte / fAllDataByte);

        if (Time.realtimeSinceStartup - beforeTime > REFRESH_TIME)
        {
            float diffTime = Time.realtimeSinceStartup - beforeTime;
            beforeTime = Time.realtimeSinceStartup;

            speed = (fDoneByte - beforeDownloaded) / diffTime;
            speed /= (1024 * 1024);
            beforeDownloaded = fDoneByte;
        }

        if (fDoneByte != 0 && fDoneByte < minDownload)
            fDoneByte = minDownload;
        minDownload = fDoneByte;

        if (speed <= 0)
        {
            speed = beforeSpeed;
        }

        m_spGuage.fillAmount = per;
        // The p1 format shows the fraction as a percent with one decimal, so 0.5 reads as 50.0
        // percent.
        m_lbCount.text = string.Format("{0:p1} [{1:n1}mb/{2:n1}mb] ({3:n2}mb/s)", per, (fDownloadedByte + fCurDownloadedByte) / (1024 * 1024), fAllDataByte / (1024 * 1024), speed);
        beforeSpeed = speed;

        m_lbSpeed.text = string.Format("{0:n2}MB/S", speed);

        m_lbDownload.text = string.Format("正在下载冒险所需文件。({0:n1}mb/{1:n1}mb)", (fDownloadedByte + fCurDownloadedByte) / (1024 * 1024), fAllDataByte / (1024 * 1024));


    }

    UILabel m_lbDownload;
    double minDownload = 0;

    private void Draw ()
    {

    }


}
