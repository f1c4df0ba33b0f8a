/*
 * Draws a flat, fan-shaped range indicator. Init parents it to an owner, gives the MeshFilter a
 * new mesh and hides it. Show rebuilds the mesh for the given radius and arc, then places it in
 * world space. LateUpdate pins that world position and rotation every frame, so the owner's
 * movement does not carry the indicator along.
 */
using UnityEngine;

public class CircularScopeMeshRenderer : MonoBehaviour
{
    private const int SEGMENT_PER_360 = 60;

    private Transform m_transform;

    private Transform m_owner;

    private Vector3 m_originPos;
    private Quaternion m_originRot;

    private Renderer m_renderer;
    private MeshFilter m_meshFilter;
    private Mesh m_mesh;

    public void Init(Transform owner)
    {
        m_transform = transform;

        m_transform.parent = owner;
        m_owner = owner;
        m_renderer = m_transform.GetComponent<Renderer>();
        m_meshFilter = m_transform.GetComponent<MeshFilter>();

        m_mesh = new Mesh();
        if (m_meshFilter != null)
        {
            m_meshFilter.mesh = m_mesh;
        }

        Hide();
    }

    public void Show(Vector3 centerPos, float angleY, float radius, float angle, Color color, bool isTrap = false)
    {
        m_transform.gameObject.SetActive(true);

        float scale = m_owner.localScale.x;

        // Divides by the owner's x scale: a radius of 4 under an owner scaled uniformly by 2
        // builds a mesh of radius 2, which shows as 4 in the world.
        BuildMesh(radius / scale, Mathf.Clamp(angle, 0f, 360f));

        m_transform.localScale = Vector3.one;
        m_transform.position = centerPos;
        m_transform.rotation = Quaternion.Euler(0, angleY, 0);

        if (!isTrap && m_renderer != null && m_renderer.material != null)
        {
            m_renderer.material.SetColor("_TintColor", color);
        }

        m_originPos = m_transform.position;
        m_originRot = m_transform.rotation;
    }

    private void BuildMesh(float radius, float angle)
    {
        // About one segment per 6 degrees and at least one: 90 degrees gives 15 segments, 17
        // vertices and 45 triangle indices.
        int segmentCount = Mathf.Max(1, Mathf.CeilToInt(SEGMENT_PER_360 * angle / 360f));
        Vector3[] vertices = new Vector3[segmentCount + 2];
        int[] triangles = new int[segmentCount * 3];

        vertices[0] = Vector3.zero;
        float startAngle = -angle * 0.5f;
        float stepAngle = angle / segmentCount;
        for (int i = 0; i <= segmentCount; i++)
        {
            float rad = (startAngle + stepAngle * i) * Mathf.Deg2Rad;
            // The arc is centered on local +Z and runs from -angle/2 to +angle/2.
            vertices[i + 1] = new Vector3(Mathf.Sin(rad) * radius, 0f, Mathf.Cos(rad) * radius);
        }

        for (int i = 0; i < segmentCount; i++)
        {
            // Each triangle joins the center to two neighbouring arc points.
            triangles[i * 3] = 0;
            triangles[i * 3 + 1] = i + 1;
            triangles[i * 3 + 2] = i + 2;
        }

        m_mesh.Clear();
        m_mesh.vertices = vertices;
        m_mesh.triangles = triangles;
    }

    void LateUpdate()
    {
        m_transform.position = m_originPos;
        m_transform.rotation = m_originRot;
    }

    public void Hide()
    {
        m_transform.gameObject.SetActive(false);
    }
}
