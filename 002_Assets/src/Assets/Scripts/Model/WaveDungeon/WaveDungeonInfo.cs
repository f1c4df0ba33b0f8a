/*
 * Defines the wave dungeon status query, nested in Packet.WaveDungeonInfo. Req sends a single
 * info_type selector. Ack returns a repeated list of WaveList entries, each holding an inning
 * number, a wave record and a ranking. Ack also carries optional current-state fields: the current
 * wave record, ranking, gauge score, last gauge reward, a rank-reward flag and two totals. Every
 * Ack field after the list is optional with a default of null, 0 or false, so the reply may omit
 * any of them and the reader gets the default back.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace noblesse {
	//웨이브던전 정보
	public partial class Packet : IExtensible {
		[ProtoContract(Name="WaveDungeonInfo")]
		public partial class WaveDungeonInfo : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private int _info_type;
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"info_type", DataFormat = DataFormat.TwosComplement)]
				public int info_type
				{
					get { return _info_type; }
					set { _info_type = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
			
			[ProtoContract(Name="Ack")]
			public partial class Ack : IExtensible {
				/// <summary>
				/// The element type is the WaveList class declared at the end of Ack. Each entry is
				/// a length-prefixed sub-message under tag 1, and the list starts empty.
				/// </summary>
				private readonly System.Collections.Generic.List<Packet.WaveDungeonInfo.Ack.WaveList> _wave_list = new System.Collections.Generic.List<Packet.WaveDungeonInfo.Ack.WaveList>();
				private Common.WaveInfo _cur_info = null;
				private int _cur_ranking = default(int);
				private int _total_cnt = default(int);
				private int _guage_score = default(int);
				private int _guage_last_reward = default(int);
				private bool _rank_reward = default(bool);
				private int _total_count = default(int);
				private IExtension extensionObject;

				[ProtoMember(1, Name=@"wave_list", DataFormat = DataFormat.Default)]
				public List<Packet.WaveDungeonInfo.Ack.WaveList> wave_list
				{
					get { return _wave_list; }
				}

				/// <summary>
				/// With DefaultValue(null) and IsRequired false, nothing is written when cur_info
				/// is null. A reply lacking tag 2 leaves the field null, so readers must check for
				/// null before use.
				/// </summary>
				[ProtoMember(2, IsRequired = false, Name=@"cur_info", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue(null)]
				public Common.WaveInfo cur_info
				{
					get { return _cur_info; }
					set { _cur_info = value; }
				}
				[ProtoMember(3, IsRequired = false, Name=@"cur_ranking", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int cur_ranking
				{
					get { return _cur_ranking; }
					set { _cur_ranking = value; }
				}
				/// <summary>
				/// total_cnt (tag 4) and total_count (tag 8) are separate fields, and each decodes
				/// independently of the other.
				/// </summary>
				[ProtoMember(4, IsRequired = false, Name=@"total_cnt", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int total_cnt
				{
					get { return _total_cnt; }
					set { _total_cnt = value; }
				}
				[ProtoMember(5, IsRequired = false, Name=@"guage_score", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int guage_score
				{
					get { return _guage_score; }
					set { _guage_score = value; }
				}
				/// <summary>
				/// guage_score (tag 5) and guage_last_reward (tag 6) are separate optional ints.
				/// Like the other scalars, they read as 0 when omitted.
				/// </summary>
				[ProtoMember(6, IsRequired = false, Name=@"guage_last_reward", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int guage_last_reward
				{
					get { return _guage_last_reward; }
					set { _guage_last_reward = value; }
				}
				[ProtoMember(7, IsRequired = false, Name=@"rank_reward", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue(default(bool))]
				public bool rank_reward
				{
					get { return _rank_reward; }
					set { _rank_reward = value; }
				}
				[ProtoMember(8, IsRequired = false, Name=@"total_count", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int total_count
				{
					get { return _total_count; }
					set { _total_count = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
				
				[ProtoContract(Name="WaveList")]
				public partial class WaveList : IExtensible {
					/// <summary>
					/// Unlike the optional Ack scalars, WaveList marks all three tags required.
					/// Every encoded entry therefore carries its inning and ranking even when they
					/// are 0.
					/// </summary>
					private int _wave_inning;
					private Common.WaveInfo _wave_info;
					private int _ranking;
					private IExtension extensionObject;

					[ProtoMember(1, IsRequired = true, Name=@"wave_inning", DataFormat = DataFormat.TwosComplement)]
					public int wave_inning
					{
						get { return _wave_inning; }
						set { _wave_inning = value; }
					}
					[ProtoMember(2, IsRequired = true, Name=@"wave_info", DataFormat = DataFormat.Default)]
					public Common.WaveInfo wave_info
					{
						get { return _wave_info; }
						set { _wave_info = value; }
					}
					[ProtoMember(3, IsRequired = true, Name=@"ranking", DataFormat = DataFormat.TwosComplement)]
					public int ranking
					{
						get { return _ranking; }
						set { _ranking = value; }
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
