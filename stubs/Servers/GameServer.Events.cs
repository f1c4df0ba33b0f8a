// Stands in for the game's servers: the game server's events: the buff events it holds (GET_EVENT_LIST), the guide and achievement events and the play-time reward (AchieveEventDic, AccessEventDic), the event attendance it runs (EventAttendDic); each reward goes to the mailbox once.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class ServerEvent
	{
		public int Id;
		public int Value;
		public DateTime End;
		public readonly List<int> Items = new List<int>();

		public ServerEvent(int id, int value, DateTime end)
		{
			Id = id;
			Value = value;
			End = end;
		}
	}

	public sealed partial class UserAccount
	{
		public readonly Dictionary<int, Common.EventQuestInfo> EventQuests = new Dictionary<int, Common.EventQuestInfo>();
		public DateTime PlayDay;
		public DateTime PlayStart;
		public int PlayRewardIndex;
		public readonly Dictionary<Define.AttendType, int> EventAttendStart = new Dictionary<Define.AttendType, int>();
	}

	public sealed partial class GameServer
	{
		public const int EventGuide = 1;
		public const int EventAchieve = 2;
		public const int EventPlaying = 3;
		public const int EventFinishIndex = 9999;

		public readonly List<ServerEvent> Events = new List<ServerEvent>();

		public readonly List<Define.AttendType> AttendEvents = new List<Define.AttendType>();

		private static int EventBaseIndex(int type)
		{
			return type == EventGuide ? 1000 : 2000;
		}

		private Common.EventQuestInfo EventQuestOf(UserAccount user, int type)
		{
			Common.EventQuestInfo info;
			if (!user.EventQuests.TryGetValue(type, out info))
			{
				info = new Common.EventQuestInfo();
				info.event_type = type;
				info.last_index = EventBaseIndex(type);
				JsonElement? next = Tables.Row("AchieveEventDic", info.last_index + 1);
				info.action_id = next.HasValue ? next.Value.GetProperty("Terms").GetInt32() : 0;
				user.EventQuests.Add(type, info);
			}
			return info;
		}

		private static DateTime PlayStartOf(UserAccount user)
		{
			if (user.PlayDay != UserAccount.ServerDay(DateTime.UtcNow))
			{
				user.PlayDay = UserAccount.ServerDay(DateTime.UtcNow);
				user.PlayStart = DateTime.UtcNow;
				user.PlayRewardIndex = 0;
			}
			return user.PlayStart;
		}

		[Answers(Protocol.name.GET_EVENT_LIST)]
		private Result.tag GetEventList(UserAccount user, Req req, Ack ack)
		{
			ack.get_event_list = new Packet.GetEventList.Ack();
			foreach (ServerEvent running in Events)
			{
				int remain = (int)(running.End - DateTime.UtcNow).TotalSeconds;
				if (remain <= 0)
					continue;
				Common.EventList item = new Common.EventList();
				item.event_id = running.Id;
				item.value = running.Value;
				item.remain_time = remain;
				item.event_item.AddRange(running.Items);
				ack.get_event_list.event_list.Add(item);
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.EVENT_QUEST_LIST)]
		private Result.tag EventQuestList(UserAccount user, Req req, Ack ack)
		{
			ack.event_quest_list = new Packet.EventQuestList.Ack();
			ack.event_quest_list.quest_info_list.Add(EventQuestOf(user, EventGuide));
			ack.event_quest_list.quest_info_list.Add(EventQuestOf(user, EventAchieve));
			Common.EventQuestInfo playing = new Common.EventQuestInfo();
			playing.event_type = EventPlaying;
			playing.total_second = (int)(DateTime.UtcNow - PlayStartOf(user)).TotalSeconds;
			playing.last_index = user.PlayRewardIndex;
			ack.event_quest_list.quest_info_list.Add(playing);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.EVENT_QUEST_REWARD)]
		private Result.tag EventQuestReward(UserAccount user, Req req, Ack ack)
		{
			if (req.event_quest_reward == null)
				return Result.tag.FIELD_MISSING;
			int type = req.event_quest_reward.quest_type, index = req.event_quest_reward.quest_index;
			if (type != EventGuide && type != EventAchieve)
				return Result.tag.DATA_INVALID_TYPE;
			Common.EventQuestInfo info = EventQuestOf(user, type);
			if (info.last_index == EventFinishIndex || index <= info.last_index)
				return Result.tag.DUPLICATION_REWARD;
			JsonElement? row = Tables.Row("AchieveEventDic", index);
			if (!row.HasValue || row.Value.GetProperty("Quest_Type").GetInt32() != type || index != info.last_index + 1)
				return Result.tag.DATA_INVALID_IDX;
			bool finish = row.Value.GetProperty("Terms").GetInt32() == 0;
			if (!finish && info.action_cnt < row.Value.GetProperty("TermsAmount").GetInt32())
				return Result.tag.QUEST_ACTION_LACK;
			PlacePost(user, row.Value.GetProperty("RewIndex").GetInt32(), row.Value.GetProperty("RewAmount").GetInt32(), "Event", "event " + index, 7 * 24 * 3600);
			info.last_index = finish ? EventFinishIndex : index;
			info.action_cnt = 0;
			JsonElement? next = Tables.Row("AchieveEventDic", index + 1);
			info.action_id = !finish && next.HasValue ? next.Value.GetProperty("Terms").GetInt32() : 0;
			return Result.tag.SUCCESS;
		}

		private void CountEventActions(Req req)
		{
			UserAccount user = m_accounts.FindBySession(req.session_id);
			if (user == null)
				return;
			foreach (PropertyInfo body in typeof(Req).GetProperties())
			{
				object message = body.GetIndexParameters().Length == 0 ? body.GetValue(req) : null;
				PropertyInfo field = message == null ? null : message.GetType().GetProperty("event_info");
				Common.EventQuestAction action = field == null ? null : field.GetValue(message) as Common.EventQuestAction;
				if (action == null || !action.event_update)
					continue;
				foreach (Common.EventQuestAction.UpdateAction update in action.update_list)
				{
					if (update.goal_type != EventGuide && update.goal_type != EventAchieve)
						continue;
					Common.EventQuestInfo info = EventQuestOf(user, update.goal_type);
					if (update.goal_index == info.last_index + 1)
						info.action_cnt++;
				}
			}
		}

		[Answers(Protocol.name.ACCESS_REWARD)]
		private Result.tag AccessReward(UserAccount user, Req req, Ack ack)
		{
			if (req.access_reward == null)
				return Result.tag.FIELD_MISSING;
			int index = req.access_reward.access_index;
			JsonElement? row = Tables.Row("AccessEventDic", index);
			if (!row.HasValue)
				return Result.tag.DATA_INVALID_IDX;
			double played = (DateTime.UtcNow - PlayStartOf(user)).TotalSeconds;
			if (index <= user.PlayRewardIndex)
				return Result.tag.DUPLICATION_REWARD;
			if (index != user.PlayRewardIndex + 1)
				return Result.tag.PREVIOUS_INDEX_ERROR;
			if (played < row.Value.GetProperty("AccessTime").GetInt32())
				return Result.tag.ACCESS_TIME_ERROR;
			PlacePost(user, row.Value.GetProperty("RewIndex").GetInt32(), row.Value.GetProperty("RewAmount").GetInt32(), "Event", "play time " + index, 7 * 24 * 3600);
			user.PlayRewardIndex = index;
			return Result.tag.SUCCESS;
		}

		private JsonElement? EventAttendRow(Define.AttendType type, int day)
		{
			foreach (JsonElement row in Tables.Rows("EventAttendDic"))
			{
				if (row.GetProperty("AttendType").GetInt32() == (int)type && row.GetProperty("AttendDay").GetInt32() == day)
					return row;
			}
			return null;
		}

		private int EventAttendStart(Define.AttendType type)
		{
			JsonElement? first = EventAttendRow(type, 1);
			if (!first.HasValue || !AttendEvents.Contains(type))
				return 0;
			int start = int.Parse(first.Value.GetProperty("AttendStartYear").GetString()) * 1000000 + int.Parse(first.Value.GetProperty("AttendStartMonth").GetString()) * 10000
				+ int.Parse(first.Value.GetProperty("AttendStartDay").GetString()) * 100 + int.Parse(first.Value.GetProperty("AttendStartHour").GetString());
			return start > int.Parse(DateTime.UtcNow.AddHours(8).ToString("yyyyMMddHH")) ? 0 : start;
		}

		private void EventAttendSince(UserAccount user, Define.AttendType type, int start)
		{
			int since;
			if (user.EventAttendStart.TryGetValue(type, out since) && since == start)
				return;
			user.EventAttendStart[type] = start;
			user.AttendCount.Remove(type);
			user.AttendDay.Remove(type);
		}

		private void EventUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			foreach (Common.AttendInfo attend in info.attend_list)
			{
				if (attend.attend_type != Define.AttendType.ATTEND_TYPE_EVENT_1 && attend.attend_type != Define.AttendType.ATTEND_TYPE_EVENT_2)
					continue;
				attend.attend_start = EventAttendStart(attend.attend_type);
				if (attend.attend_start == 0)
				{
					attend.attend_reward = true;
					continue;
				}
				EventAttendSince(user, attend.attend_type, attend.attend_start);
				Common.AttendInfo kept = user.Attendance(attend.attend_type);
				attend.attend_cnt = kept.attend_cnt;
				attend.attend_reward = kept.attend_reward;
			}
		}

		[Answers(Protocol.name.EVENT_LOGIN_ATTEND)]
		private Result.tag EventLoginAttend(UserAccount user, Req req, Ack ack)
		{
			if (req.event_login_attend == null)
				return Result.tag.FIELD_MISSING;
			Define.AttendType type = req.event_login_attend.attend_type;
			int start = EventAttendStart(type);
			if (start == 0)
				return Result.tag.EVENT_ATTEND_NOT_OPEN;
			EventAttendSince(user, type, start);
			if (user.AttendedToday(type))
				return Result.tag.DUPLICATION_REWARD;
			JsonElement? row = EventAttendRow(type, user.Attendance(type).attend_cnt + 1);
			if (!row.HasValue)
				return Result.tag.EVENT_ATTEND_NOT_OPEN;
			ack.event_login_attend = new Packet.EventLoginAttend.Ack();
			ack.event_login_attend.attend_type = type;
			ack.event_login_attend.attend_cnt = user.Attend(type);
			PlacePost(user, row.Value.GetProperty("AttendRewIndex").GetInt32(), row.Value.GetProperty("AttendAmount").GetInt32(), "Event", "attendance " + ack.event_login_attend.attend_cnt, 7 * 24 * 3600);
			return Result.tag.SUCCESS;
		}
	}
}
