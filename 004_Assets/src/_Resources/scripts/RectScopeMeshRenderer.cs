/*
 * Shows a flat rectangle that marks a skill area, sized in world units and fixed in world space.
 * Init parents it to the owner, loads both materials and hides it. Show places and sizes it and
 * records the pose that LateUpdate restores every frame, so it does not follow the owner.
 */
using UnityEngine;

public class RectScopeMeshRenderer : MonoBehaviour
{
    private Transform m_transform;

    private Transform m_owner;

    private Vector3 m_originPos;
    private Quaternion m_originRot;

    private Renderer m_renderer;

    private Material m_rectMat;
    private Material m_trapRectMat;



    public void Init(Transform owner)
    {
        m_transform = transform;

        m_transform.parent = owner;
        m_owner = owner;
        m_renderer = m_transform.GetComponent<Renderer>();

        m_rectMat = ResourcesLoader.Load("Materials/ScopeRectMaterial") as Material;
        m_trapRectMat = ResourcesLoader.Load("Materials/Trap_scopeRect") as Material;

        Hide();
    }

    public void Show(Vector3 startPos, Vector3 forward, float width, float length, Color color, bool isTrap = false)
    {
        m_transform.gameObject.SetActive(true);

        float scale = m_owner.localScale.x;

        // Dividing by the owner's x scale gives a world size of width by length when the owner is
        // scaled uniformly.
        m_transform.localScale = new Vector3(width / scale, length / scale, 1);
        // Centered half the length ahead; for example, length 4 puts the center 2 units along
        // forward.
        m_transform.position = startPos + forward * (length * 0.5f);
        m_transform.localRotation = Quaternion.Euler(90, 0, 0);

        if (isTrap)
        {
            // The trap material keeps its own colours; only the normal material is tinted.
            m_renderer.material = m_trapRectMat;
        }
        else
        {
            m_renderer.material = m_rectMat;
            m_renderer.material.SetColor("_TintColor", color);
        }

        m_originPos = m_transform.position;
        m_originRot = m_transform.rotation;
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
