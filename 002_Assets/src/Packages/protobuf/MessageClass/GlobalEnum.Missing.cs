/*
 * Adds protobuf-net enum and constant definitions to the noblesse namespaces. Define is declared
 * partial, so these enums join the members declared in its other parts.
 */
using ProtoBuf;
namespace noblesse
{
	public partial class Define
	{
		/// <summary>
		/// Ticket values run without gaps from 12 to 21. Each ProtoEnum Value equals its C# value,
		/// so the wire number and the enum number always agree.
		/// </summary>
		[ProtoContract( Name = @"TicketType" )]
		public enum TicketType
		{
			
			[ProtoEnum( Name = @"Ticket_Pvp", Value = 12 )]
			Ticket_Pvp = 12,
			
			[ProtoEnum( Name = @"Ticket_Daily", Value = 13 )]
			Ticket_Daily = 13,
			
			[ProtoEnum( Name = @"Ticket_Secret", Value = 14 )]
			Ticket_Secret = 14,
			
			[ProtoEnum( Name = @"Ticket_Raid", Value = 15 )]
			Ticket_Raid = 15,
			
			[ProtoEnum( Name = @"Ticket_Wave", Value = 16 )]
			Ticket_Wave = 16,
			
			[ProtoEnum( Name = @"Ticket_Tower", Value = 17 )]
			Ticket_Tower = 17,
			
			[ProtoEnum( Name = @"Ticket_Ultimate", Value = 18 )]
			Ticket_Ultimate = 18,
			
			[ProtoEnum( Name = @"Ticket_Garmun", Value = 19 )]
			Ticket_Garmun = 19,
			
			[ProtoEnum( Name = @"Ticket_PowerWarfare", Value = 20 )]
			Ticket_PowerWarfare = 20,
			
			[ProtoEnum( Name = @"Ticket_WorldBoss", Value = 21 )]
			Ticket_WorldBoss = 21,
		}
		
		/// <summary>
		/// PurchaseType declares only the member with value 2 here.
		/// </summary>
		[ProtoContract( Name = @"PurchaseType" )]
		public enum PurchaseType
		{
			
			[ProtoEnum( Name = @"IOS", Value = 2 )]
			IOS = 2,
		}
		
	}
	
	public static class QuestGoalCategory
	{
		public const int QUEST_GOAL_CATEGORY_CHAOS_INGAME = 1;
	}
}

namespace noblesse.Serializer
{
	public class MapIndex
	{
		/// <summary>
		/// MODE names only EXPEDITION, 200. Any other integer cast to MODE is still a legal C#
		/// value, just without a name.
		/// </summary>
		public enum MODE
		{
			EXPEDITION = 200,
		}
	}
}
