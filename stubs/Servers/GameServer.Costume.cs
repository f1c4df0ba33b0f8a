// Stands in for the game's servers: the game server's costumes (owned by an account once bought, worn by one of its heroes of the costume's group).
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public readonly List<Common.CostumeData> Costumes = new List<Common.CostumeData>();
	}

	public sealed partial class GameServer
	{
		private Common.CostumeData AddCostume(UserAccount user, int index)
		{
			JsonElement row = Tables.Row("CostumeDic", index).Value;
			Common.CostumeData costume = new Common.CostumeData();
			costume.uid = user.NextUid++;
			costume.user_id = user.Uid;
			costume.index = index;
			costume.type = row.GetProperty("type").GetInt32();
			costume.grade = row.GetProperty("grade").GetInt32();
			user.Costumes.Add(costume);
			return costume;
		}

		private static Common.ItemInfo CostumeReward(UserAccount user, Common.CostumeData costume)
		{
			Common.ItemInfo info = new Common.ItemInfo();
			info.item_id = costume.index;
			info.item_cnt = 1;
			info.costume_index = costume.index;
			return info;
		}

		[Answers(Protocol.name.COSTUME_INFO)]
		private Result.tag CostumeInfo(UserAccount user, Req req, Ack ack)
		{
			ack.costume_info = new Packet.CostumeInfo.Ack();
			ack.costume_info.costume_list.AddRange(user.Costumes);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.COSTUME_WEAR)]
		private Result.tag CostumeWear(UserAccount user, Req req, Ack ack)
		{
			if (req.costume_wear == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Heroes.Find(h => h.uid == req.costume_wear.hero_uid);
			JsonElement? costumeRow = Tables.Row("CostumeDic", req.costume_wear.costume_index);
			if (hero == null || costumeRow == null || costumeRow.Value.GetProperty("equipGroupIndex").GetInt32() != Tables.Row("CharDataDic", hero.hero_index).Value.GetProperty("groupIndex").GetInt32())
				return Result.tag.FAILURE;
			Common.CostumeData costume = user.Costumes.Find(c => c.index == req.costume_wear.costume_index && (req.costume_wear.costume_uid == 0 || c.uid == req.costume_wear.costume_uid));
			if (costume == null && req.costume_wear.costume_index % 10 != 0)
				return Result.tag.FAILURE;
			if (costume != null)
			{
				Common.HeroInfo wearing = user.Heroes.Find(h => h.uid == costume.hero_uid);
				if (wearing != null)
					wearing.costume_index = 0;
				costume.hero_uid = hero.uid;
			}
			foreach (Common.CostumeData worn in user.Costumes)
			{
				if (worn.hero_uid == hero.uid && worn != costume)
					worn.hero_uid = 0;
			}
			hero.costume_index = req.costume_wear.costume_index;
			ack.costume_wear = new Packet.CostumeWear.Ack();
			ack.costume_wear.hero_uid = hero.uid;
			ack.costume_wear.costume_type = req.costume_wear.costume_type;
			ack.costume_wear.costume_uid = costume == null ? 0 : costume.uid;
			ack.costume_wear.costume_index = hero.costume_index;
			return Result.tag.SUCCESS;
		}
	}
}
