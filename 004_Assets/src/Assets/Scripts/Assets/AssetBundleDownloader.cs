/*
 * Checks asset bundles against a patch list on a CDN and downloads the changed ones into the local
 * Packages folder. Check runs a chain of steps and announces each one through OnChangeState: load
 * the stored patch date, fetch the remote date and, if the two differ, load the stored patch list,
 * fetch the remote list and compare them into m_ComparePatchDic. The chain ends either in
 * ALL_FINISH or in ASSET_WAIT, after which the caller starts Download. Download runs up to
 * MAX_CONNECTION streamed requests; each refills its own slot when done and reports progress
 * through OnUpdate. A failed request stops every transfer and offers a retry that reruns the
 * current step, and Finish stores the new date only when nothing is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class AssetBundleDownloaderModel : MonoBehaviour
{
    /// <summary>
    /// Cached base download URL, built on the first read and reused after that.
    /// </summary>
    private string m_BaseURL;
    public string BaseURL
    {
        get
        {
            // Init must run before the first read, because m_MiddlePath is set there and the
            // combined value (CDN, m_MiddlePath, "/Latest/", platform name) is cached from then
            // on.
            if (string.IsNullOrEmpty(m_BaseURL))
            {
                m_BaseURL = Util.CombineString(GetURLFromTargetServer.CDN(), m_MiddlePath, "/Latest/", AssetBundles
                                                                                                        .Utility
                                                                                                        .GetPlatformName());
            }

            return m_BaseURL;
        }
    }

    /// <summary>
    /// Entries already handed to a download slot in the current round; the picker in
    /// StartDownloadRecursionCall skips them. It is cleared on a failure and on resume so that
    /// every remaining entry can be picked again.
    /// </summary>
    private List<AssetHashInfo> m_downloadedInfos = new List<AssetHashInfo>();

    //◼ 다운로드 한 에셋번들 리스트
    private List<AssetHashInfo> m_curDownloadHashs = new List<AssetHashInfo>();

    //◼ 다운로드 요청 리스트
    private List<BestHTTP.HTTPRequest> m_curDownloadRequests = new List<BestHTTP.HTTPRequest>();

    //◼ 다운로드 커넥션 수
    private readonly byte MAX_CONNECTION = 8;

    //◼ 타임 아웃 시간
    private readonly float TIME_OUT = 100f;

    /// <summary>
    /// Packages folder under the persistent data path; bundle files and the stored patch date and
    /// list paths are all built from it.
    /// </summary>
    private string m_BaseLocalPath;

    //노블레스/Latest/IOS 등의 중간 경로
    private string m_MiddlePath;

    /// <summary>
    /// Relative path of the encrypted patch date, appended both to BaseURL for the download and to
    /// m_BaseLocalPath for the stored copy; m_PatchListURL works the same way for the list.
    /// </summary>
    private string m_PatchDateURL;

    private string m_PatchDatePath;

    private string m_PatchListURL;

    private string m_PatchListPath;

    /// <summary>
    /// Date read from the stored file; it keeps the DateTime default when the file is missing or
    /// does not parse, so it then differs from any real remote date.
    /// </summary>
    private DateTime m_OldPatchDate;

    /// <summary>
    /// Stored patch list keyed by bundle name; when a name appears twice, the first entry wins.
    /// </summary>
    private Dictionary<string, AssetHashInfo> m_OldPatchDic;

    private DateTime m_NewPatchDate;

    private Dictionary<string, AssetHashInfo> m_newPatchDic;

    /// <summary>
    /// Bundles that still need downloading, keyed by name. An entry is removed only after its file
    /// has been fully written, so any restart picks up everything unfinished.
    /// </summary>
    private Dictionary<string, AssetHashInfo> m_ComparePatchDic;

    /// <summary>
    /// Progress snapshot passed to OnUpdate, with sizes in bytes as given by the patch list and by
    /// the requests.
    /// </summary>
    public struct DownloadByteInfo
    {
        /// <summary>
        /// Total size of the bundles in m_ComparePatchDic; AssetDownload recalculates it at the
        /// start of each round.
        /// </summary>
        public double m_AllDataByte;

        /// <summary>
        /// Sum of DownloadLength over the bundles completed in this round.
        /// </summary>
        public double m_downloadedByte;

        /// <summary>
        /// Bytes received so far by requests still in progress, rebuilt from every live request on
        /// each fragment callback.
        /// </summary>
        public double m_CurByte;

        /// <summary>
        /// Number of bundles queued when AssetDownload started, next to the number completed since
        /// then.
        /// </summary>
        public int m_allCount;

        public int m_downloadedCount;
    }

    private DownloadByteInfo m_downloadByteInfo;

    /// <summary>
    /// Last announced step; RetryEvent reads it to decide which step to run again.
    /// </summary>
    private AssetBundles.AssetBundleDefine.STATE m_CurState;

    /// <summary>
    /// Called on every step change; Finish clears it after announcing ALL_FINISH.
    /// </summary>
    public Action<AssetBundles.AssetBundleDefine.STATE> OnChangeState;

    //콜백 등록
    public Action<DownloadByteInfo> OnUpdate;

    object m_locker = new object();

    /// <summary>
    /// Encrypted patch list lines waiting for WritePatchList to append them to the stored list.
    /// </summary>
    Queue<string> m_patchTextQueue = new Queue<string>();

    private string m_noCachePath;

    bool isAddPragma;

    /// <summary>
    /// Status text of the latest bundle picked or finished: the remaining count, the name and the
    /// size.
    /// </summary>
    private string guistring;

    /// <summary>
    /// Sets up the local paths and empty dictionaries; it must be called before Check, Download or
    /// any read of BaseURL.
    /// </summary>
    public void Init()
    {
        m_BaseLocalPath = DebLib.DebUtil.MakeUri(new string[] { Util.persistentDataPath, "Packages" }).LocalPath;
        m_MiddlePath = "noblesse";
        m_PatchDateURL = "/PatchInfo/PatchDate.bhd";
        m_PatchListURL = "/PatchInfo/PatchList.bhd";
        m_PatchDatePath = DebLib.DebUtil.MakeUri(new string[] { m_BaseLocalPath, m_PatchDateURL }).LocalPath;
        m_PatchListPath = DebLib.DebUtil.MakeUri(new string[] { m_BaseLocalPath, m_PatchListURL }).LocalPath;
        m_noCachePath = "?Cache-Control=no-cache&t=" + UnityEngine.Random.value;
        m_OldPatchDic = new Dictionary<string, AssetHashInfo>();
        m_newPatchDic = new Dictionary<string, AssetHashInfo>();
        m_ComparePatchDic = new Dictionary<string, AssetHashInfo>();
        m_downloadByteInfo = new DownloadByteInfo();
        // On iOS builds, Mono is told through this environment variable to use its
        // reflection-based serializer.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        }
    }

    /// <summary>
    /// First step of Check. When no stored date can be read, m_OldPatchDate stays at its default
    /// and the comparison later treats the remote date as new.
    /// </summary>
    private void DateLoad()
    {
        StateChange(AssetBundles.AssetBundleDefine.STATE.DATE_LOAD);

        //패치 데이터 경로가 존재하면...
        if (Directory.Exists(DebLib.DebUtil.MakeUri(new string[] { Util.persistentDataPath, "PatchInfo" }).LocalPath))
        {
            //패치리스트, 패치 데이터 삭제
            DebLib.DebUtil.DeleteDirectory(DebLib.DebUtil.MakeUri(new string[] { Util.persistentDataPath, "PatchInfo" }).LocalPath);
            // Removing the Packages folder as well drops every downloaded bundle and the stored
            // date and list built under m_BaseLocalPath, so the comparison below starts from
            // nothing.
            DebLib.DebUtil.DeleteDirectory(DebLib.DebUtil.MakeUri(new string[] { Util.persistentDataPath, "Packages" }).LocalPath);
        }

        //패치데이터가 존재하면..
        if (File.Exists(m_PatchDatePath))
        {
            // Only the first line is used; it holds the encrypted date text.
            string[] lines = File.ReadAllText(m_PatchDatePath).Split('\n');
            if (lines.Length > 0)
            {
                //복호화
                DateTime.TryParse(SecurityManager.Decrypt(AssetBundles.AssetBundleDefine.key, lines[0]), out m_OldPatchDate);
            }
        }

        // Runs whether or not a stored date was found.
        DateDownload();
    }

    /// <summary>
    /// Fetches the remote date. If the request fails, CheckValidateResponse shows the retry popup
    /// and the chain stops here until RetryEvent calls this again from the DATE_DOWN state.
    /// </summary>
    private void DateDownload()
    {
        StateChange(AssetBundles.AssetBundleDefine.STATE.DATE_DOWN);

        BestHTTP.HTTPManager.SendRequest(BaseURL + m_PatchDateURL,
            (req, resp) =>
            {
                if (CheckValidateResponse(req, resp))
                {
                    string[] lines = resp.DataAsText.Split('\n');

                    //복호화
                    DateTime.TryParse(SecurityManager.Decrypt(AssetBundles.AssetBundleDefine.key, lines[0]), out m_NewPatchDate);

                    // Only reached after a valid response, so a failed fetch never moves the chain
                    // on.
                    DateCompare();
                }
            });
    }

    /// <summary>
    /// Any difference, including a missing stored date against a real remote one, leads to the list
    /// comparison. Equal dates skip straight to Finish, which writes the same date again.
    /// </summary>
    private void DateCompare()
    {
        StateChange(AssetBundles.AssetBundleDefine.STATE.DATE_COMPARE);

        //날짜가 다르면 패치 파일 확인
        if (m_OldPatchDate != m_NewPatchDate)
        {
            PatchLoad();
        }

        //날짜가 같으면 통과
        else
        {
            Finish();
        }
    }

    /// <summary>
    /// Fills m_OldPatchDic from the stored list. Distinct drops repeated identical lines before
    /// decoding, and the ContainsKey check drops later lines for a name already seen. Without a
    /// stored file the dictionary stays empty, so every remote entry counts as new.
    /// </summary>
    private void PatchLoad()
    {
        StateChange(AssetBundles.AssetBundleDefine.STATE.PATCH_LOAD);

        //패치 데이터가 존재하면...
        if (File.Exists(m_PatchListPath))
        {

            string[] lines = File.ReadAllText(m_PatchListPath)
                .Split('\n')
                .Distinct()
                .ToArray();

            if (lines != null && lines.Length != 0)
            {
                for (int i = 0, size = lines.Length; i < size; i++)
                {
                    string str = lines[i];

                    // Blank lines, such as the empty piece after a trailing newline, decode to
                    // null and are logged and skipped.
                    AssetHashInfo info = decryptStringToHashInfo(str);
                    if (info == null)
                    {
                        Debuger.LogError(i + " line old patchData make failed AssetHashInfo" + str);
                        continue;
                    }

                    if (m_OldPatchDic.ContainsKey(info.m_AssetBundleName))
                    {
                        Debuger.LogError("dupliecated old patchData : " + info.m_AssetBundleName);
                        continue;
                    }

                    m_OldPatchDic.Add(info.m_AssetBundleName, info);
                }
            }
        }

        PatchDownload();
    }

    /// <summary>
    /// Fetches and parses the remote list the same way. On a retry m_newPatchDic still holds
    /// entries from the earlier attempt, so those are logged as duplicates and skipped.
    /// </summary>
    private void PatchDownload()
    {
        StateChange(AssetBundles.AssetBundleDefine.STATE.PATCH_DOWN);

        BestHTTP.HTTPManager.SendRequest(BaseURL + m_PatchListURL,
            (req, resp) =>
            {
                if (CheckValidateResponse(req, resp))
                {
                    string[] lines = resp.DataAsText.Split('\n');

                    for (int i = 0, size = lines.Length; i < size; i++)
                    {
                        string str = lines[i];

                        AssetHashInfo info = decryptStringToHashInfo(str);
                        if (info == null)
                        {
                            Debuger.LogError(i + " line new patchData make failed AssetHashInfo" + str);
                            continue;
                        }

                        if (m_newPatchDic.ContainsKey(info.m_AssetBundleName))
                        {
                            Debuger.LogError("dupliecated new patchData : " + info.m_AssetBundleName);
                            continue;
                        }

                        m_newPatchDic.Add(info.m_AssetBundleName, info);
                    }

                    // Runs only after the remote list arrived and was parsed.
                    PatchCompare();
                }
            });
    }

    /// <summary>
    /// Decides for each remote entry whether it must be downloaded, and rebuilds the stored list
    /// from scratch with the entries that are kept.
    /// </summary>
    private void PatchCompare()
    {
        if (File.Exists(m_PatchListPath))
        {
            // The stored list is deleted so that it ends up holding only bundles known to be
            // present and current: the unchanged ones now, and each downloaded one as it finishes.
            File.Delete(m_PatchListPath);
        }

        var streamingRootDir = DebLib.DebUtil.MakeUri(new string[] { Util.persistentDataPath, "Packages" }).LocalPath;

        var e = m_newPatchDic.GetEnumerator();
        while (e.MoveNext())
        {
            bool IsCompare = false;
            var n_info = e.Current.Value;

            // Example: a bundle listed in both lists with the same BundleHash and with its file
            // present under Packages is kept. It is queued for download when the file is missing,
            // when the hash differs, or when the bundle is new.
            if (m_OldPatchDic.ContainsKey(n_info.m_AssetBundleName))
            {
                string path = DebLib.DebUtil.MakeUri(new string[] { streamingRootDir, n_info.m_AssetBundleName }).LocalPath;

                if (!File.Exists(path))
                {
                    IsCompare = true;
                }
                else if (!m_OldPatchDic[n_info.m_AssetBundleName].BundleHash.Equals(n_info.BundleHash))
                {
                    IsCompare = true;
                }
            }
            else
            {
                IsCompare = true;
            }

            if (IsCompare)
            {
                m_ComparePatchDic.Add (n_info.m_AssetBundleName, n_info);
                // Running total, readable through GetPatchLength before Download starts;
                // AssetDownload recomputes it.
                m_downloadByteInfo.m_AllDataByte += n_info.fileSize;

            }
            else
            {
                // Kept bundles go straight back into the stored list with their original encrypted
                // line.
                addPatchListString(n_info.encryptedData);
            }
        }

        WritePatchList();

        Debuger.Log(string.Format("old:{0}/new:{1}/compare{2}",
            m_OldPatchDic.Count,
            m_newPatchDic.Count,
            m_ComparePatchDic.Count));
        // Nothing to fetch, so the run ends now and stores the new date.
        if (m_ComparePatchDic.Count == 0 && m_curDownloadRequests.Count == 0)
        {
            Finish();
            return;
        }

        // Otherwise the chain pauses. The coroutine waits three frames before announcing
        // ASSET_WAIT, and the caller is then expected to call Download.
        StartCoroutine(AssetDownloadWaitSync());
    }

    IEnumerator AssetDownloadWaitSync()
    {
        yield return null;
        yield return null;
        yield return null;

        AssetDownloadWait();
    }

    private void AssetDownloadWait()
    {
        StateChange(AssetBundles.AssetBundleDefine.STATE.ASSET_WAIT);
    }

    /// <summary>
    /// Resets the counters, totals the sizes of the remaining bundles and starts MAX_CONNECTION (8)
    /// slots. Each slot takes one bundle and, when it is done, calls StartDownloadRecursionCall
    /// again for the next one. Retry and resume also enter here.
    /// </summary>
    private void AssetDownload()
    {
        StateChange(AssetBundles.AssetBundleDefine.STATE.ASSET_DOWN);

        m_downloadByteInfo.m_allCount = m_ComparePatchDic.Count;
        m_downloadByteInfo.m_AllDataByte = 0;
        m_downloadByteInfo.m_downloadedCount = 0;
        m_downloadByteInfo.m_downloadedByte = 0;
        m_downloadByteInfo.m_CurByte = 0;


        foreach (var each in m_ComparePatchDic)
        {
            m_downloadByteInfo.m_AllDataByte += each.Value.fileSize;
        }

        for (int i = 0; i < MAX_CONNECTION; i++)
            StartDownloadRecursionCall();

    }

    /// <summary>
    /// Set while the error popup is up. It blocks new downloads and further popups until RetryEvent
    /// clears it.
    /// </summary>
    bool isShowingPopup = false;

    /// <summary>
    /// Fills one slot with the next bundle. With nothing left and nothing running it calls Finish.
    /// With nothing left but requests still running it just returns, so the last request to
    /// complete calls Finish.
    /// </summary>
    private void StartDownloadRecursionCall()
    {
        if (isShowingPopup)
            return;

        if (m_ComparePatchDic.Count == 0 && m_curDownloadRequests.Count == 0)
        {
            Finish();
            return;
        }
        else if (m_ComparePatchDic.Count == 0)
        {
            return;
        }


        // Picks the first entry not yet handed out in this round. If all were handed out, info
        // ends on the last entry, and the check below stops the slot when that entry is already in
        // flight.
        var e = m_ComparePatchDic.GetEnumerator();

        AssetHashInfo info = null;

        while (e.MoveNext())
        {
            info = e.Current.Value;
            if (!m_downloadedInfos.Contains(info))
                break;
        }

        if (m_curDownloadHashs.Contains(info))
            return;

        m_downloadedInfos.Add(info)
            ;

        var assetName = info.m_AssetBundleName;

        var assetURL = BaseURL + "/" + assetName;
        System.Uri uri = new System.Uri(assetURL);

        var path = DebLib.DebUtil.MakeUri(new string[] { m_BaseLocalPath, assetName }).LocalPath;

        DebLib.DebUtil.CreateDirectoryFromFileName(path);
        // Any earlier file is removed because the fragments are appended to it below.
        DebLib.DebUtil.RemoveFile(path);

        m_downloadByteInfo.m_CurByte = 0;

        guistring = m_ComparePatchDic.Count + "," + info.m_AssetBundleName + " : " + info.fileSize;

        // While streaming, the callback runs with the Processing state each time fragments arrive,
        // and it runs once more in a final state.
        BestHTTP.HTTPRequest request = new BestHTTP.HTTPRequest(uri,
            (req, resp) =>
            {
                //요청이 처리중 이면
                if (req.State == BestHTTP.HTTPRequestStates.Processing)
                {
                    // Appends the new fragments, then rebuilds m_CurByte as the sum of Downloaded
                    // over every still-processing request, so the progress covers all slots and
                    // not just this one.
                    if (resp != null)
                    {
                        //경로, Fragment을 전달
                        ProcessFragments(path, resp.GetStreamedFragments());

                        //현재 다운로드 양을 초기화
                        m_downloadByteInfo.m_CurByte = 0;

                        //다운로드 요청 수만큼 반복처리
                        for (int i = 0; i < m_curDownloadRequests.Count; i++)
                        {
                            //요청 정보 변수 선언 및 int별 정보 할당
                            BestHTTP.HTTPRequest cr = m_curDownloadRequests[i];

                            //만일 요청 정보가 null이 아니고 다운로드 중이면
                            if (cr != null)
                            {
                                if (cr.State == BestHTTP.HTTPRequestStates.Processing)
                                {
                                    //현재 다운로드된 양 증가
                                    m_downloadByteInfo.m_CurByte += cr.Downloaded;
                                }
                            }
                        }

                        OnUpdate(m_downloadByteInfo);
                    }
                }
                else if (req.State == BestHTTP.HTTPRequestStates.Finished)
                {
                    // On success, the remaining fragments are appended to the file before the
                    // response is validated.
                    if (resp.IsSuccess)
                    {
                        ProcessFragments(path, resp.GetStreamedFragments());
                        ProcessFragments(path, resp.GetStreamedFragments());
                        ProcessFragments(path, resp.GetStreamedFragments());

                        if (resp.IsStreamingFinished)
                        {
                            if (CheckValidateResponse(req, resp))
                            {
                                // Size check against the patch list. Example: the list says 2048
                                // bytes but DownloadLength is 1024. If resp.Data holds 2048 bytes,
                                // the file is rewritten from it; otherwise the slot is freed and
                                // refilled, and the entry stays in m_ComparePatchDic.
                                if (info.fileSize != (double)req.DownloadLength)
                                {
                                    var streamingCachePath = DebLib.DebUtil.MakeUri(new string[] { Util.persistentDataPath, "Packages" }).LocalPath;

                                    //해당 파일의 경로
                                    var newCachedPath = DebLib.DebUtil.MakeUri(new string[] { streamingCachePath, info.m_AssetBundleName }).LocalPath;
                                    //파일정보 객체
                                    FileInfo fInfo = new FileInfo(newCachedPath);
                                    Debuger.LogError(string.Format("filesize missmatch : {0}\n{1}:{2}:{3}:{4}:{5}",
                                        info.m_AssetBundleName,
                                        req.Downloaded,
                                        resp.Data == null ? -1 : resp.Data.Length,
                                        req.DownloadLength,
                                        info.fileSize,
                                        fInfo.Length));

                                    if (resp.Data != null && resp.Data.Length == info.fileSize)
                                    {
                                        Debug.LogError("resp == info");
                                        File.WriteAllBytes(path, resp.Data);
                                    }
                                    else
                                    {
                                        m_curDownloadHashs.Remove(info);
                                        m_curDownloadRequests.Remove(req);
                                        StartDownloadRecursionCall();
                                        return;
                                    }
                                }

                                // Adds the bytes of the other running requests onto m_CurByte
                                // before reporting.
                                for (int i = 0; i < m_curDownloadRequests.Count; i++)
                                {
                                    BestHTTP.HTTPRequest cr = m_curDownloadRequests[i];
                                    if (cr != null)
                                    {
                                        if (cr.State == BestHTTP.HTTPRequestStates.Processing)
                                        {
                                            m_downloadByteInfo.m_CurByte += cr.Downloaded;
                                        }
                                    }
                                }
                                m_downloadByteInfo.m_downloadedByte += (double)req.DownloadLength;
                                m_downloadByteInfo.m_downloadedCount++;

                                if (OnUpdate != null)
                                    OnUpdate(m_downloadByteInfo);

                                guistring = m_ComparePatchDic.Count + "," + info.m_AssetBundleName +
                                                   " : " + req.DownloadLength;

                                // The finished bundle is added to the stored list at once. The
                                // date is stored only in Finish, so an interrupted run compares
                                // the lists again next time and skips the bundles recorded here
                                // whose files exist.
                                addPatchListString(info.encryptedData);
                                WritePatchList();

                                // Frees the slot, then removes the entry from the work list for
                                // good.
                                m_curDownloadHashs.Remove(info);
                                m_curDownloadRequests.Remove(req);
                                req.Dispose();
                                req = null;
                                m_ComparePatchDic.Remove(info.m_AssetBundleName);

                                // The last request to finish ends the run.
                                if (m_ComparePatchDic.Count == 0 && m_curDownloadRequests.Count == 0)
                                {
                                    Finish();
                                    return;
                                }

                                StartDownloadRecursionCall();

                            }
                        }
                        else
                        {
                            CheckValidateResponse(req, resp);
                            return;
                        }
                    }
                    else
                    {
                        CheckValidateResponse(req, resp);
                        return;
                    }
                }
                else
                {
                    // Error, timeout and other states go to CheckValidateResponse, which raises
                    // the retry popup; Aborted passes without one.
                    CheckValidateResponse(req, resp);
                    return;
                }
            });

        if (isAddPragma)
        {
            request.AddHeader("Pragma", "akamai-x-cache-on");
        }
        request.DisableCache = true;
        request.UseStreaming = true;
        // Fragments of 4 * 1024 = 4096 bytes reach the callback and are appended as they arrive.
        request.StreamFragmentSize = 4 * 1024;

        // Tracked before Send so that the progress sums and the error handling see the request.
        m_curDownloadRequests.Add(request);
        m_curDownloadHashs.Add(info);

        request.Send();

    }

    /// <summary>
    /// Appends each fragment, in order, to the file at path and creates the file if it is missing;
    /// a null or empty list writes nothing.
    /// </summary>
    private void ProcessFragments(string path, System.Collections.Generic.List<byte[]> fragments)
    {
        if (fragments == null)
            return;

        if (fragments != null && fragments.Count > 0)
            using (var fs = new FileStream(path, FileMode.Append))
            {
                for (int i = 0; i < fragments.Count; ++i)
                {
                    var frag = fragments[i];
                    fs.Write(frag, 0, frag.Length);
                }
            }
    }

    /// <summary>
    /// Marks progress as complete (downloaded equals total, nothing in flight) and stores the new
    /// date encrypted in "MM/dd/yy HH:mm:ss" form. It then announces ALL_FINISH and drops the state
    /// callback, so the next Check does not log that callback as a duplicate.
    /// </summary>
    private void Finish()
    {
        m_downloadByteInfo.m_downloadedByte = m_downloadByteInfo.m_AllDataByte;
        m_downloadByteInfo.m_CurByte = 0;

        if (OnUpdate != null)
            OnUpdate(m_downloadByteInfo);

        if(!File.Exists(m_PatchDatePath))
            DebLib.DebUtil.CreateDirectoryFromFileName(m_PatchDatePath);

        using(StreamWriter sw = new StreamWriter(m_PatchDatePath, false))
        {
            sw.Write(SecurityManager.Encrypt(AssetBundles.AssetBundleDefine.key, m_NewPatchDate.ToString("MM/dd/yy HH:mm:ss")));
            sw.Flush();
            sw.Close();
        }

        StateChange(AssetBundles.AssetBundleDefine.STATE.ALL_FINISH);

        OnChangeState = null;
    }

    /// <summary>
    /// Stores the step before notifying, so RetryEvent has it even when no listener is set.
    /// </summary>
    private void StateChange(AssetBundles.AssetBundleDefine.STATE in_state)
    {
        m_CurState = in_state;
        if (OnChangeState != null)
            OnChangeState(m_CurState);
    }

    private void addPatchListString(string str)
    {
        m_patchTextQueue.Enqueue(str);
    }

    /// <summary>
    /// Appends the queued lines one per line and does nothing when the queue is empty. Removing \r
    /// leaves each stored line with a single newline, which PatchLoad splits on.
    /// </summary>
    private void WritePatchList()
    {
        if (m_patchTextQueue.Count == 0)
            return;

        if (!File.Exists(m_PatchListPath))
            DebLib.DebUtil.CreateDirectoryFromFileName(m_PatchListPath);


        using (var fs = new FileStream(m_PatchListPath, FileMode.Append))
        {
            using (var sw = new StreamWriter(fs))
            {
                while (m_patchTextQueue.Count != 0)
                {
                    string str = m_patchTextQueue.Dequeue();
                    sw.WriteLine(str.Replace("\r", string.Empty));
                }
            }
        }
    }

    /// <summary>
    /// Returns true for a finished, successful and fully streamed response, and for an aborted
    /// request. Every other case is logged, shows the retry popup and returns false. isFail is true
    /// only when no message was set, which is the passing case.
    /// </summary>
    private bool CheckValidateResponse(BestHTTP.HTTPRequest req, BestHTTP.HTTPResponse resp)
    {
        string msg = string.Empty;
        switch (req.State)
        {

            // The request finished without any problem.
            case BestHTTP.HTTPRequestStates.Finished:
                if (resp.IsSuccess)
                {

                    if (req.UseStreaming && !resp.IsStreamingFinished)
                        msg = string.Format("Response Streaming not Finished error. Status Code: {0}-{1} Message: {2}",
                            resp.StatusCode,
                            resp.Message,
                            resp.DataAsText);
                    else
                        return true;
                }
                else
                    msg = string.Format(
                        "Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}",
                        resp.StatusCode,
                        resp.Message,
                        resp.DataAsText);
                break;

            // The request finished with an unexpected error. The request's Exception property may contain more info about the error.
            case BestHTTP.HTTPRequestStates.Error:
                msg = "Request Finished with Error! " +
                        (req.Exception != null ? req.Exception.Message : "No Exception");
                break;

            // The request aborted, initiated by the user.
            case BestHTTP.HTTPRequestStates.Aborted:
                // Aborted counts as passing, so the aborts issued below do not bring up another
                // popup.
                return true;

            // Ceonnecting to the server is timed out.
            case BestHTTP.HTTPRequestStates.ConnectionTimedOut:
                msg = "Connection Timed Out!";
                break;

            // The request didn't finished in the given time.
            case BestHTTP.HTTPRequestStates.TimedOut:
                msg = "Processing the request Timed Out!";
                break;

            default:
                msg = "undefined request states error :" + req.State;
                break;
        }

        bool isFail = string.IsNullOrEmpty(msg);

        //실패에 대한 로그
        if (!isFail)
        {
            int code = -1;
            if (resp != null)
                code = resp.StatusCode;

            // Logs the last segment of the URL path, which is normally the file name.
            string errorLog = string.Format("url : {0}\n msg:{3} \nstate : {1}\n StatusCode : {2}",
                req.Uri.AbsolutePath.Split('/').LastOrDefault(),
                req.State,
                code,
                msg);

            Singleton<SDKManager>.Instance.LogErrorEvent("error_downloader", req.Uri.ToString(), msg + errorLog);

            Debuger.LogError(errorLog);

            // Only one popup is shown at a time; later failures are only logged.
            if (isShowingPopup)
                return isFail;

            isShowingPopup = true;

            // Stops every running slot and forgets which entries this round has picked.
            for (int i = 0; i < m_curDownloadRequests.Count; i++)
            {
                if (m_curDownloadRequests[i] != null)
                {
                    m_curDownloadRequests[i].Abort();
                    m_curDownloadRequests[i] = null;
                }
            }
            m_curDownloadRequests.Clear();
            m_downloadedInfos.Clear();

            // In-flight bundles are still in m_ComparePatchDic because entries leave it only on
            // completion; the ContainsKey check keeps them from being added twice.
            for (int i = 0; i < m_curDownloadHashs.Count; i++)
            {
                AssetHashInfo info = m_curDownloadHashs[i];

                if (!m_ComparePatchDic.ContainsKey(info.m_AssetBundleName))
                    m_ComparePatchDic.Add(info.m_AssetBundleName, info);
            }
            m_curDownloadHashs.Clear();

            // The first button goes to RetryEvent and the second exits the game.
            NativeManager.sharedInstance().ShowPopup("网络错误",
                "网络出现错误。\n是否重试？",
                "好的", RetryEvent,
                "游戏结束", WorldData.ExitGame);
        }

        return isFail;
    }


    void exit()
    {
        WorldData.ExitGame();
    }

    /// <summary>
    /// Runs again the step recorded in m_CurState; only the three download steps can be rerun. An
    /// ASSET_DOWN retry restarts every bundle still in m_ComparePatchDic and resets the progress
    /// counts.
    /// </summary>
    void RetryEvent()
    {
        isShowingPopup = false;
        CommonMsgBox.close();
        switch (m_CurState)
        {
            case AssetBundles.AssetBundleDefine.STATE.DATE_DOWN:
                DateDownload();
                break;
            case AssetBundles.AssetBundleDefine.STATE.PATCH_DOWN:
                PatchDownload();
                break;
            case AssetBundles.AssetBundleDefine.STATE.ASSET_DOWN:
                AssetDownload();
                break;

            default:
                Debuger.LogError("undefined state : " + m_CurState);
                break;
        }
    }

    /// <summary>
    /// Turns one encrypted list line into an AssetHashInfo. It returns null when the line is blank
    /// or a single character, fails to decrypt, or has no '#'. Example: the decrypted text
    /// "ui/main#h1#1024#a,b#bh1" gives the name "ui/main", hash "h1", size 1024, assets [a, b] and
    /// BundleHash "bh1"; without the fifth field, BundleHash stays null.
    /// </summary>
    private AssetHashInfo decryptStringToHashInfo(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }

        if (str.Length <= 1)
            return null;

        AssetHashInfo result = null;
        string decryptedStr;
        try
        {
            decryptedStr = SecurityManager.Decrypt(AssetBundles.AssetBundleDefine.key, str);
        }
        catch (System.Exception e)
        {
            Debuger.LogError(e.Message);
            return result;
        }


        if (string.IsNullOrEmpty(decryptedStr))
        {
            return result;
        }

        if (decryptedStr.Contains('#') == false)
        {
            return result;
        }

        var hashStrList = decryptedStr.Split('#').ToList();
        result = new AssetHashInfo();
        result.m_AssetBundleName = hashStrList[0];
        result.hash = hashStrList[1];
        result.fileSize = double.Parse(hashStrList[2]);
        result.m_AssetList = new List<string>(hashStrList[3].Split(','));

        //BundleHash가 없을수 있기 때문에(12/01) 체크
        if (hashStrList.Count > 4)
            result.BundleHash = hashStrList[4];

        // Keeps the original line, without newlines, so it can be written back to the stored list
        // unchanged.
        result.encryptedData = str.Replace("\n", string.Empty);

        return result;
    }


    /// <summary>
    /// Encrypts info.ToString(), which uses the same '#' layout that decryptStringToHashInfo reads;
    /// it returns an empty string for null and on an encryption error.
    /// </summary>
    private string encryptHashInfoToString(AssetHashInfo info)
    {
        string result = string.Empty;
        try
        {
            if (info != null)
            result = SecurityManager.Encrypt(AssetBundles.AssetBundleDefine.key, info.ToString());
        }
        catch (System.Exception e)
        {
            Debuger.LogError(e.Message);
        }

        return result;
    }


    /// <summary>
    /// Entry point: replaces any earlier state callback, then starts the chain with DateLoad.
    /// </summary>
    public void Check(Action<AssetBundles.AssetBundleDefine.STATE> in_OnChangeState)
    {
        if (OnChangeState != null)
        {
            Debuger.LogError("Callbacks are duplicated. release callback to prevent memory leaks. " + OnChangeState);
            OnChangeState = null;
        }

        OnChangeState = in_OnChangeState;
        DateLoad();
    }

    /// <summary>
    /// Called after ASSET_WAIT: replaces any earlier progress callback, then starts the bundle
    /// downloads.
    /// </summary>
    public void Download(Action<DownloadByteInfo> in_OnUpdate)
    {
        if (OnUpdate != null)
        {
            Debuger.LogError("Callbacks are duplicated. release callback to prevent memory leaks. " + OnUpdate);
            OnUpdate = null;
        }

        OnUpdate = in_OnUpdate;

        AssetDownload();
    }

    /// <summary>
    /// Returns the stored date first, then the remote date.
    /// </summary>
    public DateTime[] GetPatchTime()
    {
        return new DateTime[] { m_OldPatchDate, m_NewPatchDate };
    }

    /// <summary>
    /// Get patch Length.
    /// </summary>
    public double GetPatchLength()
    {
       return m_downloadByteInfo.m_AllDataByte;
    }

    /// <summary>
    /// Stops transfers by shutting down BestHTTP's request manager; ResumeDownload starts them
    /// again.
    /// </summary>
    public void PauseDownload()
    {
        BestHTTP.HTTPManager.OnQuit();
    }

    /// <summary>
    /// Entries leave m_ComparePatchDic only on completion, so clearing the tracking lists and
    /// running the current step again restarts every unfinished bundle; partial files are removed
    /// before each new request.
    /// </summary>
    public void ResumeDownload()
    {
        m_downloadedInfos.Clear();
        m_curDownloadRequests.Clear();
        m_curDownloadHashs.Clear();
        RetryEvent();
    }

    /// <summary>
    /// Stops transfers and waits three frames. It then deletes the Packages folder with all its
    /// bundles and shows a notice whose button exits the game.
    /// </summary>
    public System.Collections.IEnumerator DeleteCacheFolder()
    {
        BestHTTP.HTTPManager.OnQuit();

        yield return null;
        yield return null;
        yield return null;

        DebLib.DebUtil.DeleteDirectory(DebLib.DebUtil.MakeUri(new string[]{Util.persistentDataPath, "Packages"}).LocalPath);
        NativeManager.sharedInstance().ShowPopup("通知",
            "已删除缓存文件夹。\n终止游戏。", WorldData.ExitGame);
    }
}
