/*
 * Holds a member grade on a GameObject; being a public field, Unity can set it.
 */
using UnityEngine;
using NobTableData;
using NobDataType;
using NobDefine;
using noblesse;
using static noblesse.Common;
using NetWork;
using static noblesse.Packet;

public class GarmunGradeRender : MonoBehaviour
{
	public MemberGrade grade;
}
