/*
 * Holds power warfare state: the selected type and zone, the player's season score, the report
 * list from the server acknowledgement and a stat increase map. Lookups scan PowerWarfareInfoList,
 * matching the enum cast to int against power_warfare_uid. The list starts as null, so it must be
 * assigned before either lookup is called.
 */
using System.Collections.Generic;
using static noblesse.Common;
using static noblesse.Packet.PowerWarfareInfo.Ack;
using noblesse.Serializer;
using static noblesse.Define;

public class PowerWarfareData
{
    public PowerWarfareType m_powerWarfareType;
    public PowerWarfareZoneData m_selectZoneData;

    public long MyPowerWarfareSeasonScore;

    public List<PowerWarfareReport> PowerWarfareInfoList = null;

    public Dictionary<NobDefine.CHAR_STAT_TYPE, float> IncreaseStatus = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();

    public void Init()
    {
    }

    /// <summary>
    /// Returns the first report whose uid equals the type's integer value, or null when none
    /// matches.
    /// </summary>
    public PowerWarfareReport GetPowerWarfareInfo(PowerWarfareType type)
    {
        for (int i = 0; i < PowerWarfareInfoList.Count; ++i)
        {
            if ((int)type == PowerWarfareInfoList[i].power_warfare_uid)
            {
                return PowerWarfareInfoList[i];
            }
        }

        return null;
    }
    
    /// <summary>
    /// Rates of 100 or more have 100 taken off, and lower rates are used as they are: 115 gives 15,
    /// 30 gives 30. If several reports match, the last one wins; with no match the result is 0.
    /// </summary>
    public int GetPowerwarfareBuffRate(PowerWarfareType type)
    {
        int buffRate = 0;

        for (int i = 0; i < PowerWarfareInfoList.Count; ++i)
        {
            if ((int)type == PowerWarfareInfoList[i].power_warfare_uid)
            {
                if(PowerWarfareInfoList[i].power_warfare_buff_rate >= 100)
                {
                    buffRate = PowerWarfareInfoList[i].power_warfare_buff_rate - 100;
                }
                else
                {
                    buffRate = PowerWarfareInfoList[i].power_warfare_buff_rate;
                }
            }
        }

        return buffRate;
    }
}
