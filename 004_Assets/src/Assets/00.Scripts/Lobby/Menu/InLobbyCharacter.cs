/*
 * Places a character model in the lobby and handles touches on it. Init sets whether the object is
 * interactive and, if so, gives it a box collider. SetTargetModel loads the model or costume
 * variant from a bundle, parents it under this object and attaches or reinitialises the
 * controller, effect and blink components. ClearTargetModel destroys the model and, in CDN builds,
 * unloads the bundle it came from. OnClick plays a touch animation only in interactive mode, after
 * all tutorials are complete, and while the idle state is playing.
 */
using AssetBundles;
using UnityEngine;

public class InLobbyCharacter : MonoBehaviour {

    Transform m_targetModel;
    Animator m_targetAnimator;
    LobbyCharacterController m_charController;

    /// <summary>
    /// Set by Init; when false, no collider or controller is added and OnClick ignores touches.
    /// </summary>
    bool m_useController = false;

    public void Init(bool useController = true)
    {
        m_targetModel = null;
        m_useController = useController;

        if (m_useController)
        {
            BoxCollider collider = transform.GetComponent<BoxCollider>();
            if (collider == null)
                collider = transform.gameObject.AddComponent<BoxCollider>();

            // The collider spans 1 by 3 by 1 units with its bottom at this object's origin,
            // enclosing a standing character.
            collider.center = new Vector3(0, 1.5f, 0);
            collider.size = new Vector3(1, 3, 1);
        }
    }

    /// <summary>
    /// Bundle path of the current model; ClearTargetModel reads it to unload that bundle and then
    /// clears it.
    /// </summary>
    string assetbundleName = string.Empty;

    public void SetActive(bool b)
    {
        gameObject.SetActive(b);
    }

    public void SetLocalPosition(Vector3 pos)
    {
        this.transform.localPosition = pos;
    }

    public void SetWorldPosition(Vector3 pos)
    {
        // The world point is taken through the in-game camera's viewport and back out through the
        // character camera, so the model lands on the same screen spot in the other camera's
        // space.
        Vector3 nextPos = LobbyUIManager.Instance.InGameCamera.GetComponent<Camera>().WorldToViewportPoint(pos);
        nextPos = LobbyUIManager.Instance.characterObjectManager.GetComponent<Camera>().ViewportToWorldPoint(nextPos);

        this.transform.position = nextPos;
    }

    public void SetWorldPositionFromHead(Vector3 pos)
    {
        // Only a loaded model gets repositioned; the position is a fixed local offset below the
        // parent.
        if (m_targetModel == null)
            return;

        this.transform.localPosition = new Vector3(0, -2.7f, 0);
    }

    public void SetTargetModel(NobTableData.CharTableData tableData, Vector3 size, int costumeNumber)
    {
        // Costume numbers that are multiples of 10, or that have no costume data, fall back to the
        // base model; for example 20 becomes 0, while 21 with data loads the "_21" variant.
        if ( costumeNumber % 10 == 0 || Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(costumeNumber) == null )
        {
            // 예외처리
            costumeNumber = 0;
        }

        // A model is reloaded when none is loaded, when its name differs from the model path, or
        // whenever a costume is requested, so costume models are always rebuilt.
        if (null == m_targetModel || m_targetModel.name.Equals(tableData.modelPath) == false || costumeNumber != 0)
        {
            // Clearing runs before assetbundleName is reassigned, so the unload targets the
            // previous model's bundle and not the new one.
            ClearTargetModel();

            if(costumeNumber == 0)
            {
                assetbundleName = "Character/" + tableData.modelPath + "/" + tableData.modelPath;
            }
            else
            {
                assetbundleName = "Character/" + tableData.modelPath + "/" + tableData.modelPath + "_" + (costumeNumber).ToString();
            }            

            GameObject obj = ResourcesLoader.InstantiateAndReAssignShader(assetbundleName);
            if( obj == null )
            {
                Debuger.LogError("Char not found : " + assetbundleName);
                // On a failed load the old model is already gone, so the slot stays empty and the
                // scale and rotation below are skipped.
                return;
            }

            LayerManager.ChangeLayers(obj, "Player");

            m_targetModel = obj.transform;

            if(costumeNumber == 0)
            {
                // The instance is renamed to the model path, which is what the reuse check above
                // compares on the next call.
                m_targetModel.name = tableData.modelPath;
            }
            else
            {
                m_targetModel.name = tableData.modelPath + "_" + costumeNumber.ToString();
            }

            m_targetModel.parent = this.transform;

            if (m_useController)
            {
                Camera cam = LobbyUIManager.Instance.characterObjectManager.GetLobbyCharacterCamera();
                m_charController = transform.GetComponent<LobbyCharacterController>();
                if (null == m_charController)
                    m_charController = transform.gameObject.AddComponent<LobbyCharacterController>();

                // Existing controller, effect and blink components are reused and reinitialised
                // for the new model, so repeated loads do not stack duplicates.
                m_charController.Init(cam, true, true, m_targetModel);
            }

            m_targetAnimator = m_targetModel.gameObject.GetComponent<Animator>();
            LobbyCharacterEffect lobbyEffect = m_targetModel.GetComponent<LobbyCharacterEffect>();
            if (null == lobbyEffect)
                lobbyEffect = m_targetModel.gameObject.AddComponent<LobbyCharacterEffect>();
            lobbyEffect.Init(tableData);

            // 깜빡이 Eyelid texture change
            CharacterBlink blink = m_targetModel.GetComponent<CharacterBlink>();
            if (null == blink)
                blink = m_targetModel.gameObject.AddComponent<CharacterBlink>();
            blink.Init(tableData);
        }

        // Scale and pose are reset on every call, including when the loaded model is reused.
        m_targetModel.localScale = size;
        m_targetModel.localPosition = Vector3.zero;
        m_targetModel.localRotation = Quaternion.Euler(Vector3.zero);

        // The container is turned 180 degrees around Y, whatever rotation it had before.
        this.transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));
    }

    public void ClearTargetModel()
    {
        if ( null != m_targetModel)
        { 
            GameObject.Destroy(m_targetModel.gameObject);
            m_targetModel = null;

            // Bundles are unloaded only in CDN builds and only when a bundle name is recorded.
            if (BuildDefine.isCDN  && string.IsNullOrEmpty(assetbundleName) == false)
            {
                AssetBundleManager.UnloadAssetBundle(assetbundleName);
                assetbundleName = string.Empty;
            }
        }
    }

    public void OnClick()
    {
        if (!m_useController)
            return;

        if (Singleton<TutorialManager>.Instance.IsAllComplete() == false)
            return;

        if (null != m_targetModel)
        { 
            // The touch effect and animation start only from the idle state on the base layer, so
            // taps during another animation are ignored; the idle effect is switched off before a
            // 0.2 second cross-fade to the touch state.
            if(m_targetAnimator.GetCurrentAnimatorStateInfo(0).IsName("LobbyIdle"))
            {
                m_targetModel.GetComponent<LobbyCharacterEffect>().ShowTouchEffect();
                m_targetModel.GetComponent<LobbyCharacterEffect>().SetActiveIdleEffect(false);
                m_targetAnimator.CrossFade("LobbyTouch", 0.2f);
            }                
        }   
    }
}
