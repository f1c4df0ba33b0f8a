/*
 * Static helpers that turn integers into label text.
 */
using UnityEngine;

public class UtilLabel
{
	public static string convertLabel(int goods)
	{
        // "n0" groups digits with no decimals, e.g. 1234567 becomes 1,234,567 under en-US.
        string ret = string.Format("{0}", goods.ToString("n0"));
        return ret;
	}
    
    public static string convertLabelColor(int value)
    {
        string ret = string.Empty;
		return ret;
    }
}
