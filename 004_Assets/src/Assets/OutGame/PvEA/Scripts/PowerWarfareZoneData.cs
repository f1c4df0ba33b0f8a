/*
 * Builds one zone's view of a power war from either of two server replies. It stores each
 * faction's score, then picks the faction holding the zone as the one with the highest nonzero
 * score. A tie for the top gives the zone to the first-attacking faction. Both constructors run
 * the same selection loop over m_powerWarfareScore.
 */
using UnityEngine;
using System.Collections.Generic;
using static noblesse.Packet;
using static noblesse.Define;

public class PowerWarfareZoneData {
    public int m_zoneNumber;
    public PowerWarfareType m_firstOccupyPower;
    public PowerWarfareType m_curOccupyPower;//현재 영유 진영
    public int m_zoneMyScore;
    public Dictionary<PowerWarfareType, long> m_powerWarfareScore = new Dictionary<PowerWarfareType, long>();

    public PowerWarfareZoneData(PowerWarfareInfo.Ack.PowerWarfareZoneReport info) {
        m_zoneNumber = info.zone_number;
        m_firstOccupyPower = (PowerWarfareType)info.first_attack_uid;
        m_powerWarfareScore.Add(PowerWarfareType.UNION_POWER_WARFARE,info.union_score);
        m_powerWarfareScore.Add(PowerWarfareType.NOBLESSE_POWER_WARFARE,info.noblesse_score);
        m_powerWarfareScore.Add(PowerWarfareType.WEREWOLF_POWER_WARFARE,info.werewolf_score);
        var e = m_powerWarfareScore.GetEnumerator();//우선순위 현재 영유 진영
        m_curOccupyPower = PowerWarfareType.NO_POWER_WARFARE;
        long occupy = 0;
        while(e.MoveNext()) {
            // Zero scores are skipped, so if all three are zero the holder stays NO_POWER_WARFARE.
            if(e.Current.Value.Equals((long)0))
                continue;

            if(e.Current.Value > occupy) {
                m_curOccupyPower = e.Current.Key;
                occupy = e.Current.Value;
            } else if (e.Current.Value == occupy) {
                    // A tie with the best score so far gives the zone to the first attacker. With
                    // union 5, noblesse 5, werewolf 0 the first attacker wins; with 5, 5, 7
                    // werewolf wins because a later higher score replaces the tie.
                    m_curOccupyPower = m_firstOccupyPower;
            }
        }
    }

    /// <summary>
    /// Unlike the report constructor, this one leaves m_zoneNumber and m_firstOccupyPower at their
    /// defaults and also stores the user's own zone score.
    /// </summary>
    public PowerWarfareZoneData(PowerWarfareZoneInfo.Ack info) {
        m_powerWarfareScore.Add(PowerWarfareType.UNION_POWER_WARFARE,info.union_zone_score);
        m_powerWarfareScore.Add(PowerWarfareType.NOBLESSE_POWER_WARFARE,info.noblesse_zone_score);
        m_powerWarfareScore.Add(PowerWarfareType.WEREWOLF_POWER_WARFARE,info.werewolf_zone_score);
        var e = m_powerWarfareScore.GetEnumerator();//우선순위 현재 영유 진영
        m_curOccupyPower = PowerWarfareType.NO_POWER_WARFARE;
        long occupy = 0;
        while(e.MoveNext()) {
            if(e.Current.Value.Equals((long)0))
                continue;

            if(e.Current.Value > occupy) {
                m_curOccupyPower = e.Current.Key;
                occupy = e.Current.Value;
            } else if (e.Current.Value == occupy) {
                m_curOccupyPower = (PowerWarfareType)info.first_attack_uid;
            }
        }
        m_zoneMyScore = info.user_zone_score;
    }
}
