/*
 * Defines the wave dungeon ranking query, nested in Packet.WaveRankingList. Req sends a required
 * type and an optional page number that is left off the wire when 0. Ack returns a repeated list
 * of WaveRank entries. Each WaveRank describes one ranked player: rank, user id, nickname, level,
 * an optional grade, the player's Common wave record and a Common item record for the leader.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;


namespace noblesse {
	// 웨이브던전 랭킹 정보
	public partial class Packet : IExtensible {
		[ProtoContract(Name="WaveRankingList")]
		public partial class WaveRankingList : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private int _type;
				private int _page = default(int);
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
				public int type
				{
					get { return _type; }
					set { _type = value; }
				}
				/// <summary>
				/// When page is 0, protobuf-net omits tag 2. A request for page 0 and a request
				/// with no page therefore look the same to the receiver.
				/// </summary>
				[ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int page
				{
					get { return _page; }
					set { _page = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
			
			[ProtoContract(Name="Ack")]
			public partial class Ack : IExtensible {
				/// <summary>
				/// The list is created empty and never replaced. Decoding appends one WaveRank per
				/// tag-1 entry, in the order the entries arrive.
				/// </summary>
				private readonly System.Collections.Generic.List<Packet.WaveRankingList.Ack.WaveRank> _wave_rank = new System.Collections.Generic.List<Packet.WaveRankingList.Ack.WaveRank>();
				private IExtension extensionObject;

				[ProtoMember(1, Name=@"wave_rank", DataFormat = DataFormat.Default)]
				public List<Packet.WaveRankingList.Ack.WaveRank> wave_rank
				{
					get { return _wave_rank; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
				
				[ProtoContract(Name="WaveRank")]
				public partial class WaveRank : IExtensible {
					private int _rank;
					private int _user_id;
					/// <summary>
					/// This string field starts null. Decoding stores the UTF-8 text of tag 3 in
					/// it.
					/// </summary>
					private string _nick_name;
					private int _level;
					private int _ferocious_battlefield_grade = default(int);
					private Common.WaveInfo _wave_info;
					private Common.ItemInfo _leader_info;
					private IExtension extensionObject;

					[ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
					public int rank
					{
						get { return _rank; }
						set { _rank = value; }
					}
					[ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
					public int user_id
					{
						get { return _user_id; }
						set { _user_id = value; }
					}
					[ProtoMember(3, IsRequired = true, Name=@"nick_name", DataFormat = DataFormat.Default)]
					public string nick_name
					{
						get { return _nick_name; }
						set { _nick_name = value; }
					}
					[ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
					public int level
					{
						get { return _level; }
						set { _level = value; }
					}
					/// <summary>
					/// Tag 7 is declared before tags 5 and 6. Tag numbers, not declaration order,
					/// identify fields, so reordering these declarations is harmless but
					/// renumbering breaks compatibility with the other side.
					/// </summary>
					[ProtoMember(7, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = DataFormat.TwosComplement)]
					[System.ComponentModel.DefaultValue(default(int))]
					public int ferocious_battlefield_grade
					{
						get { return _ferocious_battlefield_grade; }
						set { _ferocious_battlefield_grade = value; }
					}
					[ProtoMember(5, IsRequired = true, Name=@"wave_info", DataFormat = DataFormat.Default)]
					public Common.WaveInfo wave_info
					{
						get { return _wave_info; }
						set { _wave_info = value; }
					}
					/// <summary>
					/// leader_info uses Common.ItemInfo, the same type as the EndDailyDungeon
					/// reward entries, and is encoded as a sub-message at tag 6.
					/// </summary>
					[ProtoMember(6, IsRequired = true, Name=@"leader_info", DataFormat = DataFormat.Default)]
					public Common.ItemInfo leader_info
					{
						get { return _leader_info; }
						set { _leader_info = value; }
					}
					IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{
						return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
					}
				}
			}
		}
	}
}
