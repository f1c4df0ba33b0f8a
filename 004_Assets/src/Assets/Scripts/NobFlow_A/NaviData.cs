/*
 * Plain holder tying a quest, a navigation type and a message string.
 */
using NobDefine;

public class NaviData
{
	public QuestInfoData naviQuest;

	public NavigationType naviType;

	public string naviMsg;
}
