public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Every method in this group has the same shape: it takes an untyped value, casts it to one
	/// named type, and calls the Read overload that the compiler picks for that type, returning its
	/// result as object. The number in the method name is the only thing that tells the methods
	/// apart to a caller, so the mapping from number to type must stay as written here.
	/// </summary>
	internal static object _46(object value, ProtoBuf.ProtoReader reader) {
		// The cast from object needs the runtime type to match the target type. A value of an
		// unrelated type throws InvalidCastException here, before Read runs, so nothing is
		// consumed from the reader.
		if(value != null) return Read((noblesse.Define.AccountType) value, reader);
		// A null value does not throw. It is replaced by the type's default so that Read still
		// gets a starting value. For a value type this is the all-zero value, so for an enum it is
		// the member equal to 0, or just 0 if no member has that value.
		return Read(default(noblesse.Define.AccountType), reader);
	}
	/// <summary>
	/// The same null-to-default rule applies here, so a caller that wants to start from a blank
	/// value can pass null rather than boxing a zero itself.
	/// </summary>
	internal static object _47(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.AttendType) value, reader);
		return Read(default(noblesse.Define.AttendType), reader);
	}
	internal static object _48(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.DeliveryMethod) value, reader);
		return Read(default(noblesse.Define.DeliveryMethod), reader);
	}
	internal static object _49(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.DeniedTeamSettingType) value, reader);
		return Read(default(noblesse.Define.DeniedTeamSettingType), reader);
	}
	internal static object _50(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.DungeonMode) value, reader);
		return Read(default(noblesse.Define.DungeonMode), reader);
	}
	internal static object _51(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.EventQuestType) value, reader);
		return Read(default(noblesse.Define.EventQuestType), reader);
	}
	/// <summary>
	/// The type passed to Read decides which overload runs. Changing the cast on one line without
	/// changing its default line would make the two branches call different overloads.
	/// </summary>
	internal static object _52(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.FriendCommand) value, reader);
		return Read(default(noblesse.Define.FriendCommand), reader);
	}
	internal static object _53(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.GetFriendType) value, reader);
		return Read(default(noblesse.Define.GetFriendType), reader);
	}
	internal static object _54(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.GetPostType) value, reader);
		return Read(default(noblesse.Define.GetPostType), reader);
	}
	internal static object _55(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.GoodsOpenType) value, reader);
		return Read(default(noblesse.Define.GoodsOpenType), reader);
	}
	internal static object _56(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.GoodsType) value, reader);
		return Read(default(noblesse.Define.GoodsType), reader);
	}
	internal static object _57(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.GuildBattleCombatResult) value, reader);
		return Read(default(noblesse.Define.GuildBattleCombatResult), reader);
	}
	internal static object _58(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.GuildGrade) value, reader);
		return Read(default(noblesse.Define.GuildGrade), reader);
	}
	internal static object _59(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.GuildNewsType) value, reader);
		return Read(default(noblesse.Define.GuildNewsType), reader);
	}
	internal static object _60(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.HallOfFameType) value, reader);
		return Read(default(noblesse.Define.HallOfFameType), reader);
	}
	/// <summary>
	/// The numbers run _46 through _68 in steps of one, with one method per type.
	/// </summary>
	internal static object _61(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.ItemCategoryType) value, reader);
		return Read(default(noblesse.Define.ItemCategoryType), reader);
	}
	internal static object _62(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.OptionChangeType) value, reader);
		return Read(default(noblesse.Define.OptionChangeType), reader);
	}
	internal static object _63(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.OSType) value, reader);
		return Read(default(noblesse.Define.OSType), reader);
	}
	internal static object _64(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.PowerWarfareType) value, reader);
		return Read(default(noblesse.Define.PowerWarfareType), reader);
	}
	internal static object _65(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.PvpListType) value, reader);
		return Read(default(noblesse.Define.PvpListType), reader);
	}
	internal static object _66(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.SpareTeamSettingType) value, reader);
		return Read(default(noblesse.Define.SpareTeamSettingType), reader);
	}
	internal static object _67(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.TeamSettingType) value, reader);
		return Read(default(noblesse.Define.TeamSettingType), reader);
	}
	internal static object _68(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Define.WorldBossType) value, reader);
		return Read(default(noblesse.Define.WorldBossType), reader);
	}
	/// <summary>
	/// After _68 the numbering jumps to _571, then _574 and _576, so these methods cannot be found
	/// by counting on from the first one. These last three take types from other namespaces but
	/// follow the same null-to-default pattern.
	/// </summary>
	internal static object _571(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Protocol.name) value, reader);
		return Read(default(noblesse.Protocol.name), reader);
	}
	/// <summary>
	/// If the target type here is a reference type, default is null, so the second line passes null
	/// on to Read unchanged.
	/// </summary>
	internal static object _574(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Result.tag) value, reader);
		return Read(default(noblesse.Result.tag), reader);
	}
	/// <summary>
	/// Each method returns whatever Read returns, boxed as object. A caller has to cast it back to
	/// the matching type to use it.
	/// </summary>
	internal static object _576(object value, ProtoBuf.ProtoReader reader) {
		if(value != null) return Read((noblesse.Server.info) value, reader);
		return Read(default(noblesse.Server.info), reader);
	}
}
