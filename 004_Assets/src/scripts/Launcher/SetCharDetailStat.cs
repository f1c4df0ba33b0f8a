/*
 * Fills a character detail panel with a base value and an optional bonus value for each of eleven
 * stats. setData runs Init once to find the labels under child objects named after each stat. It
 * then clears the bonus labels, reads the base and bonus dictionaries from CharData, and formats
 * each entry through GetMakeString. All base labels except AttackRange's are required, while bonus
 * labels are optional, so a panel without an addValue child just skips that stat. Flat stats print
 * as bare numbers and rate stats get a % suffix; bonus values are wrapped in NGUI colour markup
 * with a sign.
 */
using UnityEngine;
using System;
using NetWork;
using System.Collections.Generic;

public class SetCharDetailStat : MonoBehaviour {

    /*
    Health : HealthPoint, 생명력 
    Attack : 공격력 
    Defence : 방어력 
    Attack Speed : AttackSpeed, 공격속도 
    Attack Range : AttackRange, 공격 거리
    Movement Speed : MoveSpeed, 이속 
    Critical : 치명타 확률  
    Dodge : 회피율 
    Hit :  적중률 
    Critical Damage : IncreaseCriticalDamage, 치명타 피해  
    Penetration : Penetarte, 관통
     */

    bool b_IsInit=false;
    Transform m_transform;
    /// <summary>
    /// Base-value labels, one per stat, are looked up as "&lt;Stat&gt;/baseValue". Every one except
    /// AttackRange's must exist, or Init fails when calling GetComponent on a null Find result.
    /// </summary>
    UILabel m_baseAttackLabel;
    UILabel m_baseAttackSpeedLabel;
    UILabel m_baseAttackRangeLabel;
    UILabel m_baseCriticalLabel;
    UILabel m_baseDefenceLabel;
    UILabel m_baseDodgeLabel;
    UILabel m_baseHealthPointLabel;
    UILabel m_baseHitLabel;
    UILabel m_baseIncreaseCriticalDamageLabel;
    UILabel m_baseMoveSpeedLabel;
    UILabel m_basePenetarteLabel;

    /// <summary>
    /// Bonus-value labels are looked up as "&lt;Stat&gt;/addValue". Each may stay null, and every
    /// write to them is guarded by a null check.
    /// </summary>
    UILabel m_addAttackLabel;
    UILabel m_addAttackSpeedLabel;
    UILabel m_addAttackRangeLabel;
    UILabel m_addCriticalLabel;
    UILabel m_addDefenceLabel;
    UILabel m_addDodgeLabel;
    UILabel m_addHealthPointLabel;
    UILabel m_addHitLabel;
    UILabel m_addIncreaseCriticalDamageLabel;
    UILabel m_addMoveSpeedLabel;
    UILabel m_addPenetarteLabel;
    
    

    /// <summary>
    /// Does its lookups only once per component, because b_IsInit is set first; later calls return
    /// at once, so children added to the hierarchy afterwards are never picked up.
    /// </summary>
    void Init(bool is_addStat=false)
    {
        if (b_IsInit) return;
        b_IsInit = true;
        m_transform = this.transform;
        
        m_baseAttackLabel = m_transform.Find("Attack/baseValue").GetComponent<UILabel>();
        m_baseAttackSpeedLabel = m_transform.Find("AttackSpeed/baseValue").GetComponent<UILabel>();
        // AttackRange is the one stat whose base label is optional, and setData checks that label
        // for null before writing to it.
        if( m_transform.Find("AttackRange/baseValue") != null )
            m_baseAttackRangeLabel = m_transform.Find("AttackRange/baseValue").GetComponent<UILabel>();
        m_baseCriticalLabel = m_transform.Find("Critical/baseValue").GetComponent<UILabel>();
        m_baseDefenceLabel = m_transform.Find("Defence/baseValue").GetComponent<UILabel>();
        m_baseDodgeLabel = m_transform.Find("Dodge/baseValue").GetComponent<UILabel>();
        m_baseHealthPointLabel = m_transform.Find("HealthPoint/baseValue").GetComponent<UILabel>();
        m_baseHitLabel = m_transform.Find("Hit/baseValue").GetComponent<UILabel>();
        m_baseIncreaseCriticalDamageLabel = m_transform.Find("IncreaseCriticalDamage/baseValue").GetComponent<UILabel>();
        m_baseMoveSpeedLabel = m_transform.Find("MoveSpeed/baseValue").GetComponent<UILabel>();
        m_basePenetarteLabel = m_transform.Find("Penetarte/baseValue").GetComponent<UILabel>();

        // Each child is found twice, once to test that it exists and once to fetch its label; a
        // missing child leaves the field null.
        if(m_transform.Find("Attack/addValue") != null)
            m_addAttackLabel = m_transform.Find("Attack/addValue").GetComponent<UILabel>();
        if(m_transform.Find("AttackSpeed/addValue")!= null)
            m_addAttackSpeedLabel = m_transform.Find("AttackSpeed/addValue").GetComponent<UILabel>();
        if(m_transform.Find("AttackRange/addValue")!= null)
            m_addAttackRangeLabel = m_transform.Find("AttackRange/addValue").GetComponent<UILabel>();
        if(m_transform.Find("Critical/addValue")!= null)
            m_addCriticalLabel = m_transform.Find("Critical/addValue").GetComponent<UILabel>();
        if(m_transform.Find("Defence/addValue")!= null)
            m_addDefenceLabel = m_transform.Find("Defence/addValue").GetComponent<UILabel>();
        if(m_transform.Find("Dodge/addValue")!= null)
            m_addDodgeLabel = m_transform.Find("Dodge/addValue").GetComponent<UILabel>();
        if(m_transform.Find("HealthPoint/addValue")!= null)
            m_addHealthPointLabel = m_transform.Find("HealthPoint/addValue").GetComponent<UILabel>();
        if(m_transform.Find("Hit/addValue")!= null)
            m_addHitLabel = m_transform.Find("Hit/addValue").GetComponent<UILabel>();
        if(m_transform.Find("IncreaseCriticalDamage/addValue")!= null)
            m_addIncreaseCriticalDamageLabel = m_transform.Find("IncreaseCriticalDamage/addValue").GetComponent<UILabel>();
        if(m_transform.Find("MoveSpeed/addValue")!= null)
           m_addMoveSpeedLabel = m_transform.Find("MoveSpeed/addValue").GetComponent<UILabel>();
        if(m_transform.Find("Penetarte/addValue")!= null)
            m_addPenetarteLabel = m_transform.Find("Penetarte/addValue").GetComponent<UILabel>();
        

    }
    /// <summary>
    /// Blanks each existing bonus label except AttackRange's, so a stat this character lacks does
    /// not keep text from the previous character.
    /// </summary>
    private void addLabelReset()
    {
        if(m_addAttackLabel!= null)
        m_addAttackLabel.text = string.Empty;
        if(m_addAttackSpeedLabel!= null)
        m_addAttackSpeedLabel.text = string.Empty;
        if(m_addCriticalLabel!= null)
        m_addCriticalLabel.text = string.Empty;
        if(m_addDefenceLabel!= null)
        m_addDefenceLabel.text = string.Empty;
        if(m_addDodgeLabel!= null)
        m_addDodgeLabel.text = string.Empty;
        if(m_addHealthPointLabel!= null)
        m_addHealthPointLabel.text = string.Empty;
        if(m_addHitLabel!= null)
        m_addHitLabel.text = string.Empty;
        if(m_addIncreaseCriticalDamageLabel!= null)
        m_addIncreaseCriticalDamageLabel.text = string.Empty;
        if(m_addMoveSpeedLabel!= null)
        m_addMoveSpeedLabel.text = string.Empty;
        if(m_addPenetarteLabel!= null)
        m_addPenetarteLabel.text = string.Empty;
    }

    /// <summary>
    /// Entry point for showing a character. It calls Init itself so the labels are cached before
    /// any write. The bonus dictionary is computed from the base dictionary, so the base must be
    /// fetched first.
    /// </summary>
    public void setData(CharData charData)
    {
        Init();
        addLabelReset();
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> BaseStatDic = charData.GetBaseStat(false);
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> AddStatDic = charData.GetAddStat(BaseStatDic);

        // The last argument picks the unit. Attack, AttackSpeed, AttackRange, Defence, HealthPoint
        // and MoveSpeed pass false and print a bare number; Critical, Dodge, Hit,
        // IncreaseCriticalDamage and Penetarte keep the default and get a % suffix.
        m_baseAttackLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.Attack, false));
        m_baseAttackSpeedLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.AttackSpeed,false));
        if( m_baseAttackRangeLabel != null)
        {
            m_baseAttackRangeLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.AttackRange,false ) );
        }
        m_baseCriticalLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.Critical));
        m_baseDefenceLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.Defence, false));
        m_baseDodgeLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.Dodge));
        m_baseHealthPointLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.HealthPoint, false));
        m_baseHitLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.Hit));
        m_baseIncreaseCriticalDamageLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage));
        m_baseMoveSpeedLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.MoveSpeed, false));
        m_basePenetarteLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE, BaseStatDic, NobDefine.CHAR_STAT_TYPE.Penetarte));
        // Bonus labels take the GetMakeString result directly, so a zero or negative bonus leaves
        // the label empty instead of showing 0.
        if( m_addAttackLabel != null )
        m_addAttackLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.Attack, false);
        if( m_addAttackSpeedLabel != null )
        m_addAttackSpeedLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.AttackSpeed, false);
        if( m_addAttackRangeLabel != null )
        m_addAttackRangeLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.AttackRange, false);
        if( m_addCriticalLabel != null )
        m_addCriticalLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.Critical);
        if( m_addDefenceLabel != null )
        m_addDefenceLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.Defence,false);
        if( m_addDodgeLabel != null )
        m_addDodgeLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.Dodge);
        if( m_addHealthPointLabel != null )
        m_addHealthPointLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.HealthPoint,false);
        if( m_addHitLabel != null )
        m_addHitLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.Hit);
        if( m_addIncreaseCriticalDamageLabel != null )
        m_addIncreaseCriticalDamageLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage);
        if( m_addMoveSpeedLabel != null )
        m_addMoveSpeedLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.MoveSpeed , false);
        if( m_addPenetarteLabel != null )
        m_addPenetarteLabel.text = GetMakeString(STAT_TYPE.ADD, AddStatDic, NobDefine.CHAR_STAT_TYPE.Penetarte);
    }

    /// <summary>
    /// Formats one stat value from dic for display. The dictionary indexer throws
    /// KeyNotFoundException if type is missing. Only values above zero are scaled and printed;
    /// statType BASE gives plain text, while ADD adds colour markup and a sign.
    /// </summary>
    private string GetMakeString(STAT_TYPE statType , Dictionary<NobDefine.CHAR_STAT_TYPE, float> dic , NobDefine.CHAR_STAT_TYPE type, bool IsPercentage = true)
    {
        // Stays 0 for any type the switch does not list, so such a stat prints 0 or 0% even when
        // its stored value is positive.
        float number = 0;
        if (dic[type] > 0)
        {
            switch (type)
            {
                    // These are rounded to whole numbers after the small offset; for example,
                    // 1234.6 becomes 1235. Mathf.Round sends exact halves to the even neighbour.
                    case NobDefine.CHAR_STAT_TYPE.HealthPoint:
                    case NobDefine.CHAR_STAT_TYPE.Attack:
                    case NobDefine.CHAR_STAT_TYPE.Defence:
                        {
                            // 서버에서 사칙연산 에러로 인해 +0.0001 해줍니다.
                            number = dic[type] + 0.0001f;
                            number = Mathf.Round(number);
                            break;
                        }
                    // Scaled by 1000 and rounded to an integer, so a stored 0.0042 shows as 4.
                    // AttackSpeed below uses the same scaling.
                    case NobDefine.CHAR_STAT_TYPE.MoveSpeed:
                    {
                        number = dic[type] * 1000;
                        number = Mathf.Round(number);
                        break;
                    }
                    case NobDefine.CHAR_STAT_TYPE.AttackSpeed:
                    {
                        number = dic[type] * 1000;
                        number = Mathf.Round(number);
                        break;
                    }
                    // Rate stats are stored as fractions and shown as percents, so 0.15 becomes 15
                    // before being passed to Util.Round with 2.
                    case NobDefine.CHAR_STAT_TYPE.Dodge:
                    case NobDefine.CHAR_STAT_TYPE.Hit:
                    case NobDefine.CHAR_STAT_TYPE.Critical:
                    case NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage:
                    case NobDefine.CHAR_STAT_TYPE.Penetarte:
                        {
                            number = dic[type] * 100;
                            number = Util.Round(number, 2);
                            break;
                        }
                    // Uses the same ×100 scaling as the rate stats, but setData passes
                    // IsPercentage false, so the value prints without a % sign; a stored 1.5
                    // becomes 150 before Util.Round.
                    case NobDefine.CHAR_STAT_TYPE.AttackRange:
                        {
                           number = dic[type] * 100;
                            number = Util.Round(number, 2);
			    break;
                        }
            }
            // Base values get no colour markup; setData still wraps the result in
            // Util.CombineString.
            if (statType == STAT_TYPE.BASE)
            {
                return IsPercentage ? Util.CombineString(number.ToString(), "%") : number.ToString();
            }

            // AttackSpeed bonuses take a minus sign instead of a plus and never a %, so 0.2
            // becomes 200 and prints as "[47C83E]-200[-]".
            if (type == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
            {
                return Util.CombineString("[47C83E]-", number.ToString() ,"[-]" );
            }

            
            // Every other bonus gets a plus sign inside the same colour tag, with % only when
            // IsPercentage is true.
            return IsPercentage ?
                Util.CombineString("[47C83E]+", number.ToString() , "%[-]") : 
                Util.CombineString("[47C83E]+", number.ToString() , "[-]");
        }

        // Reached for zero and for negative values. ADD returns an empty string so the bonus label
        // shows nothing, while BASE shows an explicit zero.
        if (IsPercentage)
        {
            if( statType ==  STAT_TYPE.ADD )
                return string.Empty;
            else
                return "0%";
        }
        else
        {
            if (statType == STAT_TYPE.ADD)
                return string.Empty;
            else
                return "0";
        }
    }

}
