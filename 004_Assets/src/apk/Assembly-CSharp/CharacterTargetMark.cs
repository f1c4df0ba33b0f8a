/*
 * Draws a ground marker from a character to either a target character or a free point. The marker
 * has a start piece, an end piece and ten line pieces spaced evenly between them. Init finds the
 * child pieces, collects their materials and hides the mark, so it must run before any other call.
 * Each UpdateMark overload records the target, tints every collected material and places the
 * pieces. The getters then report the last target and end point.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterTargetMark : MonoBehaviour 
{
	private const int	LINE_OBJ_COUNT	= 10;
	private const float	GROUND_GAP_Y	= 0.01f;

	private Transform	m_transform;
	
	private Transform	m_startObj;
	
	private Transform	m_endObj;
	
	private List<Transform>	m_lineList;

	private List<Material>	m_matList;
	
	private CharacterBase	m_targetChar;

	private Vector3			m_targetPos;

	public void	Init()
	{
		m_transform	= transform;
		
		m_matList	= new List<Material>();

		m_startObj	= m_transform.Find("Start");
		// Start, end and line pieces use sharedMaterial, so the tint set later reaches every
		// renderer sharing those materials; the "shi" child uses material, a per-renderer copy.
		m_matList.Add(m_startObj.GetComponent<MeshRenderer>().sharedMaterial);
		
		m_endObj	= m_transform.Find("End");
		m_matList.Add(m_endObj.GetComponent<MeshRenderer>().sharedMaterial);
		m_matList.Add(m_endObj.Find("shi").GetComponent<MeshRenderer>().material);

		m_lineList	= new List<Transform>();
		for(int i=0; i<LINE_OBJ_COUNT; ++i)
		{
			Transform	tr	= m_transform.Find("Line" + i);
			m_lineList.Add(tr);
			m_matList.Add(tr.GetComponent<MeshRenderer>().sharedMaterial);
		}
		
		SetActive(false);
	}

	public void	SetActive(bool b)
	{
		m_transform.gameObject.SetActive(b);
	}

	public void	UpdateMark(CharacterBase myChar, CharacterBase targetChar)
	{
		m_targetChar	= targetChar;

		// 타겟마크에 대상 타겟이 있으면 빨간색
		SetColor(new Color(255f, 0f, 0f, 125f/255f));
		
		UpdateMarkPosition(myChar.Position, targetChar.Position);
	}

	public void	UpdateMark(CharacterBase myChar, Vector3 endPos)
	{
		// A null target tells GetTargetChar callers that the mark points at a position rather than
		// a character.
		m_targetChar	= null;

		// 타겟마크에 대상 타겟이 없으면 오렌지색
		SetColor(new Color(1f, 0.6f, 0f, 100f/255f));

		UpdateMarkPosition(myChar.Position, endPos);
	}

	private void	UpdateMarkPosition(Vector3 startPos, Vector3 endPos)
	{
		m_startObj.position	= startPos + new Vector3(0f, GROUND_GAP_Y, 0f);
		m_endObj.position	= endPos + new Vector3(0f, GROUND_GAP_Y, 0f);

		// Stores the raw end point, without the ground offset, for GetTargetPosition.
		m_targetPos	= endPos;

		for(int i=0; i<m_lineList.Count; ++i)
		{
			// Splits the distance into Count + 1 equal steps so no line piece lands on the start
			// or end piece; e.g. a distance of 11 with ten pieces gives a step of 1, placing
			// pieces at 1 through 10 along the direction.
			float yWeight	= Vector3.Distance(startPos, endPos) / (m_lineList.Count + 1);
			Vector3 dir		= (endPos - startPos).normalized;

			m_lineList[i].position	=  startPos + dir * (yWeight * (i+1)) + new Vector3(0f, GROUND_GAP_Y, 0f);
		}
	}

	private void	SetColor(Color c)
	{
		for(int i=0; i<m_matList.Count; ++i)
		{
			m_matList[i].SetColor("_TintColor", c);
		}
	}

	public CharacterBase	GetTargetChar()
	{
		return m_targetChar;
	}

	public Vector3			GetTargetPosition()
	{
		return m_targetPos;
	}

	public void	SetLayer(string layerName)
	{
		int iLayer = LayerMask.NameToLayer(layerName);

		gameObject.layer	= iLayer;
		NGUITools.SetChildLayer(transform, iLayer);
	}
}
