using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel {
  static readonly Dictionary<Type, int> knownTypes;
  protected override int GetKeyImpl(Type key) {
    int result;
    if(knownTypes.TryGetValue(key, out result)) return result;
    return -1;
  }
  static void Write(noblesse.Common.EventQuestAction instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.EventQuestAction)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.EventQuestAction), instance.GetType());
    {
      bool value = instance.event_update;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      List<noblesse.Common.EventQuestAction.UpdateAction> values = instance.update_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.EventQuestAction.UpdateAction value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.EventQuestAction Read(noblesse.Common.EventQuestAction instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction(), dest);
      instance.event_update = dest.ReadBoolean();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction(), dest);
      {
        List<noblesse.Common.EventQuestAction.UpdateAction> values = instance.update_list;
        if(values == null) values = new List<noblesse.Common.EventQuestAction.UpdateAction>();
        do {
          noblesse.Common.EventQuestAction.UpdateAction tmp = default(noblesse.Common.EventQuestAction.UpdateAction);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction(), dest);
    return instance;
  }
  static void Write(noblesse.Common.EventQuestAction.UpdateAction instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.EventQuestAction.UpdateAction)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.EventQuestAction.UpdateAction), instance.GetType());
    {
      int value = instance.goal_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.goal_type;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.EventQuestAction.UpdateAction Read(noblesse.Common.EventQuestAction.UpdateAction instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction.UpdateAction(), dest);
      instance.goal_index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction.UpdateAction(), dest);
      instance.goal_type = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction.UpdateAction(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestAction.UpdateAction(), dest);
    return instance;
  }
  static void Write(noblesse.Common.EventQuestInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.EventQuestInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.EventQuestInfo), instance.GetType());
    {
      int value = instance.event_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.last_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.total_second;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.action_id;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.action_cnt;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.EventQuestInfo Read(noblesse.Common.EventQuestInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestInfo(), dest);
      instance.event_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestInfo(), dest);
      instance.last_index = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestInfo(), dest);
      instance.total_second = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestInfo(), dest);
      instance.action_id = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestInfo(), dest);
      instance.action_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.EventQuestInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Common.FreeGachaInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.FreeGachaInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.FreeGachaInfo), instance.GetType());
    {
      int value = instance.gacha_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.remain_time;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.current_cnt;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.FreeGachaInfo Read(noblesse.Common.FreeGachaInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FreeGachaInfo(), dest);
      instance.gacha_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FreeGachaInfo(), dest);
      instance.remain_time = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FreeGachaInfo(), dest);
      instance.current_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FreeGachaInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FreeGachaInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Common.FriendInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.FriendInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.FriendInfo), instance.GetType());
    {
      int value = instance.friend_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.lv;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.last_login;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.leader_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.state;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      bool value = instance.summon_flag;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      int value = instance.friend_point_time;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.TeamInfo value = instance.team_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.power_warfare_uid;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.ferocious_battlefield_grade;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.FriendInfo Read(noblesse.Common.FriendInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.friend_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.nick_name = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.lv = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.last_login = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.leader_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.leader_info = obj;
      }
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.state = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.summon_flag = dest.ReadBoolean();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.friend_point_time = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      {
        noblesse.Common.TeamInfo obj = instance.team_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.team_info = obj;
      }
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.power_warfare_uid = dest.ReadInt32();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      instance.ferocious_battlefield_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.FriendInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Common.GuildBattleCombatLog instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.GuildBattleCombatLog)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildBattleCombatLog), instance.GetType());
    {
      string value = instance.member_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.member_lv;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.member_leader;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      string value = instance.target_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.target_lv;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.target_leader;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      bool value = instance.win_falg;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      int value = instance.position;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.member_id;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_id;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.member_ferocious_battlefield_grade;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.target_ferocious_battlefield_grade;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.GuildBattleCombatLog Read(noblesse.Common.GuildBattleCombatLog instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.member_name = dest.ReadString();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.member_lv = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.member_leader;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.member_leader = obj;
      }
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.target_name = dest.ReadString();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.target_lv = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.target_leader;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_leader = obj;
      }
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.win_falg = dest.ReadBoolean();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.position = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.member_id = dest.ReadInt32();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.target_id = dest.ReadInt32();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.member_ferocious_battlefield_grade = dest.ReadInt32();
      break;
    case 12:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      instance.target_ferocious_battlefield_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleCombatLog(), dest);
    return instance;
  }
  static noblesse.Common.GuildBattleTeam Read(noblesse.Common.GuildBattleTeam instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleTeam(), dest);
      {
        List<noblesse.Common.TeamInfo> values = instance.guild_battle_hero_list;
        if(values == null) values = new List<noblesse.Common.TeamInfo>();
        do {
          noblesse.Common.TeamInfo tmp = default(noblesse.Common.TeamInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleTeam(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildBattleTeam(), dest);
    return instance;
  }
  static void Write(noblesse.Common.GuildInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.GuildInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildInfo), instance.GetType());
    {
      int value = instance.guild_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.guild_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.symbol_id;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.mark_id;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.member_cnt;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.join_option;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.exp;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.rank;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.attend_cnt;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.yester_attend;
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.master_nick;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.notify;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.master_ferocious_battlefield_grade;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.GuildInfo Read(noblesse.Common.GuildInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.guild_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.guild_name = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.symbol_id = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.mark_id = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.member_cnt = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.join_option = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.exp = dest.ReadInt32();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.rank = dest.ReadInt32();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.attend_cnt = dest.ReadInt32();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.yester_attend = dest.ReadInt32();
      break;
    case 12:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.master_nick = dest.ReadString();
      break;
    case 13:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.msg = dest.ReadString();
      break;
    case 14:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.notify = dest.ReadString();
      break;
    case 15:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      instance.master_ferocious_battlefield_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Common.GuildMember instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.GuildMember)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildMember), instance.GetType());
    {
      int value = instance.member_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.member_nick;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.grade;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.last_login;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.leader_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.point;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      bool value = instance.attend_flag;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      int value = instance.power_warfare_uid;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.ferocious_battlefield_grade;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.GuildMember Read(noblesse.Common.GuildMember instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.member_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.member_nick = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.grade = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.msg = dest.ReadString();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.last_login = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.leader_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.leader_info = obj;
      }
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.point = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.attend_flag = dest.ReadBoolean();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.power_warfare_uid = dest.ReadInt32();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      instance.ferocious_battlefield_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.GuildMember(), dest);
    return instance;
  }
  static void Write(noblesse.Common.HallOfFameInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.HallOfFameInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.HallOfFameInfo), instance.GetType());
    {
      int value = instance.user_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.user_level;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      noblesse.Common.ItemInfo value = instance.leader_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      long value = instance.season_score;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.season_rank;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.consecutive_week;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.guild_id;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.guild_exp;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      string value = instance.guild_name;
      if(value != null && value != "") {
        ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.guild_mark_id;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.guild_symbol_id;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.ferocious_battlefield_grade;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.HallOfFameInfo Read(noblesse.Common.HallOfFameInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.user_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.user_level = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.nick_name = dest.ReadString();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.leader_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.leader_info = obj;
      }
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.season_score = dest.ReadInt64();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.season_rank = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.consecutive_week = dest.ReadInt32();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.guild_id = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.guild_exp = dest.ReadInt32();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.guild_name = dest.ReadString();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.guild_mark_id = dest.ReadInt32();
      break;
    case 12:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.guild_symbol_id = dest.ReadInt32();
      break;
    case 13:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      instance.ferocious_battlefield_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HallOfFameInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Common.HeroExpInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Common.HeroExpInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.HeroExpInfo), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.exp;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Common.HeroExpInfo Read(noblesse.Common.HeroExpInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HeroExpInfo(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HeroExpInfo(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HeroExpInfo(), dest);
      instance.exp = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HeroExpInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Common.HeroExpInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Define.GoodsType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.GoodsType.GOODS_DEFAULT: ProtoWriter.WriteInt32(0, dest); break;
    case noblesse.Define.GoodsType.GOODS_DEFAULT_FIRST: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.GoodsType.GOODS_DEFAULT_FOREVER: ProtoWriter.WriteInt32(9, dest); break;
    case noblesse.Define.GoodsType.GOODS_DAILY_SAME: ProtoWriter.WriteInt32(11, dest); break;
    case noblesse.Define.GoodsType.GOODS_DAILY_DIFF: ProtoWriter.WriteInt32(12, dest); break;
    case noblesse.Define.GoodsType.GOODS_ATTAIN_STACK: ProtoWriter.WriteInt32(21, dest); break;
    case noblesse.Define.GoodsType.GOODS_ATTAIN_BLOCK: ProtoWriter.WriteInt32(22, dest); break;
    case noblesse.Define.GoodsType.GOODS_STEP_STACK: ProtoWriter.WriteInt32(31, dest); break;
    case noblesse.Define.GoodsType.GOODS_STEP_BLOCK: ProtoWriter.WriteInt32(32, dest); break;
    case noblesse.Define.GoodsType.GOODS_LINK: ProtoWriter.WriteInt32(41, dest); break;
    case noblesse.Define.GoodsType.GOODS_HOT_DEAL: ProtoWriter.WriteInt32(51, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.GoodsType Read(noblesse.Define.GoodsType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 0: return noblesse.Define.GoodsType.GOODS_DEFAULT;
    case 1: return noblesse.Define.GoodsType.GOODS_DEFAULT_FIRST;
    case 9: return noblesse.Define.GoodsType.GOODS_DEFAULT_FOREVER;
    case 11: return noblesse.Define.GoodsType.GOODS_DAILY_SAME;
    case 12: return noblesse.Define.GoodsType.GOODS_DAILY_DIFF;
    case 21: return noblesse.Define.GoodsType.GOODS_ATTAIN_STACK;
    case 22: return noblesse.Define.GoodsType.GOODS_ATTAIN_BLOCK;
    case 31: return noblesse.Define.GoodsType.GOODS_STEP_STACK;
    case 32: return noblesse.Define.GoodsType.GOODS_STEP_BLOCK;
    case 41: return noblesse.Define.GoodsType.GOODS_LINK;
    case 51: return noblesse.Define.GoodsType.GOODS_HOT_DEAL;
    default: dest.ThrowEnumException(typeof(noblesse.Define.GoodsType), tmp); return default(noblesse.Define.GoodsType);
    }
  }
  static void Write(noblesse.Define.GuildBattleCombatResult value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.GuildBattleCombatResult.WIN_GUILD_MASTER: ProtoWriter.WriteInt32(0, dest); break;
    case noblesse.Define.GuildBattleCombatResult.WIN_GUILD_MAMBER: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.GuildBattleCombatResult.LOSE_GUILD_COMBAT: ProtoWriter.WriteInt32(2, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.GuildBattleCombatResult Read(noblesse.Define.GuildBattleCombatResult value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 0: return noblesse.Define.GuildBattleCombatResult.WIN_GUILD_MASTER;
    case 1: return noblesse.Define.GuildBattleCombatResult.WIN_GUILD_MAMBER;
    case 2: return noblesse.Define.GuildBattleCombatResult.LOSE_GUILD_COMBAT;
    default: dest.ThrowEnumException(typeof(noblesse.Define.GuildBattleCombatResult), tmp); return default(noblesse.Define.GuildBattleCombatResult);
    }
  }
  static void Write(noblesse.Define.GuildGrade value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.GuildGrade.GUILD_GRADE_MASTER: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.GuildGrade.GUILD_GRADE_SUB_MASTER: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.GuildGrade.GUILD_GRADE_ELITE: ProtoWriter.WriteInt32(3, dest); break;
    case noblesse.Define.GuildGrade.GUILD_GRADE_NORMAL: ProtoWriter.WriteInt32(4, dest); break;
    case noblesse.Define.GuildGrade.GUILD_GRADE_WAIT: ProtoWriter.WriteInt32(10, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.GuildGrade Read(noblesse.Define.GuildGrade value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 1: return noblesse.Define.GuildGrade.GUILD_GRADE_MASTER;
    case 2: return noblesse.Define.GuildGrade.GUILD_GRADE_SUB_MASTER;
    case 3: return noblesse.Define.GuildGrade.GUILD_GRADE_ELITE;
    case 4: return noblesse.Define.GuildGrade.GUILD_GRADE_NORMAL;
    case 10: return noblesse.Define.GuildGrade.GUILD_GRADE_WAIT;
    default: dest.ThrowEnumException(typeof(noblesse.Define.GuildGrade), tmp); return default(noblesse.Define.GuildGrade);
    }
  }
  static void Write(noblesse.Define.GuildNewsType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.GuildNewsType.GUILD_NEWS_JOIN: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.GuildNewsType.GUILD_NEWS_WITH_DRAW: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.GuildNewsType.GUILD_NEWS_GRADE_PROMOTION: ProtoWriter.WriteInt32(3, dest); break;
    case noblesse.Define.GuildNewsType.GUILD_NEWS_GRADE_DEMOTION: ProtoWriter.WriteInt32(4, dest); break;
    case noblesse.Define.GuildNewsType.GUILD_NEWS_KICK: ProtoWriter.WriteInt32(5, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.GuildNewsType Read(noblesse.Define.GuildNewsType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 1: return noblesse.Define.GuildNewsType.GUILD_NEWS_JOIN;
    case 2: return noblesse.Define.GuildNewsType.GUILD_NEWS_WITH_DRAW;
    case 3: return noblesse.Define.GuildNewsType.GUILD_NEWS_GRADE_PROMOTION;
    case 4: return noblesse.Define.GuildNewsType.GUILD_NEWS_GRADE_DEMOTION;
    case 5: return noblesse.Define.GuildNewsType.GUILD_NEWS_KICK;
    default: dest.ThrowEnumException(typeof(noblesse.Define.GuildNewsType), tmp); return default(noblesse.Define.GuildNewsType);
    }
  }
  static void Write(noblesse.Define.HallOfFameType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.HallOfFameType.PVP_HALL_OF_FAME: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.HallOfFameType.WAVE_HALL_OF_FAME: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.HallOfFameType.RAID_HALL_OF_FAME: ProtoWriter.WriteInt32(3, dest); break;
    case noblesse.Define.HallOfFameType.GUILD_RAID_HALL_OF_FAME: ProtoWriter.WriteInt32(4, dest); break;
    case noblesse.Define.HallOfFameType.GUILD_BATTLE_HALL_OF_FAME: ProtoWriter.WriteInt32(5, dest); break;
    case noblesse.Define.HallOfFameType.WORLDBOSS_HALL_OF_FAME: ProtoWriter.WriteInt32(6, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.HallOfFameType Read(noblesse.Define.HallOfFameType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 1: return noblesse.Define.HallOfFameType.PVP_HALL_OF_FAME;
    case 2: return noblesse.Define.HallOfFameType.WAVE_HALL_OF_FAME;
    case 3: return noblesse.Define.HallOfFameType.RAID_HALL_OF_FAME;
    case 4: return noblesse.Define.HallOfFameType.GUILD_RAID_HALL_OF_FAME;
    case 5: return noblesse.Define.HallOfFameType.GUILD_BATTLE_HALL_OF_FAME;
    case 6: return noblesse.Define.HallOfFameType.WORLDBOSS_HALL_OF_FAME;
    default: dest.ThrowEnumException(typeof(noblesse.Define.HallOfFameType), tmp); return default(noblesse.Define.HallOfFameType);
    }
  }
  static void Write(noblesse.Define.ItemCategoryType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_HERO: ProtoWriter.WriteInt32(101, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_COUPON: ProtoWriter.WriteInt32(111, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_USE_ITEM: ProtoWriter.WriteInt32(121, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_EQUIP: ProtoWriter.WriteInt32(131, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_ENERGY: ProtoWriter.WriteInt32(141, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_TICKET: ProtoWriter.WriteInt32(151, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_SOUL_WEAPON: ProtoWriter.WriteInt32(161, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_GACHA: ProtoWriter.WriteInt32(201, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_GACHA_ALL: ProtoWriter.WriteInt32(202, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_CHOICE: ProtoWriter.WriteInt32(203, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_IMPROVE: ProtoWriter.WriteInt32(204, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_SOUL_WEAPON_CHOICE: ProtoWriter.WriteInt32(205, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_BUFF_ITEM: ProtoWriter.WriteInt32(301, dest); break;
    case noblesse.Define.ItemCategoryType.ITEM_CATEGORY_COSTUME: ProtoWriter.WriteInt32(501, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.ItemCategoryType Read(noblesse.Define.ItemCategoryType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 101: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_HERO;
    case 111: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_COUPON;
    case 121: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_USE_ITEM;
    case 131: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_EQUIP;
    case 141: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_ENERGY;
    case 151: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_TICKET;
    case 161: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_SOUL_WEAPON;
    case 201: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_GACHA;
    case 202: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_GACHA_ALL;
    case 203: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_CHOICE;
    case 204: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_IMPROVE;
    case 205: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_SOUL_WEAPON_CHOICE;
    case 301: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_BUFF_ITEM;
    case 501: return noblesse.Define.ItemCategoryType.ITEM_CATEGORY_COSTUME;
    default: dest.ThrowEnumException(typeof(noblesse.Define.ItemCategoryType), tmp); return default(noblesse.Define.ItemCategoryType);
    }
  }
  static void Write(noblesse.Define.OptionChangeType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE: ProtoWriter.WriteInt32(0, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_HERO: ProtoWriter.WriteInt32(3, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO: ProtoWriter.WriteInt32(4, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN: ProtoWriter.WriteInt32(5, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO: ProtoWriter.WriteInt32(6, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN: ProtoWriter.WriteInt32(7, dest); break;
    case noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO: ProtoWriter.WriteInt32(8, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.OptionChangeType Read(noblesse.Define.OptionChangeType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 0: return noblesse.Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE;
    case 1: return noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN;
    case 2: return noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN;
    case 3: return noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_HERO;
    case 4: return noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO;
    case 5: return noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN;
    case 6: return noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO;
    case 7: return noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN;
    case 8: return noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO;
    default: dest.ThrowEnumException(typeof(noblesse.Define.OptionChangeType), tmp); return default(noblesse.Define.OptionChangeType);
    }
  }
  static void Write(noblesse.Define.OSType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.OSType.OS_IOS: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.OSType.OS_AOS: ProtoWriter.WriteInt32(2, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.OSType Read(noblesse.Define.OSType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 1: return noblesse.Define.OSType.OS_IOS;
    case 2: return noblesse.Define.OSType.OS_AOS;
    default: dest.ThrowEnumException(typeof(noblesse.Define.OSType), tmp); return default(noblesse.Define.OSType);
    }
  }
  static void Write(noblesse.Define.PowerWarfareType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.PowerWarfareType.NO_POWER_WARFARE: ProtoWriter.WriteInt32(0, dest); break;
    case noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE: ProtoWriter.WriteInt32(3, dest); break;
    case noblesse.Define.PowerWarfareType.BAN_POWER_WARFARE: ProtoWriter.WriteInt32(4, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.PowerWarfareType Read(noblesse.Define.PowerWarfareType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 0: return noblesse.Define.PowerWarfareType.NO_POWER_WARFARE;
    case 1: return noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE;
    case 2: return noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE;
    case 3: return noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE;
    case 4: return noblesse.Define.PowerWarfareType.BAN_POWER_WARFARE;
    default: dest.ThrowEnumException(typeof(noblesse.Define.PowerWarfareType), tmp); return default(noblesse.Define.PowerWarfareType);
    }
  }
  static void Write(noblesse.Define.PvpListType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.PvpListType.PVP_LIST_TYPE_TOTAL_RANK: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST: ProtoWriter.WriteInt32(3, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.PvpListType Read(noblesse.Define.PvpListType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 1: return noblesse.Define.PvpListType.PVP_LIST_TYPE_TOTAL_RANK;
    case 2: return noblesse.Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK;
    case 3: return noblesse.Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST;
    default: dest.ThrowEnumException(typeof(noblesse.Define.PvpListType), tmp); return default(noblesse.Define.PvpListType);
    }
  }
  static void Write(noblesse.Define.SpareTeamSettingType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_NONE: ProtoWriter.WriteInt32(0, dest); break;
    case noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_ADD: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_DEL: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_CHANGE: ProtoWriter.WriteInt32(3, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.SpareTeamSettingType Read(noblesse.Define.SpareTeamSettingType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 0: return noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_NONE;
    case 1: return noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_ADD;
    case 2: return noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_DEL;
    case 3: return noblesse.Define.SpareTeamSettingType.SPARE_TEAM_SETTING_TYPE_CHANGE;
    default: dest.ThrowEnumException(typeof(noblesse.Define.SpareTeamSettingType), tmp); return default(noblesse.Define.SpareTeamSettingType);
    }
  }
  static void Write(noblesse.Define.TeamSettingType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE: ProtoWriter.WriteInt32(0, dest); break;
    case noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE: ProtoWriter.WriteInt32(3, dest); break;
    case noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT: ProtoWriter.WriteInt32(4, dest); break;
    case noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE: ProtoWriter.WriteInt32(5, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.TeamSettingType Read(noblesse.Define.TeamSettingType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 0: return noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE;
    case 1: return noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD;
    case 2: return noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL;
    case 3: return noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE;
    case 4: return noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT;
    case 5: return noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE;
    default: dest.ThrowEnumException(typeof(noblesse.Define.TeamSettingType), tmp); return default(noblesse.Define.TeamSettingType);
    }
  }
  static void Write(noblesse.Define.WorldBossType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT: ProtoWriter.WriteInt32(1, dest); break;
    case noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT: ProtoWriter.WriteInt32(2, dest); break;
    case noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL: ProtoWriter.WriteInt32(3, dest); break;
    case noblesse.Define.WorldBossType.WORLD_BOSS: ProtoWriter.WriteInt32(4, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Define.WorldBossType Read(noblesse.Define.WorldBossType value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 1: return noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT;
    case 2: return noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT;
    case 3: return noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL;
    case 4: return noblesse.Define.WorldBossType.WORLD_BOSS;
    default: dest.ThrowEnumException(typeof(noblesse.Define.WorldBossType), tmp); return default(noblesse.Define.WorldBossType);
    }
  }
  static void Write(noblesse.Packet instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet Read(noblesse.Packet instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AccessReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AccessReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AccessReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AccessReward Read(noblesse.Packet.AccessReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccessReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccessReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AccessReward.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AccessReward.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AccessReward.Req), instance.GetType());
    {
      int value = instance.access_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AccessReward.Req Read(noblesse.Packet.AccessReward.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccessReward.Req(), dest);
      instance.access_index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccessReward.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccessReward.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccessReward.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AccountLink instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AccountLink)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AccountLink), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AccountLink Read(noblesse.Packet.AccountLink instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccountLink(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccountLink(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AccountLink.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AccountLink.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AccountLink.Req), instance.GetType());
    {
      string value = instance.user_token;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.link_account_type;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.link_user_token;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AccountLink.Req Read(noblesse.Packet.AccountLink.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccountLink.Req(), dest);
      instance.user_token = dest.ReadString();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccountLink.Req(), dest);
      instance.link_account_type = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccountLink.Req(), dest);
      instance.link_user_token = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccountLink.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AccountLink.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AddPlayerSkill instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AddPlayerSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AddPlayerSkill), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AddPlayerSkill Read(noblesse.Packet.AddPlayerSkill instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AddPlayerSkill.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AddPlayerSkill.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AddPlayerSkill.Ack), instance.GetType());
    {
      List<noblesse.Common.UseGoods> values = instance.use_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.UseGoods value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AddPlayerSkill.Ack Read(noblesse.Packet.AddPlayerSkill.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill.Ack(), dest);
      {
        List<noblesse.Common.UseGoods> values = instance.use_list;
        if(values == null) values = new List<noblesse.Common.UseGoods>();
        do {
          noblesse.Common.UseGoods tmp = default(noblesse.Common.UseGoods);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AddPlayerSkill.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AddPlayerSkill.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AddPlayerSkill.Req), instance.GetType());
    {
      int value = instance.skill_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.skill_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AddPlayerSkill.Req Read(noblesse.Packet.AddPlayerSkill.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill.Req(), dest);
      instance.skill_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill.Req(), dest);
      instance.skill_id = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AddPlayerSkill.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureEnd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureEnd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AdventureEnd Read(noblesse.Packet.AdventureEnd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureEnd.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureEnd.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureEnd.Ack), instance.GetType());
    {
      int value = instance.adventure_success;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.adventure_difficulty;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AdventureEnd.Ack Read(noblesse.Packet.AdventureEnd.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Ack(), dest);
      instance.adventure_success = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Ack(), dest);
      instance.adventure_difficulty = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureEnd.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureEnd.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureEnd.Req), instance.GetType());
    {
      int value = instance.adventure_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.decision_flag;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AdventureEnd.Req Read(noblesse.Packet.AdventureEnd.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Req(), dest);
      instance.adventure_index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Req(), dest);
      instance.decision_flag = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureEnd.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AdventureInfo Read(noblesse.Packet.AdventureInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureInfo.Ack), instance.GetType());
    {
      List<noblesse.Common.AdventureReport> values = instance.adventure_data;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.AdventureReport value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AdventureInfo.Ack Read(noblesse.Packet.AdventureInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureInfo.Ack(), dest);
      {
        List<noblesse.Common.AdventureReport> values = instance.adventure_data;
        if(values == null) values = new List<noblesse.Common.AdventureReport>();
        do {
          noblesse.Common.AdventureReport tmp = default(noblesse.Common.AdventureReport);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureStart instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureStart)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureStart), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AdventureStart Read(noblesse.Packet.AdventureStart instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureStart(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureStart(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureStart.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureStart.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureStart.Ack), instance.GetType());
    {
      int value = instance.success_rate;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.AdventureStart.Ack Read(noblesse.Packet.AdventureStart.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureStart.Ack(), dest);
      instance.success_rate = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureStart.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.AdventureStart.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.AdventureStart.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.AdventureStart.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AdventureStart.Req), instance.GetType());
    {
      int value = instance.adventure_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.adventure_difficulty;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<int> values = instance.character_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static void Write(noblesse.Packet.ClearStageList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ClearStageList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ClearStageList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ClearStageList Read(noblesse.Packet.ClearStageList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ClearStageList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ClearStageList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ClearStageList.Ack), instance.GetType());
    {
      int value = instance.stage_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.act;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<noblesse.Common.StageInfo> values = instance.stage_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.StageInfo value = values[i];
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.total_star;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.star_reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ClearStageList.Ack Read(noblesse.Packet.ClearStageList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Ack(), dest);
      instance.stage_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Ack(), dest);
      instance.act = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Ack(), dest);
      {
        List<noblesse.Common.StageInfo> values = instance.stage_list;
        if(values == null) values = new List<noblesse.Common.StageInfo>();
        do {
          noblesse.Common.StageInfo tmp = default(noblesse.Common.StageInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Ack(), dest);
      instance.total_star = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Ack(), dest);
      {
        List<int> values = instance.star_reward_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ClearStageList.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ClearStageList.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ClearStageList.Req), instance.GetType());
    {
      int value = instance.stage_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.act;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ClearStageList.Req Read(noblesse.Packet.ClearStageList.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Req(), dest);
      instance.stage_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Req(), dest);
      instance.act = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ClearStageList.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CollectionList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CollectionList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CollectionList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CollectionList Read(noblesse.Packet.CollectionList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CollectionList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CollectionList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CollectionList.Ack), instance.GetType());
    {
      List<int> values = instance.collect_group_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.collect_maxlv_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<noblesse.Common.CollectionInfo> values = instance.collect_reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.CollectionInfo value = values[i];
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CollectionList.Ack Read(noblesse.Packet.CollectionList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionList.Ack(), dest);
      {
        List<int> values = instance.collect_group_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionList.Ack(), dest);
      {
        List<int> values = instance.collect_maxlv_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionList.Ack(), dest);
      {
        List<noblesse.Common.CollectionInfo> values = instance.collect_reward_list;
        if(values == null) values = new List<noblesse.Common.CollectionInfo>();
        do {
          noblesse.Common.CollectionInfo tmp = default(noblesse.Common.CollectionInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CollectionReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CollectionReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CollectionReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CollectionReward Read(noblesse.Packet.CollectionReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CollectionReward.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CollectionReward.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CollectionReward.Ack), instance.GetType());
    {
      noblesse.Common.ItemInfo value = instance.reward_item;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CollectionReward.Ack Read(noblesse.Packet.CollectionReward.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward.Ack(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.reward_item;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.reward_item = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CollectionReward.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CollectionReward.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CollectionReward.Req), instance.GetType());
    {
      int value = instance.collect_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.collect_group;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CollectionReward.Req Read(noblesse.Packet.CollectionReward.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward.Req(), dest);
      instance.collect_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward.Req(), dest);
      instance.collect_group = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CollectionReward.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CombinationHero instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CombinationHero)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CombinationHero), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CombinationHero Read(noblesse.Packet.CombinationHero instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CombinationHero.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CombinationHero.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CombinationHero.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.use_item;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CombinationHero.Ack Read(noblesse.Packet.CombinationHero.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.use_item;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CombinationHero.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CombinationHero.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CombinationHero.Req), instance.GetType());
    {
      int value = instance.index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot1_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot2_uid;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot3_uid;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot4_uid;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot5_uid;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot6_uid;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CombinationHero.Req Read(noblesse.Packet.CombinationHero.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      instance.index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      instance.slot1_uid = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      instance.slot2_uid = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      instance.slot3_uid = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      instance.slot4_uid = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      instance.slot5_uid = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      instance.slot6_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationHero.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CombinationList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CombinationList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CombinationList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CombinationList Read(noblesse.Packet.CombinationList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CombinationList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CombinationList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CombinationList.Ack), instance.GetType());
    {
      List<noblesse.Packet.CombinationList.Ack.CombiInfo> values = instance.combi_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.CombinationList.Ack.CombiInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CombinationList.Ack Read(noblesse.Packet.CombinationList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList.Ack(), dest);
      {
        List<noblesse.Packet.CombinationList.Ack.CombiInfo> values = instance.combi_list;
        if(values == null) values = new List<noblesse.Packet.CombinationList.Ack.CombiInfo>();
        do {
          noblesse.Packet.CombinationList.Ack.CombiInfo tmp = default(noblesse.Packet.CombinationList.Ack.CombiInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CombinationList.Ack.CombiInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CombinationList.Ack.CombiInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CombinationList.Ack.CombiInfo), instance.GetType());
    {
      int value = instance.index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.remain_time;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CombinationList.Ack.CombiInfo Read(noblesse.Packet.CombinationList.Ack.CombiInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList.Ack.CombiInfo(), dest);
      instance.index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList.Ack.CombiInfo(), dest);
      instance.remain_time = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList.Ack.CombiInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CombinationList.Ack.CombiInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ComposeSoulWeapon instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ComposeSoulWeapon)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ComposeSoulWeapon), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ComposeSoulWeapon Read(noblesse.Packet.ComposeSoulWeapon instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ComposeSoulWeapon.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ComposeSoulWeapon.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ComposeSoulWeapon.Ack), instance.GetType());
    {
      int value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.data_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.table_index;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.use_honor;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ComposeSoulWeapon.Ack Read(noblesse.Packet.ComposeSoulWeapon.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Ack(), dest);
      instance.type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Ack(), dest);
      instance.data_index = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Ack(), dest);
      instance.table_index = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Ack(), dest);
      instance.use_honor = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ComposeSoulWeapon.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ComposeSoulWeapon.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ComposeSoulWeapon.Req), instance.GetType());
    {
      int value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.material_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ComposeSoulWeapon.Req Read(noblesse.Packet.ComposeSoulWeapon.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Req(), dest);
      instance.type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Req(), dest);
      instance.target_uid = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Req(), dest);
      instance.slot = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Req(), dest);
      {
        List<int> values = instance.material_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ComposeSoulWeapon.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ConvertHeroStone instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ConvertHeroStone)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ConvertHeroStone), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ConvertHeroStone Read(noblesse.Packet.ConvertHeroStone instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ConvertHeroStone.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ConvertHeroStone.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ConvertHeroStone.Ack), instance.GetType());
    {
      int value = instance.delete_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.new_hero;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      ulong value = instance.use_money;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt64(value, dest);
    }
    {
      int value = instance.use_stone;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ConvertHeroStone.Ack Read(noblesse.Packet.ConvertHeroStone.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Ack(), dest);
      instance.delete_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Ack(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.new_hero;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.new_hero = obj;
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Ack(), dest);
      instance.use_money = dest.ReadUInt64();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Ack(), dest);
      instance.use_stone = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.ConvertHeroStone.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.ConvertHeroStone.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ConvertHeroStone.Req), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.ConvertHeroStone.Req Read(noblesse.Packet.ConvertHeroStone.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Req(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.ConvertHeroStone.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CostumeInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CostumeInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CostumeInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CostumeInfo Read(noblesse.Packet.CostumeInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CostumeInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CostumeInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CostumeInfo.Ack), instance.GetType());
    {
      List<noblesse.Common.CostumeData> values = instance.costume_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.CostumeData value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CostumeInfo.Ack Read(noblesse.Packet.CostumeInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeInfo.Ack(), dest);
      {
        List<noblesse.Common.CostumeData> values = instance.costume_list;
        if(values == null) values = new List<noblesse.Common.CostumeData>();
        do {
          noblesse.Common.CostumeData tmp = default(noblesse.Common.CostumeData);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CostumeWear instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CostumeWear)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CostumeWear), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CostumeWear Read(noblesse.Packet.CostumeWear instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CostumeWear.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CostumeWear.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CostumeWear.Ack), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_type;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_uid;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_index;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CostumeWear.Ack Read(noblesse.Packet.CostumeWear.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Ack(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Ack(), dest);
      instance.costume_type = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Ack(), dest);
      instance.costume_uid = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Ack(), dest);
      instance.costume_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CostumeWear.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CostumeWear.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CostumeWear.Req), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_type;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_uid;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_index;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CostumeWear.Req Read(noblesse.Packet.CostumeWear.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Req(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Req(), dest);
      instance.costume_type = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Req(), dest);
      instance.costume_uid = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Req(), dest);
      instance.costume_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CostumeWear.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CreateGuild instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CreateGuild)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CreateGuild), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CreateGuild Read(noblesse.Packet.CreateGuild instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CreateGuild.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CreateGuild.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CreateGuild.Ack), instance.GetType());
    {
      int value = instance.use_money;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CreateGuild.Ack Read(noblesse.Packet.CreateGuild.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Ack(), dest);
      instance.use_money = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.CreateGuild.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.CreateGuild.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CreateGuild.Req), instance.GetType());
    {
      string value = instance.guild_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.guild_msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.symbol_id;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.mark_id;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.join_option;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.CreateGuild.Req Read(noblesse.Packet.CreateGuild.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Req(), dest);
      instance.guild_name = dest.ReadString();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Req(), dest);
      instance.guild_msg = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Req(), dest);
      instance.symbol_id = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Req(), dest);
      instance.mark_id = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Req(), dest);
      instance.join_option = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.CreateGuild.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataBloodstone instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataBloodstone)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataBloodstone), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataBloodstone Read(noblesse.Packet.DataBloodstone instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataBloodstone(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataBloodstone(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataBloodstone.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataBloodstone.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataBloodstone.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.item_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<noblesse.Common.ItemInfo> values = instance.pick_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataBloodstone.Ack Read(noblesse.Packet.DataBloodstone.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataBloodstone.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.item_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataBloodstone.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.pick_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataBloodstone.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataBloodstone.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataHero instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataHero)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataHero), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataHero Read(noblesse.Packet.DataHero instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataHero(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataHero(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataHero.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataHero.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataHero.Ack), instance.GetType());
    {
      List<noblesse.Common.HeroInfo> values = instance.hero_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.HeroInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataHero.Ack Read(noblesse.Packet.DataHero.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataHero.Ack(), dest);
      {
        List<noblesse.Common.HeroInfo> values = instance.hero_list;
        if(values == null) values = new List<noblesse.Common.HeroInfo>();
        do {
          noblesse.Common.HeroInfo tmp = default(noblesse.Common.HeroInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataHero.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataHero.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataPlayerskill instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataPlayerskill)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataPlayerskill), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataPlayerskill Read(noblesse.Packet.DataPlayerskill instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataPlayerskill(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataPlayerskill(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataPlayerskill.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataPlayerskill.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataPlayerskill.Ack), instance.GetType());
    {
      List<noblesse.Common.PlayerskillInfo> values = instance.list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PlayerskillInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataPlayerskill.Ack Read(noblesse.Packet.DataPlayerskill.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataPlayerskill.Ack(), dest);
      {
        List<noblesse.Common.PlayerskillInfo> values = instance.list;
        if(values == null) values = new List<noblesse.Common.PlayerskillInfo>();
        do {
          noblesse.Common.PlayerskillInfo tmp = default(noblesse.Common.PlayerskillInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataPlayerskill.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataPlayerskill.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataSoulweapon instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataSoulweapon)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataSoulweapon), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataSoulweapon Read(noblesse.Packet.DataSoulweapon instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataSoulweapon(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataSoulweapon(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DataSoulweapon.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DataSoulweapon.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DataSoulweapon.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.item_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<noblesse.Common.ItemInfo> values = instance.pick_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DataSoulweapon.Ack Read(noblesse.Packet.DataSoulweapon.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataSoulweapon.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.item_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataSoulweapon.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.pick_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataSoulweapon.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DataSoulweapon.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DeleteTeamAll instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DeleteTeamAll)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DeleteTeamAll), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DeleteTeamAll Read(noblesse.Packet.DeleteTeamAll instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DeleteTeamAll.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DeleteTeamAll.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DeleteTeamAll.Ack), instance.GetType());
    {
      List<noblesse.Packet.DeleteTeamAll.Ack.leaderInfo> values = instance.leader_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.DeleteTeamAll.Ack.leaderInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DeleteTeamAll.Ack Read(noblesse.Packet.DeleteTeamAll.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Ack(), dest);
      {
        List<noblesse.Packet.DeleteTeamAll.Ack.leaderInfo> values = instance.leader_list;
        if(values == null) values = new List<noblesse.Packet.DeleteTeamAll.Ack.leaderInfo>();
        do {
          noblesse.Packet.DeleteTeamAll.Ack.leaderInfo tmp = default(noblesse.Packet.DeleteTeamAll.Ack.leaderInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DeleteTeamAll.Ack.leaderInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DeleteTeamAll.Ack.leaderInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DeleteTeamAll.Ack.leaderInfo), instance.GetType());
    {
      int value = instance.team_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot_num;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DeleteTeamAll.Ack.leaderInfo Read(noblesse.Packet.DeleteTeamAll.Ack.leaderInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Ack.leaderInfo(), dest);
      instance.team_index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Ack.leaderInfo(), dest);
      instance.slot_num = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Ack.leaderInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Ack.leaderInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DeleteTeamAll.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DeleteTeamAll.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DeleteTeamAll.Req), instance.GetType());
    {
      int value = instance.item_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DeleteTeamAll.Req Read(noblesse.Packet.DeleteTeamAll.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Req(), dest);
      instance.item_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeleteTeamAll.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DeniedCharSetting instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DeniedCharSetting)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DeniedCharSetting), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DeniedCharSetting Read(noblesse.Packet.DeniedCharSetting instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DeniedCharSetting.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DeniedCharSetting.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DeniedCharSetting.Ack), instance.GetType());
    {
      int value = instance.group_idx;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.source_slot;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.dest_slot;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DeniedCharSetting.Ack Read(noblesse.Packet.DeniedCharSetting.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Ack(), dest);
      instance.group_idx = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Ack(), dest);
      instance.source_slot = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Ack(), dest);
      instance.dest_slot = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.DeniedCharSetting.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.DeniedCharSetting.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.DeniedCharSetting.Req), instance.GetType());
    {
      int value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Define.DungeonMode value = instance.mode;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.DungeonMode.NONE_MODE: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.DungeonMode.STORY_MODE: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.DungeonMode.PVP_MODE: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.DungeonMode.DAILY_MODE: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.DungeonMode.TOWER_MODE: ProtoWriter.WriteInt32(4, dest); break;
      case noblesse.Define.DungeonMode.WAVE_MODE: ProtoWriter.WriteInt32(5, dest); break;
      case noblesse.Define.DungeonMode.SECRET_MODE: ProtoWriter.WriteInt32(6, dest); break;
      case noblesse.Define.DungeonMode.RAID_MODE: ProtoWriter.WriteInt32(7, dest); break;
      case noblesse.Define.DungeonMode.CHAOS_MODE: ProtoWriter.WriteInt32(8, dest); break;
      case noblesse.Define.DungeonMode.GUILD_BATTLE_MODE: ProtoWriter.WriteInt32(9, dest); break;
      case noblesse.Define.DungeonMode.POWER_WARFARE_MODE: ProtoWriter.WriteInt32(10, dest); break;
      case noblesse.Define.DungeonMode.WORLD_BOSS_MODE: ProtoWriter.WriteInt32(11, dest); break;
      case noblesse.Define.DungeonMode.GOLD_MODE: ProtoWriter.WriteInt32(12, dest); break;
      case noblesse.Define.DungeonMode.BERRY_MODE: ProtoWriter.WriteInt32(13, dest); break;
      case noblesse.Define.DungeonMode.ELITE_TUTORIAL_MODE: ProtoWriter.WriteInt32(14, dest); break;
      case noblesse.Define.DungeonMode.HELL_MODE: ProtoWriter.WriteInt32(15, dest); break;
      case noblesse.Define.DungeonMode.TRIAL_MODE: ProtoWriter.WriteInt32(16, dest); break;
      case noblesse.Define.DungeonMode.TRIAL_GLACIESSS_MODE: ProtoWriter.WriteInt32(17, dest); break;
      case noblesse.Define.DungeonMode.PROMOTION_MODE: ProtoWriter.WriteInt32(18, dest); break;
      case noblesse.Define.DungeonMode.EVENT_MODE: ProtoWriter.WriteInt32(20, dest); break;
      case noblesse.Define.DungeonMode.REVENGE_MODE: ProtoWriter.WriteInt32(100, dest); break;
      case noblesse.Define.DungeonMode.ADVENTURE_MODE: ProtoWriter.WriteInt32(200, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      int value = instance.hero_idx;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.group_idx;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.source_slot;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.dest_slot;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.DeniedCharSetting.Req Read(noblesse.Packet.DeniedCharSetting.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
      instance.type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.mode = noblesse.Define.DungeonMode.NONE_MODE; break;
        case 1: instance.mode = noblesse.Define.DungeonMode.STORY_MODE; break;
        case 2: instance.mode = noblesse.Define.DungeonMode.PVP_MODE; break;
        case 3: instance.mode = noblesse.Define.DungeonMode.DAILY_MODE; break;
        case 4: instance.mode = noblesse.Define.DungeonMode.TOWER_MODE; break;
        case 5: instance.mode = noblesse.Define.DungeonMode.WAVE_MODE; break;
        case 6: instance.mode = noblesse.Define.DungeonMode.SECRET_MODE; break;
        case 7: instance.mode = noblesse.Define.DungeonMode.RAID_MODE; break;
        case 8: instance.mode = noblesse.Define.DungeonMode.CHAOS_MODE; break;
        case 9: instance.mode = noblesse.Define.DungeonMode.GUILD_BATTLE_MODE; break;
        case 10: instance.mode = noblesse.Define.DungeonMode.POWER_WARFARE_MODE; break;
        case 11: instance.mode = noblesse.Define.DungeonMode.WORLD_BOSS_MODE; break;
        case 12: instance.mode = noblesse.Define.DungeonMode.GOLD_MODE; break;
        case 13: instance.mode = noblesse.Define.DungeonMode.BERRY_MODE; break;
        case 14: instance.mode = noblesse.Define.DungeonMode.ELITE_TUTORIAL_MODE; break;
        case 15: instance.mode = noblesse.Define.DungeonMode.HELL_MODE; break;
        case 16: instance.mode = noblesse.Define.DungeonMode.TRIAL_MODE; break;
        case 17: instance.mode = noblesse.Define.DungeonMode.TRIAL_GLACIESSS_MODE; break;
        case 18: instance.mode = noblesse.Define.DungeonMode.PROMOTION_MODE; break;
        case 20: instance.mode = noblesse.Define.DungeonMode.EVENT_MODE; break;
        case 100: instance.mode = noblesse.Define.DungeonMode.REVENGE_MODE; break;
        case 200: instance.mode = noblesse.Define.DungeonMode.ADVENTURE_MODE; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.DungeonMode), tmp); break;
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
      instance.hero_idx = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
      instance.group_idx = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
      instance.source_slot = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
      instance.dest_slot = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.DeniedCharSetting.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EnchantEquipItem instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EnchantEquipItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EnchantEquipItem), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EnchantEquipItem Read(noblesse.Packet.EnchantEquipItem instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EnchantEquipItem.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EnchantEquipItem.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EnchantEquipItem.Ack), instance.GetType());
    {
      int value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.enchant_lv;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.enchant_exp;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.use_honor;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EnchantEquipItem.Ack Read(noblesse.Packet.EnchantEquipItem.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Ack(), dest);
      instance.type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Ack(), dest);
      instance.enchant_lv = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Ack(), dest);
      instance.enchant_exp = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Ack(), dest);
      instance.use_honor = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EnchantEquipItem.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EnchantEquipItem.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EnchantEquipItem.Req), instance.GetType());
    {
      int value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.material_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EnchantEquipItem.Req Read(noblesse.Packet.EnchantEquipItem.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Req(), dest);
      instance.type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Req(), dest);
      instance.target_uid = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Req(), dest);
      instance.slot = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Req(), dest);
      {
        List<int> values = instance.material_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EnchantEquipItem.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndDailyDungeon instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndDailyDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndDailyDungeon), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndDailyDungeon Read(noblesse.Packet.EndDailyDungeon instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndDailyDungeon.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndDailyDungeon.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndDailyDungeon.Ack), instance.GetType());
    {
      List<noblesse.Common.HeroExpInfo> values = instance.hero_exp_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.HeroExpInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.use_ticket;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<noblesse.Common.ItemInfo> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndDailyDungeon.Ack Read(noblesse.Packet.EndDailyDungeon.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Ack(), dest);
      {
        List<noblesse.Common.HeroExpInfo> values = instance.hero_exp_list;
        if(values == null) values = new List<noblesse.Common.HeroExpInfo>();
        do {
          noblesse.Common.HeroExpInfo tmp = default(noblesse.Common.HeroExpInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Ack(), dest);
      instance.use_ticket = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.reward_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndDailyDungeon.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndDailyDungeon.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndDailyDungeon.Req), instance.GetType());
    {
      int value = instance.dungeon_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.team_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndDailyDungeon.Req Read(noblesse.Packet.EndDailyDungeon.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Req(), dest);
      instance.dungeon_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Req(), dest);
      instance.team_index = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndDailyDungeon.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndPVP instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndPVP)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndPVP), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndPVP Read(noblesse.Packet.EndPVP instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndPVP.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndPVP.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndPVP.Ack), instance.GetType());
    {
      int value = instance.total_rank;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.result_rp;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.honor_point;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.adventure_index;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndPVP.Ack Read(noblesse.Packet.EndPVP.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Ack(), dest);
      instance.total_rank = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Ack(), dest);
      instance.result_rp = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Ack(), dest);
      instance.honor_point = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Ack(), dest);
      instance.adventure_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndPVP.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndPVP.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndPVP.Req), instance.GetType());
    {
      bool value = instance.win_flag;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      bool value = instance.keep_win;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndPVP.Req Read(noblesse.Packet.EndPVP.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Req(), dest);
      instance.win_flag = dest.ReadBoolean();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Req(), dest);
      instance.keep_win = dest.ReadBoolean();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndPVP.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndSecretDungeon instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndSecretDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndSecretDungeon), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndSecretDungeon Read(noblesse.Packet.EndSecretDungeon instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndSecretDungeon(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndSecretDungeon(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndSecretDungeon.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndSecretDungeon.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndSecretDungeon.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EndSecretDungeon.Ack Read(noblesse.Packet.EndSecretDungeon.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndSecretDungeon.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.reward_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndSecretDungeon.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EndSecretDungeon.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EndSecretDungeon.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EndSecretDungeon.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndSecretDungeon.Req), instance.GetType());
    {
      int value = instance.friend_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.dungeon_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.team_index;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static void Write(noblesse.Packet.EquipOptionChange.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EquipOptionChange.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipOptionChange.Ack), instance.GetType());
    {
      noblesse.Define.OptionChangeType value = instance.change_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_HERO: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO: ProtoWriter.WriteInt32(4, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN: ProtoWriter.WriteInt32(5, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO: ProtoWriter.WriteInt32(6, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN: ProtoWriter.WriteInt32(7, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO: ProtoWriter.WriteInt32(8, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      List<int> values = instance.option_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EquipOptionChange.Ack Read(noblesse.Packet.EquipOptionChange.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Ack(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.change_type = noblesse.Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE; break;
        case 1: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN; break;
        case 2: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN; break;
        case 3: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_HERO; break;
        case 4: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO; break;
        case 5: instance.change_type = noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN; break;
        case 6: instance.change_type = noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO; break;
        case 7: instance.change_type = noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN; break;
        case 8: instance.change_type = noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.OptionChangeType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Ack(), dest);
      {
        List<int> values = instance.option_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EquipOptionChange.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EquipOptionChange.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipOptionChange.Req), instance.GetType());
    {
      noblesse.Define.OptionChangeType value = instance.change_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_HERO: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO: ProtoWriter.WriteInt32(4, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN: ProtoWriter.WriteInt32(5, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO: ProtoWriter.WriteInt32(6, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN: ProtoWriter.WriteInt32(7, dest); break;
      case noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO: ProtoWriter.WriteInt32(8, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.equip_uid;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EquipOptionChange.Req Read(noblesse.Packet.EquipOptionChange.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.change_type = noblesse.Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE; break;
        case 1: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN; break;
        case 2: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN; break;
        case 3: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_ALL_HERO; break;
        case 4: instance.change_type = noblesse.Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO; break;
        case 5: instance.change_type = noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN; break;
        case 6: instance.change_type = noblesse.Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO; break;
        case 7: instance.change_type = noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN; break;
        case 8: instance.change_type = noblesse.Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.OptionChangeType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Req(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Req(), dest);
      instance.equip_uid = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Req(), dest);
      instance.slot = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EquipOptionChange.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventLoginAttend instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventLoginAttend)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventLoginAttend), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventLoginAttend Read(noblesse.Packet.EventLoginAttend instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventLoginAttend.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventLoginAttend.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventLoginAttend.Ack), instance.GetType());
    {
      noblesse.Define.AttendType value = instance.attend_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.AttendType.ATTEND_TYPE_RETURN: ProtoWriter.WriteInt32(3, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      int value = instance.attend_cnt;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventLoginAttend.Ack Read(noblesse.Packet.EventLoginAttend.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend.Ack(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT; break;
        case 1: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1; break;
        case 2: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2; break;
        case 3: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_RETURN; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.AttendType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend.Ack(), dest);
      instance.attend_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventLoginAttend.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventLoginAttend.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventLoginAttend.Req), instance.GetType());
    {
      noblesse.Define.AttendType value = instance.attend_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.AttendType.ATTEND_TYPE_RETURN: ProtoWriter.WriteInt32(3, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventLoginAttend.Req Read(noblesse.Packet.EventLoginAttend.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT; break;
        case 1: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1; break;
        case 2: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2; break;
        case 3: instance.attend_type = noblesse.Define.AttendType.ATTEND_TYPE_RETURN; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.AttendType), tmp); break;
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventLoginAttend.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventQuestList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventQuestList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventQuestList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventQuestList Read(noblesse.Packet.EventQuestList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventQuestList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventQuestList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventQuestList.Ack), instance.GetType());
    {
      List<noblesse.Common.EventQuestInfo> values = instance.quest_info_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.EventQuestInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventQuestList.Ack Read(noblesse.Packet.EventQuestList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestList.Ack(), dest);
      {
        List<noblesse.Common.EventQuestInfo> values = instance.quest_info_list;
        if(values == null) values = new List<noblesse.Common.EventQuestInfo>();
        do {
          noblesse.Common.EventQuestInfo tmp = default(noblesse.Common.EventQuestInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventQuestReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventQuestReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventQuestReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventQuestReward Read(noblesse.Packet.EventQuestReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventQuestReward.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventQuestReward.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventQuestReward.Req), instance.GetType());
    {
      int value = instance.quest_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.quest_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventQuestReward.Req Read(noblesse.Packet.EventQuestReward.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestReward.Req(), dest);
      instance.quest_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestReward.Req(), dest);
      instance.quest_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestReward.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventQuestReward.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventStageEnd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventStageEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageEnd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.EventStageEnd Read(noblesse.Packet.EventStageEnd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventStageEnd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.EventStageEnd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.EventStageEnd.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.EventStageEnd.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageEnd.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static void Write(noblesse.Packet.FerociousBattlefieldInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.FerociousBattlefieldInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldInfo.Ack), instance.GetType());
    {
      List<noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog> values = instance.battle_log;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.my_rank;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_start_rank;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.win_cnt;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.lose_cnt;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_point;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.target_nick_name;
      if(value != null && value != "") {
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.target_level;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.target_point;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.target_rank;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      noblesse.Common.ItemInfo value = instance.target_leader_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      noblesse.Common.StaminaBattleTeam value = instance.target_team;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<int> values = instance.my_spare_team_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PlayerskillInfo value = values[i];
        ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.season_num;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.prev_season_rank;
      ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.prev_season_grade;
      ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.prev_season_win_count;
      ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.prev_season_lose_count;
      ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.prev_season_battle_point;
      ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.FerociousBattlefieldInfo.Ack Read(noblesse.Packet.FerociousBattlefieldInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      {
        List<noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog> values = instance.battle_log;
        if(values == null) values = new List<noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog>();
        do {
          noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog tmp = default(noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.my_rank = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.battle_start_rank = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.win_cnt = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.lose_cnt = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.battle_point = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.target_nick_name = dest.ReadString();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.target_level = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.target_point = dest.ReadInt32();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.target_rank = dest.ReadInt32();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.target_leader_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_leader_info = obj;
      }
      break;
    case 12:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      {
        noblesse.Common.StaminaBattleTeam obj = instance.target_team;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_team = obj;
      }
      break;
    case 13:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      {
        List<int> values = instance.my_spare_team_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 14:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      {
        List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
        if(values == null) values = new List<noblesse.Common.PlayerskillInfo>();
        do {
          noblesse.Common.PlayerskillInfo tmp = default(noblesse.Common.PlayerskillInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 15:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.season_num = dest.ReadInt32();
      break;
    case 16:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.prev_season_rank = dest.ReadInt32();
      break;
    case 17:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.prev_season_grade = dest.ReadInt32();
      break;
    case 18:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.prev_season_win_count = dest.ReadInt32();
      break;
    case 19:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.prev_season_lose_count = dest.ReadInt32();
      break;
    case 20:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      instance.prev_season_battle_point = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog), instance.GetType());
    {
      string value = instance.nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_point;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.win_cnt;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.lose_cnt;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog Read(noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog(), dest);
      instance.nick_name = dest.ReadString();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog(), dest);
      instance.battle_point = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog(), dest);
      instance.win_cnt = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog(), dest);
      instance.lose_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.FerociousBattlefieldRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.FerociousBattlefieldRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldRank), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.FerociousBattlefieldRank Read(noblesse.Packet.FerociousBattlefieldRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.FerociousBattlefieldRank.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.FerociousBattlefieldRank.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldRank.Ack), instance.GetType());
    {
      List<noblesse.Common.PVPListInfo> values = instance.rank_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PVPListInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.FerociousBattlefieldRank.Ack Read(noblesse.Packet.FerociousBattlefieldRank.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldRank.Ack(), dest);
      {
        List<noblesse.Common.PVPListInfo> values = instance.rank_info;
        if(values == null) values = new List<noblesse.Common.PVPListInfo>();
        do {
          noblesse.Common.PVPListInfo tmp = default(noblesse.Common.PVPListInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldRank.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldRank.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.FerociousBattlefieldSeasonRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.FerociousBattlefieldSeasonRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldSeasonRank), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.FerociousBattlefieldSeasonRank Read(noblesse.Packet.FerociousBattlefieldSeasonRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldSeasonRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.FerociousBattlefieldSeasonRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.FerociousBattlefieldSeasonRank.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.FerociousBattlefieldSeasonRank.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldSeasonRank.Ack), instance.GetType());
    {
      List<noblesse.Common.PVPListInfo> values = instance.rank_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PVPListInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.user_grade;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.user_rank;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.user_guild_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.user_score;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.win_cnt;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.lose_cnt;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.play_cnt;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetFriendList.Ack Read(noblesse.Packet.GetFriendList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetFriendList.Ack(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE; break;
        case 1: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_OK_WAIT; break;
        case 2: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_SEND; break;
        case 3: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_RECOMMAND; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.GetFriendType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetFriendList.Ack(), dest);
      {
        List<noblesse.Common.FriendInfo> values = instance.friend_list;
        if(values == null) values = new List<noblesse.Common.FriendInfo>();
        do {
          noblesse.Common.FriendInfo tmp = default(noblesse.Common.FriendInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetFriendList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetFriendList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetFriendList.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetFriendList.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetFriendList.Req), instance.GetType());
    {
      noblesse.Define.GetFriendType value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_OK_WAIT: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_SEND: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_RECOMMAND: ProtoWriter.WriteInt32(3, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetFriendList.Req Read(noblesse.Packet.GetFriendList.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetFriendList.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE; break;
        case 1: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_OK_WAIT; break;
        case 2: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_SEND; break;
        case 3: instance.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_RECOMMAND; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.GetFriendType), tmp); break;
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetFriendList.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetFriendList.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetGuildBattlePosition instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetGuildBattlePosition)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetGuildBattlePosition), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetGuildBattlePosition Read(noblesse.Packet.GetGuildBattlePosition instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildBattlePosition(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildBattlePosition(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetGuildBattlePosition.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetGuildBattlePosition.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetGuildBattlePosition.Ack), instance.GetType());
    {
      List<noblesse.Common.GuildBattlePosition> values = instance.member_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.GuildBattlePosition value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<int> values = instance.position_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetGuildBattlePosition.Ack Read(noblesse.Packet.GetGuildBattlePosition.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildBattlePosition.Ack(), dest);
      {
        List<noblesse.Common.GuildBattlePosition> values = instance.member_info;
        if(values == null) values = new List<noblesse.Common.GuildBattlePosition>();
        do {
          noblesse.Common.GuildBattlePosition tmp = default(noblesse.Common.GuildBattlePosition);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildBattlePosition.Ack(), dest);
      {
        List<int> values = instance.position_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildBattlePosition.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildBattlePosition.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetGuildInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetGuildInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetGuildInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetGuildInfo Read(noblesse.Packet.GetGuildInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetGuildInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetGuildInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetGuildInfo.Ack), instance.GetType());
    {
      noblesse.Common.GuildInfo value = instance.guild_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      bool value = instance.attend_flag;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      int value = instance.season_rank;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.season_score;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.season_cash;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.battle_guild_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.battle_point;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.win_status;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetGuildInfo.Ack Read(noblesse.Packet.GetGuildInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      {
        noblesse.Common.GuildInfo obj = instance.guild_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.guild_info = obj;
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      instance.attend_flag = dest.ReadBoolean();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      instance.season_rank = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      instance.season_score = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      instance.season_cash = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      instance.battle_guild_name = dest.ReadString();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      instance.battle_point = dest.ReadInt32();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      instance.win_status = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetGuildMember instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetGuildMember)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetGuildMember), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetGuildMember Read(noblesse.Packet.GetGuildMember instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildMember(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildMember(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetGuildMember.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetGuildMember.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetGuildMember.Ack), instance.GetType());
    {
      List<noblesse.Common.GuildMember> values = instance.guild_member;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.GuildMember value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetGuildMember.Ack Read(noblesse.Packet.GetGuildMember.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildMember.Ack(), dest);
      {
        List<noblesse.Common.GuildMember> values = instance.guild_member;
        if(values == null) values = new List<noblesse.Common.GuildMember>();
        do {
          noblesse.Common.GuildMember tmp = default(noblesse.Common.GuildMember);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildMember.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetGuildMember.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetInventory instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetInventory)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetInventory), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetInventory Read(noblesse.Packet.GetInventory instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetInventory.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetInventory.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetInventory.Ack), instance.GetType());
    {
      int value = instance.inven_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<noblesse.Common.ItemInfo> values = instance.item_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetInventory.Ack Read(noblesse.Packet.GetInventory.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory.Ack(), dest);
      instance.inven_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.item_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetInventory.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetInventory.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetInventory.Req), instance.GetType());
    {
      int value = instance.inven_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetInventory.Req Read(noblesse.Packet.GetInventory.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory.Req(), dest);
      instance.inven_type = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetInventory.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetLastLoginUpdate instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetLastLoginUpdate)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetLastLoginUpdate), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetLastLoginUpdate Read(noblesse.Packet.GetLastLoginUpdate instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetLastLoginUpdate.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetLastLoginUpdate.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetLastLoginUpdate.Ack), instance.GetType());
    {
      List<int> values = instance.target_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.last_login;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetLastLoginUpdate.Ack Read(noblesse.Packet.GetLastLoginUpdate.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate.Ack(), dest);
      {
        List<int> values = instance.target_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate.Ack(), dest);
      {
        List<int> values = instance.last_login;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetLastLoginUpdate.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetLastLoginUpdate.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetLastLoginUpdate.Req), instance.GetType());
    {
      List<int> values = instance.target_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetLastLoginUpdate.Req Read(noblesse.Packet.GetLastLoginUpdate.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate.Req(), dest);
      {
        List<int> values = instance.target_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetLastLoginUpdate.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPackageInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPackageInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPackageInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPackageInfo Read(noblesse.Packet.GetPackageInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPackageInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPackageInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPackageInfo.Ack), instance.GetType());
    {
      List<noblesse.Packet.GetPackageInfo.Ack.PackageInfo> values = instance.package_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.GetPackageInfo.Ack.PackageInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPackageInfo.Ack Read(noblesse.Packet.GetPackageInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack(), dest);
      {
        List<noblesse.Packet.GetPackageInfo.Ack.PackageInfo> values = instance.package_list;
        if(values == null) values = new List<noblesse.Packet.GetPackageInfo.Ack.PackageInfo>();
        do {
          noblesse.Packet.GetPackageInfo.Ack.PackageInfo tmp = default(noblesse.Packet.GetPackageInfo.Ack.PackageInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPackageInfo.Ack.PackageInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPackageInfo.Ack.PackageInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPackageInfo.Ack.PackageInfo), instance.GetType());
    {
      int value = instance.pay_id;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.goods_idx;
      ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.remain_day;
      ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.buy_cnt;
      ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.buff_id;
      ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.daily_cnt;
      ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<int> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.goods_type;
      ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.delivery_value1;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.delivery_value2;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.ruby_bonus;
      ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPackageInfo.Ack.PackageInfo Read(noblesse.Packet.GetPackageInfo.Ack.PackageInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.pay_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.goods_idx = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.remain_day = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.buy_cnt = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.buff_id = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.daily_cnt = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      {
        List<int> values = instance.reward_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do { dest.Hint(WireType.SignedVariant); values.Add(dest.ReadInt32()); } while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.SignedVariant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.goods_type = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      instance.delivery_value1 = dest.ReadString();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      instance.delivery_value2 = dest.ReadString();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.ruby_bonus = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPackageInfo.Ack.PackageInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostChoiceItem instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostChoiceItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostChoiceItem), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostChoiceItem Read(noblesse.Packet.GetPostChoiceItem instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostChoiceItem.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostChoiceItem.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostChoiceItem.Ack), instance.GetType());
    {
      noblesse.Common.ItemInfo value = instance.item_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostChoiceItem.Ack Read(noblesse.Packet.GetPostChoiceItem.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem.Ack(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.item_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.item_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostChoiceItem.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostChoiceItem.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostChoiceItem.Req), instance.GetType());
    {
      int value = instance.post_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.choice_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostChoiceItem.Req Read(noblesse.Packet.GetPostChoiceItem.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem.Req(), dest);
      instance.post_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem.Req(), dest);
      instance.choice_id = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostChoiceItem.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostImproveItem instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostImproveItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostImproveItem), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostImproveItem Read(noblesse.Packet.GetPostImproveItem instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostImproveItem.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostImproveItem.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostImproveItem.Ack), instance.GetType());
    {
      int value = instance.lab_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostImproveItem.Ack Read(noblesse.Packet.GetPostImproveItem.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Ack(), dest);
      instance.lab_index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Ack(), dest);
      instance.target_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostImproveItem.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostImproveItem.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostImproveItem.Req), instance.GetType());
    {
      int value = instance.post_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.lab_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_uid;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostImproveItem.Req Read(noblesse.Packet.GetPostImproveItem.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Req(), dest);
      instance.post_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Req(), dest);
      instance.lab_index = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Req(), dest);
      instance.target_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostImproveItem.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostItem instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostItem), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostItem Read(noblesse.Packet.GetPostItem instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostItem.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostItem.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostItem.Ack), instance.GetType());
    {
      List<int> values = instance.get_uids;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.del_uids;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<noblesse.Common.ItemInfo> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostItem.Ack Read(noblesse.Packet.GetPostItem.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Ack(), dest);
      {
        List<int> values = instance.get_uids;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Ack(), dest);
      {
        List<int> values = instance.del_uids;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.reward_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostItem.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostItem.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostItem.Req), instance.GetType());
    {
      noblesse.Define.GetPostType value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.GetPostType.GET_POST_FRIEND: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.GetPostType.GET_POST_GOODS: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.GetPostType.GET_POST_TICKET: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.GetPostType.GET_POST_HERO_AND_ITEM: ProtoWriter.WriteInt32(4, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      List<int> values = instance.get_uids;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostItem.Req Read(noblesse.Packet.GetPostItem.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 1: instance.type = noblesse.Define.GetPostType.GET_POST_FRIEND; break;
        case 2: instance.type = noblesse.Define.GetPostType.GET_POST_GOODS; break;
        case 3: instance.type = noblesse.Define.GetPostType.GET_POST_TICKET; break;
        case 4: instance.type = noblesse.Define.GetPostType.GET_POST_HERO_AND_ITEM; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.GetPostType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Req(), dest);
      {
        List<int> values = instance.get_uids;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostItem.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostList Read(noblesse.Packet.GetPostList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostList.Ack), instance.GetType());
    {
      List<noblesse.Packet.GetPostList.Ack.PostInfo> values = instance.post_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.GetPostList.Ack.PostInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostList.Ack Read(noblesse.Packet.GetPostList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack(), dest);
      {
        List<noblesse.Packet.GetPostList.Ack.PostInfo> values = instance.post_info;
        if(values == null) values = new List<noblesse.Packet.GetPostList.Ack.PostInfo>();
        do {
          noblesse.Packet.GetPostList.Ack.PostInfo tmp = default(noblesse.Packet.GetPostList.Ack.PostInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPostList.Ack.PostInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPostList.Ack.PostInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPostList.Ack.PostInfo), instance.GetType());
    {
      int value = instance.post_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.send_nick;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.item_id;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.category;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.count;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.mail_type;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.remain_time;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPostList.Ack.PostInfo Read(noblesse.Packet.GetPostList.Ack.PostInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.post_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.send_nick = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.item_id = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.category = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.count = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.mail_type = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.remain_time = dest.ReadInt32();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      instance.msg = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPostList.Ack.PostInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetProfileInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetProfileInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetProfileInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetProfileInfo Read(noblesse.Packet.GetProfileInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetProfileInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetProfileInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetProfileInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetProfileInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetProfileInfo.Ack), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetProfileInfo.Ack Read(noblesse.Packet.GetProfileInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetProfileInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetProfileInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetProfileInfo.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetProfileInfo.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetProfileInfo.Req), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetProfileInfo.Req Read(noblesse.Packet.GetProfileInfo.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetProfileInfo.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetProfileInfo.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetPvpInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetPvpInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetPvpInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetPvpInfo Read(noblesse.Packet.GetPvpInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPvpInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetPvpInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetUserInfo.Ack.RematchPvp instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetUserInfo.Ack.RematchPvp)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetUserInfo.Ack.RematchPvp), instance.GetType());
    {
      string value = instance.target_nick;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.target_score;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_rank;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.TeamInfo value = instance.target_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PlayerskillInfo value = values[i];
        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetUserInfo.Ack.RematchPvp Read(noblesse.Packet.GetUserInfo.Ack.RematchPvp instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
      instance.target_nick = dest.ReadString();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
      instance.target_score = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
      instance.target_rank = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
      {
        noblesse.Common.TeamInfo obj = instance.target_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_info = obj;
      }
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
      {
        List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
        if(values == null) values = new List<noblesse.Common.PlayerskillInfo>();
        do {
          noblesse.Common.PlayerskillInfo tmp = default(noblesse.Common.PlayerskillInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Ack.RematchPvp(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GetUserInfo.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GetUserInfo.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetUserInfo.Req), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GetUserInfo.Req Read(noblesse.Packet.GetUserInfo.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GetUserInfo.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildAccept instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildAccept)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildAccept), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildAccept Read(noblesse.Packet.GuildAccept instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildAccept.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildAccept.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildAccept.Ack), instance.GetType());
    {
      int value = instance.power_warfare_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildAccept.Ack Read(noblesse.Packet.GuildAccept.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept.Ack(), dest);
      instance.power_warfare_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildAccept.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildAccept.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildAccept.Req), instance.GetType());
    {
      int value = instance.member_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildAccept.Req Read(noblesse.Packet.GuildAccept.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept.Req(), dest);
      instance.member_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAccept.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildAttend instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildAttend)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildAttend), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildAttend Read(noblesse.Packet.GuildAttend instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildAttend.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildAttend.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildAttend.Ack), instance.GetType());
    {
      int value = instance.attend_cnt;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildAttend.Ack Read(noblesse.Packet.GuildAttend.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend.Ack(), dest);
      instance.attend_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildAttend.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildAttend.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildAttend.Req), instance.GetType());
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildAttend.Req Read(noblesse.Packet.GuildAttend.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildAttend.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleDailyLog instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleDailyLog)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleDailyLog), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleDailyLog Read(noblesse.Packet.GuildBattleDailyLog instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleDailyLog.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleDailyLog.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleDailyLog.Ack), instance.GetType());
    {
      List<noblesse.Common.GuildBattleCombatLog> values = instance.battle_log;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.GuildBattleCombatLog value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleDailyLog.Ack Read(noblesse.Packet.GuildBattleDailyLog.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog.Ack(), dest);
      {
        List<noblesse.Common.GuildBattleCombatLog> values = instance.battle_log;
        if(values == null) values = new List<noblesse.Common.GuildBattleCombatLog>();
        do {
          noblesse.Common.GuildBattleCombatLog tmp = default(noblesse.Common.GuildBattleCombatLog);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleDailyLog.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleDailyLog.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleDailyLog.Req), instance.GetType());
    {
      int value = instance.guild_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleDailyLog.Req Read(noblesse.Packet.GuildBattleDailyLog.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog.Req(), dest);
      instance.guild_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleDailyLog.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleEnter instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleEnter)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleEnter), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleEnter Read(noblesse.Packet.GuildBattleEnter instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleEnter(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleEnter(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleEnter.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleEnter.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleEnter.Ack), instance.GetType());
    {
      List<noblesse.Common.GuildBattleMember> values = instance.user_guild_member_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.GuildBattleMember value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<noblesse.Common.GuildBattleMember> values = instance.target_guild_member_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.GuildBattleMember value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleEnter.Ack Read(noblesse.Packet.GuildBattleEnter.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleEnter.Ack(), dest);
      {
        List<noblesse.Common.GuildBattleMember> values = instance.user_guild_member_info;
        if(values == null) values = new List<noblesse.Common.GuildBattleMember>();
        do {
          noblesse.Common.GuildBattleMember tmp = default(noblesse.Common.GuildBattleMember);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleEnter.Ack(), dest);
      {
        List<noblesse.Common.GuildBattleMember> values = instance.target_guild_member_info;
        if(values == null) values = new List<noblesse.Common.GuildBattleMember>();
        do {
          noblesse.Common.GuildBattleMember tmp = default(noblesse.Common.GuildBattleMember);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleEnter.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleEnter.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleInfo Read(noblesse.Packet.GuildBattleInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleInfo.Ack), instance.GetType());
    {
      noblesse.Common.GuildBattleRecord value = instance.user_guild_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      noblesse.Common.GuildBattleRecord value = instance.target_guild_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleInfo.Ack Read(noblesse.Packet.GuildBattleInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleInfo.Ack(), dest);
      {
        noblesse.Common.GuildBattleRecord obj = instance.user_guild_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.user_guild_info = obj;
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleInfo.Ack(), dest);
      {
        noblesse.Common.GuildBattleRecord obj = instance.target_guild_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_guild_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleLog instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleLog)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleLog), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleLog Read(noblesse.Packet.GuildBattleLog instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleLog(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleLog(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleLog.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleLog.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleLog.Ack), instance.GetType());
    {
      List<noblesse.Common.GuildBattleLog> values = instance.battle_log;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.GuildBattleLog value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleLog.Ack Read(noblesse.Packet.GuildBattleLog.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleLog.Ack(), dest);
      {
        List<noblesse.Common.GuildBattleLog> values = instance.battle_log;
        if(values == null) values = new List<noblesse.Common.GuildBattleLog>();
        do {
          noblesse.Common.GuildBattleLog tmp = default(noblesse.Common.GuildBattleLog);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleLog.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleLog.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatEnd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatEnd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatEnd Read(noblesse.Packet.GuildBattleMemberCombatEnd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatEnd.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatEnd.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatEnd.Ack), instance.GetType());
    {
      bool value = instance.combat_end_flag;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      int value = instance.daily_point;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatEnd.Ack Read(noblesse.Packet.GuildBattleMemberCombatEnd.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Ack(), dest);
      instance.combat_end_flag = dest.ReadBoolean();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Ack(), dest);
      instance.daily_point = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatEnd.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatEnd.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatEnd.Req), instance.GetType());
    {
      bool value = instance.combat_end_flag;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      int value = instance.target_guild_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_pos;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatEnd.Req Read(noblesse.Packet.GuildBattleMemberCombatEnd.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Req(), dest);
      instance.combat_end_flag = dest.ReadBoolean();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Req(), dest);
      instance.target_guild_uid = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Req(), dest);
      instance.target_pos = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatEnd.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatInfo Read(noblesse.Packet.GuildBattleMemberCombatInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatInfo.Ack), instance.GetType());
    {
      noblesse.Common.GuildBattleTeam value = instance.target_team_list;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PlayerskillInfo value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatInfo.Ack Read(noblesse.Packet.GuildBattleMemberCombatInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo.Ack(), dest);
      {
        noblesse.Common.GuildBattleTeam obj = instance.target_team_list;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_team_list = obj;
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo.Ack(), dest);
      {
        List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
        if(values == null) values = new List<noblesse.Common.PlayerskillInfo>();
        do {
          noblesse.Common.PlayerskillInfo tmp = default(noblesse.Common.PlayerskillInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatInfo.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatInfo.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatInfo.Req), instance.GetType());
    {
      int value = instance.target_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatInfo.Req Read(noblesse.Packet.GuildBattleMemberCombatInfo.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo.Req(), dest);
      instance.target_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatInfo.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatStart instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatStart)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatStart), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatStart Read(noblesse.Packet.GuildBattleMemberCombatStart instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatStart.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatStart.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatStart.Ack), instance.GetType());
    {
      int value = instance.target_pos;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_hp;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.daily_point;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatStart.Ack Read(noblesse.Packet.GuildBattleMemberCombatStart.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Ack(), dest);
      instance.target_pos = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Ack(), dest);
      instance.target_hp = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Ack(), dest);
      instance.daily_point = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleMemberCombatStart.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleMemberCombatStart.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleMemberCombatStart.Req), instance.GetType());
    {
      int value = instance.target_guild_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_pos;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleMemberCombatStart.Req Read(noblesse.Packet.GuildBattleMemberCombatStart.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Req(), dest);
      instance.target_guild_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Req(), dest);
      instance.target_pos = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleMemberCombatStart.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleRank), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleRank Read(noblesse.Packet.GuildBattleRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildBattleRank.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildBattleRank.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildBattleRank.Ack), instance.GetType());
    {
      List<noblesse.Common.RaidGuildInfo> values = instance.guild_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.RaidGuildInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildBattleRank.Ack Read(noblesse.Packet.GuildBattleRank.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleRank.Ack(), dest);
      {
        List<noblesse.Common.RaidGuildInfo> values = instance.guild_list;
        if(values == null) values = new List<noblesse.Common.RaidGuildInfo>();
        do {
          noblesse.Common.RaidGuildInfo tmp = default(noblesse.Common.RaidGuildInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleRank.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildBattleRank.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildChangeGrade instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildChangeGrade)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildChangeGrade), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildChangeGrade Read(noblesse.Packet.GuildChangeGrade instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildChangeGrade(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildChangeGrade(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildChangeGrade.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildChangeGrade.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildChangeGrade.Req), instance.GetType());
    {
      int value = instance.member_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.change_grade;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildChangeGrade.Req Read(noblesse.Packet.GuildChangeGrade.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildChangeGrade.Req(), dest);
      instance.member_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildChangeGrade.Req(), dest);
      instance.change_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildChangeGrade.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildChangeGrade.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildDetailInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildDetailInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildDetailInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildDetailInfo Read(noblesse.Packet.GuildDetailInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildDetailInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildDetailInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildDetailInfo.Ack), instance.GetType());
    {
      int value = instance.attend_cnt;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.yester_attend;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.notify;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildDetailInfo.Ack Read(noblesse.Packet.GuildDetailInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Ack(), dest);
      instance.attend_cnt = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Ack(), dest);
      instance.yester_attend = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Ack(), dest);
      instance.msg = dest.ReadString();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Ack(), dest);
      instance.notify = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildDetailInfo.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildDetailInfo.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildDetailInfo.Req), instance.GetType());
    {
      int value = instance.guild_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildDetailInfo.Req Read(noblesse.Packet.GuildDetailInfo.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Req(), dest);
      instance.guild_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildDetailInfo.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildEditJoinOption instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildEditJoinOption)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildEditJoinOption), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildEditJoinOption Read(noblesse.Packet.GuildEditJoinOption instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEditJoinOption(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEditJoinOption(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildEditJoinOption.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildEditJoinOption.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildEditJoinOption.Req), instance.GetType());
    {
      int value = instance.join_option;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildEditJoinOption.Req Read(noblesse.Packet.GuildEditJoinOption.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEditJoinOption.Req(), dest);
      instance.join_option = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEditJoinOption.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEditJoinOption.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildEmblemChange instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildEmblemChange)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildEmblemChange), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildEmblemChange Read(noblesse.Packet.GuildEmblemChange instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEmblemChange(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEmblemChange(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildEmblemChange.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildEmblemChange.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildEmblemChange.Req), instance.GetType());
    {
      int value = instance.symbol_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.mark_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildEmblemChange.Req Read(noblesse.Packet.GuildEmblemChange.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEmblemChange.Req(), dest);
      instance.symbol_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEmblemChange.Req(), dest);
      instance.mark_id = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEmblemChange.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildEmblemChange.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildJoin instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildJoin)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildJoin), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildJoin Read(noblesse.Packet.GuildJoin instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildJoin.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildJoin.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildJoin.Ack), instance.GetType());
    {
      bool value = instance.join_flag;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      int value = instance.power_warfare_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildJoin.Ack Read(noblesse.Packet.GuildJoin.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin.Ack(), dest);
      instance.join_flag = dest.ReadBoolean();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin.Ack(), dest);
      instance.power_warfare_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildJoin.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildJoin.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildJoin.Req), instance.GetType());
    {
      int value = instance.guild_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildJoin.Req Read(noblesse.Packet.GuildJoin.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin.Req(), dest);
      instance.guild_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildJoin.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildList Read(noblesse.Packet.GuildList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildList.Ack), instance.GetType());
    {
      List<noblesse.Common.GuildInfo> values = instance.guild_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.GuildInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildList.Ack Read(noblesse.Packet.GuildList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList.Ack(), dest);
      {
        List<noblesse.Common.GuildInfo> values = instance.guild_info;
        if(values == null) values = new List<noblesse.Common.GuildInfo>();
        do {
          noblesse.Common.GuildInfo tmp = default(noblesse.Common.GuildInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildList.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildList.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildList.Req), instance.GetType());
    {
      int value = instance.list_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildList.Req Read(noblesse.Packet.GuildList.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList.Req(), dest);
      instance.list_type = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildList.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMasterChange instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMasterChange)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMasterChange), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMasterChange Read(noblesse.Packet.GuildMasterChange instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMasterChange.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMasterChange.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMasterChange.Ack), instance.GetType());
    {
      int value = instance.change_grade;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMasterChange.Ack Read(noblesse.Packet.GuildMasterChange.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange.Ack(), dest);
      instance.change_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMasterChange.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMasterChange.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMasterChange.Req), instance.GetType());
    {
      int value = instance.member_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMasterChange.Req Read(noblesse.Packet.GuildMasterChange.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange.Req(), dest);
      instance.member_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMasterChange.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMemberKick instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMemberKick)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMemberKick), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMemberKick Read(noblesse.Packet.GuildMemberKick instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMemberKick.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMemberKick.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMemberKick.Ack), instance.GetType());
    {
      int value = instance.member_cnt;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMemberKick.Ack Read(noblesse.Packet.GuildMemberKick.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick.Ack(), dest);
      instance.member_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMemberKick.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMemberKick.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMemberKick.Req), instance.GetType());
    {
      int value = instance.kick_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.member_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMemberKick.Req Read(noblesse.Packet.GuildMemberKick.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick.Req(), dest);
      instance.kick_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick.Req(), dest);
      instance.member_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberKick.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMemberMsgEdit instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMemberMsgEdit)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMemberMsgEdit), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMemberMsgEdit Read(noblesse.Packet.GuildMemberMsgEdit instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberMsgEdit(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberMsgEdit(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMemberMsgEdit.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMemberMsgEdit.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMemberMsgEdit.Req), instance.GetType());
    {
      string value = instance.msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMemberMsgEdit.Req Read(noblesse.Packet.GuildMemberMsgEdit.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberMsgEdit.Req(), dest);
      instance.msg = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberMsgEdit.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberMsgEdit.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMemberRaidInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMemberRaidInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMemberRaidInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMemberRaidInfo Read(noblesse.Packet.GuildMemberRaidInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberRaidInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberRaidInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMemberRaidInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMemberRaidInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMemberRaidInfo.Ack), instance.GetType());
    {
      List<noblesse.Common.RaidMemberInfo> values = instance.raid_member_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.RaidMemberInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMemberRaidInfo.Ack Read(noblesse.Packet.GuildMemberRaidInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberRaidInfo.Ack(), dest);
      {
        List<noblesse.Common.RaidMemberInfo> values = instance.raid_member_list;
        if(values == null) values = new List<noblesse.Common.RaidMemberInfo>();
        do {
          noblesse.Common.RaidMemberInfo tmp = default(noblesse.Common.RaidMemberInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberRaidInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMemberRaidInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMsgEdit instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMsgEdit)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMsgEdit), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMsgEdit Read(noblesse.Packet.GuildMsgEdit instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMsgEdit(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMsgEdit(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildMsgEdit.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildMsgEdit.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildMsgEdit.Req), instance.GetType());
    {
      string value = instance.msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildMsgEdit.Req Read(noblesse.Packet.GuildMsgEdit.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMsgEdit.Req(), dest);
      instance.msg = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMsgEdit.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildMsgEdit.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNameChange instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNameChange)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNameChange), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNameChange Read(noblesse.Packet.GuildNameChange instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNameChange.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNameChange.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNameChange.Ack), instance.GetType());
    {
      int value = instance.use_cash;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNameChange.Ack Read(noblesse.Packet.GuildNameChange.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange.Ack(), dest);
      instance.use_cash = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNameChange.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNameChange.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNameChange.Req), instance.GetType());
    {
      string value = instance.guild_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNameChange.Req Read(noblesse.Packet.GuildNameChange.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange.Req(), dest);
      instance.guild_name = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameChange.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNameCheck instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNameCheck)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNameCheck), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNameCheck Read(noblesse.Packet.GuildNameCheck instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameCheck(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameCheck(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNameCheck.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNameCheck.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNameCheck.Req), instance.GetType());
    {
      string value = instance.guild_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNameCheck.Req Read(noblesse.Packet.GuildNameCheck.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameCheck.Req(), dest);
      instance.guild_name = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameCheck.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNameCheck.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNewsList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNewsList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNewsList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNewsList Read(noblesse.Packet.GuildNewsList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNewsList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNewsList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNewsList.Ack), instance.GetType());
    {
      List<noblesse.Packet.GuildNewsList.Ack.NewsInfo> values = instance.news_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.GuildNewsList.Ack.NewsInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNewsList.Ack Read(noblesse.Packet.GuildNewsList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack(), dest);
      {
        List<noblesse.Packet.GuildNewsList.Ack.NewsInfo> values = instance.news_list;
        if(values == null) values = new List<noblesse.Packet.GuildNewsList.Ack.NewsInfo>();
        do {
          noblesse.Packet.GuildNewsList.Ack.NewsInfo tmp = default(noblesse.Packet.GuildNewsList.Ack.NewsInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNewsList.Ack.NewsInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNewsList.Ack.NewsInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNewsList.Ack.NewsInfo), instance.GetType());
    {
      int value = instance.news_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.value;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.date;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNewsList.Ack.NewsInfo Read(noblesse.Packet.GuildNewsList.Ack.NewsInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack.NewsInfo(), dest);
      instance.news_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack.NewsInfo(), dest);
      instance.nick_name = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack.NewsInfo(), dest);
      instance.value = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack.NewsInfo(), dest);
      instance.date = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack.NewsInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNewsList.Ack.NewsInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNotifyEdit instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNotifyEdit)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNotifyEdit), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNotifyEdit Read(noblesse.Packet.GuildNotifyEdit instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNotifyEdit(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNotifyEdit(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildNotifyEdit.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildNotifyEdit.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildNotifyEdit.Req), instance.GetType());
    {
      string value = instance.notify_msg;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildNotifyEdit.Req Read(noblesse.Packet.GuildNotifyEdit.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNotifyEdit.Req(), dest);
      instance.notify_msg = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNotifyEdit.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildNotifyEdit.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidDamageRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidDamageRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidDamageRank), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidDamageRank Read(noblesse.Packet.GuildRaidDamageRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidDamageRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidDamageRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidDamageRank.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidDamageRank.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidDamageRank.Ack), instance.GetType());
    {
      List<noblesse.Common.RaidMemberInfo> values = instance.raid_member_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.RaidMemberInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      noblesse.Common.RaidMemberInfo value = instance.my_raid_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidDamageRank.Ack Read(noblesse.Packet.GuildRaidDamageRank.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidDamageRank.Ack(), dest);
      {
        List<noblesse.Common.RaidMemberInfo> values = instance.raid_member_list;
        if(values == null) values = new List<noblesse.Common.RaidMemberInfo>();
        do {
          noblesse.Common.RaidMemberInfo tmp = default(noblesse.Common.RaidMemberInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidDamageRank.Ack(), dest);
      {
        noblesse.Common.RaidMemberInfo obj = instance.my_raid_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.my_raid_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidDamageRank.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidDamageRank.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidEnd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidEnd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidEnd Read(noblesse.Packet.GuildRaidEnd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidEnd.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidEnd.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidEnd.Ack), instance.GetType());
    {
      long value = instance.total_damage;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.guild_rank;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.reward_guild_coin;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidEnd.Ack Read(noblesse.Packet.GuildRaidEnd.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Ack(), dest);
      instance.total_damage = dest.ReadInt64();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Ack(), dest);
      instance.guild_rank = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Ack(), dest);
      instance.reward_guild_coin = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidEnd.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidEnd.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidEnd.Req), instance.GetType());
    {
      int value = instance.boss_damage;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidEnd.Req Read(noblesse.Packet.GuildRaidEnd.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Req(), dest);
      instance.boss_damage = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidEnd.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidHeorReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidHeorReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidHeorReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidHeorReward Read(noblesse.Packet.GuildRaidHeorReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeorReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeorReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidHeorReward.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidHeorReward.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidHeorReward.Ack), instance.GetType());
    {
      ulong value = instance.reward_money;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt64(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidHeorReward.Ack Read(noblesse.Packet.GuildRaidHeorReward.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeorReward.Ack(), dest);
      instance.reward_money = dest.ReadUInt64();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeorReward.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeorReward.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidHeroAdd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidHeroAdd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidHeroAdd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidHeroAdd Read(noblesse.Packet.GuildRaidHeroAdd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeroAdd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeroAdd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidHeroAdd.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidHeroAdd.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidHeroAdd.Req), instance.GetType());
    {
      int value = instance.add_hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidHeroAdd.Req Read(noblesse.Packet.GuildRaidHeroAdd.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeroAdd.Req(), dest);
      instance.add_hero_uid = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeroAdd.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidHeroAdd.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidInfo Read(noblesse.Packet.GuildRaidInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidInfo.Ack), instance.GetType());
    {
      long value = instance.guild_damage;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.guild_raid_rank;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      long value = instance.yesterweek_damage;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      string value = instance.win_guild_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.win_guild_symbol;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.win_guild_mark;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      long value = instance.win_guild_damage;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.raid_hero;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.support_cnt;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<int> values = instance.use_hero_gruop;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      long value = instance.my_damage;
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.guild_total_cnt;
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidInfo.Ack Read(noblesse.Packet.GuildRaidInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.guild_damage = dest.ReadInt64();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.guild_raid_rank = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.yesterweek_damage = dest.ReadInt64();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.win_guild_name = dest.ReadString();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.win_guild_symbol = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.win_guild_mark = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.win_guild_damage = dest.ReadInt64();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.raid_hero;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.raid_hero = obj;
      }
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.support_cnt = dest.ReadInt32();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      {
        List<int> values = instance.use_hero_gruop;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.my_damage = dest.ReadInt64();
      break;
    case 12:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      instance.guild_total_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidRank), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidRank Read(noblesse.Packet.GuildRaidRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidRank.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidRank.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidRank.Ack), instance.GetType());
    {
      List<noblesse.Common.RaidGuildInfo> values = instance.guild_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.RaidGuildInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidRank.Ack Read(noblesse.Packet.GuildRaidRank.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidRank.Ack(), dest);
      {
        List<noblesse.Common.RaidGuildInfo> values = instance.guild_list;
        if(values == null) values = new List<noblesse.Common.RaidGuildInfo>();
        do {
          noblesse.Common.RaidGuildInfo tmp = default(noblesse.Common.RaidGuildInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidRank.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidRank.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidStart instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidStart)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidStart), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidStart Read(noblesse.Packet.GuildRaidStart instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidStart.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidStart.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidStart.Ack), instance.GetType());
    {
      long value = instance.total_damage;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.cur_page;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidStart.Ack Read(noblesse.Packet.GuildRaidStart.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Ack(), dest);
      instance.total_damage = dest.ReadInt64();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Ack(), dest);
      instance.cur_page = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.GuildRaidStart.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.GuildRaidStart.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.GuildRaidStart.Req), instance.GetType());
    {
      List<int> values = instance.add_group_id;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.hero_uids;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      List<int> values = instance.help_member_uids;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.GuildRaidStart.Req Read(noblesse.Packet.GuildRaidStart.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Req(), dest);
      {
        List<int> values = instance.add_group_id;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Req(), dest);
      {
        List<int> values = instance.hero_uids;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Req(), dest);
      {
        List<int> values = instance.help_member_uids;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.GuildRaidStart.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.HallOfFame instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HallOfFame)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HallOfFame), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.HallOfFame Read(noblesse.Packet.HallOfFame instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HallOfFame(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HallOfFame(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.HallOfFame.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HallOfFame.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HallOfFame.Ack), instance.GetType());
    {
      List<noblesse.Common.HallOfFameInfo> values = instance.hall_of_fame_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.HallOfFameInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.HallOfFame.Ack Read(noblesse.Packet.HallOfFame.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HallOfFame.Ack(), dest);
      {
        List<noblesse.Common.HallOfFameInfo> values = instance.hall_of_fame_info;
        if(values == null) values = new List<noblesse.Common.HallOfFameInfo>();
        do {
          noblesse.Common.HallOfFameInfo tmp = default(noblesse.Common.HallOfFameInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HallOfFame.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HallOfFame.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.HallOfFame.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HallOfFame.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HallOfFame.Req), instance.GetType());
    {
      noblesse.Define.HallOfFameType value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.HallOfFameType.PVP_HALL_OF_FAME: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.HallOfFameType.WAVE_HALL_OF_FAME: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.HallOfFameType.RAID_HALL_OF_FAME: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.HallOfFameType.GUILD_RAID_HALL_OF_FAME: ProtoWriter.WriteInt32(4, dest); break;
      case noblesse.Define.HallOfFameType.GUILD_BATTLE_HALL_OF_FAME: ProtoWriter.WriteInt32(5, dest); break;
      case noblesse.Define.HallOfFameType.WORLDBOSS_HALL_OF_FAME: ProtoWriter.WriteInt32(6, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static void Write(noblesse.Packet.LoginUser.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.LoginUser.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.LoginUser.Req), instance.GetType());
    {
      int value = instance.account_type;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.user_token;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.build_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      bool value = instance.required_check;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      string value = instance.cookie;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.device_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      noblesse.Define.OSType value = instance.os_type;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.OSType.OS_IOS: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.OSType.OS_AOS: ProtoWriter.WriteInt32(2, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      string value = instance.ne_ch;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.ne_ch_sub;
      ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.LoginUser.Req Read(noblesse.Packet.LoginUser.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.account_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      instance.user_token = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      instance.build_info = dest.ReadString();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      instance.required_check = dest.ReadBoolean();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      instance.cookie = dest.ReadString();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      instance.device_info = dest.ReadString();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 1: instance.os_type = noblesse.Define.OSType.OS_IOS; break;
        case 2: instance.os_type = noblesse.Define.OSType.OS_AOS; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.OSType), tmp); break;
        }
      }
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      instance.ne_ch = dest.ReadString();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.ne_ch_sub = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.LoginUser.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PackageShopList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PackageShopList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PackageShopList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PackageShopList Read(noblesse.Packet.PackageShopList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageShopList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageShopList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PackageShopList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PackageShopList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PackageShopList.Ack), instance.GetType());
    {
      List<int> values = instance.shop_id_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PackageShopList.Ack Read(noblesse.Packet.PackageShopList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageShopList.Ack(), dest);
      {
        List<int> values = instance.shop_id_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageShopList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageShopList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PackageShopList.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PackageShopList.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PackageShopList.Req), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PackageShopList.Req Read(noblesse.Packet.PackageShopList.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageShopList.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageShopList.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PackageTakeList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PackageTakeList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PackageTakeList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PackageTakeList Read(noblesse.Packet.PackageTakeList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PackageTakeList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PackageTakeList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PackageTakeList.Ack), instance.GetType());
    {
      List<noblesse.Packet.PackageTakeList.Ack.TakeInfo> values = instance.take_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.PackageTakeList.Ack.TakeInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PackageTakeList.Ack Read(noblesse.Packet.PackageTakeList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Ack(), dest);
      {
        List<noblesse.Packet.PackageTakeList.Ack.TakeInfo> values = instance.take_list;
        if(values == null) values = new List<noblesse.Packet.PackageTakeList.Ack.TakeInfo>();
        do {
          noblesse.Packet.PackageTakeList.Ack.TakeInfo tmp = default(noblesse.Packet.PackageTakeList.Ack.TakeInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PackageTakeList.Ack.TakeInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PackageTakeList.Ack.TakeInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PackageTakeList.Ack.TakeInfo), instance.GetType());
    {
      int value = instance.shop_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.buy_cnt;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PackageTakeList.Ack.TakeInfo Read(noblesse.Packet.PackageTakeList.Ack.TakeInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Ack.TakeInfo(), dest);
      instance.shop_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Ack.TakeInfo(), dest);
      instance.buy_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Ack.TakeInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Ack.TakeInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PackageTakeList.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PackageTakeList.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PackageTakeList.Req), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PackageTakeList.Req Read(noblesse.Packet.PackageTakeList.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PackageTakeList.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PlayerskillEnhance instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PlayerskillEnhance)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PlayerskillEnhance), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PlayerskillEnhance Read(noblesse.Packet.PlayerskillEnhance instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PlayerskillEnhance.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PlayerskillEnhance.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PlayerskillEnhance.Ack), instance.GetType());
    {
      int value = instance.index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<noblesse.Common.UseGoods> values = instance.use_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.UseGoods value = values[i];
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PlayerskillEnhance.Ack Read(noblesse.Packet.PlayerskillEnhance.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Ack(), dest);
      instance.index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Ack(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Ack(), dest);
      {
        List<noblesse.Common.UseGoods> values = instance.use_list;
        if(values == null) values = new List<noblesse.Common.UseGoods>();
        do {
          noblesse.Common.UseGoods tmp = default(noblesse.Common.UseGoods);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PlayerskillEnhance.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PlayerskillEnhance.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PlayerskillEnhance.Req), instance.GetType());
    {
      int value = instance.index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PlayerskillEnhance.Req Read(noblesse.Packet.PlayerskillEnhance.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Req(), dest);
      instance.index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PlayerskillEnhance.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PowerWarfareCombatEnd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareCombatEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareCombatEnd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PowerWarfareCombatEnd Read(noblesse.Packet.PowerWarfareCombatEnd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PowerWarfareCombatEnd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PowerWarfareCombatEnd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PowerWarfareCombatEnd.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareCombatEnd.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareCombatEnd.Ack), instance.GetType());
    {
      int value = instance.obtain_score;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.user_zone_score;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      long value = instance.user_power_warfare_score;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      List<noblesse.Common.UseGoods> values = instance.reward_item;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.UseGoods value = values[i];
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseInfo.Ack Read(noblesse.Packet.PurchaseInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Ack(), dest);
      {
        List<noblesse.Packet.PurchaseInfo.Ack.InfoPurchase> values = instance.purchase_list;
        if(values == null) values = new List<noblesse.Packet.PurchaseInfo.Ack.InfoPurchase>();
        do {
          noblesse.Packet.PurchaseInfo.Ack.InfoPurchase tmp = default(noblesse.Packet.PurchaseInfo.Ack.InfoPurchase);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseInfo.Ack.InfoPurchase instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseInfo.Ack.InfoPurchase)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseInfo.Ack.InfoPurchase), instance.GetType());
    {
      int value = instance.pay_id;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.goods_idx;
      ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseInfo.Ack.InfoPurchase Read(noblesse.Packet.PurchaseInfo.Ack.InfoPurchase instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Ack.InfoPurchase(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.pay_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Ack.InfoPurchase(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.goods_idx = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Ack.InfoPurchase(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Ack.InfoPurchase(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseInfo.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseInfo.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseInfo.Req), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseInfo.Req Read(noblesse.Packet.PurchaseInfo.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseInfo.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseList instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseList), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseList Read(noblesse.Packet.PurchaseList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseList.Ack), instance.GetType());
    {
      List<noblesse.Packet.PurchaseList.Ack.InfoGoods> values = instance.goods_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.PurchaseList.Ack.InfoGoods value = values[i];
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseList.Ack Read(noblesse.Packet.PurchaseList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack(), dest);
      {
        List<noblesse.Packet.PurchaseList.Ack.InfoGoods> values = instance.goods_list;
        if(values == null) values = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods>();
        do {
          noblesse.Packet.PurchaseList.Ack.InfoGoods tmp = default(noblesse.Packet.PurchaseList.Ack.InfoGoods);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseList.Ack.InfoGoods instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseList.Ack.InfoGoods)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseList.Ack.InfoGoods), instance.GetType());
    {
      int value = instance.goods_idx;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Define.GoodsType value = instance.goods_type;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.GoodsType.GOODS_DEFAULT: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.GoodsType.GOODS_DEFAULT_FIRST: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.GoodsType.GOODS_DEFAULT_FOREVER: ProtoWriter.WriteInt32(9, dest); break;
      case noblesse.Define.GoodsType.GOODS_DAILY_SAME: ProtoWriter.WriteInt32(11, dest); break;
      case noblesse.Define.GoodsType.GOODS_DAILY_DIFF: ProtoWriter.WriteInt32(12, dest); break;
      case noblesse.Define.GoodsType.GOODS_ATTAIN_STACK: ProtoWriter.WriteInt32(21, dest); break;
      case noblesse.Define.GoodsType.GOODS_ATTAIN_BLOCK: ProtoWriter.WriteInt32(22, dest); break;
      case noblesse.Define.GoodsType.GOODS_STEP_STACK: ProtoWriter.WriteInt32(31, dest); break;
      case noblesse.Define.GoodsType.GOODS_STEP_BLOCK: ProtoWriter.WriteInt32(32, dest); break;
      case noblesse.Define.GoodsType.GOODS_LINK: ProtoWriter.WriteInt32(41, dest); break;
      case noblesse.Define.GoodsType.GOODS_HOT_DEAL: ProtoWriter.WriteInt32(51, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      string value = instance.goods_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.ui_img_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.limit_type;
      ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.limit_count;
      ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.show_panel;
      ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.show_seq;
      ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.show_condition;
      ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.show_value;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.delivery_condition;
      ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.delivery_value1;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.delivery_value2;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.ios_pid;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.ios_currency;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      float value = instance.ios_price;
      ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(value, dest);
    }
    {
      string value = instance.aos_pid;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.aos_currency;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      float value = instance.aos_price;
      ProtoWriter.WriteFieldHeader(33, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(value, dest);
    }
    {
      string value = instance.nusdk_unit_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(41, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.nusdk_currency;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(42, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      float value = instance.nusdk_price;
      ProtoWriter.WriteFieldHeader(43, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(value, dest);
    }
    {
      List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem> values = instance.item_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem value = values[i];
        ProtoWriter.WriteFieldHeader(99, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseList.Ack.InfoGoods Read(noblesse.Packet.PurchaseList.Ack.InfoGoods instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.goods_idx = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.goods_type = noblesse.Define.GoodsType.GOODS_DEFAULT; break;
        case 1: instance.goods_type = noblesse.Define.GoodsType.GOODS_DEFAULT_FIRST; break;
        case 9: instance.goods_type = noblesse.Define.GoodsType.GOODS_DEFAULT_FOREVER; break;
        case 11: instance.goods_type = noblesse.Define.GoodsType.GOODS_DAILY_SAME; break;
        case 12: instance.goods_type = noblesse.Define.GoodsType.GOODS_DAILY_DIFF; break;
        case 21: instance.goods_type = noblesse.Define.GoodsType.GOODS_ATTAIN_STACK; break;
        case 22: instance.goods_type = noblesse.Define.GoodsType.GOODS_ATTAIN_BLOCK; break;
        case 31: instance.goods_type = noblesse.Define.GoodsType.GOODS_STEP_STACK; break;
        case 32: instance.goods_type = noblesse.Define.GoodsType.GOODS_STEP_BLOCK; break;
        case 41: instance.goods_type = noblesse.Define.GoodsType.GOODS_LINK; break;
        case 51: instance.goods_type = noblesse.Define.GoodsType.GOODS_HOT_DEAL; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.GoodsType), tmp); break;
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.goods_name = dest.ReadString();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.ui_img_name = dest.ReadString();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.limit_type = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.limit_count = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.show_panel = dest.ReadInt32();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.show_seq = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.show_condition = dest.ReadInt32();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.show_value = dest.ReadString();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.delivery_condition = dest.ReadInt32();
      break;
    case 12:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.delivery_value1 = dest.ReadString();
      break;
    case 13:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.delivery_value2 = dest.ReadString();
      break;
    case 21:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.ios_pid = dest.ReadString();
      break;
    case 22:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.ios_currency = dest.ReadString();
      break;
    case 23:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.ios_price = dest.ReadSingle();
      break;
    case 31:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.aos_pid = dest.ReadString();
      break;
    case 32:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.aos_currency = dest.ReadString();
      break;
    case 33:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.aos_price = dest.ReadSingle();
      break;
    case 41:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.nusdk_unit_name = dest.ReadString();
      break;
    case 42:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.nusdk_currency = dest.ReadString();
      break;
    case 43:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      instance.nusdk_price = dest.ReadSingle();
      break;
    case 99:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      {
        List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem> values = instance.item_list;
        if(values == null) values = new List<noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem>();
        do {
          noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem tmp = default(noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem), instance.GetType());
    {
      int value = instance.item_idx;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.item_category;
      ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.item_count;
      ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.ret_item_idx;
      ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.view_desc;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.delivery_value;
      ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem Read(noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.item_idx = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.item_category = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.item_count = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.ret_item_idx = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
      instance.view_desc = dest.ReadString();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.delivery_value = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Ack.InfoGoods.InfoItem(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseList.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseList.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseList.Req), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseList.Req Read(noblesse.Packet.PurchaseList.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseList.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseMake instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseMake)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseMake), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseMake Read(noblesse.Packet.PurchaseMake instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseMake.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseMake.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseMake.Ack), instance.GetType());
    {
      string value = instance.callback_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.callback_url;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseMake.Ack Read(noblesse.Packet.PurchaseMake.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Ack(), dest);
      instance.callback_info = dest.ReadString();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Ack(), dest);
      instance.callback_url = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseMake.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseMake.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseMake.Req), instance.GetType());
    {
      int value = instance.goods_idx;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.goods_pid;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.ne_ch;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.ne_ch_sub;
      ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseMake.Req Read(noblesse.Packet.PurchaseMake.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Req(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.goods_idx = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Req(), dest);
      instance.goods_pid = dest.ReadString();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Req(), dest);
      instance.ne_ch = dest.ReadString();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Req(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.ne_ch_sub = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseMake.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseTake instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseTake)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseTake), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseTake Read(noblesse.Packet.PurchaseTake instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseTake.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseTake.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseTake.Ack), instance.GetType());
    {
      int value = instance.goods_idx;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.use_value;
      ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.add_mileage;
      ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<noblesse.Common.ItemInfo> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      noblesse.Common.Receipt value = instance.receipt;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseTake.Ack Read(noblesse.Packet.PurchaseTake.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Ack(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.goods_idx = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Ack(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.use_value = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Ack(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.add_mileage = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.reward_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Ack(), dest);
      {
        noblesse.Common.Receipt obj = instance.receipt;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.receipt = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PurchaseTake.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PurchaseTake.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseTake.Req), instance.GetType());
    {
      int value = instance.pay_id;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.goods_idx;
      ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PurchaseTake.Req Read(noblesse.Packet.PurchaseTake.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Req(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.pay_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Req(), dest);
      dest.Hint(WireType.SignedVariant);
      instance.goods_idx = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PurchaseTake.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PvpGuageReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PvpGuageReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PvpGuageReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PvpGuageReward Read(noblesse.Packet.PvpGuageReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpGuageReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpGuageReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PvpGuageReward.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PvpGuageReward.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PvpGuageReward.Ack), instance.GetType());
    {
      int value = instance.reward_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PvpGuageReward.Ack Read(noblesse.Packet.PvpGuageReward.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpGuageReward.Ack(), dest);
      instance.reward_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpGuageReward.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpGuageReward.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PvpRankReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PvpRankReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PvpRankReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PvpRankReward Read(noblesse.Packet.PvpRankReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRankReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRankReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PvpRankReward.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PvpRankReward.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PvpRankReward.Ack), instance.GetType());
    {
      int value = instance.league_reward;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.total_reward;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PvpRankReward.Ack Read(noblesse.Packet.PvpRankReward.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRankReward.Ack(), dest);
      instance.league_reward = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRankReward.Ack(), dest);
      instance.total_reward = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRankReward.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRankReward.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PvpRecord instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PvpRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PvpRecord), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PvpRecord Read(noblesse.Packet.PvpRecord instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PvpRecord.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PvpRecord.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PvpRecord.Ack), instance.GetType());
    {
      List<noblesse.Packet.PvpRecord.Ack.RecordInfo> values = instance.record;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.PvpRecord.Ack.RecordInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PvpRecord.Ack Read(noblesse.Packet.PvpRecord.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack(), dest);
      {
        List<noblesse.Packet.PvpRecord.Ack.RecordInfo> values = instance.record;
        if(values == null) values = new List<noblesse.Packet.PvpRecord.Ack.RecordInfo>();
        do {
          noblesse.Packet.PvpRecord.Ack.RecordInfo tmp = default(noblesse.Packet.PvpRecord.Ack.RecordInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.PvpRecord.Ack.RecordInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.PvpRecord.Ack.RecordInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PvpRecord.Ack.RecordInfo), instance.GetType());
    {
      int value = instance.pvp_inning;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.pvp_score;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.total_rank;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.PvpRecord.Ack.RecordInfo Read(noblesse.Packet.PvpRecord.Ack.RecordInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack.RecordInfo(), dest);
      instance.pvp_inning = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack.RecordInfo(), dest);
      instance.pvp_score = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack.RecordInfo(), dest);
      instance.total_rank = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack.RecordInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.PvpRecord.Ack.RecordInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.QuestReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.QuestReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.QuestReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.QuestReward Read(noblesse.Packet.QuestReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.QuestReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.QuestReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.QuestReward.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.QuestReward.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.QuestReward.Req), instance.GetType());
    {
      int value = instance.quest_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.QuestReward.Req Read(noblesse.Packet.QuestReward.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.QuestReward.Req(), dest);
      instance.quest_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.QuestReward.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.QuestReward.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.QuestReward.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RegisterUser instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RegisterUser)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RegisterUser), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.RegisterUser Read(noblesse.Packet.RegisterUser instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RegisterUser.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RegisterUser.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RegisterUser.Ack), instance.GetType());
    {
      byte[] value = instance.session_id;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteBytes(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.RegisterUser.Ack Read(noblesse.Packet.RegisterUser.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Ack(), dest);
      instance.session_id = ProtoReader.AppendBytes(instance.session_id, dest);
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RegisterUser.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RegisterUser.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RegisterUser.Req), instance.GetType());
    {
      int value = instance.account_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.user_token;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.nickname;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.device_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.build_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      string value = instance.email;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.RegisterUser.Req Read(noblesse.Packet.RegisterUser.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
      instance.account_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
      instance.user_token = dest.ReadString();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
      instance.nickname = dest.ReadString();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
      instance.device_info = dest.ReadString();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
      instance.build_info = dest.ReadString();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
      instance.email = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RegisterUser.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RemodelingChange instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RemodelingChange)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RemodelingChange), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.RemodelingChange Read(noblesse.Packet.RemodelingChange instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RemodelingChange.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RemodelingChange.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RemodelingChange.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.use_item;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.RemodelingChange.Ack Read(noblesse.Packet.RemodelingChange.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.use_item;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RemodelingChange.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RemodelingChange.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RemodelingChange.Req), instance.GetType());
    {
      int value = instance.target_hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.change_index;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.RemodelingChange.Req Read(noblesse.Packet.RemodelingChange.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Req(), dest);
      instance.target_hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Req(), dest);
      instance.target_index = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Req(), dest);
      instance.change_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RemodelingChange.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RewardPackageItem instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RewardPackageItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RewardPackageItem), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.RewardPackageItem Read(noblesse.Packet.RewardPackageItem instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RewardPackageItem(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.RewardPackageItem(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.RewardPackageItem.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.RewardPackageItem.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.RewardPackageItem.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static void Write(noblesse.Packet.SetCollection.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SetCollection.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SetCollection.Req), instance.GetType());
    {
      int value = instance.collect_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<int> values = instance.hero_group;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SetCollection.Req Read(noblesse.Packet.SetCollection.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetCollection.Req(), dest);
      instance.collect_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetCollection.Req(), dest);
      {
        List<int> values = instance.hero_group;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetCollection.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetCollection.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SetHeroCostume instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SetHeroCostume)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SetHeroCostume), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SetHeroCostume Read(noblesse.Packet.SetHeroCostume instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SetHeroCostume.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SetHeroCostume.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SetHeroCostume.Ack), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SetHeroCostume.Ack Read(noblesse.Packet.SetHeroCostume.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Ack(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Ack(), dest);
      instance.costume_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SetHeroCostume.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SetHeroCostume.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SetHeroCostume.Req), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.costume_index;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SetHeroCostume.Req Read(noblesse.Packet.SetHeroCostume.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Req(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Req(), dest);
      instance.costume_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetHeroCostume.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SetTutorialLv instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SetTutorialLv)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SetTutorialLv), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SetTutorialLv Read(noblesse.Packet.SetTutorialLv instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SetTutorialLv.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SetTutorialLv.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SetTutorialLv.Ack), instance.GetType());
    {
      List<noblesse.Common.ItemInfo> values = instance.reward_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SetTutorialLv.Ack Read(noblesse.Packet.SetTutorialLv.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.reward_list;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SetTutorialLv.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SetTutorialLv.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SetTutorialLv.Req), instance.GetType());
    {
      int value = instance.tutorial_lv;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SetTutorialLv.Req Read(noblesse.Packet.SetTutorialLv.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv.Req(), dest);
      instance.tutorial_lv = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SetTutorialLv.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SpareCharSetting instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SpareCharSetting)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SpareCharSetting), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SpareCharSetting Read(noblesse.Packet.SpareCharSetting instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SpareCharSetting.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SpareCharSetting.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SpareCharSetting.Ack), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.source_slot;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.dest_slot;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.group_idx;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SpareCharSetting.Ack Read(noblesse.Packet.SpareCharSetting.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Ack(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Ack(), dest);
      instance.source_slot = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Ack(), dest);
      instance.dest_slot = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Ack(), dest);
      instance.group_idx = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.SpareCharSetting.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.SpareCharSetting.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.SpareCharSetting.Req), instance.GetType());
    {
      int value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Define.DungeonMode value = instance.mode;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.DungeonMode.NONE_MODE: ProtoWriter.WriteInt32(0, dest); break;
      case noblesse.Define.DungeonMode.STORY_MODE: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.DungeonMode.PVP_MODE: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.DungeonMode.DAILY_MODE: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.DungeonMode.TOWER_MODE: ProtoWriter.WriteInt32(4, dest); break;
      case noblesse.Define.DungeonMode.WAVE_MODE: ProtoWriter.WriteInt32(5, dest); break;
      case noblesse.Define.DungeonMode.SECRET_MODE: ProtoWriter.WriteInt32(6, dest); break;
      case noblesse.Define.DungeonMode.RAID_MODE: ProtoWriter.WriteInt32(7, dest); break;
      case noblesse.Define.DungeonMode.CHAOS_MODE: ProtoWriter.WriteInt32(8, dest); break;
      case noblesse.Define.DungeonMode.GUILD_BATTLE_MODE: ProtoWriter.WriteInt32(9, dest); break;
      case noblesse.Define.DungeonMode.POWER_WARFARE_MODE: ProtoWriter.WriteInt32(10, dest); break;
      case noblesse.Define.DungeonMode.WORLD_BOSS_MODE: ProtoWriter.WriteInt32(11, dest); break;
      case noblesse.Define.DungeonMode.GOLD_MODE: ProtoWriter.WriteInt32(12, dest); break;
      case noblesse.Define.DungeonMode.BERRY_MODE: ProtoWriter.WriteInt32(13, dest); break;
      case noblesse.Define.DungeonMode.ELITE_TUTORIAL_MODE: ProtoWriter.WriteInt32(14, dest); break;
      case noblesse.Define.DungeonMode.HELL_MODE: ProtoWriter.WriteInt32(15, dest); break;
      case noblesse.Define.DungeonMode.TRIAL_MODE: ProtoWriter.WriteInt32(16, dest); break;
      case noblesse.Define.DungeonMode.TRIAL_GLACIESSS_MODE: ProtoWriter.WriteInt32(17, dest); break;
      case noblesse.Define.DungeonMode.PROMOTION_MODE: ProtoWriter.WriteInt32(18, dest); break;
      case noblesse.Define.DungeonMode.EVENT_MODE: ProtoWriter.WriteInt32(20, dest); break;
      case noblesse.Define.DungeonMode.REVENGE_MODE: ProtoWriter.WriteInt32(100, dest); break;
      case noblesse.Define.DungeonMode.ADVENTURE_MODE: ProtoWriter.WriteInt32(200, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.source_slot;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.dest_slot;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.SpareCharSetting.Req Read(noblesse.Packet.SpareCharSetting.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Req(), dest);
      instance.type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 0: instance.mode = noblesse.Define.DungeonMode.NONE_MODE; break;
        case 1: instance.mode = noblesse.Define.DungeonMode.STORY_MODE; break;
        case 2: instance.mode = noblesse.Define.DungeonMode.PVP_MODE; break;
        case 3: instance.mode = noblesse.Define.DungeonMode.DAILY_MODE; break;
        case 4: instance.mode = noblesse.Define.DungeonMode.TOWER_MODE; break;
        case 5: instance.mode = noblesse.Define.DungeonMode.WAVE_MODE; break;
        case 6: instance.mode = noblesse.Define.DungeonMode.SECRET_MODE; break;
        case 7: instance.mode = noblesse.Define.DungeonMode.RAID_MODE; break;
        case 8: instance.mode = noblesse.Define.DungeonMode.CHAOS_MODE; break;
        case 9: instance.mode = noblesse.Define.DungeonMode.GUILD_BATTLE_MODE; break;
        case 10: instance.mode = noblesse.Define.DungeonMode.POWER_WARFARE_MODE; break;
        case 11: instance.mode = noblesse.Define.DungeonMode.WORLD_BOSS_MODE; break;
        case 12: instance.mode = noblesse.Define.DungeonMode.GOLD_MODE; break;
        case 13: instance.mode = noblesse.Define.DungeonMode.BERRY_MODE; break;
        case 14: instance.mode = noblesse.Define.DungeonMode.ELITE_TUTORIAL_MODE; break;
        case 15: instance.mode = noblesse.Define.DungeonMode.HELL_MODE; break;
        case 16: instance.mode = noblesse.Define.DungeonMode.TRIAL_MODE; break;
        case 17: instance.mode = noblesse.Define.DungeonMode.TRIAL_GLACIESSS_MODE; break;
        case 18: instance.mode = noblesse.Define.DungeonMode.PROMOTION_MODE; break;
        case 20: instance.mode = noblesse.Define.DungeonMode.EVENT_MODE; break;
        case 100: instance.mode = noblesse.Define.DungeonMode.REVENGE_MODE; break;
        case 200: instance.mode = noblesse.Define.DungeonMode.ADVENTURE_MODE; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.DungeonMode), tmp); break;
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Req(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Req(), dest);
      instance.source_slot = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Req(), dest);
      instance.dest_slot = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.SpareCharSetting.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleEnd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleEnd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleEnd Read(noblesse.Packet.StaminaBattleEnd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleEnd.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleEnd.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleEnd.Ack), instance.GetType());
    {
      int value = instance.honor_point;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.cur_rank;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_point;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleEnd.Ack Read(noblesse.Packet.StaminaBattleEnd.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Ack(), dest);
      instance.honor_point = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Ack(), dest);
      instance.cur_rank = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Ack(), dest);
      instance.battle_point = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleEnd.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleEnd.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleEnd.Req), instance.GetType());
    {
      int value = instance.round_win;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleEnd.Req Read(noblesse.Packet.StaminaBattleEnd.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Req(), dest);
      instance.round_win = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleEnd.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleInfo Read(noblesse.Packet.StaminaBattleInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleInfo.Ack), instance.GetType());
    {
      List<noblesse.Packet.StaminaBattleInfo.Ack.BattleLog> values = instance.battle_log;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.StaminaBattleInfo.Ack.BattleLog value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.my_rank;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_start_rank;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.win_cnt;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.lose_cnt;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_point;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.target_nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.target_level;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_point;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_rank;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.target_leader_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      noblesse.Common.GuildBattleTeam value = instance.target_team;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PlayerskillInfo value = values[i];
        ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleInfo.Ack Read(noblesse.Packet.StaminaBattleInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      {
        List<noblesse.Packet.StaminaBattleInfo.Ack.BattleLog> values = instance.battle_log;
        if(values == null) values = new List<noblesse.Packet.StaminaBattleInfo.Ack.BattleLog>();
        do {
          noblesse.Packet.StaminaBattleInfo.Ack.BattleLog tmp = default(noblesse.Packet.StaminaBattleInfo.Ack.BattleLog);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.my_rank = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.battle_start_rank = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.win_cnt = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.lose_cnt = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.battle_point = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.target_nick_name = dest.ReadString();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.target_level = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.target_point = dest.ReadInt32();
      break;
    case 10:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      instance.target_rank = dest.ReadInt32();
      break;
    case 11:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.target_leader_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_leader_info = obj;
      }
      break;
    case 12:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      {
        noblesse.Common.GuildBattleTeam obj = instance.target_team;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.target_team = obj;
      }
      break;
    case 13:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      {
        List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
        if(values == null) values = new List<noblesse.Common.PlayerskillInfo>();
        do {
          noblesse.Common.PlayerskillInfo tmp = default(noblesse.Common.PlayerskillInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleInfo.Ack.BattleLog instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleInfo.Ack.BattleLog)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleInfo.Ack.BattleLog), instance.GetType());
    {
      string value = instance.nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_point;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.win_cnt;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleInfo.Ack.BattleLog Read(noblesse.Packet.StaminaBattleInfo.Ack.BattleLog instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack.BattleLog(), dest);
      instance.nick_name = dest.ReadString();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack.BattleLog(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack.BattleLog(), dest);
      instance.battle_point = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack.BattleLog(), dest);
      instance.win_cnt = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack.BattleLog(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleInfo.Ack.BattleLog(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleRank), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleRank Read(noblesse.Packet.StaminaBattleRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleRank.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleRank.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleRank.Ack), instance.GetType());
    {
      List<noblesse.Common.PVPListInfo> values = instance.rank_info;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PVPListInfo value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleRank.Ack Read(noblesse.Packet.StaminaBattleRank.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleRank.Ack(), dest);
      {
        List<noblesse.Common.PVPListInfo> values = instance.rank_info;
        if(values == null) values = new List<noblesse.Common.PVPListInfo>();
        do {
          noblesse.Common.PVPListInfo tmp = default(noblesse.Common.PVPListInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleRank.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleRank.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleReMatch instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleReMatch)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleReMatch), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.StaminaBattleReMatch Read(noblesse.Packet.StaminaBattleReMatch instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleReMatch(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.StaminaBattleReMatch(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.StaminaBattleReMatch.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.StaminaBattleReMatch.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.StaminaBattleReMatch.Ack), instance.GetType());
    {
      int value = instance.my_rank;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.battle_start_rank;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.target_nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.target_level;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_point;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.target_rank;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.ItemInfo value = instance.target_leader_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      noblesse.Common.GuildBattleTeam value = instance.target_team;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      List<noblesse.Common.PlayerskillInfo> values = instance.target_skill_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.PlayerskillInfo value = values[i];
        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.use_cash;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WaveRankingList Read(noblesse.Packet.WaveRankingList instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WaveRankingList.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WaveRankingList.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveRankingList.Ack), instance.GetType());
    {
      List<noblesse.Packet.WaveRankingList.Ack.WaveRank> values = instance.wave_rank;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.WaveRankingList.Ack.WaveRank value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WaveRankingList.Ack Read(noblesse.Packet.WaveRankingList.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack(), dest);
      {
        List<noblesse.Packet.WaveRankingList.Ack.WaveRank> values = instance.wave_rank;
        if(values == null) values = new List<noblesse.Packet.WaveRankingList.Ack.WaveRank>();
        do {
          noblesse.Packet.WaveRankingList.Ack.WaveRank tmp = default(noblesse.Packet.WaveRankingList.Ack.WaveRank);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WaveRankingList.Ack.WaveRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WaveRankingList.Ack.WaveRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveRankingList.Ack.WaveRank), instance.GetType());
    {
      int value = instance.rank;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.user_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.nick_name;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.WaveInfo value = instance.wave_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      noblesse.Common.ItemInfo value = instance.leader_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      int value = instance.ferocious_battlefield_grade;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WaveRankingList.Ack.WaveRank Read(noblesse.Packet.WaveRankingList.Ack.WaveRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      instance.rank = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      instance.user_id = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      instance.nick_name = dest.ReadString();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      {
        noblesse.Common.WaveInfo obj = instance.wave_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.wave_info = obj;
      }
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      {
        noblesse.Common.ItemInfo obj = instance.leader_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.leader_info = obj;
      }
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      instance.ferocious_battlefield_grade = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Ack.WaveRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WaveRankingList.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WaveRankingList.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveRankingList.Req), instance.GetType());
    {
      int value = instance.type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.page;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WaveRankingList.Req Read(noblesse.Packet.WaveRankingList.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Req(), dest);
      instance.type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Req(), dest);
      instance.page = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankingList.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WaveRankReward instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WaveRankReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveRankReward), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WaveRankReward Read(noblesse.Packet.WaveRankReward instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankReward(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankReward(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WaveRankReward.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WaveRankReward.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveRankReward.Ack), instance.GetType());
    {
      int value = instance.reward_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WaveRankReward.Ack Read(noblesse.Packet.WaveRankReward.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankReward.Ack(), dest);
      instance.reward_index = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankReward.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WaveRankReward.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WithDrawUser instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WithDrawUser)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WithDrawUser), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WithDrawUser Read(noblesse.Packet.WithDrawUser instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WithDrawUser(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WithDrawUser(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WithDrawUser.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WithDrawUser.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WithDrawUser.Req), instance.GetType());
    {
      int value = instance.account_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      string value = instance.user_token;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WithDrawUser.Req Read(noblesse.Packet.WithDrawUser.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WithDrawUser.Req(), dest);
      instance.account_type = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WithDrawUser.Req(), dest);
      instance.user_token = dest.ReadString();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WithDrawUser.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WithDrawUser.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossCombatEnd instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossCombatEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossCombatEnd), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossCombatEnd Read(noblesse.Packet.WorldBossCombatEnd instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossCombatEnd.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossCombatEnd.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossCombatEnd.Ack), instance.GetType());
    {
      noblesse.Define.WorldBossType value = instance.world_boss_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS: ProtoWriter.WriteInt32(4, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      int value = instance.honor_point;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.world_coin;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.dungeon_progress;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.dungeon_score;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.dungeon_clear_count;
      if(value != 0) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      long value = instance.boss_acc_damage;
      if(value != 0L) {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt64(value, dest);
      }
    }
    {
      int value = instance.worldboss_level;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossCombatEnd.Ack Read(noblesse.Packet.WorldBossCombatEnd.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 1: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT; break;
        case 2: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT; break;
        case 3: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL; break;
        case 4: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.WorldBossType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      instance.honor_point = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      instance.world_coin = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      instance.dungeon_progress = dest.ReadInt32();
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      instance.dungeon_score = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      instance.dungeon_clear_count = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      instance.boss_acc_damage = dest.ReadInt64();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      instance.worldboss_level = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossCombatEnd.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossCombatEnd.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossCombatEnd.Req), instance.GetType());
    {
      bool value = instance.clear_status;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(value, dest);
    }
    {
      noblesse.Define.WorldBossType value = instance.world_boss_type;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS: ProtoWriter.WriteInt32(4, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      ulong value = instance.damage;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt64(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossCombatEnd.Req Read(noblesse.Packet.WorldBossCombatEnd.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Req(), dest);
      instance.clear_status = dest.ReadBoolean();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 1: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT; break;
        case 2: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT; break;
        case 3: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL; break;
        case 4: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.WorldBossType), tmp); break;
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Req(), dest);
      instance.damage = dest.ReadUInt64();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatEnd.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossCombatStart instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossCombatStart)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossCombatStart), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossCombatStart Read(noblesse.Packet.WorldBossCombatStart instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossCombatStart.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossCombatStart.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossCombatStart.Ack), instance.GetType());
    {
      noblesse.Define.WorldBossType value = instance.world_boss_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS: ProtoWriter.WriteInt32(4, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      long value = instance.hp;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.world_ticket;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossCombatStart.Ack Read(noblesse.Packet.WorldBossCombatStart.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Ack(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 1: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT; break;
        case 2: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT; break;
        case 3: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL; break;
        case 4: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.WorldBossType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Ack(), dest);
      instance.hp = dest.ReadInt64();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Ack(), dest);
      instance.world_ticket = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossCombatStart.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossCombatStart.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossCombatStart.Req), instance.GetType());
    {
      noblesse.Define.WorldBossType value = instance.world_boss_type;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
      case noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT: ProtoWriter.WriteInt32(1, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT: ProtoWriter.WriteInt32(2, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL: ProtoWriter.WriteInt32(3, dest); break;
      case noblesse.Define.WorldBossType.WORLD_BOSS: ProtoWriter.WriteInt32(4, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    {
      List<int> values = instance.hero_group_uid_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossCombatStart.Req Read(noblesse.Packet.WorldBossCombatStart.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Req(), dest);
      {
        int tmp = dest.ReadInt32();
        switch(tmp) {
        case 1: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_DEAD_COUNT; break;
        case 2: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_TIME_LIMIT; break;
        case 3: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS_NORMAL; break;
        case 4: instance.world_boss_type = noblesse.Define.WorldBossType.WORLD_BOSS; break;
        default: dest.ThrowEnumException(typeof(noblesse.Define.WorldBossType), tmp); break;
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Req(), dest);
      {
        List<int> values = instance.hero_group_uid_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossCombatStart.Req(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossHeroUsedTime instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossHeroUsedTime)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossHeroUsedTime), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossHeroUsedTime Read(noblesse.Packet.WorldBossHeroUsedTime instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossHeroUsedTime(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossHeroUsedTime(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossHeroUsedTime.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossHeroUsedTime.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossHeroUsedTime.Ack), instance.GetType());
    {
      List<int> values = instance.used_hero_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossHeroUsedTime.Ack Read(noblesse.Packet.WorldBossHeroUsedTime.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossHeroUsedTime.Ack(), dest);
      {
        List<int> values = instance.used_hero_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossHeroUsedTime.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossHeroUsedTime.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossInfo), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossInfo Read(noblesse.Packet.WorldBossInfo instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossInfo.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossInfo.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossInfo.Ack), instance.GetType());
    {
      List<int> values = instance.dungeon_progress_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      long value = instance.boss_hp;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.level;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<int> values = instance.dungeon_score_list;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      int value = instance.dungeon_enter_count;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.boss_enter_count;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      ulong value = instance.boss_accurue_damage;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteUInt64(value, dest);
    }
    {
      int value = instance.season;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.world_ticket;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossInfo.Ack Read(noblesse.Packet.WorldBossInfo.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      {
        List<int> values = instance.dungeon_progress_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      instance.boss_hp = dest.ReadInt64();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      instance.level = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      {
        List<int> values = instance.dungeon_score_list;
        if(values == null) values = new List<int>();
        if(dest.WireType != WireType.String) {
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 5:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      instance.dungeon_enter_count = dest.ReadInt32();
      break;
    case 6:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      instance.boss_enter_count = dest.ReadInt32();
      break;
    case 7:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      instance.boss_accurue_damage = dest.ReadUInt64();
      break;
    case 8:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      instance.season = dest.ReadInt32();
      break;
    case 9:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      instance.world_ticket = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossInfo.Ack(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossRank instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossRank), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Packet.WorldBossRank Read(noblesse.Packet.WorldBossRank instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossRank(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.WorldBossRank(), dest);
    return instance;
  }
  static void Write(noblesse.Packet.WorldBossRank.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.WorldBossRank.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossRank.Ack), instance.GetType());
    {
      int value = instance.user_world_boss_rank;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      long value = instance.user_world_boss_score;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt64(value, dest);
    }
    {
      int value = instance.user_enter_count;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank> values = instance.rank_data;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank value = values[i];
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static void Write(noblesse.Protocol.name value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Protocol.name.NONE: ProtoWriter.WriteInt32(100, dest); break;
    case noblesse.Protocol.name.CHECK_VERSION: ProtoWriter.WriteInt32(101, dest); break;
    case noblesse.Protocol.name.CHECK_UPDATE: ProtoWriter.WriteInt32(102, dest); break;
    case noblesse.Protocol.name.LOGIN_USER: ProtoWriter.WriteInt32(103, dest); break;
    case noblesse.Protocol.name.REGISTER_USER: ProtoWriter.WriteInt32(104, dest); break;
    case noblesse.Protocol.name.GET_USER_INFO: ProtoWriter.WriteInt32(211, dest); break;
    case noblesse.Protocol.name.GET_INVENTORY: ProtoWriter.WriteInt32(212, dest); break;
    case noblesse.Protocol.name.GET_TEAM_LIST: ProtoWriter.WriteInt32(213, dest); break;
    case noblesse.Protocol.name.COSTUME_INFO: ProtoWriter.WriteInt32(214, dest); break;
    case noblesse.Protocol.name.DATA_HERO: ProtoWriter.WriteInt32(215, dest); break;
    case noblesse.Protocol.name.DATA_BLOODSTONE: ProtoWriter.WriteInt32(216, dest); break;
    case noblesse.Protocol.name.DATA_SOULWEAPON: ProtoWriter.WriteInt32(217, dest); break;
    case noblesse.Protocol.name.DATA_PLAYERSKILL: ProtoWriter.WriteInt32(218, dest); break;
    case noblesse.Protocol.name.PURCHASE_LIST: ProtoWriter.WriteInt32(911, dest); break;
    case noblesse.Protocol.name.PURCHASE_MAKE: ProtoWriter.WriteInt32(912, dest); break;
    case noblesse.Protocol.name.PURCHASE_INFO: ProtoWriter.WriteInt32(913, dest); break;
    case noblesse.Protocol.name.PURCHASE_TAKE: ProtoWriter.WriteInt32(914, dest); break;
    case noblesse.Protocol.name.BUY_SHOP: ProtoWriter.WriteInt32(901, dest); break;
    case noblesse.Protocol.name.GET_PACKAGE_INFO: ProtoWriter.WriteInt32(902, dest); break;
    case noblesse.Protocol.name.REWARD_PACKAGE_ITEM: ProtoWriter.WriteInt32(906, dest); break;
    case noblesse.Protocol.name.PACKAGE_SHOP_LIST: ProtoWriter.WriteInt32(907, dest); break;
    case noblesse.Protocol.name.PACKAGE_TAKE_LIST: ProtoWriter.WriteInt32(908, dest); break;
    case noblesse.Protocol.name.FIND_ACCOUNT_INFO: ProtoWriter.WriteInt32(401, dest); break;
    case noblesse.Protocol.name.VISIT_USER: ProtoWriter.WriteInt32(402, dest); break;
    case noblesse.Protocol.name.PROFILE_MEMO: ProtoWriter.WriteInt32(403, dest); break;
    case noblesse.Protocol.name.GET_PROFILE_INFO: ProtoWriter.WriteInt32(404, dest); break;
    case noblesse.Protocol.name.HALL_OF_FAME: ProtoWriter.WriteInt32(405, dest); break;
    case noblesse.Protocol.name.ACCOUNT_LINK: ProtoWriter.WriteInt32(406, dest); break;
    case noblesse.Protocol.name.WITH_DRAW_USER: ProtoWriter.WriteInt32(407, dest); break;
    case noblesse.Protocol.name.CANCEL_WITH_DRAW_USER: ProtoWriter.WriteInt32(408, dest); break;
    case noblesse.Protocol.name.CHECK_GOODS_LIST: ProtoWriter.WriteInt32(409, dest); break;
    case noblesse.Protocol.name.CHANGE_NICK_NAME: ProtoWriter.WriteInt32(410, dest); break;
    case noblesse.Protocol.name.ADD_PLAYER_SKILL: ProtoWriter.WriteInt32(411, dest); break;
    case noblesse.Protocol.name.CHANGE_PLAYER_SKILL: ProtoWriter.WriteInt32(412, dest); break;
    case noblesse.Protocol.name.INVEN_EXTEND: ProtoWriter.WriteInt32(413, dest); break;
    case noblesse.Protocol.name.PLAYERSKILL_ENHANCE: ProtoWriter.WriteInt32(414, dest); break;
    case noblesse.Protocol.name.GET_POST_ITEM: ProtoWriter.WriteInt32(221, dest); break;
    case noblesse.Protocol.name.GET_POST_LIST: ProtoWriter.WriteInt32(222, dest); break;
    case noblesse.Protocol.name.GET_POST_CHOICE_ITEM: ProtoWriter.WriteInt32(223, dest); break;
    case noblesse.Protocol.name.GET_POST_IMPROVE_ITEM: ProtoWriter.WriteInt32(224, dest); break;
    case noblesse.Protocol.name.GET_EVENT_LIST: ProtoWriter.WriteInt32(231, dest); break;
    case noblesse.Protocol.name.EVENT_LOGIN_ATTEND: ProtoWriter.WriteInt32(232, dest); break;
    case noblesse.Protocol.name.EVENT_QUEST_LIST: ProtoWriter.WriteInt32(233, dest); break;
    case noblesse.Protocol.name.EVENT_QUEST_REWARD: ProtoWriter.WriteInt32(234, dest); break;
    case noblesse.Protocol.name.GET_QUEST_LIST: ProtoWriter.WriteInt32(241, dest); break;
    case noblesse.Protocol.name.QUEST_REWARD: ProtoWriter.WriteInt32(242, dest); break;
    case noblesse.Protocol.name.ACCESS_REWARD: ProtoWriter.WriteInt32(243, dest); break;
    case noblesse.Protocol.name.ATTEND_REWARD: ProtoWriter.WriteInt32(244, dest); break;
    case noblesse.Protocol.name.PUSH_ITEM_REWARD: ProtoWriter.WriteInt32(245, dest); break;
    case noblesse.Protocol.name.COLLECTION_LIST: ProtoWriter.WriteInt32(251, dest); break;
    case noblesse.Protocol.name.COLLECTION_REWARD: ProtoWriter.WriteInt32(252, dest); break;
    case noblesse.Protocol.name.SET_COLLECTION: ProtoWriter.WriteInt32(253, dest); break;
    case noblesse.Protocol.name.GET_FRIEND_LIST: ProtoWriter.WriteInt32(271, dest); break;
    case noblesse.Protocol.name.FIND_FRIEND_NAME: ProtoWriter.WriteInt32(272, dest); break;
    case noblesse.Protocol.name.FRIEND_COMMAND: ProtoWriter.WriteInt32(273, dest); break;
    case noblesse.Protocol.name.SEND_FRIEND_POINT: ProtoWriter.WriteInt32(274, dest); break;
    case noblesse.Protocol.name.GET_LAST_LOGIN_UPDATE: ProtoWriter.WriteInt32(275, dest); break;
    case noblesse.Protocol.name.HERO_COMPOSE: ProtoWriter.WriteInt32(301, dest); break;
    case noblesse.Protocol.name.HERO_ENCHANT: ProtoWriter.WriteInt32(302, dest); break;
    case noblesse.Protocol.name.HERO_EVOLUTION: ProtoWriter.WriteInt32(303, dest); break;
    case noblesse.Protocol.name.HERO_REMODELING: ProtoWriter.WriteInt32(304, dest); break;
    case noblesse.Protocol.name.HERO_SKILL_ENCHANT: ProtoWriter.WriteInt32(305, dest); break;
    case noblesse.Protocol.name.HERO_TRANSCEND: ProtoWriter.WriteInt32(306, dest); break;
    case noblesse.Protocol.name.HERO_WAKE: ProtoWriter.WriteInt32(307, dest); break;
    case noblesse.Protocol.name.TEAM_SETTING: ProtoWriter.WriteInt32(308, dest); break;
    case noblesse.Protocol.name.DELETE_TEAM_ALL: ProtoWriter.WriteInt32(309, dest); break;
    case noblesse.Protocol.name.REMODELING_CHANGE: ProtoWriter.WriteInt32(310, dest); break;
    case noblesse.Protocol.name.TRANSCENDING_LIMITS: ProtoWriter.WriteInt32(312, dest); break;
    case noblesse.Protocol.name.COMBINATION_HERO: ProtoWriter.WriteInt32(313, dest); break;
    case noblesse.Protocol.name.COMBINATION_LIST: ProtoWriter.WriteInt32(314, dest); break;
    case noblesse.Protocol.name.COSTUME_WEAR: ProtoWriter.WriteInt32(315, dest); break;
    case noblesse.Protocol.name.SET_HERO_COSTUME: ProtoWriter.WriteInt32(316, dest); break;
    case noblesse.Protocol.name.HERO_BLASON_ENCHANT: ProtoWriter.WriteInt32(317, dest); break;
    case noblesse.Protocol.name.SPARE_CHAR_SETTING: ProtoWriter.WriteInt32(318, dest); break;
    case noblesse.Protocol.name.DENIED_CHAR_SETTING: ProtoWriter.WriteInt32(319, dest); break;
    case noblesse.Protocol.name.ITEM_LOCK: ProtoWriter.WriteInt32(321, dest); break;
    case noblesse.Protocol.name.SELL_ITEM: ProtoWriter.WriteInt32(322, dest); break;
    case noblesse.Protocol.name.CHARACTER_DECOMPOSITION: ProtoWriter.WriteInt32(323, dest); break;
    case noblesse.Protocol.name.EQUIP_ITEM: ProtoWriter.WriteInt32(331, dest); break;
    case noblesse.Protocol.name.ENCHANT_EQUIP_ITEM: ProtoWriter.WriteInt32(332, dest); break;
    case noblesse.Protocol.name.EQUIP_ENCHANT_MAIN: ProtoWriter.WriteInt32(333, dest); break;
    case noblesse.Protocol.name.EQUIP_OPTION_CHANGE: ProtoWriter.WriteInt32(334, dest); break;
    case noblesse.Protocol.name.EVOLUTION_EQUIP_ITEM: ProtoWriter.WriteInt32(335, dest); break;
    case noblesse.Protocol.name.UPGRADE_SOUL_WEAPON: ProtoWriter.WriteInt32(336, dest); break;
    case noblesse.Protocol.name.COMPOSE_SOUL_WEAPON: ProtoWriter.WriteInt32(337, dest); break;
    case noblesse.Protocol.name.CONVERT_HERO_STONE: ProtoWriter.WriteInt32(338, dest); break;
    case noblesse.Protocol.name.EQUIP_ITEM_ALL_RELEASE: ProtoWriter.WriteInt32(339, dest); break;
    case noblesse.Protocol.name.USE_COUPON: ProtoWriter.WriteInt32(551, dest); break;
    case noblesse.Protocol.name.USE_FRIEND_SUMMON: ProtoWriter.WriteInt32(552, dest); break;
    case noblesse.Protocol.name.TUTORIAL_STAGE_START: ProtoWriter.WriteInt32(611, dest); break;
    case noblesse.Protocol.name.TUTORIAL_STAGE_END: ProtoWriter.WriteInt32(612, dest); break;
    case noblesse.Protocol.name.SET_TUTORIAL_LV: ProtoWriter.WriteInt32(613, dest); break;
    case noblesse.Protocol.name.START_STORY_STAGE: ProtoWriter.WriteInt32(621, dest); break;
    case noblesse.Protocol.name.END_STORY_STAGE: ProtoWriter.WriteInt32(622, dest); break;
    case noblesse.Protocol.name.CLEAR_STAGE_LIST: ProtoWriter.WriteInt32(623, dest); break;
    case noblesse.Protocol.name.STORY_STAR_REWARD: ProtoWriter.WriteInt32(624, dest); break;
    case noblesse.Protocol.name.START_DAILY_DUNGEON: ProtoWriter.WriteInt32(631, dest); break;
    case noblesse.Protocol.name.END_DAILY_DUNGEON: ProtoWriter.WriteInt32(632, dest); break;
    case noblesse.Protocol.name.START_WAVE_DUNGEON: ProtoWriter.WriteInt32(641, dest); break;
    case noblesse.Protocol.name.END_WAVE_DUNGEON: ProtoWriter.WriteInt32(642, dest); break;
    case noblesse.Protocol.name.WAKE_CHANGE: ProtoWriter.WriteInt32(643, dest); break;
    case noblesse.Protocol.name.WAVE_DUNGEON_INFO: ProtoWriter.WriteInt32(644, dest); break;
    case noblesse.Protocol.name.WAVE_DUNGEON_SAVE: ProtoWriter.WriteInt32(645, dest); break;
    case noblesse.Protocol.name.WAVE_GUAGE_REWARD: ProtoWriter.WriteInt32(646, dest); break;
    case noblesse.Protocol.name.WAVE_RANK_REWARD: ProtoWriter.WriteInt32(647, dest); break;
    case noblesse.Protocol.name.WAVE_RANKING_LIST: ProtoWriter.WriteInt32(648, dest); break;
    case noblesse.Protocol.name.START_TOWER_DUNGEON: ProtoWriter.WriteInt32(651, dest); break;
    case noblesse.Protocol.name.END_TOWER_DUNGEON: ProtoWriter.WriteInt32(652, dest); break;
    case noblesse.Protocol.name.START_SECRET_DUNGEON: ProtoWriter.WriteInt32(661, dest); break;
    case noblesse.Protocol.name.END_SECRET_DUNGEON: ProtoWriter.WriteInt32(662, dest); break;
    case noblesse.Protocol.name.SECRET_DUNGEON_LIST: ProtoWriter.WriteInt32(663, dest); break;
    case noblesse.Protocol.name.START_PVP: ProtoWriter.WriteInt32(671, dest); break;
    case noblesse.Protocol.name.END_PVP: ProtoWriter.WriteInt32(672, dest); break;
    case noblesse.Protocol.name.GET_PVP_INFO: ProtoWriter.WriteInt32(673, dest); break;
    case noblesse.Protocol.name.GET_PVP_LIST: ProtoWriter.WriteInt32(674, dest); break;
    case noblesse.Protocol.name.PVP_GUAGE_REWARD: ProtoWriter.WriteInt32(675, dest); break;
    case noblesse.Protocol.name.PVP_RANK_REWARD: ProtoWriter.WriteInt32(676, dest); break;
    case noblesse.Protocol.name.PVP_RECORD: ProtoWriter.WriteInt32(677, dest); break;
    case noblesse.Protocol.name.FRIEND_SHIP_FIGHT: ProtoWriter.WriteInt32(678, dest); break;
    case noblesse.Protocol.name.CREATE_GUILD: ProtoWriter.WriteInt32(811, dest); break;
    case noblesse.Protocol.name.GET_GUILD_INFO: ProtoWriter.WriteInt32(812, dest); break;
    case noblesse.Protocol.name.GET_GUILD_MEMBER: ProtoWriter.WriteInt32(813, dest); break;
    case noblesse.Protocol.name.CHECK_JOIN_GUILD: ProtoWriter.WriteInt32(814, dest); break;
    case noblesse.Protocol.name.FIND_GUILD_INFO: ProtoWriter.WriteInt32(815, dest); break;
    case noblesse.Protocol.name.GUILD_ACCEPT: ProtoWriter.WriteInt32(821, dest); break;
    case noblesse.Protocol.name.GUILD_ATTEND: ProtoWriter.WriteInt32(822, dest); break;
    case noblesse.Protocol.name.GUILD_CHANGE_GRADE: ProtoWriter.WriteInt32(823, dest); break;
    case noblesse.Protocol.name.GUILD_DETAIL_INFO: ProtoWriter.WriteInt32(824, dest); break;
    case noblesse.Protocol.name.GUILD_EDIT_JOIN_OPTION: ProtoWriter.WriteInt32(825, dest); break;
    case noblesse.Protocol.name.GUILD_EMBLEM_CHANGE: ProtoWriter.WriteInt32(826, dest); break;
    case noblesse.Protocol.name.GUILD_JOIN: ProtoWriter.WriteInt32(827, dest); break;
    case noblesse.Protocol.name.GUILD_LIST: ProtoWriter.WriteInt32(828, dest); break;
    case noblesse.Protocol.name.GUILD_MASTER_CHANGE: ProtoWriter.WriteInt32(829, dest); break;
    case noblesse.Protocol.name.GUILD_MSG_EDIT: ProtoWriter.WriteInt32(830, dest); break;
    case noblesse.Protocol.name.GUILD_NAME_CHANGE: ProtoWriter.WriteInt32(831, dest); break;
    case noblesse.Protocol.name.GUILD_NAME_CHECK: ProtoWriter.WriteInt32(832, dest); break;
    case noblesse.Protocol.name.GUILD_NEWS_LIST: ProtoWriter.WriteInt32(833, dest); break;
    case noblesse.Protocol.name.GUILD_NOTIFY_EDIT: ProtoWriter.WriteInt32(834, dest); break;
    case noblesse.Protocol.name.GUILD_WAIT_CANCEL: ProtoWriter.WriteInt32(835, dest); break;
    case noblesse.Protocol.name.GUILD_WITH_DRAW: ProtoWriter.WriteInt32(836, dest); break;
    case noblesse.Protocol.name.GUILD_MEMBER_KICK: ProtoWriter.WriteInt32(837, dest); break;
    case noblesse.Protocol.name.GUILD_MEMBER_MSG_EDIT: ProtoWriter.WriteInt32(838, dest); break;
    case noblesse.Protocol.name.GUILD_MEMBER_RAID_INFO: ProtoWriter.WriteInt32(839, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_ENTER: ProtoWriter.WriteInt32(851, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_END: ProtoWriter.WriteInt32(852, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_INFO: ProtoWriter.WriteInt32(853, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_RANK: ProtoWriter.WriteInt32(854, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_LOG: ProtoWriter.WriteInt32(855, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_DAILY_LOG: ProtoWriter.WriteInt32(856, dest); break;
    case noblesse.Protocol.name.GET_GUILD_BATTLE_POSITION: ProtoWriter.WriteInt32(857, dest); break;
    case noblesse.Protocol.name.SAVE_GUILD_BATTLE_POSITION: ProtoWriter.WriteInt32(858, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START: ProtoWriter.WriteInt32(861, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_END: ProtoWriter.WriteInt32(862, dest); break;
    case noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO: ProtoWriter.WriteInt32(863, dest); break;
    case noblesse.Protocol.name.GUILD_RAID_START: ProtoWriter.WriteInt32(841, dest); break;
    case noblesse.Protocol.name.GUILD_RAID_END: ProtoWriter.WriteInt32(842, dest); break;
    case noblesse.Protocol.name.GUILD_RAID_DAMAGE_RANK: ProtoWriter.WriteInt32(843, dest); break;
    case noblesse.Protocol.name.GUILD_RAID_HERO_ADD: ProtoWriter.WriteInt32(844, dest); break;
    case noblesse.Protocol.name.GUILD_RAID_HERO_REWARD: ProtoWriter.WriteInt32(845, dest); break;
    case noblesse.Protocol.name.GUILD_RAID_INFO: ProtoWriter.WriteInt32(846, dest); break;
    case noblesse.Protocol.name.GUILD_RAID_RANK: ProtoWriter.WriteInt32(847, dest); break;
    case noblesse.Protocol.name.STAMINA_BATTLE_START: ProtoWriter.WriteInt32(601, dest); break;
    case noblesse.Protocol.name.STAMINA_BATTLE_END: ProtoWriter.WriteInt32(602, dest); break;
    case noblesse.Protocol.name.STAMINA_BATTLE_INFO: ProtoWriter.WriteInt32(603, dest); break;
    case noblesse.Protocol.name.STAMINA_BATTLE_RANK: ProtoWriter.WriteInt32(604, dest); break;
    case noblesse.Protocol.name.STAMINA_BATTLE_REMATCH: ProtoWriter.WriteInt32(605, dest); break;
    case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_START: ProtoWriter.WriteInt32(681, dest); break;
    case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_END: ProtoWriter.WriteInt32(682, dest); break;
    case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_INFO: ProtoWriter.WriteInt32(683, dest); break;
    case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_RANK: ProtoWriter.WriteInt32(684, dest); break;
    case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET: ProtoWriter.WriteInt32(685, dest); break;
    case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK: ProtoWriter.WriteInt32(686, dest); break;
    case noblesse.Protocol.name.POWER_WARFARE_COMBAT_START: ProtoWriter.WriteInt32(691, dest); break;
    case noblesse.Protocol.name.POWER_WARFARE_COMBAT_END: ProtoWriter.WriteInt32(692, dest); break;
    case noblesse.Protocol.name.CHOICE_OF_POWER_WARFARE: ProtoWriter.WriteInt32(693, dest); break;
    case noblesse.Protocol.name.POWER_WARFARE_INFO: ProtoWriter.WriteInt32(694, dest); break;
    case noblesse.Protocol.name.POWER_WARFARE_RANK: ProtoWriter.WriteInt32(695, dest); break;
    case noblesse.Protocol.name.POWER_WARFARE_ZONE_INFO: ProtoWriter.WriteInt32(696, dest); break;
    case noblesse.Protocol.name.ADVENTURE_START: ProtoWriter.WriteInt32(471, dest); break;
    case noblesse.Protocol.name.ADVENTURE_END: ProtoWriter.WriteInt32(472, dest); break;
    case noblesse.Protocol.name.ADVENTURE_INFO: ProtoWriter.WriteInt32(473, dest); break;
    case noblesse.Protocol.name.WORLDBOSS_INFO: ProtoWriter.WriteInt32(431, dest); break;
    case noblesse.Protocol.name.WORLDBOSS_COMBAT_START: ProtoWriter.WriteInt32(432, dest); break;
    case noblesse.Protocol.name.WORLDBOSS_COMBAT_END: ProtoWriter.WriteInt32(433, dest); break;
    case noblesse.Protocol.name.WORLDBOSS_RANK: ProtoWriter.WriteInt32(434, dest); break;
    case noblesse.Protocol.name.WORLDBOSS_HERO_USED_TIME: ProtoWriter.WriteInt32(435, dest); break;
    case noblesse.Protocol.name.EVENT_STAGE_INFO: ProtoWriter.WriteInt32(421, dest); break;
    case noblesse.Protocol.name.EVENT_STAGE_START: ProtoWriter.WriteInt32(422, dest); break;
    case noblesse.Protocol.name.EVENT_STAGE_END: ProtoWriter.WriteInt32(423, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Protocol.name Read(noblesse.Protocol.name value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 100: return noblesse.Protocol.name.NONE;
    case 101: return noblesse.Protocol.name.CHECK_VERSION;
    case 102: return noblesse.Protocol.name.CHECK_UPDATE;
    case 103: return noblesse.Protocol.name.LOGIN_USER;
    case 104: return noblesse.Protocol.name.REGISTER_USER;
    case 211: return noblesse.Protocol.name.GET_USER_INFO;
    case 212: return noblesse.Protocol.name.GET_INVENTORY;
    case 213: return noblesse.Protocol.name.GET_TEAM_LIST;
    case 214: return noblesse.Protocol.name.COSTUME_INFO;
    case 215: return noblesse.Protocol.name.DATA_HERO;
    case 216: return noblesse.Protocol.name.DATA_BLOODSTONE;
    case 217: return noblesse.Protocol.name.DATA_SOULWEAPON;
    case 218: return noblesse.Protocol.name.DATA_PLAYERSKILL;
    case 911: return noblesse.Protocol.name.PURCHASE_LIST;
    case 912: return noblesse.Protocol.name.PURCHASE_MAKE;
    case 913: return noblesse.Protocol.name.PURCHASE_INFO;
    case 914: return noblesse.Protocol.name.PURCHASE_TAKE;
    case 901: return noblesse.Protocol.name.BUY_SHOP;
    case 902: return noblesse.Protocol.name.GET_PACKAGE_INFO;
    case 906: return noblesse.Protocol.name.REWARD_PACKAGE_ITEM;
    case 907: return noblesse.Protocol.name.PACKAGE_SHOP_LIST;
    case 908: return noblesse.Protocol.name.PACKAGE_TAKE_LIST;
    case 401: return noblesse.Protocol.name.FIND_ACCOUNT_INFO;
    case 402: return noblesse.Protocol.name.VISIT_USER;
    case 403: return noblesse.Protocol.name.PROFILE_MEMO;
    case 404: return noblesse.Protocol.name.GET_PROFILE_INFO;
    case 405: return noblesse.Protocol.name.HALL_OF_FAME;
    case 406: return noblesse.Protocol.name.ACCOUNT_LINK;
    case 407: return noblesse.Protocol.name.WITH_DRAW_USER;
    case 408: return noblesse.Protocol.name.CANCEL_WITH_DRAW_USER;
    case 409: return noblesse.Protocol.name.CHECK_GOODS_LIST;
    case 410: return noblesse.Protocol.name.CHANGE_NICK_NAME;
    case 411: return noblesse.Protocol.name.ADD_PLAYER_SKILL;
    case 412: return noblesse.Protocol.name.CHANGE_PLAYER_SKILL;
    case 413: return noblesse.Protocol.name.INVEN_EXTEND;
    case 414: return noblesse.Protocol.name.PLAYERSKILL_ENHANCE;
    case 221: return noblesse.Protocol.name.GET_POST_ITEM;
    case 222: return noblesse.Protocol.name.GET_POST_LIST;
    case 223: return noblesse.Protocol.name.GET_POST_CHOICE_ITEM;
    case 224: return noblesse.Protocol.name.GET_POST_IMPROVE_ITEM;
    case 231: return noblesse.Protocol.name.GET_EVENT_LIST;
    case 232: return noblesse.Protocol.name.EVENT_LOGIN_ATTEND;
    case 233: return noblesse.Protocol.name.EVENT_QUEST_LIST;
    case 234: return noblesse.Protocol.name.EVENT_QUEST_REWARD;
    case 241: return noblesse.Protocol.name.GET_QUEST_LIST;
    case 242: return noblesse.Protocol.name.QUEST_REWARD;
    case 243: return noblesse.Protocol.name.ACCESS_REWARD;
    case 244: return noblesse.Protocol.name.ATTEND_REWARD;
    case 245: return noblesse.Protocol.name.PUSH_ITEM_REWARD;
    case 251: return noblesse.Protocol.name.COLLECTION_LIST;
    case 252: return noblesse.Protocol.name.COLLECTION_REWARD;
    case 253: return noblesse.Protocol.name.SET_COLLECTION;
    case 271: return noblesse.Protocol.name.GET_FRIEND_LIST;
    case 272: return noblesse.Protocol.name.FIND_FRIEND_NAME;
    case 273: return noblesse.Protocol.name.FRIEND_COMMAND;
    case 274: return noblesse.Protocol.name.SEND_FRIEND_POINT;
    case 275: return noblesse.Protocol.name.GET_LAST_LOGIN_UPDATE;
    case 301: return noblesse.Protocol.name.HERO_COMPOSE;
    case 302: return noblesse.Protocol.name.HERO_ENCHANT;
    case 303: return noblesse.Protocol.name.HERO_EVOLUTION;
    case 304: return noblesse.Protocol.name.HERO_REMODELING;
    case 305: return noblesse.Protocol.name.HERO_SKILL_ENCHANT;
    case 306: return noblesse.Protocol.name.HERO_TRANSCEND;
    case 307: return noblesse.Protocol.name.HERO_WAKE;
    case 308: return noblesse.Protocol.name.TEAM_SETTING;
    case 309: return noblesse.Protocol.name.DELETE_TEAM_ALL;
    case 310: return noblesse.Protocol.name.REMODELING_CHANGE;
    case 312: return noblesse.Protocol.name.TRANSCENDING_LIMITS;
    case 313: return noblesse.Protocol.name.COMBINATION_HERO;
    case 314: return noblesse.Protocol.name.COMBINATION_LIST;
    case 315: return noblesse.Protocol.name.COSTUME_WEAR;
    case 316: return noblesse.Protocol.name.SET_HERO_COSTUME;
    case 317: return noblesse.Protocol.name.HERO_BLASON_ENCHANT;
    case 318: return noblesse.Protocol.name.SPARE_CHAR_SETTING;
    case 319: return noblesse.Protocol.name.DENIED_CHAR_SETTING;
    case 321: return noblesse.Protocol.name.ITEM_LOCK;
    case 322: return noblesse.Protocol.name.SELL_ITEM;
    case 323: return noblesse.Protocol.name.CHARACTER_DECOMPOSITION;
    case 331: return noblesse.Protocol.name.EQUIP_ITEM;
    case 332: return noblesse.Protocol.name.ENCHANT_EQUIP_ITEM;
    case 333: return noblesse.Protocol.name.EQUIP_ENCHANT_MAIN;
    case 334: return noblesse.Protocol.name.EQUIP_OPTION_CHANGE;
    case 335: return noblesse.Protocol.name.EVOLUTION_EQUIP_ITEM;
    case 336: return noblesse.Protocol.name.UPGRADE_SOUL_WEAPON;
    case 337: return noblesse.Protocol.name.COMPOSE_SOUL_WEAPON;
    case 338: return noblesse.Protocol.name.CONVERT_HERO_STONE;
    case 339: return noblesse.Protocol.name.EQUIP_ITEM_ALL_RELEASE;
    case 551: return noblesse.Protocol.name.USE_COUPON;
    case 552: return noblesse.Protocol.name.USE_FRIEND_SUMMON;
    case 611: return noblesse.Protocol.name.TUTORIAL_STAGE_START;
    case 612: return noblesse.Protocol.name.TUTORIAL_STAGE_END;
    case 613: return noblesse.Protocol.name.SET_TUTORIAL_LV;
    case 621: return noblesse.Protocol.name.START_STORY_STAGE;
    case 622: return noblesse.Protocol.name.END_STORY_STAGE;
    case 623: return noblesse.Protocol.name.CLEAR_STAGE_LIST;
    case 624: return noblesse.Protocol.name.STORY_STAR_REWARD;
    case 631: return noblesse.Protocol.name.START_DAILY_DUNGEON;
    case 632: return noblesse.Protocol.name.END_DAILY_DUNGEON;
    case 641: return noblesse.Protocol.name.START_WAVE_DUNGEON;
    case 642: return noblesse.Protocol.name.END_WAVE_DUNGEON;
    case 643: return noblesse.Protocol.name.WAKE_CHANGE;
    case 644: return noblesse.Protocol.name.WAVE_DUNGEON_INFO;
    case 645: return noblesse.Protocol.name.WAVE_DUNGEON_SAVE;
    case 646: return noblesse.Protocol.name.WAVE_GUAGE_REWARD;
    case 647: return noblesse.Protocol.name.WAVE_RANK_REWARD;
    case 648: return noblesse.Protocol.name.WAVE_RANKING_LIST;
    case 651: return noblesse.Protocol.name.START_TOWER_DUNGEON;
    case 652: return noblesse.Protocol.name.END_TOWER_DUNGEON;
    case 661: return noblesse.Protocol.name.START_SECRET_DUNGEON;
    case 662: return noblesse.Protocol.name.END_SECRET_DUNGEON;
    case 663: return noblesse.Protocol.name.SECRET_DUNGEON_LIST;
    case 671: return noblesse.Protocol.name.START_PVP;
    case 672: return noblesse.Protocol.name.END_PVP;
    case 673: return noblesse.Protocol.name.GET_PVP_INFO;
    case 674: return noblesse.Protocol.name.GET_PVP_LIST;
    case 675: return noblesse.Protocol.name.PVP_GUAGE_REWARD;
    case 676: return noblesse.Protocol.name.PVP_RANK_REWARD;
    case 677: return noblesse.Protocol.name.PVP_RECORD;
    case 678: return noblesse.Protocol.name.FRIEND_SHIP_FIGHT;
    case 811: return noblesse.Protocol.name.CREATE_GUILD;
    case 812: return noblesse.Protocol.name.GET_GUILD_INFO;
    case 813: return noblesse.Protocol.name.GET_GUILD_MEMBER;
    case 814: return noblesse.Protocol.name.CHECK_JOIN_GUILD;
    case 815: return noblesse.Protocol.name.FIND_GUILD_INFO;
    case 821: return noblesse.Protocol.name.GUILD_ACCEPT;
    case 822: return noblesse.Protocol.name.GUILD_ATTEND;
    case 823: return noblesse.Protocol.name.GUILD_CHANGE_GRADE;
    case 824: return noblesse.Protocol.name.GUILD_DETAIL_INFO;
    case 825: return noblesse.Protocol.name.GUILD_EDIT_JOIN_OPTION;
    case 826: return noblesse.Protocol.name.GUILD_EMBLEM_CHANGE;
    case 827: return noblesse.Protocol.name.GUILD_JOIN;
    case 828: return noblesse.Protocol.name.GUILD_LIST;
    case 829: return noblesse.Protocol.name.GUILD_MASTER_CHANGE;
    case 830: return noblesse.Protocol.name.GUILD_MSG_EDIT;
    case 831: return noblesse.Protocol.name.GUILD_NAME_CHANGE;
    case 832: return noblesse.Protocol.name.GUILD_NAME_CHECK;
    case 833: return noblesse.Protocol.name.GUILD_NEWS_LIST;
    case 834: return noblesse.Protocol.name.GUILD_NOTIFY_EDIT;
    case 835: return noblesse.Protocol.name.GUILD_WAIT_CANCEL;
    case 836: return noblesse.Protocol.name.GUILD_WITH_DRAW;
    case 837: return noblesse.Protocol.name.GUILD_MEMBER_KICK;
    case 838: return noblesse.Protocol.name.GUILD_MEMBER_MSG_EDIT;
    case 839: return noblesse.Protocol.name.GUILD_MEMBER_RAID_INFO;
    case 851: return noblesse.Protocol.name.GUILD_BATTLE_ENTER;
    case 852: return noblesse.Protocol.name.GUILD_BATTLE_END;
    case 853: return noblesse.Protocol.name.GUILD_BATTLE_INFO;
    case 854: return noblesse.Protocol.name.GUILD_BATTLE_RANK;
    case 855: return noblesse.Protocol.name.GUILD_BATTLE_LOG;
    case 856: return noblesse.Protocol.name.GUILD_BATTLE_DAILY_LOG;
    case 857: return noblesse.Protocol.name.GET_GUILD_BATTLE_POSITION;
    case 858: return noblesse.Protocol.name.SAVE_GUILD_BATTLE_POSITION;
    case 861: return noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START;
    case 862: return noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_END;
    case 863: return noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO;
    case 841: return noblesse.Protocol.name.GUILD_RAID_START;
    case 842: return noblesse.Protocol.name.GUILD_RAID_END;
    case 843: return noblesse.Protocol.name.GUILD_RAID_DAMAGE_RANK;
    case 844: return noblesse.Protocol.name.GUILD_RAID_HERO_ADD;
    case 845: return noblesse.Protocol.name.GUILD_RAID_HERO_REWARD;
    case 846: return noblesse.Protocol.name.GUILD_RAID_INFO;
    case 847: return noblesse.Protocol.name.GUILD_RAID_RANK;
    case 601: return noblesse.Protocol.name.STAMINA_BATTLE_START;
    case 602: return noblesse.Protocol.name.STAMINA_BATTLE_END;
    case 603: return noblesse.Protocol.name.STAMINA_BATTLE_INFO;
    case 604: return noblesse.Protocol.name.STAMINA_BATTLE_RANK;
    case 605: return noblesse.Protocol.name.STAMINA_BATTLE_REMATCH;
    case 681: return noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_START;
    case 682: return noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_END;
    case 683: return noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_INFO;
    case 684: return noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_RANK;
    case 685: return noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET;
    case 686: return noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK;
    case 691: return noblesse.Protocol.name.POWER_WARFARE_COMBAT_START;
    case 692: return noblesse.Protocol.name.POWER_WARFARE_COMBAT_END;
    case 693: return noblesse.Protocol.name.CHOICE_OF_POWER_WARFARE;
    case 694: return noblesse.Protocol.name.POWER_WARFARE_INFO;
    case 695: return noblesse.Protocol.name.POWER_WARFARE_RANK;
    case 696: return noblesse.Protocol.name.POWER_WARFARE_ZONE_INFO;
    case 471: return noblesse.Protocol.name.ADVENTURE_START;
    case 472: return noblesse.Protocol.name.ADVENTURE_END;
    case 473: return noblesse.Protocol.name.ADVENTURE_INFO;
    case 431: return noblesse.Protocol.name.WORLDBOSS_INFO;
    case 432: return noblesse.Protocol.name.WORLDBOSS_COMBAT_START;
    case 433: return noblesse.Protocol.name.WORLDBOSS_COMBAT_END;
    case 434: return noblesse.Protocol.name.WORLDBOSS_RANK;
    case 435: return noblesse.Protocol.name.WORLDBOSS_HERO_USED_TIME;
    case 421: return noblesse.Protocol.name.EVENT_STAGE_INFO;
    case 422: return noblesse.Protocol.name.EVENT_STAGE_START;
    case 423: return noblesse.Protocol.name.EVENT_STAGE_END;
    default: dest.ThrowEnumException(typeof(noblesse.Protocol.name), tmp); return default(noblesse.Protocol.name);
    }
  }
  static noblesse.Result.tag Read(noblesse.Result.tag value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 0: return noblesse.Result.tag.SUCCESS;
    case 9999: return noblesse.Result.tag.FAILURE;
    case 1000: return noblesse.Result.tag.DB_DATA_NOT_FOUND;
    case 1001: return noblesse.Result.tag.DB_EMPTY_USER;
    case 1002: return noblesse.Result.tag.DB_EMPTY_SUB_MATERIAL;
    case 1003: return noblesse.Result.tag.DB_EMPTY_GUILD;
    case 1004: return noblesse.Result.tag.DB_EMPTY_HERO;
    case 1005: return noblesse.Result.tag.DATA_NOT_FOUND;
    case 1006: return noblesse.Result.tag.DATA_HERO_NOT_FOUND;
    case 1007: return noblesse.Result.tag.DATA_SPARE_NOT_FOUND;
    case 1008: return noblesse.Result.tag.DATA_DENIED_NOT_FOUND;
    case 1009: return noblesse.Result.tag.DATA_INVALID_TYPE;
    case 1010: return noblesse.Result.tag.DATA_INVALID_IDX;
    case 1011: return noblesse.Result.tag.DATA_MATERIAL_INVALID_IDX;
    case 1012: return noblesse.Result.tag.DATA_MATERIAL_COUNT_INVALID;
    case 1013: return noblesse.Result.tag.DATA_PROP_INVALID;
    case 1014: return noblesse.Result.tag.DATA_DUPLICATED_IDX;
    case 1015: return noblesse.Result.tag.DATA_RANGE_OUT;
    case 1016: return noblesse.Result.tag.NOW_SEASON_NOT_FOUND;
    case 1017: return noblesse.Result.tag.SESSION_EXPIRED;
    case 1018: return noblesse.Result.tag.FIELD_MISSING;
    case 1019: return noblesse.Result.tag.USER_NOT_FOUND;
    case 1020: return noblesse.Result.tag.USER_BLOCKED;
    case 1021: return noblesse.Result.tag.USER_WITHDRAW;
    case 1022: return noblesse.Result.tag.EXIST_NICKNAME_TOKEN;
    case 1023: return noblesse.Result.tag.USER_INVALID;
    case 1024: return noblesse.Result.tag.ITEM_INVALID;
    case 1025: return noblesse.Result.tag.INVALID_RESOURCE;
    case 1026: return noblesse.Result.tag.VERSION_CHECK_FAIL;
    case 2001: return noblesse.Result.tag.SOUL_FRAGMENT_LACK;
    case 2002: return noblesse.Result.tag.POWER_WARFARE_BLASON_LACK;
    case 2003: return noblesse.Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK;
    case 2004: return noblesse.Result.tag.ENERGY_LACK;
    case 2005: return noblesse.Result.tag.MONEY_LACK;
    case 2006: return noblesse.Result.tag.ITEM_COUNT_LACK;
    case 2007: return noblesse.Result.tag.TICKET_LACK;
    case 2008: return noblesse.Result.tag.CASH_LACK;
    case 2009: return noblesse.Result.tag.LOW_LEVEL;
    case 2010: return noblesse.Result.tag.FRIEND_POINT_LACK;
    case 2011: return noblesse.Result.tag.MILEAGE_LACK;
    case 2012: return noblesse.Result.tag.SKILL_SCROLL_LACK;
    case 2013: return noblesse.Result.tag.HONOR_POINT_LACK;
    case 2014: return noblesse.Result.tag.GUILD_COIN_LACK;
    case 2015: return noblesse.Result.tag.EVENT_COIN_LACK;
    case 2016: return noblesse.Result.tag.WORLD_COIN_LACK;
    case 3001: return noblesse.Result.tag.PLAYERSKILL_LEVEL_MAX;
    case 3002: return noblesse.Result.tag.MAX_ENCHANT;
    case 3003: return noblesse.Result.tag.MAX_TRANSCEND;
    case 3099: return noblesse.Result.tag.MAX_TRANSCENDING_LIMITS;
    case 3004: return noblesse.Result.tag.HERO_GRADE_LACK;
    case 3005: return noblesse.Result.tag.MAX_BLASON_ENCHANT;
    case 3006: return noblesse.Result.tag.POWER_WARFARE_MATCHING_TIME;
    case 3007: return noblesse.Result.tag.GUILD_MATER_WITH_DRAW_FAUILED;
    case 3008: return noblesse.Result.tag.EVENT_STAGE_ENTER_OVER;
    case 3009: return noblesse.Result.tag.DENIED_LIST_ERROR;
    case 3010: return noblesse.Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM;
    case 3011: return noblesse.Result.tag.EXIST_TEAM_HERO;
    case 3012: return noblesse.Result.tag.DELETE_LEADER_ERROR;
    case 3013: return noblesse.Result.tag.TEAM_SLOT_INVALID;
    case 3014: return noblesse.Result.tag.LAST_PLAY_MODE_NOT_MATCH;
    case 3082: return noblesse.Result.tag.LAST_PLAY_ID_NOT_MATCH;
    case 3015: return noblesse.Result.tag.EXIST_TEAM_GROUP;
    case 3016: return noblesse.Result.tag.TEAM_INVALID;
    case 3017: return noblesse.Result.tag.PREVIOUS_STAGE_ERROR;
    case 3018: return noblesse.Result.tag.ATTACH_TEAM_HERO;
    case 3019: return noblesse.Result.tag.LOCK_ITEM;
    case 3020: return noblesse.Result.tag.BIRTH_ERROR;
    case 3021: return noblesse.Result.tag.GRADE_ERROR;
    case 3022: return noblesse.Result.tag.LEVEL_ERROR;
    case 3023: return noblesse.Result.tag.ENCHANT_ERROR;
    case 3024: return noblesse.Result.tag.MATERIAL_ERROR;
    case 3025: return noblesse.Result.tag.IMPROVE_GROUP_LEVEL_ERROR;
    case 3026: return noblesse.Result.tag.EQUIP_SLOT_TYPE_ERROR;
    case 3027: return noblesse.Result.tag.EMPTY_EQUIP_ITEM;
    case 3028: return noblesse.Result.tag.INVEN_MAX;
    case 3029: return noblesse.Result.tag.GET_POAST_ITEM_ALL_ERROR;
    case 3030: return noblesse.Result.tag.POST_TYPE_ITEM_ERROR;
    case 3031: return noblesse.Result.tag.END_SECRET_DUNGEON;
    case 3032: return noblesse.Result.tag.SECRET_DUNGEON_ID_FAIL;
    case 3033: return noblesse.Result.tag.PVP_MATCH_NOT_USER;
    case 3034: return noblesse.Result.tag.FREE_TIME_ERROR;
    case 3035: return noblesse.Result.tag.DUPLICATION_REWARD;
    case 3036: return noblesse.Result.tag.QUEST_ACTION_LACK;
    case 3037: return noblesse.Result.tag.INVALID_COUPON;
    case 3038: return noblesse.Result.tag.SAME_COUOPN_GROUP;
    case 3039: return noblesse.Result.tag.TUTORIAL_ERROR;
    case 3040: return noblesse.Result.tag.EXTEND_INVEN_MAX;
    case 3041: return noblesse.Result.tag.STORY_STAR_LACK;
    case 3042: return noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX;
    case 3043: return noblesse.Result.tag.EVENT_ATTEND_NOT_OPEN;
    case 3044: return noblesse.Result.tag.PREVIOUS_INDEX_ERROR;
    case 3045: return noblesse.Result.tag.ACCESS_TIME_ERROR;
    case 3046: return noblesse.Result.tag.RANK_CALC_TIME;
    case 3047: return noblesse.Result.tag.RAID_TEAM_ADD_ERROR;
    case 3048: return noblesse.Result.tag.RAID_REWARD_ERROR;
    case 3049: return noblesse.Result.tag.RAID_TIME_OVER;
    case 3050: return noblesse.Result.tag.COMBINATION_COOL_TIME;
    case 3051: return noblesse.Result.tag.REMODELING_INVALID;
    case 3052: return noblesse.Result.tag.HALL_OF_FAME_INVALID;
    case 3053: return noblesse.Result.tag.INVALID_ADVENTURE;
    case 3054: return noblesse.Result.tag.SAME_CHARACTER_GROUP;
    case 3055: return noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MIN;
    case 3056: return noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MAX;
    case 3057: return noblesse.Result.tag.CHARACTER_ALREADY_ADVENTURE;
    case 3058: return noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER;
    case 3059: return noblesse.Result.tag.SOUL_WEAPON_ITEM_INVALID;
    case 3060: return noblesse.Result.tag.SOUL_WEAPON_SLOT_TYPE_ERROR;
    case 3061: return noblesse.Result.tag.INVALID_POWER_WARFARE_UID;
    case 3062: return noblesse.Result.tag.INVALID_CHANGE_POWER_WARFARE_UID;
    case 3063: return noblesse.Result.tag.INVALID_POWER_WARFARE_DATA;
    case 3064: return noblesse.Result.tag.INVALID_POWER_WARFARE_TIME;
    case 3065: return noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_NUMBER;
    case 3066: return noblesse.Result.tag.INVALID_POWER_WARFARE_USER_ZONE_DATA;
    case 3067: return noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_DATA;
    case 3068: return noblesse.Result.tag.INVALID_USER_POWER_WARFARE_DATA;
    case 3069: return noblesse.Result.tag.POWER_WARFARE_SEASON_NOT_FOUND;
    case 3070: return noblesse.Result.tag.EMPTY_SOUL_WEAPON_ITEM;
    case 3071: return noblesse.Result.tag.CHARACTER_INVALID;
    case 3072: return noblesse.Result.tag.MAX_ENCHANT_NOT;
    case 3073: return noblesse.Result.tag.INVEN_MAX_HERO;
    case 3074: return noblesse.Result.tag.INVEN_MAX_BLOODSTONE;
    case 3075: return noblesse.Result.tag.INVEN_MAX_SOULWEAPON;
    case 3076: return noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED;
    case 3077: return noblesse.Result.tag.WORLDBOSS_RECORD_ITEM_INVALID;
    case 3078: return noblesse.Result.tag.WORLDBOSS_INFO_ITEM_INVALID;
    case 3079: return noblesse.Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED;
    case 3080: return noblesse.Result.tag.WORLDBOSS_REWARD_TIME;
    case 3081: return noblesse.Result.tag.WORLDBOSS_CLEAR;
    case 4001: return noblesse.Result.tag.PURCHASE_FAILURE;
    case 4002: return noblesse.Result.tag.PURCHASE_INVALID_TCD;
    case 4003: return noblesse.Result.tag.PURCHASE_ERROR_ORDER;
    case 4004: return noblesse.Result.tag.PURCHASE_WRONG_SIGN;
    case 4005: return noblesse.Result.tag.PURCHASE_NOT_FOUND;
    case 4006: return noblesse.Result.tag.PURCHASE_ERR_COMPLETE;
    case 4007: return noblesse.Result.tag.PURCHASE_ERR_CONFLICT;
    case 4011: return noblesse.Result.tag.PURCHASE_LIMIT;
    case 4008: return noblesse.Result.tag.DUPLICATED_PAY_ID;
    case 4009: return noblesse.Result.tag.PMANG_API_ERROR;
    case 4010: return noblesse.Result.tag.SHOP_HOT_DEAL_DAY_ERROR;
    case 5001: return noblesse.Result.tag.FRIEND_MAX_COUNT;
    case 5002: return noblesse.Result.tag.FRIEND_DELETE_MAX;
    case 5003: return noblesse.Result.tag.FIND_FRIEND_FAIL;
    case 5004: return noblesse.Result.tag.FRIEND_SUMMON_TIME_ERROR;
    case 5101: return noblesse.Result.tag.EXIST_GUILD_NAME;
    case 5102: return noblesse.Result.tag.JOIN_GUILD_INVALID;
    case 5103: return noblesse.Result.tag.INVALID_GUILD_INFO;
    case 5104: return noblesse.Result.tag.GUILD_MEMBER_MAX;
    case 5105: return noblesse.Result.tag.GUILD_JOIN_MEMBER;
    case 5106: return noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR;
    case 5107: return noblesse.Result.tag.GUILD_ATTEND_TIME_ERROR;
    case 5108: return noblesse.Result.tag.GUILD_GRADE_ERROR;
    case 5109: return noblesse.Result.tag.GUILD_DROP_ERROR_CNT;
    case 5110: return noblesse.Result.tag.DIFFERENT_GUILD;
    case 5111: return noblesse.Result.tag.RAID_GUILD_MEMBER;
    case 5112: return noblesse.Result.tag.RAID_GUILD_HELPER_ERROR;
    case 5113: return noblesse.Result.tag.INVALID_GUILD_BATTLE_POSITION;
    case 5114: return noblesse.Result.tag.GUILD_BATTLE_TARGET_COMBAT;
    case 5115: return noblesse.Result.tag.INVALID_GUILD_BATTLE_RANK;
    case 5116: return noblesse.Result.tag.INVALID_GUILD_BATTLE_TARGET_UID;
    case 5117: return noblesse.Result.tag.INVALID_GUILD_BATTLE_TEAM;
    case 5118: return noblesse.Result.tag.GUILD_BATTLE_TARGET_HP_ZERO;
    case 5119: return noblesse.Result.tag.WORLDBOSS_TIME_OVER;
    case 5120: return noblesse.Result.tag.POWER_WARFARE_TRUCE_TIME;
    case 7001: return noblesse.Result.tag.FRIEND_FULL;
    case 7002: return noblesse.Result.tag.FRIEND_FULL_TARGET;
    case 7003: return noblesse.Result.tag.FRIEND_FULL_TARGET_WAIT;
    case 7004: return noblesse.Result.tag.FRIEND_ALREADY;
    case 1027: return noblesse.Result.tag.ACCOUNT_LINK_IN_PROGRESS;
    case 1028: return noblesse.Result.tag.FAIL_NETWORK_EXTERNAL_ACCESS;
    case 1029: return noblesse.Result.tag.ERROR_SERIAL_NUMBER;
    case 9998: return noblesse.Result.tag.ERROR_TIME_OUT;
    case 3083: return noblesse.Result.tag.ALL_CHAR_CLOSED;
    case 3084: return noblesse.Result.tag.ALREADY_RECEIVED_MILEAGE;
    case 3085: return noblesse.Result.tag.ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED;
    case 3086: return noblesse.Result.tag.NOT_ENOUGH_REWARD_COUNT;
    case 3087: return noblesse.Result.tag.PVP_NOT_STREAK_BONUS;
    case 3088: return noblesse.Result.tag.WORLD_BOSS_HIIDEN;
    case 5121: return noblesse.Result.tag.ALREADY_GUILD_QUIT;
    case 5122: return noblesse.Result.tag.GARMUN_GRADE_CHANGE_MAX_EXCEED;
    case 5123: return noblesse.Result.tag.GUILD_RAID_WAIT_BOSS;
    case 5124: return noblesse.Result.tag.GUILD_RAID_PHASE_IS_OPEN;
    default: dest.ThrowEnumException(typeof(noblesse.Result.tag), tmp); return default(noblesse.Result.tag);
    }
  }
  static void Write(noblesse.Server instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Server)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Server), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  static noblesse.Server Read(noblesse.Server instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Server(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Server(), dest);
    return instance;
  }
  static void Write(noblesse.Server.info value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
    case noblesse.Server.info.PROTOCOL_VERSION: ProtoWriter.WriteInt32(2019051717, dest); break;
    default: ProtoWriter.ThrowEnumException(dest, value); break;
    }
  }
  static noblesse.Server.info Read(noblesse.Server.info value, ProtoReader dest) {
    int tmp = dest.ReadInt32();
    switch(tmp) {
    case 2019051717: return noblesse.Server.info.PROTOCOL_VERSION;
    default: dest.ThrowEnumException(typeof(noblesse.Server.info), tmp); return default(noblesse.Server.info);
    }
  }
}
