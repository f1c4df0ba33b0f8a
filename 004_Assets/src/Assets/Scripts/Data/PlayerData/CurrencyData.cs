/*
 * Stores currency amounts per ITEM_TYPE as ObscuredULong values and raises OnChange after every
 * write. Init must run before use.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using NobDefine;

public class CurrencyData {
    
    Dictionary<ITEM_TYPE, ObscuredULong> m_currencyDic;

    public System.Action<ITEM_TYPE> OnChange;
    
    public CurrencyData() {

    }

    public void Init() {
        m_currencyDic = new Dictionary<ITEM_TYPE, ObscuredULong>();
    }

    public void SetCurrency(ITEM_TYPE type, object val) {

        if(m_currencyDic.ContainsKey(type) == false) {
            m_currencyDic.Add(type, 0);
        }

        // Convert.ToUInt64 accepts numeric or numeric-string values and throws on negative or
        // non-numeric input.
        m_currencyDic[type] = System.Convert.ToUInt64(val);

        OnchageInvoke(type);
    }

    public void UpdateCurrencyPlus(ITEM_TYPE type, object val) {

        // The type must already exist, through SetCurrency or GetCurrency; a missing key throws.
        m_currencyDic[type] += System.Convert.ToUInt64(val);

        OnchageInvoke(type);
    }

    public void UpdateCurrencyMinus(ITEM_TYPE type, object val) {

        m_currencyDic[type] -= System.Convert.ToUInt64(val);

        OnchageInvoke(type);
    }

    private void OnchageInvoke(ITEM_TYPE type) {

        if(OnChange != null && OnChange.Target != null) {
            OnChange(type);
        }
    }

    public ulong GetCurrency(ITEM_TYPE type) {

        // Reading an unknown type inserts 0 for it, so later Plus and Minus calls find the key.
        if(m_currencyDic.ContainsKey(type) == false) {
            m_currencyDic.Add(type, 0);
        }

        return (ulong)m_currencyDic[type];
    }

    void OnDestroy() {

        OnChange = null;
    }
}
