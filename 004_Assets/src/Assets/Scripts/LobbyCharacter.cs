/*
 * Builds and drives one character slot in the lobby background. Init adds a box collider so that
 * LobbyCharacterController's raycast can hit this object. SetTargetModel loads the character
 * prefab, parents it under this transform, and attaches the controller, shadow, effect and blink
 * components; it reuses the current instance when the model and costume match. A short tap comes
 * back from the controller as OnClick through SendMessage and is passed to the manager.
 * ShowTouchMotion and PlayLobbyIdle2 change the Animator only while it is in an idle state. Init
 * must run before SetTargetModel, because the latter uses m_manager and m_transform.
 */
using UnityEngine;
using NobDefine;

public class LobbyCharacter : MonoBehaviour {
    private const float DOUBLE_CLICK_TIME = 0.5f;
    private const float TOUCH_CHECK_DISTANCE = 10f;
    private const int MAINLOBBY_LAYER_COUNT = 6;
    private LobbyBackgroundManager m_manager;
    private Transform m_transform;
    private Transform m_targetModel;
    private int m_targetCostume;
    private CharData m_charData;
    private Quaternion m_originRot;
    private Animator m_targetAnimator;
    private BoxCollider m_collider;

    public void Init(LobbyBackgroundManager manager, int index) {
        m_manager = manager;

        m_transform = transform;
        m_targetModel = null;

        // The collider is 1 by 2 by 1 and centred 1 unit up, so it spans from the model's feet at
        // the local origin up to height 2. It sits on the same object as this component, which is
        // what the controller's GetComponent<LobbyCharacter> check needs.
        m_collider = gameObject.AddComponent< BoxCollider>();
        m_collider.center = new Vector3(0, 1, 0);
        m_collider.size = new Vector3(1, 2, 1);
    }

    public void SetActive(bool b) {
        gameObject.SetActive(b);
        // The animator cross-fades back to LobbyIdle over 0.1 s whenever a model exists, on both
        // show and hide.
        if (null != m_targetAnimator) {
            m_targetAnimator.CrossFade("LobbyIdle", 0.1f);
        }
    }

    /// <summary>
    /// The rotation is stored so that ResetRotation can undo the Y rotation the controller applies
    /// to this transform while dragging.
    /// </summary>
    public void SetOriginRotation(Quaternion rot) {
        m_transform.rotation = rot;
        m_originRot = rot;
    }

    public void ResetRotation() {
        m_transform.rotation = m_originRot;
    }

    public void SetTargetModel(CharData charData, Vector3 size) {
        // This is the reuse check. The instance was renamed to modelPath when it was loaded, so
        // the same path and costume index keep the model and only swap the data. After
        // ClearTargetModel, m_charData is null, which forces a reload.
        if (m_charData != null && null != m_targetModel && m_targetModel.name.Equals(charData.tableData.modelPath) && m_targetCostume.Equals(charData.costumeIndex)) {            
            m_charData = charData;
        }
        else {
            ClearTargetModel();
            m_charData = charData;
            // For a modelPath of X the path is Character/X/X. A non-basic costume 2 gives
            // Character/X/X_2.
            string path = Util.CombineString(new string[]{"Character/", m_charData.tableData.modelPath, "/", m_charData.tableData.modelPath});

            if (!m_charData.GetBasicCostume()) {
                path = Util.CombineString(new string[]{"Character/", m_charData.tableData.modelPath, "/", m_charData.tableData.modelPath, "_", m_charData.costumeIndex.ToString()});
            }

            // If instantiation fails, m_charData holds the new data but m_targetModel stays null,
            // so the touch and idle methods do nothing.
            GameObject ins = ResourcesLoader.InstantiateAndReAssignShader(path);
            if (ins) {
                LayerManager.ChangeLayers(ins, "LobbyBackground_Character");
                m_targetModel = ins.transform;
                // The reuse check at the top of SetTargetModel compares against this name.
                m_targetModel.name = m_charData.tableData.modelPath;
                m_targetModel.parent = m_transform;
                m_targetModel.localPosition = Vector3.zero;
                m_targetModel.localRotation = Quaternion.Euler(Vector3.zero);
                m_targetModel.localScale = size;
                m_targetCostume = charData.costumeIndex;

                m_targetAnimator = m_targetModel.gameObject.GetComponent<Animator>();                

                // The controller lives on this object, not on the model, so it survives model
                // swaps. Init runs again with each new model so that its texture pass covers the
                // new renderers.
                LobbyCharacterController cc = m_transform.GetComponent<LobbyCharacterController>();
                if( null == cc ) {
                    cc = m_transform.gameObject.AddComponent<LobbyCharacterController>();
                }
                // Both flags are true, so drags rotate this object and short taps send OnClick.
                cc.Init(m_manager.m_camera, true, true, m_targetModel);

                Singleton<ShadowManager>.Instance.AttachChildShadow(m_targetModel, charData.tableData.colRadius, true);

                LobbyCharacterEffect effect = m_targetModel.GetComponent<LobbyCharacterEffect>();
                if (null == effect) {
                    effect = m_targetModel.gameObject.AddComponent<LobbyCharacterEffect>();
                }
                effect.Init(charData.tableData);

                
                CharacterBlink blink = m_targetModel.GetComponent<CharacterBlink>();
                if (null == blink) {
                    blink = m_targetModel.gameObject.AddComponent<CharacterBlink>();
                }
                blink.Init(m_charData.tableData);
            }
        }
    }

    public Transform GetTargetModel() {
        return m_targetModel;
    }

    /// <summary>
    /// This destroys the model and every other child of this transform. m_charData is cleared only
    /// when a model existed.
    /// </summary>
    public void ClearTargetModel() {
        if (null != m_targetModel) {
            DestroyObject(m_targetModel.gameObject);
            m_targetModel = null;
            m_charData = null;

            //각 모델링에 붙은 이펙트 (그외 모든 붙은 오브젝트) 삭제
            foreach (Transform t in m_transform) {
                // Destroy is deferred until the end of the frame, so the foreach still walks every
                // child.
                DestroyObject(t.gameObject);
            }
        }
    }

    /// <summary>
    /// LobbyCharacterController calls this through SendMessage on a tap of 10 pixels or less.
    /// </summary>
    public void OnClick() {
        m_manager.OnClickCharacter(this);
    }

    public void ShowTouchMotion(UILabel mentLabel) {
        if (null != m_targetModel) {
            AnimatorStateInfo info = m_targetAnimator.GetCurrentAnimatorStateInfo(0);
                // Only the two idle states react, so a tap during LobbyTouch does not restart it.
                // The voice path uses basePath, for example Character/B/B_LobbyVoice. The idle
                // effect is switched off here and is not switched back on in this class.
                if (info.IsName("LobbyIdle") || info.IsName("LobbyIdle2")) {
                    mentLabel.text = m_charData.tableData.lobbyMent;
                    string posePath = Util.CombineString(new string[] { "Character/", m_charData.tableData.basePath, "/", m_charData.tableData.basePath, "_LobbyVoice" });
                    Singleton<SoundManager>.Instance.PlaySound(posePath);
                    m_targetModel.GetComponent<LobbyCharacterEffect>().ShowTouchEffect();
                    m_targetModel.GetComponent<LobbyCharacterEffect>().SetActiveIdleEffect(false);
                    m_targetAnimator.CrossFade("LobbyTouch", 0.1f);
                }
        }
    }

    public void PlayLobbyIdle2() {
        if (null != m_targetModel) {
            // The state switches only from LobbyIdle. Any other state, including LobbyIdle2,
            // ignores the call.
            if (m_targetAnimator.GetCurrentAnimatorStateInfo(0).IsName("LobbyIdle")) {
                m_targetAnimator.CrossFade("LobbyIdle2", 0.1f);
            }
        }        
    }

    public void ShowProfile() {
        // m_charData is the data from the last SetTargetModel, or null after ClearTargetModel.
        CommonMsgBox.instance.ShowCharInfoPopup(m_charData);
    }
}
