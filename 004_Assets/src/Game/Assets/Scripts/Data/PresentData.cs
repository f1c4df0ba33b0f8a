/*
 * Plain data for one present entry: sender, item table index, category, count, types, remaining
 * time and message.
 */
using NobDefine;

public class PresentData
{
	public int dataIndex;

	public string send_nick;

	public int tableIndex;

	public ITEM_CATEGORY category;

	public int count;

	public PRESENT_CATEGORY mailType;

	public int remainTime;

	public PRESENT_TYPE sendType;

	public string sendMsg;
}
