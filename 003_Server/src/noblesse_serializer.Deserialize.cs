public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Turns a numeric type key into a typed read. The switch below picks the one type listed under
    /// that key, casts the incoming value to it, and hands both value and source to the matching
    /// Read overload. For a few keys it calls a helper named after the key instead. The result
    /// comes back typed only as object, whatever that reader returns. Every key from 0 through 576
    /// has a case, and any other key yields null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // Every case ends in a return, so no case falls through and the order of the cases has no
        // effect on which reader runs. Only the pairing of number and type matters. The keys form
        // one unbroken run from 0 to 576, 577 in all: 551 of them go to a Read overload and 26 to
        // numbered helpers. Changing the type listed under an existing number changes what every
        // caller using that number receives.
        switch (key)
        {
        // Key 0 is the top-level noblesse.Ack, which is a different type from the many nested Ack
        // types inside Packet that start at key 75. Passing one of those nested Ack objects with
        // key 0 reaches the cast below with the wrong runtime type and throws InvalidCastException
        // before anything is read.
        case 0:
            // The cast is what chooses the reader. Read is resolved at compile time from the
            // cast's static type, so the type written here, not the runtime type of value, decides
            // which overload runs. If value holds an object of any other type, the cast throws
            // InvalidCastException before source is touched. For a reference type, a null value
            // passes the cast and reaches Read as null.
            return Read((noblesse.Ack)value, source);
        // Keys 1 through 44 cover noblesse.Common and the types nested inside it. The container
        // takes the first key, 1. Its nested types follow in name order, from Common.ActionInfo at
        // 2 through Common.WorldBossDungeonData at 44, so their position in this range follows
        // their names.
        case 1:
            return Read((noblesse.Common)value, source);
        case 2:
            return Read((noblesse.Common.ActionInfo)value, source);
        case 3:
            return Read((noblesse.Common.AdventureReport)value, source);
        case 4:
            return Read((noblesse.Common.AttendInfo)value, source);
        case 5:
            return Read((noblesse.Common.CollectionInfo)value, source);
        case 6:
            return Read((noblesse.Common.CostumeData)value, source);
        case 7:
            return Read((noblesse.Common.EquipItem)value, source);
        case 8:
            return Read((noblesse.Common.EventList)value, source);
        case 9:
            return Read((noblesse.Common.EventQuestAction)value, source);
        // A type nested one level further gets the key directly after its parent. EventQuestAction
        // is 9, its UpdateAction is 10, and the next sibling, EventQuestInfo, moves on to 11. This
        // depth-first order holds throughout the switch: a parent comes before its nested types,
        // and those come before the parent's next sibling.
        case 10:
            return Read((noblesse.Common.EventQuestAction.UpdateAction)value, source);
        case 11:
            return Read((noblesse.Common.EventQuestInfo)value, source);
        case 12:
            return Read((noblesse.Common.FreeGachaInfo)value, source);
        case 13:
            return Read((noblesse.Common.FriendInfo)value, source);
        // Seven GuildBattle types take keys 14 to 20 in a row, and each case casts to its own
        // exact type. An object of GuildBattleMember passed with key 17, which is
        // GuildBattleMemberInfo, fails the cast rather than being read as the neighbouring type.
        // Similar names give no tolerance here.
        case 14:
            return Read((noblesse.Common.GuildBattleCombatLog)value, source);
        case 15:
            return Read((noblesse.Common.GuildBattleLog)value, source);
        case 16:
            return Read((noblesse.Common.GuildBattleMember)value, source);
        case 17:
            return Read((noblesse.Common.GuildBattleMemberInfo)value, source);
        case 18:
            return Read((noblesse.Common.GuildBattlePosition)value, source);
        case 19:
            return Read((noblesse.Common.GuildBattleRecord)value, source);
        case 20:
            return Read((noblesse.Common.GuildBattleTeam)value, source);
        case 21:
            return Read((noblesse.Common.GuildInfo)value, source);
        case 22:
            return Read((noblesse.Common.GuildMember)value, source);
        case 23:
            return Read((noblesse.Common.HallOfFameInfo)value, source);
        // The twenty-first to twenty-sixth Common entries, keys 21 through 26, interleave Guild,
        // HallOfFame and Hero types purely by name. For example, HallOfFameInfo at 23 sits between
        // GuildMember at 22 and HeroExpInfo at 24, regardless of how these types relate to one
        // another.
        case 24:
            return Read((noblesse.Common.HeroExpInfo)value, source);
        case 25:
            return Read((noblesse.Common.HeroInfo)value, source);
        case 26:
            return Read((noblesse.Common.HeroSkill)value, source);
        case 27:
            return Read((noblesse.Common.ItemInfo)value, source);
        case 28:
            return Read((noblesse.Common.MyTeamInfo)value, source);
        // PlayerSkill at 29 and PlayerskillInfo at 30 are distinct types whose names differ in the
        // case of one letter and a suffix. Each has its own key and cast, so an object of one
        // cannot be read through the other's key.
        case 29:
            return Read((noblesse.Common.PlayerSkill)value, source);
        case 30:
            return Read((noblesse.Common.PlayerskillInfo)value, source);
        case 31:
            return Read((noblesse.Common.Profile)value, source);
        // Profile at 31 comes before PVPListInfo at 32. The name order used for keys therefore
        // ignores letter case: comparing by character code alone would put the capital V of
        // PVPListInfo ahead of the lowercase r of Profile.
        case 32:
            return Read((noblesse.Common.PVPListInfo)value, source);
        case 33:
            return Read((noblesse.Common.RaidGuildInfo)value, source);
        case 34:
            return Read((noblesse.Common.RaidMemberInfo)value, source);
        case 35:
            return Read((noblesse.Common.Receipt)value, source);
        case 36:
            return Read((noblesse.Common.SecretDungeonInfo)value, source);
        case 37:
            return Read((noblesse.Common.StageInfo)value, source);
        case 38:
            return Read((noblesse.Common.StaminaBattleTeam)value, source);
        case 39:
            return Read((noblesse.Common.TeamInfo)value, source);
        case 40:
            return Read((noblesse.Common.TicketInfo)value, source);
        case 41:
            return Read((noblesse.Common.UniqueTeamInfo)value, source);
        case 42:
            return Read((noblesse.Common.UseGoods)value, source);
        case 43:
            return Read((noblesse.Common.WaveInfo)value, source);
        // Key 44 closes the Common block. Common.WorldBossDungeonData is the last of its nested
        // types, and the next key belongs to a separate top-level type.
        case 44:
            return Read((noblesse.Common.WorldBossDungeonData)value, source);
        // Key 45 maps the top-level noblesse.Define. It sits between the Common block that ends at
        // 44 and the run of numbered helpers that begins at 46.
        case 45:
            return Read((noblesse.Define)value, source);
        // Keys 46 through 68, 23 in all, call helpers named after their key instead of a Read
        // overload, and value is passed on uncast, as plain object. This method makes no type
        // check for these keys, so whatever value holds reaches the helper unchanged. The same
        // pattern returns at 571, 574 and 576.
        case 46:
            return _46(value, source);
        case 47:
            return _47(value, source);
        case 48:
            return _48(value, source);
        case 49:
            return _49(value, source);
        case 50:
            return _50(value, source);
        case 51:
            return _51(value, source);
        case 52:
            return _52(value, source);
        case 53:
            return _53(value, source);
        case 54:
            return _54(value, source);
        case 55:
            return _55(value, source);
        case 56:
            return _56(value, source);
        case 57:
            return _57(value, source);
        case 58:
            return _58(value, source);
        case 59:
            return _59(value, source);
        case 60:
            return _60(value, source);
        case 61:
            return _61(value, source);
        case 62:
            return _62(value, source);
        case 63:
            return _63(value, source);
        case 64:
            return _64(value, source);
        case 65:
            return _65(value, source);
        case 66:
            return _66(value, source);
        case 67:
            return _67(value, source);
        case 68:
            return _68(value, source);
        // Key 69 is noblesse.Packet itself. Keys 70 through 569 are all types nested inside it,
        // 500 keys in total and by far the largest block in this switch. Inside it, each message's
        // container comes first, followed by its nested Ack and Req types.
        case 69:
            return Read((noblesse.Packet)value, source);
        // AccessReward at 70 has only a nested Req, at 71, and no Ack, so the whole group takes
        // two keys. AccountLink follows the same way at 72 and 73.
        case 70:
            return Read((noblesse.Packet.AccessReward)value, source);
        case 71:
            return Read((noblesse.Packet.AccessReward.Req)value, source);
        case 72:
            return Read((noblesse.Packet.AccountLink)value, source);
        case 73:
            return Read((noblesse.Packet.AccountLink.Req)value, source);
        // AddPlayerSkill shows the full three-key group. The container is at 74, its Ack at 75 and
        // its Req at 76, with Ack before Req because of name order. AdventureEnd repeats the
        // pattern at 77 to 79.
        case 74:
            return Read((noblesse.Packet.AddPlayerSkill)value, source);
        case 75:
            return Read((noblesse.Packet.AddPlayerSkill.Ack)value, source);
        case 76:
            return Read((noblesse.Packet.AddPlayerSkill.Req)value, source);
        case 77:
            return Read((noblesse.Packet.AdventureEnd)value, source);
        case 78:
            return Read((noblesse.Packet.AdventureEnd.Ack)value, source);
        case 79:
            return Read((noblesse.Packet.AdventureEnd.Req)value, source);
        // AdventureInfo at 80 has only an Ack, at 81, so AdventureStart begins right after at 82.
        // A missing Req shortens a group just as a missing Ack does at 70 and 71. A key can never
        // be worked out from a message name alone; it has to be read from this list.
        case 80:
            return Read((noblesse.Packet.AdventureInfo)value, source);
        case 81:
            return Read((noblesse.Packet.AdventureInfo.Ack)value, source);
        case 82:
            return Read((noblesse.Packet.AdventureStart)value, source);
        case 83:
            return Read((noblesse.Packet.AdventureStart.Ack)value, source);
        case 84:
            return Read((noblesse.Packet.AdventureStart.Req)value, source);
        case 85:
            return Read((noblesse.Packet.AttendReward)value, source);
        case 86:
            return Read((noblesse.Packet.AttendReward.Ack)value, source);
        case 87:
            return Read((noblesse.Packet.BuyShop)value, source);
        case 88:
            return Read((noblesse.Packet.BuyShop.Ack)value, source);
        case 89:
            return Read((noblesse.Packet.BuyShop.Req)value, source);
        // CancelWithDrawUser has only a Req, so its group is 90 and 91, and ChangeNickName starts
        // at 92. The related WithDrawUser sits much later, at 555 and 556, because name order, not
        // meaning, sets the position.
        case 90:
            return Read((noblesse.Packet.CancelWithDrawUser)value, source);
        case 91:
            return Read((noblesse.Packet.CancelWithDrawUser.Req)value, source);
        case 92:
            return Read((noblesse.Packet.ChangeNickName)value, source);
        case 93:
            return Read((noblesse.Packet.ChangeNickName.Ack)value, source);
        case 94:
            return Read((noblesse.Packet.ChangeNickName.Req)value, source);
        case 95:
            return Read((noblesse.Packet.ChangePlayerSkill)value, source);
        case 96:
            return Read((noblesse.Packet.ChangePlayerSkill.Req)value, source);
        case 97:
            return Read((noblesse.Packet.CharacterDecomposition)value, source);
        case 98:
            return Read((noblesse.Packet.CharacterDecomposition.Ack)value, source);
        case 99:
            return Read((noblesse.Packet.CharacterDecomposition.Req)value, source);
        case 100:
            return Read((noblesse.Packet.CheckGoodsList)value, source);
        case 101:
            return Read((noblesse.Packet.CheckGoodsList.Ack)value, source);
        case 102:
            return Read((noblesse.Packet.CheckJoinGuild)value, source);
        case 103:
            return Read((noblesse.Packet.CheckJoinGuild.Ack)value, source);
        case 104:
            return Read((noblesse.Packet.CheckUpdate)value, source);
        case 105:
            return Read((noblesse.Packet.CheckUpdate.Ack)value, source);
        case 106:
            return Read((noblesse.Packet.CheckVersion)value, source);
        case 107:
            return Read((noblesse.Packet.CheckVersion.Ack)value, source);
        case 108:
            return Read((noblesse.Packet.CheckVersion.Req)value, source);
        case 109:
            return Read((noblesse.Packet.ChoiceOfPowerWarfare)value, source);
        case 110:
            return Read((noblesse.Packet.ChoiceOfPowerWarfare.Ack)value, source);
        case 111:
            return Read((noblesse.Packet.ChoiceOfPowerWarfare.Req)value, source);
        case 112:
            return Read((noblesse.Packet.ClearStageList)value, source);
        case 113:
            return Read((noblesse.Packet.ClearStageList.Ack)value, source);
        case 114:
            return Read((noblesse.Packet.ClearStageList.Req)value, source);
        case 115:
            return Read((noblesse.Packet.CollectionList)value, source);
        case 116:
            return Read((noblesse.Packet.CollectionList.Ack)value, source);
        case 117:
            return Read((noblesse.Packet.CollectionReward)value, source);
        case 118:
            return Read((noblesse.Packet.CollectionReward.Ack)value, source);
        case 119:
            return Read((noblesse.Packet.CollectionReward.Req)value, source);
        case 120:
            return Read((noblesse.Packet.CombinationHero)value, source);
        case 121:
            return Read((noblesse.Packet.CombinationHero.Ack)value, source);
        case 122:
            return Read((noblesse.Packet.CombinationHero.Req)value, source);
        // CombinationList spans 123 to 125 because its Ack has a nested type of its own. Ack is at
        // 124, Ack.CombiInfo at 125, and the next message, ComposeSoulWeapon, begins at 126. A
        // type nested inside Ack is listed right after that Ack.
        case 123:
            return Read((noblesse.Packet.CombinationList)value, source);
        case 124:
            return Read((noblesse.Packet.CombinationList.Ack)value, source);
        case 125:
            return Read((noblesse.Packet.CombinationList.Ack.CombiInfo)value, source);
        case 126:
            return Read((noblesse.Packet.ComposeSoulWeapon)value, source);
        case 127:
            return Read((noblesse.Packet.ComposeSoulWeapon.Ack)value, source);
        case 128:
            return Read((noblesse.Packet.ComposeSoulWeapon.Req)value, source);
        case 129:
            return Read((noblesse.Packet.ConvertHeroStone)value, source);
        case 130:
            return Read((noblesse.Packet.ConvertHeroStone.Ack)value, source);
        case 131:
            return Read((noblesse.Packet.ConvertHeroStone.Req)value, source);
        case 132:
            return Read((noblesse.Packet.CostumeInfo)value, source);
        case 133:
            return Read((noblesse.Packet.CostumeInfo.Ack)value, source);
        case 134:
            return Read((noblesse.Packet.CostumeWear)value, source);
        case 135:
            return Read((noblesse.Packet.CostumeWear.Ack)value, source);
        case 136:
            return Read((noblesse.Packet.CostumeWear.Req)value, source);
        case 137:
            return Read((noblesse.Packet.CreateGuild)value, source);
        case 138:
            return Read((noblesse.Packet.CreateGuild.Ack)value, source);
        case 139:
            return Read((noblesse.Packet.CreateGuild.Req)value, source);
        // DataBloodstone, DataHero, DataPlayerskill and DataSoulweapon each take two keys, a
        // container and its Ack, and have no Req. Together they fill 140 through 147 in four
        // pairs.
        case 140:
            return Read((noblesse.Packet.DataBloodstone)value, source);
        case 141:
            return Read((noblesse.Packet.DataBloodstone.Ack)value, source);
        case 142:
            return Read((noblesse.Packet.DataHero)value, source);
        case 143:
            return Read((noblesse.Packet.DataHero.Ack)value, source);
        case 144:
            return Read((noblesse.Packet.DataPlayerskill)value, source);
        case 145:
            return Read((noblesse.Packet.DataPlayerskill.Ack)value, source);
        case 146:
            return Read((noblesse.Packet.DataSoulweapon)value, source);
        case 147:
            return Read((noblesse.Packet.DataSoulweapon.Ack)value, source);
        case 148:
            return Read((noblesse.Packet.DeleteTeamAll)value, source);
        case 149:
            return Read((noblesse.Packet.DeleteTeamAll.Ack)value, source);
        // DeleteTeamAll takes four keys, 148 to 151. Ack.leaderInfo is at 150, between Ack at 149
        // and Req at 151, because nested types of Ack are listed before the parent's next sibling,
        // even when the nested name starts with a lowercase letter.
        case 150:
            return Read((noblesse.Packet.DeleteTeamAll.Ack.leaderInfo)value, source);
        case 151:
            return Read((noblesse.Packet.DeleteTeamAll.Req)value, source);
        case 152:
            return Read((noblesse.Packet.DeniedCharSetting)value, source);
        case 153:
            return Read((noblesse.Packet.DeniedCharSetting.Ack)value, source);
        case 154:
            return Read((noblesse.Packet.DeniedCharSetting.Req)value, source);
        case 155:
            return Read((noblesse.Packet.EnchantEquipItem)value, source);
        case 156:
            return Read((noblesse.Packet.EnchantEquipItem.Ack)value, source);
        case 157:
            return Read((noblesse.Packet.EnchantEquipItem.Req)value, source);
        case 158:
            return Read((noblesse.Packet.EndDailyDungeon)value, source);
        case 159:
            return Read((noblesse.Packet.EndDailyDungeon.Ack)value, source);
        case 160:
            return Read((noblesse.Packet.EndDailyDungeon.Req)value, source);
        // The End and Start types for the same content sit far apart because keys follow name
        // order. EndPVP takes 161 to 163, while StartPVP takes 499 to 501. The End group runs 158
        // through 175, and the matching Start group runs 496 through 513.
        case 161:
            return Read((noblesse.Packet.EndPVP)value, source);
        case 162:
            return Read((noblesse.Packet.EndPVP.Ack)value, source);
        case 163:
            return Read((noblesse.Packet.EndPVP.Req)value, source);
        case 164:
            return Read((noblesse.Packet.EndSecretDungeon)value, source);
        case 165:
            return Read((noblesse.Packet.EndSecretDungeon.Ack)value, source);
        case 166:
            return Read((noblesse.Packet.EndSecretDungeon.Req)value, source);
        case 167:
            return Read((noblesse.Packet.EndStoryStage)value, source);
        case 168:
            return Read((noblesse.Packet.EndStoryStage.Ack)value, source);
        case 169:
            return Read((noblesse.Packet.EndStoryStage.Req)value, source);
        case 170:
            return Read((noblesse.Packet.EndTowerDungeon)value, source);
        case 171:
            return Read((noblesse.Packet.EndTowerDungeon.Ack)value, source);
        case 172:
            return Read((noblesse.Packet.EndTowerDungeon.Req)value, source);
        case 173:
            return Read((noblesse.Packet.EndWaveDungeon)value, source);
        case 174:
            return Read((noblesse.Packet.EndWaveDungeon.Ack)value, source);
        case 175:
            return Read((noblesse.Packet.EndWaveDungeon.Req)value, source);
        case 176:
            return Read((noblesse.Packet.EquipEnchantMain)value, source);
        case 177:
            return Read((noblesse.Packet.EquipEnchantMain.Ack)value, source);
        case 178:
            return Read((noblesse.Packet.EquipEnchantMain.Req)value, source);
        // Packet.EquipItem at 179 and Common.EquipItem at 7 share a short name but are separate
        // types under different parents. Each has its own key and cast, so an object built for one
        // fails the cast under the other's key.
        case 179:
            return Read((noblesse.Packet.EquipItem)value, source);
        case 180:
            return Read((noblesse.Packet.EquipItem.Ack)value, source);
        case 181:
            return Read((noblesse.Packet.EquipItem.Req)value, source);
        case 182:
            return Read((noblesse.Packet.EquipItemAllRelease)value, source);
        case 183:
            return Read((noblesse.Packet.EquipItemAllRelease.Ack)value, source);
        case 184:
            return Read((noblesse.Packet.EquipItemAllRelease.Req)value, source);
        case 185:
            return Read((noblesse.Packet.EquipOptionChange)value, source);
        case 186:
            return Read((noblesse.Packet.EquipOptionChange.Ack)value, source);
        case 187:
            return Read((noblesse.Packet.EquipOptionChange.Req)value, source);
        case 188:
            return Read((noblesse.Packet.EventLoginAttend)value, source);
        case 189:
            return Read((noblesse.Packet.EventLoginAttend.Ack)value, source);
        case 190:
            return Read((noblesse.Packet.EventLoginAttend.Req)value, source);
        case 191:
            return Read((noblesse.Packet.EventQuestList)value, source);
        case 192:
            return Read((noblesse.Packet.EventQuestList.Ack)value, source);
        case 193:
            return Read((noblesse.Packet.EventQuestReward)value, source);
        case 194:
            return Read((noblesse.Packet.EventQuestReward.Req)value, source);
        case 195:
            return Read((noblesse.Packet.EventStageEnd)value, source);
        case 196:
            return Read((noblesse.Packet.EventStageEnd.Ack)value, source);
        case 197:
            return Read((noblesse.Packet.EventStageEnd.Req)value, source);
        case 198:
            return Read((noblesse.Packet.EventStageInfo)value, source);
        case 199:
            return Read((noblesse.Packet.EventStageInfo.Ack)value, source);
        case 200:
            return Read((noblesse.Packet.EventStageStart)value, source);
        case 201:
            return Read((noblesse.Packet.EventStageStart.Ack)value, source);
        case 202:
            return Read((noblesse.Packet.EventStageStart.Req)value, source);
        case 203:
            return Read((noblesse.Packet.EvolutionEquipItem)value, source);
        case 204:
            return Read((noblesse.Packet.EvolutionEquipItem.Ack)value, source);
        case 205:
            return Read((noblesse.Packet.EvolutionEquipItem.Req)value, source);
        // Two different nested types share the name BattleLog:
        // FerociousBattlefieldInfo.Ack.BattleLog at 211 and StaminaBattleInfo.Ack.BattleLog at
        // 489. Their full names differ, so using key 211 for a StaminaBattleInfo log throws at the
        // cast instead of reading it.
        case 206:
            return Read((noblesse.Packet.FerociousBattlefieldEnd)value, source);
        case 207:
            return Read((noblesse.Packet.FerociousBattlefieldEnd.Ack)value, source);
        case 208:
            return Read((noblesse.Packet.FerociousBattlefieldEnd.Req)value, source);
        case 209:
            return Read((noblesse.Packet.FerociousBattlefieldInfo)value, source);
        case 210:
            return Read((noblesse.Packet.FerociousBattlefieldInfo.Ack)value, source);
        case 211:
            return Read((noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog)value, source);
        case 212:
            return Read((noblesse.Packet.FerociousBattlefieldRank)value, source);
        case 213:
            return Read((noblesse.Packet.FerociousBattlefieldRank.Ack)value, source);
        case 214:
            return Read((noblesse.Packet.FerociousBattlefieldSeasonRank)value, source);
        case 215:
            return Read((noblesse.Packet.FerociousBattlefieldSeasonRank.Ack)value, source);
        // FerociousBattlefieldStart takes 216 to 218, and its Req has a nested TeamData at 218.
        // Nesting can sit under Req as well as under Ack, so Req is not always the last key of a
        // group. The group has no Ack; the ticket group then starts at 219.
        case 216:
            return Read((noblesse.Packet.FerociousBattlefieldStart)value, source);
        case 217:
            return Read((noblesse.Packet.FerociousBattlefieldStart.Req)value, source);
        case 218:
            return Read((noblesse.Packet.FerociousBattlefieldStart.Req.TeamData)value, source);
        case 219:
            return Read((noblesse.Packet.FerociousBattlefieldTicket)value, source);
        case 220:
            return Read((noblesse.Packet.FerociousBattlefieldTicket.Ack)value, source);
        case 221:
            return Read((noblesse.Packet.FerociousBattlefieldTicket.Req)value, source);
        case 222:
            return Read((noblesse.Packet.FindAccountInfo)value, source);
        case 223:
            return Read((noblesse.Packet.FindAccountInfo.Ack)value, source);
        case 224:
            return Read((noblesse.Packet.FindAccountInfo.Req)value, source);
        case 225:
            return Read((noblesse.Packet.FindFriendName)value, source);
        case 226:
            return Read((noblesse.Packet.FindFriendName.Ack)value, source);
        case 227:
            return Read((noblesse.Packet.FindFriendName.Req)value, source);
        case 228:
            return Read((noblesse.Packet.FindGuildInfo)value, source);
        case 229:
            return Read((noblesse.Packet.FindGuildInfo.Ack)value, source);
        case 230:
            return Read((noblesse.Packet.FindGuildInfo.Req)value, source);
        case 231:
            return Read((noblesse.Packet.FriendCommand)value, source);
        case 232:
            return Read((noblesse.Packet.FriendCommand.Req)value, source);
        case 233:
            return Read((noblesse.Packet.FriendShipFight)value, source);
        case 234:
            return Read((noblesse.Packet.FriendShipFight.Ack)value, source);
        case 235:
            return Read((noblesse.Packet.FriendShipFight.Req)value, source);
        case 236:
            return Read((noblesse.Packet.GetEventList)value, source);
        case 237:
            return Read((noblesse.Packet.GetEventList.Ack)value, source);
        case 238:
            return Read((noblesse.Packet.GetFriendList)value, source);
        case 239:
            return Read((noblesse.Packet.GetFriendList.Ack)value, source);
        case 240:
            return Read((noblesse.Packet.GetFriendList.Req)value, source);
        case 241:
            return Read((noblesse.Packet.GetGuildBattlePosition)value, source);
        case 242:
            return Read((noblesse.Packet.GetGuildBattlePosition.Ack)value, source);
        case 243:
            return Read((noblesse.Packet.GetGuildInfo)value, source);
        case 244:
            return Read((noblesse.Packet.GetGuildInfo.Ack)value, source);
        case 245:
            return Read((noblesse.Packet.GetGuildMember)value, source);
        case 246:
            return Read((noblesse.Packet.GetGuildMember.Ack)value, source);
        case 247:
            return Read((noblesse.Packet.GetInventory)value, source);
        case 248:
            return Read((noblesse.Packet.GetInventory.Ack)value, source);
        case 249:
            return Read((noblesse.Packet.GetInventory.Req)value, source);
        case 250:
            return Read((noblesse.Packet.GetLastLoginUpdate)value, source);
        case 251:
            return Read((noblesse.Packet.GetLastLoginUpdate.Ack)value, source);
        case 252:
            return Read((noblesse.Packet.GetLastLoginUpdate.Req)value, source);
        case 253:
            return Read((noblesse.Packet.GetPackageInfo)value, source);
        case 254:
            return Read((noblesse.Packet.GetPackageInfo.Ack)value, source);
        // GetPackageInfo takes 253 to 255, and Ack.PackageInfo follows Ack at 255. It has no Req,
        // so GetPostChoiceItem begins at 256.
        case 255:
            return Read((noblesse.Packet.GetPackageInfo.Ack.PackageInfo)value, source);
        case 256:
            return Read((noblesse.Packet.GetPostChoiceItem)value, source);
        case 257:
            return Read((noblesse.Packet.GetPostChoiceItem.Ack)value, source);
        case 258:
            return Read((noblesse.Packet.GetPostChoiceItem.Req)value, source);
        case 259:
            return Read((noblesse.Packet.GetPostImproveItem)value, source);
        case 260:
            return Read((noblesse.Packet.GetPostImproveItem.Ack)value, source);
        case 261:
            return Read((noblesse.Packet.GetPostImproveItem.Req)value, source);
        case 262:
            return Read((noblesse.Packet.GetPostItem)value, source);
        case 263:
            return Read((noblesse.Packet.GetPostItem.Ack)value, source);
        case 264:
            return Read((noblesse.Packet.GetPostItem.Req)value, source);
        case 265:
            return Read((noblesse.Packet.GetPostList)value, source);
        case 266:
            return Read((noblesse.Packet.GetPostList.Ack)value, source);
        // GetPostList follows the same shape at 265 to 267, with Ack.PostInfo nested under Ack.
        // The next group, GetProfileInfo, starts at 268.
        case 267:
            return Read((noblesse.Packet.GetPostList.Ack.PostInfo)value, source);
        case 268:
            return Read((noblesse.Packet.GetProfileInfo)value, source);
        case 269:
            return Read((noblesse.Packet.GetProfileInfo.Ack)value, source);
        case 270:
            return Read((noblesse.Packet.GetProfileInfo.Req)value, source);
        case 271:
            return Read((noblesse.Packet.GetPvpInfo)value, source);
        case 272:
            return Read((noblesse.Packet.GetPvpInfo.Ack)value, source);
        case 273:
            return Read((noblesse.Packet.GetPvpList)value, source);
        case 274:
            return Read((noblesse.Packet.GetPvpList.Ack)value, source);
        case 275:
            return Read((noblesse.Packet.GetPvpList.Req)value, source);
        case 276:
            return Read((noblesse.Packet.GetQuestList)value, source);
        case 277:
            return Read((noblesse.Packet.GetQuestList.Ack)value, source);
        case 278:
            return Read((noblesse.Packet.GetQuestList.Req)value, source);
        case 279:
            return Read((noblesse.Packet.GetTeamList)value, source);
        case 280:
            return Read((noblesse.Packet.GetTeamList.Ack)value, source);
        case 281:
            return Read((noblesse.Packet.GetUserInfo)value, source);
        case 282:
            return Read((noblesse.Packet.GetUserInfo.Ack)value, source);
        // GetUserInfo takes four keys, 281 to 284. The container comes first, then Ack, then
        // Ack.RematchPvp, and Req comes last at 284 because the type nested in Ack is listed
        // before the parent's Req.
        case 283:
            return Read((noblesse.Packet.GetUserInfo.Ack.RematchPvp)value, source);
        case 284:
            return Read((noblesse.Packet.GetUserInfo.Req)value, source);
        case 285:
            return Read((noblesse.Packet.GuildAccept)value, source);
        case 286:
            return Read((noblesse.Packet.GuildAccept.Ack)value, source);
        case 287:
            return Read((noblesse.Packet.GuildAccept.Req)value, source);
        case 288:
            return Read((noblesse.Packet.GuildAttend)value, source);
        case 289:
            return Read((noblesse.Packet.GuildAttend.Ack)value, source);
        case 290:
            return Read((noblesse.Packet.GuildAttend.Req)value, source);
        case 291:
            return Read((noblesse.Packet.GuildBattleDailyLog)value, source);
        case 292:
            return Read((noblesse.Packet.GuildBattleDailyLog.Ack)value, source);
        case 293:
            return Read((noblesse.Packet.GuildBattleDailyLog.Req)value, source);
        // GuildBattleEnter and GuildBattleInfo each have only an Ack, giving the pairs 294–295 and
        // 296–297. GuildBattleLog follows at 298.
        case 294:
            return Read((noblesse.Packet.GuildBattleEnter)value, source);
        case 295:
            return Read((noblesse.Packet.GuildBattleEnter.Ack)value, source);
        case 296:
            return Read((noblesse.Packet.GuildBattleInfo)value, source);
        case 297:
            return Read((noblesse.Packet.GuildBattleInfo.Ack)value, source);
        // Packet.GuildBattleLog at 298 is a different type from Common.GuildBattleLog at 15,
        // despite the shared short name. Reading either one requires the key listed for its own
        // full name.
        case 298:
            return Read((noblesse.Packet.GuildBattleLog)value, source);
        case 299:
            return Read((noblesse.Packet.GuildBattleLog.Ack)value, source);
        case 300:
            return Read((noblesse.Packet.GuildBattleMemberCombatEnd)value, source);
        case 301:
            return Read((noblesse.Packet.GuildBattleMemberCombatEnd.Ack)value, source);
        case 302:
            return Read((noblesse.Packet.GuildBattleMemberCombatEnd.Req)value, source);
        case 303:
            return Read((noblesse.Packet.GuildBattleMemberCombatInfo)value, source);
        case 304:
            return Read((noblesse.Packet.GuildBattleMemberCombatInfo.Ack)value, source);
        case 305:
            return Read((noblesse.Packet.GuildBattleMemberCombatInfo.Req)value, source);
        case 306:
            return Read((noblesse.Packet.GuildBattleMemberCombatStart)value, source);
        case 307:
            return Read((noblesse.Packet.GuildBattleMemberCombatStart.Ack)value, source);
        case 308:
            return Read((noblesse.Packet.GuildBattleMemberCombatStart.Req)value, source);
        case 309:
            return Read((noblesse.Packet.GuildBattleRank)value, source);
        case 310:
            return Read((noblesse.Packet.GuildBattleRank.Ack)value, source);
        case 311:
            return Read((noblesse.Packet.GuildChangeGrade)value, source);
        case 312:
            return Read((noblesse.Packet.GuildChangeGrade.Req)value, source);
        case 313:
            return Read((noblesse.Packet.GuildDetailInfo)value, source);
        case 314:
            return Read((noblesse.Packet.GuildDetailInfo.Ack)value, source);
        case 315:
            return Read((noblesse.Packet.GuildDetailInfo.Req)value, source);
        // Several guild edit messages have only a Req and no Ack, each taking two keys:
        // GuildEditJoinOption at 316 and 317, GuildEmblemChange at 318 and 319,
        // GuildMemberMsgEdit, GuildMsgEdit, GuildNameCheck and GuildNotifyEdit.
        case 316:
            return Read((noblesse.Packet.GuildEditJoinOption)value, source);
        case 317:
            return Read((noblesse.Packet.GuildEditJoinOption.Req)value, source);
        case 318:
            return Read((noblesse.Packet.GuildEmblemChange)value, source);
        case 319:
            return Read((noblesse.Packet.GuildEmblemChange.Req)value, source);
        case 320:
            return Read((noblesse.Packet.GuildJoin)value, source);
        case 321:
            return Read((noblesse.Packet.GuildJoin.Ack)value, source);
        case 322:
            return Read((noblesse.Packet.GuildJoin.Req)value, source);
        case 323:
            return Read((noblesse.Packet.GuildList)value, source);
        case 324:
            return Read((noblesse.Packet.GuildList.Ack)value, source);
        case 325:
            return Read((noblesse.Packet.GuildList.Req)value, source);
        case 326:
            return Read((noblesse.Packet.GuildMasterChange)value, source);
        case 327:
            return Read((noblesse.Packet.GuildMasterChange.Ack)value, source);
        case 328:
            return Read((noblesse.Packet.GuildMasterChange.Req)value, source);
        case 329:
            return Read((noblesse.Packet.GuildMemberKick)value, source);
        case 330:
            return Read((noblesse.Packet.GuildMemberKick.Ack)value, source);
        case 331:
            return Read((noblesse.Packet.GuildMemberKick.Req)value, source);
        case 332:
            return Read((noblesse.Packet.GuildMemberMsgEdit)value, source);
        case 333:
            return Read((noblesse.Packet.GuildMemberMsgEdit.Req)value, source);
        case 334:
            return Read((noblesse.Packet.GuildMemberRaidInfo)value, source);
        case 335:
            return Read((noblesse.Packet.GuildMemberRaidInfo.Ack)value, source);
        case 336:
            return Read((noblesse.Packet.GuildMsgEdit)value, source);
        case 337:
            return Read((noblesse.Packet.GuildMsgEdit.Req)value, source);
        case 338:
            return Read((noblesse.Packet.GuildNameChange)value, source);
        case 339:
            return Read((noblesse.Packet.GuildNameChange.Ack)value, source);
        case 340:
            return Read((noblesse.Packet.GuildNameChange.Req)value, source);
        case 341:
            return Read((noblesse.Packet.GuildNameCheck)value, source);
        case 342:
            return Read((noblesse.Packet.GuildNameCheck.Req)value, source);
        // GuildNewsList takes 343 to 345, with Ack.NewsInfo after Ack and no Req. GuildNotifyEdit
        // then starts at 346.
        case 343:
            return Read((noblesse.Packet.GuildNewsList)value, source);
        case 344:
            return Read((noblesse.Packet.GuildNewsList.Ack)value, source);
        case 345:
            return Read((noblesse.Packet.GuildNewsList.Ack.NewsInfo)value, source);
        case 346:
            return Read((noblesse.Packet.GuildNotifyEdit)value, source);
        case 347:
            return Read((noblesse.Packet.GuildNotifyEdit.Req)value, source);
        case 348:
            return Read((noblesse.Packet.GuildRaidDamageRank)value, source);
        case 349:
            return Read((noblesse.Packet.GuildRaidDamageRank.Ack)value, source);
        case 350:
            return Read((noblesse.Packet.GuildRaidEnd)value, source);
        case 351:
            return Read((noblesse.Packet.GuildRaidEnd.Ack)value, source);
        case 352:
            return Read((noblesse.Packet.GuildRaidEnd.Req)value, source);
        case 353:
            return Read((noblesse.Packet.GuildRaidHeorReward)value, source);
        case 354:
            return Read((noblesse.Packet.GuildRaidHeorReward.Ack)value, source);
        case 355:
            return Read((noblesse.Packet.GuildRaidHeroAdd)value, source);
        case 356:
            return Read((noblesse.Packet.GuildRaidHeroAdd.Req)value, source);
        case 357:
            return Read((noblesse.Packet.GuildRaidInfo)value, source);
        case 358:
            return Read((noblesse.Packet.GuildRaidInfo.Ack)value, source);
        case 359:
            return Read((noblesse.Packet.GuildRaidRank)value, source);
        case 360:
            return Read((noblesse.Packet.GuildRaidRank.Ack)value, source);
        case 361:
            return Read((noblesse.Packet.GuildRaidStart)value, source);
        case 362:
            return Read((noblesse.Packet.GuildRaidStart.Ack)value, source);
        case 363:
            return Read((noblesse.Packet.GuildRaidStart.Req)value, source);
        case 364:
            return Read((noblesse.Packet.HallOfFame)value, source);
        case 365:
            return Read((noblesse.Packet.HallOfFame.Ack)value, source);
        case 366:
            return Read((noblesse.Packet.HallOfFame.Req)value, source);
        case 367:
            return Read((noblesse.Packet.HeroBlasonEnchant)value, source);
        case 368:
            return Read((noblesse.Packet.HeroBlasonEnchant.Ack)value, source);
        case 369:
            return Read((noblesse.Packet.HeroBlasonEnchant.Req)value, source);
        case 370:
            return Read((noblesse.Packet.HeroCompose)value, source);
        case 371:
            return Read((noblesse.Packet.HeroCompose.Ack)value, source);
        case 372:
            return Read((noblesse.Packet.HeroCompose.Req)value, source);
        case 373:
            return Read((noblesse.Packet.HeroEnchant)value, source);
        case 374:
            return Read((noblesse.Packet.HeroEnchant.Ack)value, source);
        case 375:
            return Read((noblesse.Packet.HeroEnchant.Req)value, source);
        case 376:
            return Read((noblesse.Packet.HeroEvolution)value, source);
        case 377:
            return Read((noblesse.Packet.HeroEvolution.Ack)value, source);
        case 378:
            return Read((noblesse.Packet.HeroEvolution.Req)value, source);
        case 379:
            return Read((noblesse.Packet.HeroRemodeling)value, source);
        case 380:
            return Read((noblesse.Packet.HeroRemodeling.Ack)value, source);
        case 381:
            return Read((noblesse.Packet.HeroRemodeling.Req)value, source);
        case 382:
            return Read((noblesse.Packet.HeroSkillEnchant)value, source);
        case 383:
            return Read((noblesse.Packet.HeroSkillEnchant.Ack)value, source);
        case 384:
            return Read((noblesse.Packet.HeroSkillEnchant.Req)value, source);
        case 385:
            return Read((noblesse.Packet.HeroTranscend)value, source);
        case 386:
            return Read((noblesse.Packet.HeroTranscend.Ack)value, source);
        case 387:
            return Read((noblesse.Packet.HeroTranscend.Req)value, source);
        case 388:
            return Read((noblesse.Packet.HeroWake)value, source);
        case 389:
            return Read((noblesse.Packet.HeroWake.Ack)value, source);
        case 390:
            return Read((noblesse.Packet.HeroWake.Req)value, source);
        case 391:
            return Read((noblesse.Packet.InvenExtend)value, source);
        case 392:
            return Read((noblesse.Packet.InvenExtend.Ack)value, source);
        case 393:
            return Read((noblesse.Packet.InvenExtend.Req)value, source);
        case 394:
            return Read((noblesse.Packet.ItemLock)value, source);
        case 395:
            return Read((noblesse.Packet.ItemLock.Ack)value, source);
        case 396:
            return Read((noblesse.Packet.ItemLock.Req)value, source);
        // LoginUser takes the standard three keys: container at 397, Ack at 398 and Req at 399.
        // Packet.LoginUser.Req is a different type from the top-level noblesse.Req at 572.
        case 397:
            return Read((noblesse.Packet.LoginUser)value, source);
        case 398:
            return Read((noblesse.Packet.LoginUser.Ack)value, source);
        case 399:
            return Read((noblesse.Packet.LoginUser.Req)value, source);
        case 400:
            return Read((noblesse.Packet.PackageShopList)value, source);
        case 401:
            return Read((noblesse.Packet.PackageShopList.Ack)value, source);
        case 402:
            return Read((noblesse.Packet.PackageShopList.Req)value, source);
        case 403:
            return Read((noblesse.Packet.PackageTakeList)value, source);
        case 404:
            return Read((noblesse.Packet.PackageTakeList.Ack)value, source);
        case 405:
            return Read((noblesse.Packet.PackageTakeList.Ack.TakeInfo)value, source);
        case 406:
            return Read((noblesse.Packet.PackageTakeList.Req)value, source);
        case 407:
            return Read((noblesse.Packet.PlayerskillEnhance)value, source);
        case 408:
            return Read((noblesse.Packet.PlayerskillEnhance.Ack)value, source);
        case 409:
            return Read((noblesse.Packet.PlayerskillEnhance.Req)value, source);
        case 410:
            return Read((noblesse.Packet.PowerWarfareCombatEnd)value, source);
        case 411:
            return Read((noblesse.Packet.PowerWarfareCombatEnd.Ack)value, source);
        case 412:
            return Read((noblesse.Packet.PowerWarfareCombatEnd.Req)value, source);
        case 413:
            return Read((noblesse.Packet.PowerWarfareCombatStart)value, source);
        case 414:
            return Read((noblesse.Packet.PowerWarfareCombatStart.Ack)value, source);
        case 415:
            return Read((noblesse.Packet.PowerWarfareCombatStart.Req)value, source);
        case 416:
            return Read((noblesse.Packet.PowerWarfareInfo)value, source);
        case 417:
            return Read((noblesse.Packet.PowerWarfareInfo.Ack)value, source);
        case 418:
            return Read((noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport)value, source);
        // PowerWarfareInfo takes 416 to 419, with two types nested under Ack ordered by name.
        // PowerWarfareReport is at 418 and PowerWarfareZoneReport at 419. There is no Req, so
        // PowerWarfareRank starts at 420.
        case 419:
            return Read((noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport)value, source);
        case 420:
            return Read((noblesse.Packet.PowerWarfareRank)value, source);
        case 421:
            return Read((noblesse.Packet.PowerWarfareRank.Ack)value, source);
        // PowerWarfareRank takes 420 to 423. Ack.PowerWarfareZoneRank at 422 falls between Ack and
        // Req, following the rule that types nested in Ack precede the parent's Req.
        case 422:
            return Read((noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank)value, source);
        case 423:
            return Read((noblesse.Packet.PowerWarfareRank.Req)value, source);
        case 424:
            return Read((noblesse.Packet.PowerWarfareZoneInfo)value, source);
        case 425:
            return Read((noblesse.Packet.PowerWarfareZoneInfo.Ack)value, source);
        case 426:
            return Read((noblesse.Packet.PowerWarfareZoneInfo.Req)value, source);
        case 427:
            return Read((noblesse.Packet.ProfileMemo)value, source);
        case 428:
            return Read((noblesse.Packet.ProfileMemo.Req)value, source);
        case 429:
            return Read((noblesse.Packet.PurchaseInfo)value, source);
        case 430:
            return Read((noblesse.Packet.PurchaseInfo.Ack)value, source);
        case 431:
            return Read((noblesse.Packet.PurchaseInfo.Ack.InfoPurchase)value, source);
        case 432:
            return Read((noblesse.Packet.PurchaseInfo.Req)value, source);
        case 433:
            return Read((noblesse.Packet.PurchaseList)value, source);
        case 434:
            return Read((noblesse.Packet.PurchaseList.Ack)value, source);
        case 435:
            return Read((noblesse.Packet.PurchaseList.Ack.InfoGoods)value, source);
        // PurchaseList holds the deepest entry in the switch. The container is at 433, Ack at 434,
        // Ack.InfoGoods at 435, and Ack.InfoGoods.InfoItem, four levels below Packet, at 436. Req
        // closes the group at 437, after every nested level of Ack has been listed.
        case 436:
            return Read((noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem)value, source);
        case 437:
            return Read((noblesse.Packet.PurchaseList.Req)value, source);
        case 438:
            return Read((noblesse.Packet.PurchaseMake)value, source);
        case 439:
            return Read((noblesse.Packet.PurchaseMake.Ack)value, source);
        case 440:
            return Read((noblesse.Packet.PurchaseMake.Req)value, source);
        case 441:
            return Read((noblesse.Packet.PurchaseTake)value, source);
        case 442:
            return Read((noblesse.Packet.PurchaseTake.Ack)value, source);
        case 443:
            return Read((noblesse.Packet.PurchaseTake.Req)value, source);
        case 444:
            return Read((noblesse.Packet.PvpGuageReward)value, source);
        case 445:
            return Read((noblesse.Packet.PvpGuageReward.Ack)value, source);
        case 446:
            return Read((noblesse.Packet.PvpRankReward)value, source);
        case 447:
            return Read((noblesse.Packet.PvpRankReward.Ack)value, source);
        case 448:
            return Read((noblesse.Packet.PvpRecord)value, source);
        case 449:
            return Read((noblesse.Packet.PvpRecord.Ack)value, source);
        // PvpRecord has only an Ack plus Ack.RecordInfo, taking 448 to 450. QuestReward then
        // begins at 451 with just a Req at 452.
        case 450:
            return Read((noblesse.Packet.PvpRecord.Ack.RecordInfo)value, source);
        case 451:
            return Read((noblesse.Packet.QuestReward)value, source);
        case 452:
            return Read((noblesse.Packet.QuestReward.Req)value, source);
        case 453:
            return Read((noblesse.Packet.RegisterUser)value, source);
        case 454:
            return Read((noblesse.Packet.RegisterUser.Ack)value, source);
        case 455:
            return Read((noblesse.Packet.RegisterUser.Req)value, source);
        case 456:
            return Read((noblesse.Packet.RemodelingChange)value, source);
        case 457:
            return Read((noblesse.Packet.RemodelingChange.Ack)value, source);
        case 458:
            return Read((noblesse.Packet.RemodelingChange.Req)value, source);
        case 459:
            return Read((noblesse.Packet.RewardPackageItem)value, source);
        case 460:
            return Read((noblesse.Packet.RewardPackageItem.Ack)value, source);
        case 461:
            return Read((noblesse.Packet.RewardPackageItem.Req)value, source);
        case 462:
            return Read((noblesse.Packet.SaveGuildBattlePosition)value, source);
        case 463:
            return Read((noblesse.Packet.SaveGuildBattlePosition.Req)value, source);
        case 464:
            return Read((noblesse.Packet.SecretDungeonList)value, source);
        case 465:
            return Read((noblesse.Packet.SecretDungeonList.Ack)value, source);
        case 466:
            return Read((noblesse.Packet.SellItem)value, source);
        case 467:
            return Read((noblesse.Packet.SellItem.Ack)value, source);
        case 468:
            return Read((noblesse.Packet.SellItem.Req)value, source);
        case 469:
            return Read((noblesse.Packet.SendFriendPoint)value, source);
        case 470:
            return Read((noblesse.Packet.SendFriendPoint.Ack)value, source);
        case 471:
            return Read((noblesse.Packet.SendFriendPoint.Req)value, source);
        case 472:
            return Read((noblesse.Packet.SetCollection)value, source);
        case 473:
            return Read((noblesse.Packet.SetCollection.Ack)value, source);
        case 474:
            return Read((noblesse.Packet.SetCollection.Req)value, source);
        case 475:
            return Read((noblesse.Packet.SetHeroCostume)value, source);
        case 476:
            return Read((noblesse.Packet.SetHeroCostume.Ack)value, source);
        case 477:
            return Read((noblesse.Packet.SetHeroCostume.Req)value, source);
        case 478:
            return Read((noblesse.Packet.SetTutorialLv)value, source);
        case 479:
            return Read((noblesse.Packet.SetTutorialLv.Ack)value, source);
        case 480:
            return Read((noblesse.Packet.SetTutorialLv.Req)value, source);
        case 481:
            return Read((noblesse.Packet.SpareCharSetting)value, source);
        case 482:
            return Read((noblesse.Packet.SpareCharSetting.Ack)value, source);
        case 483:
            return Read((noblesse.Packet.SpareCharSetting.Req)value, source);
        case 484:
            return Read((noblesse.Packet.StaminaBattleEnd)value, source);
        case 485:
            return Read((noblesse.Packet.StaminaBattleEnd.Ack)value, source);
        case 486:
            return Read((noblesse.Packet.StaminaBattleEnd.Req)value, source);
        case 487:
            return Read((noblesse.Packet.StaminaBattleInfo)value, source);
        case 488:
            return Read((noblesse.Packet.StaminaBattleInfo.Ack)value, source);
        case 489:
            return Read((noblesse.Packet.StaminaBattleInfo.Ack.BattleLog)value, source);
        case 490:
            return Read((noblesse.Packet.StaminaBattleRank)value, source);
        case 491:
            return Read((noblesse.Packet.StaminaBattleRank.Ack)value, source);
        case 492:
            return Read((noblesse.Packet.StaminaBattleReMatch)value, source);
        case 493:
            return Read((noblesse.Packet.StaminaBattleReMatch.Ack)value, source);
        // StaminaBattleStart has only a Req, at 495, with no nested TeamData, unlike
        // FerociousBattlefieldStart at 216 to 218. Similar-looking messages can have different
        // shapes, so each key has to be checked individually.
        case 494:
            return Read((noblesse.Packet.StaminaBattleStart)value, source);
        case 495:
            return Read((noblesse.Packet.StaminaBattleStart.Req)value, source);
        case 496:
            return Read((noblesse.Packet.StartDailyDungeon)value, source);
        case 497:
            return Read((noblesse.Packet.StartDailyDungeon.Ack)value, source);
        case 498:
            return Read((noblesse.Packet.StartDailyDungeon.Req)value, source);
        case 499:
            return Read((noblesse.Packet.StartPVP)value, source);
        case 500:
            return Read((noblesse.Packet.StartPVP.Ack)value, source);
        case 501:
            return Read((noblesse.Packet.StartPVP.Req)value, source);
        case 502:
            return Read((noblesse.Packet.StartSecretDungeon)value, source);
        case 503:
            return Read((noblesse.Packet.StartSecretDungeon.Ack)value, source);
        case 504:
            return Read((noblesse.Packet.StartSecretDungeon.Req)value, source);
        case 505:
            return Read((noblesse.Packet.StartStoryStage)value, source);
        case 506:
            return Read((noblesse.Packet.StartStoryStage.Ack)value, source);
        case 507:
            return Read((noblesse.Packet.StartStoryStage.Req)value, source);
        case 508:
            return Read((noblesse.Packet.StartTowerDungeon)value, source);
        case 509:
            return Read((noblesse.Packet.StartTowerDungeon.Ack)value, source);
        case 510:
            return Read((noblesse.Packet.StartTowerDungeon.Req)value, source);
        case 511:
            return Read((noblesse.Packet.StartWaveDungeon)value, source);
        case 512:
            return Read((noblesse.Packet.StartWaveDungeon.Ack)value, source);
        case 513:
            return Read((noblesse.Packet.StartWaveDungeon.Req)value, source);
        case 514:
            return Read((noblesse.Packet.StoryStartReward)value, source);
        case 515:
            return Read((noblesse.Packet.StoryStartReward.Ack)value, source);
        case 516:
            return Read((noblesse.Packet.StoryStartReward.Req)value, source);
        case 517:
            return Read((noblesse.Packet.TeamSetting)value, source);
        case 518:
            return Read((noblesse.Packet.TeamSetting.Ack)value, source);
        case 519:
            return Read((noblesse.Packet.TeamSetting.Req)value, source);
        case 520:
            return Read((noblesse.Packet.TranscendingLimits)value, source);
        case 521:
            return Read((noblesse.Packet.TranscendingLimits.Ack)value, source);
        case 522:
            return Read((noblesse.Packet.TranscendingLimits.Req)value, source);
        case 523:
            return Read((noblesse.Packet.TutorialStageEnd)value, source);
        case 524:
            return Read((noblesse.Packet.TutorialStageEnd.Ack)value, source);
        case 525:
            return Read((noblesse.Packet.TutorialStageEnd.Req)value, source);
        // TutorialStageStart takes only 526 and 527, a container and its Req. UpgradeSoulWeapon
        // then returns to the three-key shape at 528 to 530.
        case 526:
            return Read((noblesse.Packet.TutorialStageStart)value, source);
        case 527:
            return Read((noblesse.Packet.TutorialStageStart.Req)value, source);
        case 528:
            return Read((noblesse.Packet.UpgradeSoulWeapon)value, source);
        case 529:
            return Read((noblesse.Packet.UpgradeSoulWeapon.Ack)value, source);
        case 530:
            return Read((noblesse.Packet.UpgradeSoulWeapon.Req)value, source);
        case 531:
            return Read((noblesse.Packet.UseCoupon)value, source);
        case 532:
            return Read((noblesse.Packet.UseCoupon.Req)value, source);
        case 533:
            return Read((noblesse.Packet.UseFriendSummon)value, source);
        case 534:
            return Read((noblesse.Packet.UseFriendSummon.Req)value, source);
        case 535:
            return Read((noblesse.Packet.VisitUser)value, source);
        case 536:
            return Read((noblesse.Packet.VisitUser.Ack)value, source);
        case 537:
            return Read((noblesse.Packet.VisitUser.Req)value, source);
        case 538:
            return Read((noblesse.Packet.WakeChange)value, source);
        case 539:
            return Read((noblesse.Packet.WakeChange.Ack)value, source);
        case 540:
            return Read((noblesse.Packet.WakeChange.Req)value, source);
        case 541:
            return Read((noblesse.Packet.WaveDungeonInfo)value, source);
        case 542:
            return Read((noblesse.Packet.WaveDungeonInfo.Ack)value, source);
        // WaveDungeonInfo takes 541 to 544: container, Ack, Ack.WaveList, then Req.
        // WaveDungeonSave follows with only a Req at 546.
        case 543:
            return Read((noblesse.Packet.WaveDungeonInfo.Ack.WaveList)value, source);
        case 544:
            return Read((noblesse.Packet.WaveDungeonInfo.Req)value, source);
        case 545:
            return Read((noblesse.Packet.WaveDungeonSave)value, source);
        case 546:
            return Read((noblesse.Packet.WaveDungeonSave.Req)value, source);
        case 547:
            return Read((noblesse.Packet.WaveGuageReward)value, source);
        case 548:
            return Read((noblesse.Packet.WaveGuageReward.Ack)value, source);
        case 549:
            return Read((noblesse.Packet.WaveRankingList)value, source);
        case 550:
            return Read((noblesse.Packet.WaveRankingList.Ack)value, source);
        // WaveRankingList repeats the four-key shape, with Ack.WaveRank at 551 before Req at 552.
        // WaveRankReward then begins at 553.
        case 551:
            return Read((noblesse.Packet.WaveRankingList.Ack.WaveRank)value, source);
        case 552:
            return Read((noblesse.Packet.WaveRankingList.Req)value, source);
        case 553:
            return Read((noblesse.Packet.WaveRankReward)value, source);
        case 554:
            return Read((noblesse.Packet.WaveRankReward.Ack)value, source);
        case 555:
            return Read((noblesse.Packet.WithDrawUser)value, source);
        case 556:
            return Read((noblesse.Packet.WithDrawUser.Req)value, source);
        case 557:
            return Read((noblesse.Packet.WorldBossCombatEnd)value, source);
        case 558:
            return Read((noblesse.Packet.WorldBossCombatEnd.Ack)value, source);
        case 559:
            return Read((noblesse.Packet.WorldBossCombatEnd.Req)value, source);
        case 560:
            return Read((noblesse.Packet.WorldBossCombatStart)value, source);
        case 561:
            return Read((noblesse.Packet.WorldBossCombatStart.Ack)value, source);
        case 562:
            return Read((noblesse.Packet.WorldBossCombatStart.Req)value, source);
        case 563:
            return Read((noblesse.Packet.WorldBossHeroUsedTime)value, source);
        case 564:
            return Read((noblesse.Packet.WorldBossHeroUsedTime.Ack)value, source);
        case 565:
            return Read((noblesse.Packet.WorldBossInfo)value, source);
        case 566:
            return Read((noblesse.Packet.WorldBossInfo.Ack)value, source);
        case 567:
            return Read((noblesse.Packet.WorldBossRank)value, source);
        case 568:
            return Read((noblesse.Packet.WorldBossRank.Ack)value, source);
        // WorldBossRank.Ack.WorldBossUserRank at 569 is the last key nested inside Packet. Every
        // key from 70 up to here is a Packet type.
        case 569:
            return Read((noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank)value, source);
        // After the Packet block ends, the remaining top-level types fill 570 to 576. Protocol,
        // Req, Result and Server go through Read overloads at 570, 572, 573 and 575, with numbered
        // helpers at 571, 574 and 576 between them.
        case 570:
            return Read((noblesse.Protocol)value, source);
        case 571:
            return _571(value, source);
        // The top-level noblesse.Req at 572 is its own type and differs from every nested Req
        // inside Packet, such as Packet.LoginUser.Req at 399.
        case 572:
            return Read((noblesse.Req)value, source);
        case 573:
            return Read((noblesse.Result)value, source);
        case 574:
            return _574(value, source);
        case 575:
            return Read((noblesse.Server)value, source);
        // Key 576 is the highest key handled. Like 46 to 68, 571 and 574, it passes value uncast
        // to a numbered helper.
        case 576:
            return _576(value, source);
        // Any key outside 0 to 576, negative ones included, lands here. The method returns null
        // without touching source, so nothing is read and no exception is raised for an unknown
        // key. A caller that receives null gets no other sign of what went wrong, and must handle
        // it as a failed lookup.
        default:
            return null;
        }
    }
}
