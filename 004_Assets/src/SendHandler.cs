/// <summary>
/// Builds chat packets and hands them to TCPNetwork, which drops them while not connected.
/// CS_CHAT_MSG writes the type as one byte, then item id, category and give type. Next come the
/// nickname and message as UTF-8 with size arguments 33 and 256. One option table index follows per
/// ITEM_OPTION slot, with 0 where itemData is null or has fewer options, and mailInfo comes last
/// with 64.
/// </summary>
public class SendHandler : Singleton<SendHandler>
{
	public void CS_PING()
	{
		Singleton<TCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_PING, new PacketBody());
	}

	public void CS_CHAT_MSG(int type, int itemID, int itemCategory, int giveType, string nickName, string msg, ItemData itemData = null, string mailInfo = "")
	{
		PacketBody body = new PacketBody();
		body.Write((byte)type);
		body.Write(itemID);
		body.Write(itemCategory);
		body.Write(giveType);
		body.WriteUTF8(nickName, 33);
		body.WriteUTF8(msg, 256);

		for (int i = 0; i < (int)NobDefine.ITEM_OPTION.NUM; ++i)
		{
			if (itemData == null || i >= itemData.optionList.Count)
				body.Write(0);
			else
				body.Write(itemData.optionList[i].tableIndex);
		}

		body.WriteUTF8(mailInfo, 64);

		Singleton<TCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_CHAT_MSG, body);
	}

	public void CS_CHANGE_CHANNEL_NUM(ushort channelNum)
	{
		PacketBody body = new PacketBody();
		body.Write(channelNum);

		Singleton<TCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_CHANGE_CHANNEL_NUM, body);
	}

	public void CS_GAME_END()
	{
		Singleton<TCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_GAME_END, new PacketBody());
	}
}
