// 로그인 지점에서 선택된 서로인드넥스
public class SelectedServerIdx
{
	/// <summary>
	/// Cache of one saved index per TargetServer value, filled in the constructor so Get finds
	/// every defined enum value.
	/// </summary>
	System.Collections.Generic.Dictionary<NobDefine.TargetServer, int> dic = new System.Collections.Generic.Dictionary<NobDefine.TargetServer, int>();

	public SelectedServerIdx()
	{
		foreach(NobDefine.TargetServer en in System.Enum.GetValues(typeof(NobDefine.TargetServer)))
		{
			// The key is the prefix plus the enum name, and targets never saved start at 0.
			dic.Add(en, BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixSelectServerIdx + en, 0));
		}
	}

	public int Get(NobDefine.TargetServer target)
	{
		return dic[target];
	}

	public void Set(NobDefine.TargetServer target, int val)
	{
		dic[target]					= val;

		BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixSelectServerIdx + target, val);
	}
}
