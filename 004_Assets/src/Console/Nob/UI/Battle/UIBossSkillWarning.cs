/*
 * Boss warning overlay: Init caches the UISprites under this object and hides it, SetAlpha applies
 * one alpha to each cached sprite, and HideWarning deactivates the object.
 */
using UnityEngine;

// 보스 경고
public class UIBossSkillWarning : MonoBehaviour {

    private const float FADE_SPEED = 2.0f;

    private Transform m_transform;

    private UISprite[] m_sprites;

    private bool m_isFadeIn = false;

    private float m_curAlpha = 1.0f;

    // Use this for initialization
    public void Init() {
        m_transform = transform;

        // Collected once in Init, and Unity's default call skips inactive children, so only
        // sprites found here respond to SetAlpha.
        m_sprites = m_transform.GetComponentsInChildren<UISprite>();

        gameObject.SetActive(false);
    }

    public void ShowWarning(float time) {
    }

    public void UpdateCoroutine(float deltaTime) {
    }

    private void SetAlpha(float alpha) {
        for (int i = 0; i < m_sprites.Length; i++) {
            m_sprites[i].alpha = alpha;
        }
    }

    public void HideWarning() {
        gameObject.SetActive(false);
    }
}
