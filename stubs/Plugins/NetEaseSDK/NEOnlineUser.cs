// Stand-in for the NetEase SDK's NEOnlineUser: the signed-in NetEase account as the game keeps it.
public class NEOnlineUser
{
	private long m_id;
	private readonly string m_channelId;
	private readonly string m_channelUserId;
	private readonly string m_userName;
	private readonly string m_token;
	private readonly string m_productCode;
	private readonly int m_subChannelId;

	public NEOnlineUser(long id, string channelId, string channelUserId, string userName, string token, string productCode, int subChannelId)
	{
		m_id = id;
		m_channelId = channelId;
		m_channelUserId = channelUserId;
		m_userName = userName;
		m_token = token;
		m_productCode = productCode;
		m_subChannelId = subChannelId;
	}

	public void setId(long id)
	{
		m_id = id;
	}

	public string getChannelId()
	{
		return m_channelId;
	}

	public string getChannelUserId()
	{
		return m_channelUserId;
	}

	public int getSubChannelId()
	{
		return m_subChannelId;
	}

	public string getToken()
	{
		return m_token;
	}

	public string getProductCode()
	{
		return m_productCode;
	}
}
