using UnityEngine;
using static noblesse.Packet;

/// <summary>
/// One deck slot together with its mark object, deck type and pick state.
/// </summary>
public class FierceSlotInfo {

    public GameObject mark;//편성 텍스트 통합할때 용이하지만 네스팅이 되버려서 새로 구성을 붙임
    public SlotData slot;
    public NobDefine.FIERCE_ATTACK_DECK_TYPE type;
    public NobDefine.PICKSTATE markOpenPickState;
}
