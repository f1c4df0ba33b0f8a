using System;
using noblesse;
using noblesse.Common;

#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(global::noblesse.Common.UseGoods obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((Object)obj).GetType() != typeof(global::noblesse.Common.UseGoods)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.UseGoods), ((Object)obj).GetType());
        { int tmp3 = (int)obj.goods_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer); }
        { ulong tmp5 = (ulong)obj.goods_value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(tmp5, writer); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::noblesse.Common.UseGoods Read(global::noblesse.Common.UseGoods obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            case 1:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
                obj.goods_id = (int)reader.ReadInt32();
                break;
            case 2:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
                obj.goods_value = (ulong)reader.ReadUInt64();
                break;
            default:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
        return obj;
    }

    private static void Write(global::noblesse.Common.WaveInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((Object)obj).GetType() != typeof(global::noblesse.Common.WaveInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.WaveInfo), ((Object)obj).GetType());
        { int tmp53 = (int)obj.wave_score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp53, writer); }
        { int tmp55 = (int)obj.wave_stage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp55, writer); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::noblesse.Common.WaveInfo Read(global::noblesse.Common.WaveInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            case 1:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
                obj.wave_score = (int)reader.ReadInt32();
                break;
            case 2:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
                obj.wave_stage = (int)reader.ReadInt32();
                break;
            default:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
        return obj;
    }

    private static void Write(global::noblesse.Common.WorldBossDungeonData obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((Object)obj).GetType() != typeof(global::noblesse.Common.WorldBossDungeonData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.WorldBossDungeonData), ((Object)obj).GetType());
        { int tmp57 = (int)obj.dungeon_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp57, writer); }
        { bool tmp59 = (bool)obj.clear;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp59, writer); }
        { float tmp61 = (float)obj.hp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(tmp61, writer); }
        { int tmp63 = (int)obj.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp63, writer); }
        { int tmp65 = (int)obj.first_clear_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp65, writer); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::noblesse.Common.WorldBossDungeonData Read(global::noblesse.Common.WorldBossDungeonData obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            case 1:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                obj.dungeon_uid = (int)reader.ReadInt32();
                break;
            case 2:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                obj.clear = (bool)reader.ReadBoolean();
                break;
            case 3:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                obj.hp = (float)reader.ReadSingle();
                break;
            case 4:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                obj.level = (int)reader.ReadInt32();
                break;
            case 5:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                obj.first_clear_uid = (int)reader.ReadInt32();
                break;
            default:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
        return obj;
    }

    private static void Write(global::noblesse.Define obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((Object)obj).GetType() != typeof(global::noblesse.Define)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Define), ((Object)obj).GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::noblesse.Define Read(global::noblesse.Define obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            default:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Define(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Define(), reader);
        return obj;
    }

    private static void Write(global::noblesse.Define.AccountType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.AccountType.LOCAL_TEST_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.AccountType.GOOGLE_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.AccountType.GOOGLE_PLAY_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.AccountType.FACEBOOK_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.AccountType.QA_ONLY_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer);
                break;
            case global::noblesse.Define.AccountType.GOOGLE_INSTANT_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::noblesse.Define.AccountType.LINE_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer);
                break;
            case global::noblesse.Define.AccountType.TAPJOY_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer);
                break;
            case global::noblesse.Define.AccountType.APPLE_ID_ACCOUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)13, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.AccountType Read(global::noblesse.Define.AccountType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.AccountType.LOCAL_TEST_ACCOUNT;
            case 1: return global::noblesse.Define.AccountType.GOOGLE_ACCOUNT;
            case 2: return global::noblesse.Define.AccountType.GOOGLE_PLAY_ACCOUNT;
            case 3: return global::noblesse.Define.AccountType.FACEBOOK_ACCOUNT;
            case 8: return global::noblesse.Define.AccountType.QA_ONLY_ACCOUNT;
            case 10: return global::noblesse.Define.AccountType.GOOGLE_INSTANT_ACCOUNT;
            case 11: return global::noblesse.Define.AccountType.LINE_ACCOUNT;
            case 12: return global::noblesse.Define.AccountType.TAPJOY_ACCOUNT;
            case 13: return global::noblesse.Define.AccountType.APPLE_ID_ACCOUNT;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.AccountType), tmp); return default(global::noblesse.Define.AccountType);
        }
    }

    private static void Write(global::noblesse.Define.AttendType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.AttendType.ONE_TIME:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.AttendType.DAILY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.AttendType.WEEKLY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.AttendType.MONTHLY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.AttendType Read(global::noblesse.Define.AttendType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.AttendType.ONE_TIME;
            case 1: return global::noblesse.Define.AttendType.DAILY;
            case 2: return global::noblesse.Define.AttendType.WEEKLY;
            case 3: return global::noblesse.Define.AttendType.MONTHLY;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.AttendType), tmp); return default(global::noblesse.Define.AttendType);
        }
    }

    private static void Write(global::noblesse.Define.DeliveryMethod value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.DeliveryMethod.ADD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.DeliveryMethod.POST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.DeliveryMethod Read(global::noblesse.Define.DeliveryMethod value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.DeliveryMethod.ADD;
            case 1: return global::noblesse.Define.DeliveryMethod.POST;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.DeliveryMethod), tmp); return default(global::noblesse.Define.DeliveryMethod);
        }
    }

    private static void Write(global::noblesse.Define.DeniedTeamSettingType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.DeniedTeamSettingType.NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.DeniedTeamSettingType.VOICE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.DeniedTeamSettingType.TOGETHER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.DeniedTeamSettingType.ALL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.DeniedTeamSettingType Read(global::noblesse.Define.DeniedTeamSettingType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.DeniedTeamSettingType.NONE;
            case 1: return global::noblesse.Define.DeniedTeamSettingType.VOICE;
            case 2: return global::noblesse.Define.DeniedTeamSettingType.TOGETHER;
            case 3: return global::noblesse.Define.DeniedTeamSettingType.ALL;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.DeniedTeamSettingType), tmp); return default(global::noblesse.Define.DeniedTeamSettingType);
        }
    }

    private static void Write(global::noblesse.Define.DungeonMode value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.DungeonMode.NORMAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.DungeonMode.NIGHTMARE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.DungeonMode.TOWER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.DungeonMode.EVENT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.DungeonMode.ELEMENTAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            case global::noblesse.Define.DungeonMode.TRAINING:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                break;
            case global::noblesse.Define.DungeonMode.ASSIST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer);
                break;
            case global::noblesse.Define.DungeonMode.FRIENDSHIP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer);
                break;
            case global::noblesse.Define.DungeonMode.QUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer);
                break;
            case global::noblesse.Define.DungeonMode.GRANDRAID:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)9, writer);
                break;
            case global::noblesse.Define.DungeonMode.WORLD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::noblesse.Define.DungeonMode.QUEST_365:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer);
                break;
            case global::noblesse.Define.DungeonMode.NESTED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case global::noblesse.Define.DungeonMode.COMMON_BATTLE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer);
                break;
            case global::noblesse.Define.DungeonMode.LOCAL_ONLY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)200, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.DungeonMode Read(global::noblesse.Define.DungeonMode value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.DungeonMode.NORMAL;
            case 1: return global::noblesse.Define.DungeonMode.NIGHTMARE;
            case 2: return global::noblesse.Define.DungeonMode.TOWER;
            case 3: return global::noblesse.Define.DungeonMode.EVENT;
            case 4: return global::noblesse.Define.DungeonMode.ELEMENTAL;
            case 5: return global::noblesse.Define.DungeonMode.TRAINING;
            case 6: return global::noblesse.Define.DungeonMode.ASSIST;
            case 7: return global::noblesse.Define.DungeonMode.FRIENDSHIP;
            case 8: return global::noblesse.Define.DungeonMode.QUEST;
            case 9: return global::noblesse.Define.DungeonMode.GRANDRAID;
            case 10: return global::noblesse.Define.DungeonMode.WORLD;
            case 11: return global::noblesse.Define.DungeonMode.QUEST_365;
            case 20: return global::noblesse.Define.DungeonMode.NESTED;
            case 100: return global::noblesse.Define.DungeonMode.COMMON_BATTLE;
            case 200: return global::noblesse.Define.DungeonMode.LOCAL_ONLY;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.DungeonMode), tmp); return default(global::noblesse.Define.DungeonMode);
        }
    }

    private static void Write(global::noblesse.Define.EventQuestType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.EventQuestType.STORY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.EventQuestType.CHARACTER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.EventQuestType.CARD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.EventQuestType.REINFORCEMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.EventQuestType Read(global::noblesse.Define.EventQuestType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 1: return global::noblesse.Define.EventQuestType.STORY;
            case 2: return global::noblesse.Define.EventQuestType.CHARACTER;
            case 3: return global::noblesse.Define.EventQuestType.CARD;
            case 4: return global::noblesse.Define.EventQuestType.REINFORCEMENT;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.EventQuestType), tmp); return default(global::noblesse.Define.EventQuestType);
        }
    }

    private static void Write(global::noblesse.Define.FriendCommand value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.FriendCommand.ADD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.FriendCommand.DELETE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.FriendCommand.APPROVED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.FriendCommand.APPROVED_ALL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            case global::noblesse.Define.FriendCommand.DENIED_TEAM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.FriendCommand Read(global::noblesse.Define.FriendCommand value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 1: return global::noblesse.Define.FriendCommand.ADD;
            case 2: return global::noblesse.Define.FriendCommand.DELETE;
            case 3: return global::noblesse.Define.FriendCommand.APPROVED;
            case 4: return global::noblesse.Define.FriendCommand.APPROVED_ALL;
            case 5: return global::noblesse.Define.FriendCommand.DENIED_TEAM;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.FriendCommand), tmp); return default(global::noblesse.Define.FriendCommand);
        }
    }

    private static void Write(global::noblesse.Define.GetFriendType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GetFriendType.FRIEND_CODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.GetFriendType.APPLY_FRIENDS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.GetFriendType.RECOMMEND_FRIENDS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.GetFriendType.WAIT_APPROVE_FRIENDS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.GetFriendType Read(global::noblesse.Define.GetFriendType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.GetFriendType.FRIEND_CODE;
            case 1: return global::noblesse.Define.GetFriendType.APPLY_FRIENDS;
            case 2: return global::noblesse.Define.GetFriendType.RECOMMEND_FRIENDS;
            case 3: return global::noblesse.Define.GetFriendType.WAIT_APPROVE_FRIENDS;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetFriendType), tmp); return default(global::noblesse.Define.GetFriendType);
        }
    }

    private static void Write(global::noblesse.Define.GetPostType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GetPostType.UNUSED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.GetPostType.GETTED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.GetPostType.DELETED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.GetPostType.SEND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.GetPostType Read(global::noblesse.Define.GetPostType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 1: return global::noblesse.Define.GetPostType.UNUSED;
            case 2: return global::noblesse.Define.GetPostType.GETTED;
            case 3: return global::noblesse.Define.GetPostType.DELETED;
            case 4: return global::noblesse.Define.GetPostType.SEND;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetPostType), tmp); return default(global::noblesse.Define.GetPostType);
        }
    }

    private static void Write(global::noblesse.Define.GoodsOpenType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GoodsOpenType.NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.GoodsOpenType.NORMAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.GoodsOpenType.ERASE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static global::noblesse.Define.GoodsOpenType Read(global::noblesse.Define.GoodsOpenType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.GoodsOpenType.NONE;
            case 1: return global::noblesse.Define.GoodsOpenType.NORMAL;
            case 2: return global::noblesse.Define.GoodsOpenType.ERASE;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GoodsOpenType), tmp); return default(global::noblesse.Define.GoodsOpenType);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021
