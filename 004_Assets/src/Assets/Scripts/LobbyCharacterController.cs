/*
 * Handles mouse input each frame for a lobby character. A press that is not over GUI and whose ray
 * hits a collider with LobbyCharacter or InLobbyCharacter records the press position and the hit
 * object. Holding the button then rotates that object around Y by horizontal movement. Releasing
 * within 10 pixels of the press sends OnClick to the object. Frames with more than one touch are
 * ignored, and Init must run first to set the camera and flags.
 */
using UnityEngine;

public class LobbyCharacterController : MonoBehaviour {
    private const float ROTATE_SPEED = -10f;
    private const float TOUCH_GAP = 10f;

    private GameObject m_touchOjbect;
    private Camera m_camera;
    private bool m_canAction;
    private bool m_canRotate;
    
    private Vector3 m_downPos;
    private Vector3 m_lastPos;
    

    public void Init(Camera camera, bool canAction, bool canRotate, Transform targetModel) {
        m_downPos = NobDefine.Constant.NO_POS;

        m_camera = camera;
        m_canAction = canAction;
        m_canRotate = canRotate;
        
        // The loop sets a mip map bias of -1 on the main texture of every material in the model,
        // including renderers on inactive children, so the textures sample sharper mip levels. It
        // uses sharedMaterials, so the texture assets themselves are changed, and any other object
        // using them is affected too.
        Renderer[] rendererArray = targetModel.GetComponentsInChildren<Renderer>(true);

        for (int z = 0; z < rendererArray.Length; ++z) {
            if (rendererArray[z].sharedMaterials != null) {
                for (int x = 0; x < rendererArray[z].sharedMaterials.Length; ++x) {
                    if (null != rendererArray[z].sharedMaterials[x] && null != rendererArray[z].sharedMaterials[x].mainTexture) {
                        rendererArray[z].sharedMaterials[x].mainTexture.mipMapBias = -1;
                    }                    
                }
            }
        }
    }

    void Update() {
        CheckInput();
    }
    
    void CheckInput() {
        // With two or more touches the whole frame is skipped, so any pending press stays
        // recorded.
        if (Input.touchCount > 1) {
            return;
        }

        if (Input.GetMouseButtonDown(0)) {
            OnTouchDown(Input.mousePosition);
        }
        else if (Input.GetMouseButton(0)) {
            OnDragging(Input.mousePosition);
        }
        else {
            // This branch runs on every frame the button is up, not only the release frame, so the
            // press state is reset repeatedly.
            OnTouchUp(Input.mousePosition);
        }
    }

    private void OnTouchDown(Vector3 pos) {
        if (LobbyUIManager.Instance.IsTouchedGUI(pos, m_camera)) {
            return;
        }

        RaycastHit hit;

        // A new press starts only when none is pending, meaning m_downPos is still NO_POS.
        if (m_downPos.Equals(NobDefine.Constant.NO_POS) && Physics.Raycast(m_camera.ScreenPointToRay(pos), out hit)) {
            if (null != hit.collider.GetComponent<LobbyCharacter>() ||
                null != hit.collider.GetComponent<InLobbyCharacter>()) {
                m_downPos = pos;
                m_lastPos = pos;
                m_touchOjbect = hit.collider.gameObject;
            }
        }
    }

    private void OnDragging(Vector3 pos) {
        if (!m_canRotate) {
            return;
        }

        if (m_downPos.Equals(NobDefine.Constant.NO_POS)) {
            return;
        }

        if (null == m_touchOjbect) {
            return;
        }

        float movedX = pos.x - m_lastPos.x;
        // Moving 20 px right at a deltaTime of 0.016 rotates the object by 20 × -10 × 0.016 = -3.2
        // degrees around Y.
        m_touchOjbect.transform.Rotate(new Vector3(0, movedX * ROTATE_SPEED * Time.deltaTime, 0));
        m_lastPos = pos;
    }

    private void OnTouchUp(Vector3 pos) {
        // The distance is measured from the press position, not the last drag position, so a drag
        // that returns near its start still counts as a tap.
        if (m_canAction && Vector3.Distance(pos, m_downPos) <= TOUCH_GAP) {
            m_touchOjbect.SendMessage("OnClick");
        }

        m_downPos = NobDefine.Constant.NO_POS;
        m_lastPos = NobDefine.Constant.NO_POS;
    }

    void OnDestroy() {
        m_touchOjbect = null;
        m_camera = null;
    }

}
