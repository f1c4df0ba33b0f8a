using UnityEngine;
using NobTableData;
using NobDataType;
using NobDefine;
using noblesse;
using Common;
using NetWork;
using Packet;

public class GarmunGradeRender : MonoBehaviour
{
	public MemberGrade grade;
}
