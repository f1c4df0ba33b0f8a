// Stands in for NGUI (UIGrid): lays its active children out in rows of fixed-size cells.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;
	public bool repositionNow;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (repositionNow)
			Reposition();
	}

	public Transform GetChild(int index)
	{
		Transform t = transform;
		if (index < 0 || index >= t.childCount)
			return null;
		return t.GetChild(index);
	}

	/// <summary>
	/// Places children in sibling order, in rows only; NGUI's grid can also sort them and arrange
	/// columns.
	/// </summary>
	public void Reposition()
	{
		repositionNow = false;
		Transform t = transform;
		int x = 0;
		int y = 0;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			if (child.gameObject.activeSelf == false)
				continue;
			float z = child.localPosition.z;
			child.localPosition = new Vector3(cellWidth * x, -cellHeight * y, z);
			if (maxPerLine > 0 && ++x >= maxPerLine)
			{
				x = 0;
				y++;
			}
			else if (maxPerLine <= 0)
			{
				x++;
			}
		}
	}
}
