// Stands in for the game's servers: the game server's profile and account calls: the profile memo, a nickname change for ruby (a name another account holds is refused), the withdrawal an account asks for and its cancel at the next login.
using System;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public string Memo = string.Empty;
		public DateTime? WithdrawAt;
	}

	public sealed partial class GameServer
	{
		public const int NickNameChangeRuby = 100;
		public const int WithdrawDays = 7;

		[Answers(Protocol.name.PROFILE_MEMO)]
		private Result.tag ProfileMemo(UserAccount user, Req req, Ack ack)
		{
			if (req.profile_memo == null)
				return Result.tag.FIELD_MISSING;
			user.Memo = req.profile_memo.memo ?? string.Empty;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.CHANGE_NICK_NAME)]
		private Result.tag ChangeNickName(UserAccount user, Req req, Ack ack)
		{
			if (req.change_nick_name == null || string.IsNullOrEmpty(req.change_nick_name.change_nickname))
				return Result.tag.FIELD_MISSING;
			UserAccount holder = m_accounts.FindByNickname(req.change_nick_name.change_nickname);
			if (holder != null && holder != user)
				return Result.tag.EXIST_NICKNAME_TOKEN;
			ack.change_nick_name = new Packet.ChangeNickName.Ack();
			if (!req.change_nick_name.create_flag)
				return Result.tag.SUCCESS;
			if (user.Ruby < NickNameChangeRuby)
				return Result.tag.CASH_LACK;
			user.Ruby -= NickNameChangeRuby;
			user.Nickname = req.change_nick_name.change_nickname;
			ack.change_nick_name.use_cash = NickNameChangeRuby;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.WITH_DRAW_USER)]
		private Result.tag WithDrawUser(UserAccount user, Req req, Ack ack)
		{
			if (req.with_draw_user == null || req.with_draw_user.user_token != user.Token)
				return Result.tag.USER_INVALID;
			if (user.WithdrawAt.HasValue)
				return Result.tag.USER_WITHDRAW;
			user.WithdrawAt = DateTime.UtcNow.AddDays(WithdrawDays);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.CANCEL_WITH_DRAW_USER)]
		private Result.tag CancelWithDrawUser(UserAccount user, Req req, Ack ack)
		{
			if (req.cancel_with_draw_user == null || req.cancel_with_draw_user.user_token != user.Token)
				return Result.tag.USER_INVALID;
			if (!user.WithdrawAt.HasValue)
				return Result.tag.FAILURE;
			user.WithdrawAt = null;
			return Result.tag.SUCCESS;
		}

		private static bool Withdrawing(UserAccount user, Packet.LoginUser.Ack login)
		{
			if (!user.WithdrawAt.HasValue)
				return false;
			login.block_time = (int)new DateTimeOffset(user.WithdrawAt.Value).ToUnixTimeSeconds();
			return true;
		}
	}
}
