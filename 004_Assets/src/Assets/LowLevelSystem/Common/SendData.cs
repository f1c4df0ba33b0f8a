/// <summary>
/// Plain holder of a table index, item category and amount.
/// </summary>
public class SendData
{
	public int tableIndex;
	public NobDefine.ITEM_CATEGORY category;
	public int amount;
}
