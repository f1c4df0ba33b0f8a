/*
 * Character type for a wave stone. Init keeps the dungeon manager for later UI calls,
 * SetRandomStoneType shows one of five stone types picked at random, and GetRate returns current
 * HP over max HP.
 */
using UnityEngine;

public class WaveStoneBase : CharacterBase
{
    private static readonly WAVE_STONE_TYPE[] STONE_TYPES =
    {
        WAVE_STONE_TYPE.BLACK,
        WAVE_STONE_TYPE.BLUE,
        WAVE_STONE_TYPE.GREEN,
        WAVE_STONE_TYPE.RED,
        WAVE_STONE_TYPE.YELLOW,
    };

    private DungeonManager m_waveDungeonManager;

    public void Init(CharData charData, TEAM_TYPE teamType, DungeonManager dunManager)
    {
        m_waveDungeonManager = dunManager;
        base.Init(charData, teamType, dunManager, false);
    }

    public void SetRandomStoneType()
    {
        // Random.Range with int arguments excludes the upper bound, so indices 0 to 4 can be
        // picked. Init must run first.
        m_waveDungeonManager.UIManager.SetWaveStoneUI(STONE_TYPES[Random.Range(0, STONE_TYPES.Length)]);
    }

    public float GetRate()
    {
        double maxHp = (double)Stat.MaxHp;
        // A zero or negative max HP returns 0 instead of dividing by it.
        if (maxHp <= 0)
            return 0f;

        return (float)((double)Stat.Hp / maxHp);
    }
}
