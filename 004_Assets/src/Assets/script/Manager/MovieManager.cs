using UnityEngine;
using UnityEngine.SceneManagement;

using NobDefine;
using NobTableData;
using NetWork;
using noblesse;

public class MovieManager : Singleton<MovieManager> {
    public MovieUI m_movieUI;

	// Use this for initialization
	public override void Init () {
	}
	
    void LoadMovieUI(string movieName, System.Action callback, System.Action callback2 = null, bool canSkip = true, bool isMuteBGM = true)
    {
        // Only the first call instantiates and initializes the UI; both branches then start the
        // same coroutine.
        if (null == m_movieUI)
        {
            Object obj = Resources.Load("UI/Common/MovieUI");

            GameObject tempObj = GameObject.Instantiate(obj) as GameObject;
            this.m_movieUI = tempObj.GetComponent<MovieUI>();
            this.m_movieUI.Init();
            StartCoroutine(m_movieUI.PlayMovie(movieName, callback, callback2, canSkip, isMuteBGM));
        }
	    else
	    {
            StartCoroutine(m_movieUI.PlayMovie(movieName, callback, callback2, canSkip, isMuteBGM));
	    }
    }

	public void PlayMovie(string movieName, bool isContainAppData, System.Action callback = null, System.Action callback2 = null, bool canSkip = true, bool isMuteBGM = true)
	{
		string resultMoviename = movieName;
		if (!isContainAppData) {
			resultMoviename = getAssetFolderPath (movieName);
		} 
		LoadMovieUI (resultMoviename, callback, callback2, canSkip, isMuteBGM);
	}


	private string getAssetFolderPath(string fileName)
	{
		string fullPath = fileName;
		if (BuildDefine.isCDN)
		{
            fullPath = Util.CombineString("file://", Util.persistentDataPath, "/Packages/MovieAsset/", fileName);
		}
		else
		{
            fullPath = Util.CombineString("file://", Application.dataPath, "/Noblesse/Resources1/MovieAsset/", fileName);
		}
			
		return fullPath;
	}
}
