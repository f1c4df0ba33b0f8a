/*
 * Plays the scripted tutorial conversation. Init fills a fixed queue of dialogue blocks tagged
 * START, MIDDLE or END, and each StartDialogue call plays the leading blocks that carry its tag,
 * then hides the object and runs the callback. PlayNextDialogue sets up the cameras and any
 * character motion for a block, PlayNextTalk shows the block's lines one at a time on the left or
 * right panel, and OnTypeFinish or a click moves to the next line. FixedUpdate slowly orbits each
 * active camera. The queues are used up as they play, so calls must come in START, MIDDLE, END
 * order, and replaying needs a new Init.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Init must run before StartDialogue. Init ends with this object deactivated, which also stops
/// FixedUpdate until StartDialogue activates the object again.
/// </summary>
public class TutorialDialogue : MonoBehaviour
{
    /// <summary>
    /// Selects which block of the queue a StartDialogue call plays. Init gives every entry one of
    /// these tags and enqueues them grouped: five START, nine MIDDLE, then six END.
    /// </summary>
    public enum TUTO_TALK_TYPE
    {
        START,
        MIDDLE,
        END,
    }

    /// <summary>
    /// Progress of the current line, read by OnClick. APPEARL and APPEARR hold while a portrait
    /// slides in, and clicks are ignored then. TYPEL and TYPER hold while text types, and a click
    /// completes it. END holds while waiting for the next line, and a click skips the wait. NONE
    /// covers everything else.
    /// </summary>
    public enum TUTO_TALK_STATE
    {
        NONE,
        APPEARL,
        APPEARR,
        TYPEL,
        TYPER,
        END,
    }

    // 튜토리얼 대화
    public struct TUTO_TALK_INFO
    {
        /// <summary>
        /// Lines of this block in play order. PlayNextTalk dequeues them, so each block plays only
        /// once per Init.
        /// </summary>
        public Queue<NobTableData.DialogueTableData> talkList;

        /// <summary>
        /// Compared with the type passed to StartDialogue to decide whether this block belongs to
        /// the current call.
        /// </summary>
        public TUTO_TALK_TYPE type;
        /// <summary>
        /// Start pose of the main camera, as a position and Euler angles. It is applied only when
        /// it differs from the previous block's camPosL, so blocks that share a position continue
        /// the orbit instead of snapping back.
        /// </summary>
        public Vector3 camPosL, camRotL;
        /// <summary>
        /// Distance from the camera to the point FixedUpdate orbits around, and the factor that
        /// sets the angle per step. A negative speed orbits the other way.
        /// </summary>
        public float rotDistanceL;
        public float rotSpeedL;

        /// <summary>
        /// Pose of the second camera. NobDefine.Constant.NO_POS in camPosR means a single
        /// full-screen view. In that case the R distance and speed are left at zero, which has no
        /// effect because that camera is deactivated.
        /// </summary>
        public Vector3 camPosR, camRotR;
        public float rotDistanceR;
        public float rotSpeedR;

        /// <summary>
        /// Character index looked up through the dungeon manager, with 0 meaning no motion.
        /// motionName is the animator state to cross-fade to, and motionTime is the delay passed on
        /// with the character's earlier state.
        /// </summary>
        public int motionChar;
        public string motionName;
        public float motionTime;        
    }

    private Transform m_transform;
    /// <summary>
    /// Source of the characters used for per-block motions.
    /// </summary>
    private DungeonManager_Tutorial0 m_dunManager;

    /// <summary>
    /// All blocks still to play, in the order Init enqueued them. PlayNextDialogue consumes them.
    /// </summary>
    private Queue<TUTO_TALK_INFO> m_dialogueList;
    /// <summary>
    /// Previous and current block. PlayNextDialogue compares their camera positions, and
    /// FixedUpdate reads the current block's orbit values on every step.
    /// </summary>
    private TUTO_TALK_INFO m_prevDialogue;
    private TUTO_TALK_INFO m_curDialogue;

    /// <summary>
    /// Tag passed to the running StartDialogue call.
    /// </summary>
    private TUTO_TALK_TYPE m_curType;

    /// <summary>
    /// Previous and current line. A speaker index that changes between them triggers the slide-in.
    /// PlayNextDialogue clears m_curTalk, so the first line of every block slides in.
    /// </summary>
    private NobTableData.DialogueTableData m_prevTalk;
    private NobTableData.DialogueTableData m_curTalk;
    
    /// <summary>
    /// Runs when a StartDialogue call runs out of matching blocks. It is invoked without a null
    /// check, so StartDialogue needs a non-null callback.
    /// </summary>
    private Action m_callBack;
    /// <summary>
    /// Drives OnClick; see TUTO_TALK_STATE.
    /// </summary>
    private TUTO_TALK_STATE m_curState;

    /// <summary>
    /// m_mainCam comes from the caller and renders the L pose. m_divCam is the child named Camera
    /// and renders the R pose; this class does not set its viewport.
    /// </summary>
    private Camera m_mainCam;
    private Camera m_divCam;
    
    /// <summary>
    /// Portrait, name and text widgets for each side. Each line shows only one side.
    /// </summary>
    private UITexture m_charL;
    private UITexture m_charR;
    private UISprite m_centerSpr;
    private UILabel m_charNameL;
    private UILabel m_charNameR;
    private UILabel m_charTalkL;
    private UILabel m_charTalkR;
    private TypewriterEffect m_writeEffectL;
    private TypewriterEffect m_writeEffectR;

    /// <summary>
    /// Caches the child widgets, configures both typewriters, enqueues all twenty blocks and then
    /// deactivates the object. Every Find path must exist under this transform, because Find
    /// returns null for a missing child and the GetComponent call on it then throws.
    /// </summary>
    public void Init(DungeonManager_Tutorial0 dunManager, Camera mainCam)
    {
        // Main
        m_transform = transform;
        m_dunManager = dunManager;

        m_mainCam = mainCam;
        m_divCam = m_transform.Find("Camera").GetComponent<Camera>();

        m_centerSpr = m_transform.Find("UI Root/Camera/Center").GetComponent<UISprite>();
        m_charL = m_transform.Find("UI Root/Camera/CharL").GetComponent<UITexture>();
        m_charR = m_transform.Find("UI Root/Camera/CharR").GetComponent<UITexture>();
        m_charNameL = m_transform.Find("UI Root/Camera/LeftName").GetComponent<UILabel>();
        m_charNameR = m_transform.Find("UI Root/Camera/RightName").GetComponent<UILabel>();
        m_charTalkL = m_transform.Find("UI Root/Camera/LeftTalk").GetComponent<UILabel>();        
        m_charTalkR = m_transform.Find("UI Root/Camera/RightTalk").GetComponent<UILabel>();
        m_writeEffectL = m_transform.Find("UI Root/Camera/LeftTalk").GetComponent<TypewriterEffect>();
        m_writeEffectR = m_transform.Find("UI Root/Camera/RightTalk").GetComponent<TypewriterEffect>();

        // PlayNextTalk divides by the 10 characters per second set here to estimate when typing
        // ends. delayOnNewLine is not part of that estimate.
        m_writeEffectL.keepFullDimensions = true;
        m_writeEffectL.charsPerSecond = 10;
        m_writeEffectL.delayOnNewLine = 0.2f;

        m_writeEffectR.keepFullDimensions = true;
        m_writeEffectR.charsPerSecond = 10;
        m_writeEffectR.delayOnNewLine = 0.2f;

        // 대화
        m_dialogueList = new Queue<TUTO_TALK_INFO>();
        
        // Blocks must stay grouped by type in this order, because PlayNextDialogue stops at the
        // first block whose type differs. A START block placed after a MIDDLE one would not play
        // during the MIDDLE call, and it would also hold back every END block behind it.
        TUTO_TALK_INFO info01 = new TUTO_TALK_INFO();
        info01.talkList = new Queue<NobTableData.DialogueTableData>();
        // In every line entry here, exactly one of the second and third arguments is nonzero. The
        // fourth argument is 1 when the second is set and 2 when the third is. PlayNextTalk treats
        // side 1 as the left panel using charIndex1, and any other value as the right panel using
        // charIndex2.
        info01.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.11"), "Tuto01"));
        info01.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.12"), "Tuto02"));
        info01.camPosL = new Vector3(-0.64f, 0.98f, -41.50f);
        info01.camRotL = new Vector3(-12.20f, 9.10f, 0.0f);
        info01.rotDistanceL = 2.0f;
        info01.rotSpeedL = -2.5f;
        // No right camera, so this block is shown full screen by the main camera alone.
        info01.camPosR = NobDefine.Constant.NO_POS;
        info01.camRotR = NobDefine.Constant.NO_POS;
        info01.type = TUTO_TALK_TYPE.START;
        // A motionChar of 0 skips the motion step, so motionName and motionTime go unused here.
        info01.motionChar = 0;
        info01.motionName = string.Empty;
        info01.motionTime = 0.0f;
        m_dialogueList.Enqueue(info01);        

        TUTO_TALK_INFO info02 = new TUTO_TALK_INFO();
        info02.talkList = new Queue<NobTableData.DialogueTableData>();
        info02.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.13"), "Tuto03"));
        info02.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10063, 0, 1, LanguageManager.GetText("TutoTalk.14"), "Tuto04"));
        info02.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.15"), "Tuto05"));
        // Same camPosL as info01, so the main camera keeps orbiting from where info01 left it. The
        // right camera is new and is placed here.
        info02.camPosL = new Vector3(-0.64f, 0.98f, -41.50f);
        info02.camRotL = new Vector3(-12.20f, 9.10f, 0.0f);
        info02.rotDistanceL = 2.0f;
        info02.rotSpeedL = -0.75f;
        info02.camPosR = new Vector3(-1.02f, 0.86f, -41.81f);
        info02.camRotR = new Vector3(-16.2f, 158.92f, 0.0f);
        info02.rotDistanceR = 2.7f;
        info02.rotSpeedR = -0.75f;
        info02.type = TUTO_TALK_TYPE.START;
        info02.motionChar = 10265;
        info02.motionName = "LobbyTouch";
        info02.motionTime = 2.167f;
        m_dialogueList.Enqueue(info02);

        TUTO_TALK_INFO info03 = new TUTO_TALK_INFO();
        info03.talkList = new Queue<NobTableData.DialogueTableData>();
        info03.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10034, 0, 1, LanguageManager.GetText("TutoTalk.16"), "Tuto06"));
        info03.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.17"), "Tuto07"));
        info03.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.18"), "Tuto08"));
        info03.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.19"), "Tuto09"));
        info03.camPosL = new Vector3(-0.142f, 1.557f, -38.26f);
        info03.camRotL = new Vector3(5.281f, 4.852f, 0.0f);
        info03.rotDistanceL = 2.1f;
        info03.rotSpeedL = 1.0f;
        // Same right pose as info02, so the second camera is not reset between these two blocks.
        // The left pose changes, so the main camera is placed again.
        info03.camPosR = new Vector3(-1.02f, 0.86f, -41.81f);
        info03.camRotR = new Vector3(-16.2f, 158.92f, 0.0f);
        info03.rotDistanceR = 2.7f;
        info03.rotSpeedR = -0.75f;
        info03.type = TUTO_TALK_TYPE.START;
        info03.motionChar = 0;
        info03.motionName = string.Empty;
        info03.motionTime = 2.167f;
        m_dialogueList.Enqueue(info03);

        TUTO_TALK_INFO info04 = new TUTO_TALK_INFO();
        info04.talkList = new Queue<NobTableData.DialogueTableData>();
        info04.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10093, 0, 1, LanguageManager.GetText("TutoTalk.20"), "Tuto10"));
        info04.camPosL = new Vector3(0.281f, 1.607f, -38.568f);
        info04.camRotL = new Vector3(5.337f, 24.479f, 0.0f);
        info04.rotDistanceL = 2.1f;
        info04.rotSpeedL = -1.0f;
        info04.camPosR = new Vector3(-1.02f, 0.86f, -41.81f);
        info04.camRotR = new Vector3(-16.2f, 158.92f, 0.0f);
        info04.rotDistanceR = 2.7f;
        info04.rotSpeedR = -0.75f;
        info04.type = TUTO_TALK_TYPE.START;
        info04.motionChar = 0;
        info04.motionName = string.Empty;
        info04.motionTime = 2.167f;
        m_dialogueList.Enqueue(info04);

        TUTO_TALK_INFO info05 = new TUTO_TALK_INFO();
        info05.talkList = new Queue<NobTableData.DialogueTableData>();
        info05.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.21"), "Tuto11"));
        info05.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.22"), "Tuto12"));
        info05.camPosL = new Vector3(-14.37f, 0.25f, -44.50f);
        info05.camRotL = new Vector3(-0.2f, 76.2f, 0.0f);
        // A pivot distance of 20 gives a wide orbit around a point 20 units ahead of the camera.
        info05.rotDistanceL = 20.0f;
        info05.rotSpeedL = 1.0f;
        info05.camPosR = NobDefine.Constant.NO_POS;
        info05.camRotR = NobDefine.Constant.NO_POS;
        info05.type = TUTO_TALK_TYPE.START;
        info05.motionChar = 0;
        info05.motionName = string.Empty;
        info05.motionTime = 0.0f;
        m_dialogueList.Enqueue(info05);

        TUTO_TALK_INFO info06 = new TUTO_TALK_INFO();
        info06.talkList = new Queue<NobTableData.DialogueTableData>();
        info06.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.001"), "Tuto13"));
        info06.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.002"), "Tuto14"));
        info06.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.003"), "Tuto15"));
        info06.camPosL = new Vector3(-0.74f, 1.31f, -86.62f);
        info06.camRotL = new Vector3(-7.29f, 19.1f, 1.07f);
        info06.rotDistanceL = 2.1f;
        info06.rotSpeedL = 1.0f;
        info06.camPosR = NobDefine.Constant.NO_POS;
        info06.camRotR = NobDefine.Constant.NO_POS;
        // First MIDDLE block. A StartDialogue call with START stops just before this one.
        info06.type = TUTO_TALK_TYPE.MIDDLE;
        info06.motionChar = 10065;
        info06.motionName = "SkillWait";
        info06.motionTime = 5.0f;
        m_dialogueList.Enqueue(info06);

        TUTO_TALK_INFO info07 = new TUTO_TALK_INFO();
        info07.talkList = new Queue<NobTableData.DialogueTableData>();
        info07.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.004"), "Tuto16"));
        info07.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.005"), "Tuto17"));
        info07.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.006"), "Tuto18"));
        info07.camPosL = new Vector3(1.82f, 1.138f, -93.67f);
        info07.camRotL = new Vector3(-1.777f, -157.42f, 0f);
        info07.rotDistanceL = 4.3f;
        info07.rotSpeedL = -0.3f;
        info07.camPosR = NobDefine.Constant.NO_POS;
        info07.camRotR = NobDefine.Constant.NO_POS;
        info07.type = TUTO_TALK_TYPE.MIDDLE;
        info07.motionChar = 10225;
        info07.motionName = "Attack1";
        info07.motionTime = 1.67f;
        m_dialogueList.Enqueue(info07);

        TUTO_TALK_INFO info08 = new TUTO_TALK_INFO();
        info08.talkList = new Queue<NobTableData.DialogueTableData>();
        info08.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.007"), "Tuto19"));
        info08.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.008"), "Tuto20"));
        info08.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10063, 2, LanguageManager.GetText("TutoTalk.009"), "Tuto21"));
        // Same position as info06 but with a different yaw. info07 sits between them, so the main
        // camera is placed again.
        info08.camPosL = new Vector3(-0.74f, 1.31f, -86.62f);
        info08.camRotL = new Vector3(-7.29f, 11.8f, 1.07f);
        info08.rotDistanceL = 2.1f;
        info08.rotSpeedL = 1.0f;
        info08.camPosR = NobDefine.Constant.NO_POS;
        info08.camRotR = NobDefine.Constant.NO_POS;
        info08.type = TUTO_TALK_TYPE.MIDDLE;
        info08.motionChar = 0;
        info08.motionName = string.Empty;
        info08.motionTime = 0.0f;
        m_dialogueList.Enqueue(info08);

        TUTO_TALK_INFO info09 = new TUTO_TALK_INFO();
        info09.talkList = new Queue<NobTableData.DialogueTableData>();
        info09.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.010"), "Tuto22"));
        info09.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.011"), "Tuto23"));
        info09.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.012"), "Tuto24"));
        info09.camPosL = new Vector3(1.82f, 1.138f, -93.67f);
        info09.camRotL = new Vector3(-1.777f, -157.42f, 0f);
        info09.rotDistanceL = 4.3f;
        info09.rotSpeedL = -0.3f;
        info09.camPosR = NobDefine.Constant.NO_POS;
        info09.camRotR = NobDefine.Constant.NO_POS;
        info09.type = TUTO_TALK_TYPE.MIDDLE;
        info09.motionChar = 10225;
        info09.motionName = string.Empty;
        info09.motionTime = 5.0f;
        m_dialogueList.Enqueue(info09);

        TUTO_TALK_INFO info10 = new TUTO_TALK_INFO();
        info10.talkList = new Queue<NobTableData.DialogueTableData>();
        info10.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.013"), "Tuto25"));
        info10.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.014"), "Tuto26"));
        info10.camPosL = new Vector3(1.579f, 1.05f, -93.612f);
        info10.camRotL = new Vector3(-9.474f, -175.149f, 0f);
        info10.rotDistanceL = 1.5f;
        info10.rotSpeedL = 1.0f;
        info10.camPosR = NobDefine.Constant.NO_POS;
        info10.camRotR = NobDefine.Constant.NO_POS;
        info10.type = TUTO_TALK_TYPE.MIDDLE;
        info10.motionChar = 10265;
        info10.motionName = "Attack1";
        info10.motionTime = 1.5f;
        m_dialogueList.Enqueue(info10);

        TUTO_TALK_INFO info11 = new TUTO_TALK_INFO();
        info11.talkList = new Queue<NobTableData.DialogueTableData>();
        info11.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10082, 2, LanguageManager.GetText("TutoTalk.015"), "Tuto27"));    
        info11.camPosL = new Vector3(-1.721f, 1.516f, -83.728f);
        info11.camRotL = new Vector3(2.36f, 13.789f, 0.0f);
        info11.rotDistanceL = 1.5f;
        info11.rotSpeedL = 1.0f;
        info11.camPosR = NobDefine.Constant.NO_POS;
        info11.camRotR = NobDefine.Constant.NO_POS;
        info11.type = TUTO_TALK_TYPE.MIDDLE;
        info11.motionChar = 10085;
        info11.motionName = "Attack1";
        info11.motionTime = 1.13f;
        m_dialogueList.Enqueue(info11);

        TUTO_TALK_INFO info12 = new TUTO_TALK_INFO();
        info12.talkList = new Queue<NobTableData.DialogueTableData>();
        info12.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10273, 2, LanguageManager.GetText("TutoTalk.016"), "Tuto28"));
        info12.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10273, 2, LanguageManager.GetText("TutoTalk.017"), "Tuto29"));
        info12.camPosL = new Vector3(-1.146f, 1.53f, -94.13f);
        info12.camRotL = new Vector3(-4.467f, 165.649f, 0.0f);
        info12.rotDistanceL = 2.0f;
        info12.rotSpeedL = 1.0f;
        info12.camPosR = NobDefine.Constant.NO_POS;
        info12.camRotR = NobDefine.Constant.NO_POS;
        info12.type = TUTO_TALK_TYPE.MIDDLE;
        info12.motionChar = 0;
        info12.motionName = string.Empty;
        info12.motionTime = 0.0f;
        m_dialogueList.Enqueue(info12);

        TUTO_TALK_INFO info13 = new TUTO_TALK_INFO();
        info13.talkList = new Queue<NobTableData.DialogueTableData>();
        info13.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10093, 2, LanguageManager.GetText("TutoTalk.018"), "Tuto30"));  
        info13.camPosL = new Vector3(1.613f, 1.872f, -83.225f);
        info13.camRotL = new Vector3(13.044f, -15.805f, 0.0f);
        info13.rotDistanceL = 2.0f;
        info13.rotSpeedL = -1.0f;
        info13.camPosR = NobDefine.Constant.NO_POS;
        info13.camRotR = NobDefine.Constant.NO_POS;
        info13.type = TUTO_TALK_TYPE.MIDDLE;
        info13.motionChar = 10095;
        info13.motionName = string.Empty;
        info13.motionTime = 1.933f;
        m_dialogueList.Enqueue(info13);

        TUTO_TALK_INFO info14 = new TUTO_TALK_INFO();
        info14.talkList = new Queue<NobTableData.DialogueTableData>();
        info14.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10034, 0, 1, LanguageManager.GetText("TutoTalk.019"), "Tuto31"));  
        info14.camPosL = new Vector3(-0.616f, 1.198f, -83.469f);
        info14.camRotL = new Vector3(-3.57f, 19.145f, 1.603f);
        info14.rotDistanceL = 2.0f;
        info14.rotSpeedL = -1.0f;
        info14.camPosR = NobDefine.Constant.NO_POS;
        info14.camRotR = NobDefine.Constant.NO_POS;
        info14.type = TUTO_TALK_TYPE.MIDDLE;
        info14.motionChar = 10035;
        info14.motionName = string.Empty;
        info14.motionTime = 3.333f;
        m_dialogueList.Enqueue(info14);

        TUTO_TALK_INFO info15 = new TUTO_TALK_INFO();
        info15.talkList = new Queue<NobTableData.DialogueTableData>();
        info15.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.020"), "Tuto32"));      
        info15.camPosL = new Vector3(-21.50f, 20.25f, -90.00f);
        info15.camRotL = new Vector3(48.70f, 90.00f, 0.0f);
        info15.rotDistanceL = 15.0f;
        info15.rotSpeedL = 1.0f;
        info15.camPosR = NobDefine.Constant.NO_POS;
        info15.camRotR = NobDefine.Constant.NO_POS;
        // First END block. The MIDDLE call stops just before this one.
        info15.type = TUTO_TALK_TYPE.END;
        info15.motionChar = 0;
        info15.motionName = string.Empty;
        info15.motionTime = 0.0f;
        m_dialogueList.Enqueue(info15);       

        TUTO_TALK_INFO info16 = new TUTO_TALK_INFO();
        info16.talkList = new Queue<NobTableData.DialogueTableData>();
        info16.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10223, 2, LanguageManager.GetText("TutoTalk.021"), "Tuto33"));
        info16.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10063, 0, 1, LanguageManager.GetText("TutoTalk.022"), "Tuto34"));
        info16.camPosL = new Vector3(-1.050f, 1.31f, -86.620f);
        info16.camRotL = new Vector3(-7.29f, 19.1f, 1.07f);
        info16.rotDistanceL = 2.1f;
        info16.rotSpeedL = 1.0f;
        // The right pose matches info07 and info09, but the block before this one has no right
        // camera. The comparison therefore differs, and the second camera is activated and placed
        // fresh. Its positive speed orbits opposite to those blocks.
        info16.camPosR = new Vector3(1.82f, 1.138f, -93.67f);
        info16.camRotR = new Vector3(-1.777f, -157.42f, 0f);
        info16.rotDistanceR = 4.3f;
        info16.rotSpeedR = 0.3f;
        info16.type = TUTO_TALK_TYPE.END;
        info16.motionChar = 0;
        info16.motionName = string.Empty;
        info16.motionTime = 0.0f;
        m_dialogueList.Enqueue(info16);

        TUTO_TALK_INFO info17 = new TUTO_TALK_INFO();
        info17.talkList = new Queue<NobTableData.DialogueTableData>();
        info17.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.023"), "Tuto35"));      
        info17.camPosL = new Vector3(-2.360f, 2.170f, -95.200f);
        info17.camRotL = new Vector3(11.337f, 139.632f, 0.0f);
        info17.rotDistanceL = 4.1f;
        info17.rotSpeedL = 1.0f;
        info17.camPosR = NobDefine.Constant.NO_POS;
        info17.camRotR = NobDefine.Constant.NO_POS;
        info17.type = TUTO_TALK_TYPE.END;
        info17.motionChar = 0;
        info17.motionName = string.Empty;
        info17.motionTime = 0.0f;
        m_dialogueList.Enqueue(info17);

        TUTO_TALK_INFO info18 = new TUTO_TALK_INFO();
        info18.talkList = new Queue<NobTableData.DialogueTableData>();
        info18.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 10263, 2, LanguageManager.GetText("TutoTalk.024"), "Tuto36"));
        info18.camPosL = new Vector3(1.579f, 1.050f, -93.612f);
        info18.camRotL = new Vector3(-9.474f, -175.149f, 0f);
        info18.rotDistanceL = 1.5f;
        info18.rotSpeedL = 1.0f;
        info18.camPosR = NobDefine.Constant.NO_POS;
        info18.camRotR = NobDefine.Constant.NO_POS;
        info18.type = TUTO_TALK_TYPE.END;
        info18.motionChar = 0;
        info18.motionName = string.Empty;
        info18.motionTime = 0.0f;
        m_dialogueList.Enqueue(info18);

        TUTO_TALK_INFO info19 = new TUTO_TALK_INFO();
        info19.talkList = new Queue<NobTableData.DialogueTableData>();
        info19.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.025"), "Tuto37"));
        info19.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.026"), "Tuto38"));
        // Same camPosL as info17, but info18 comes between them, so the camera is placed again
        // here.
        info19.camPosL = new Vector3(-2.360f, 2.170f, -95.200f);
        info19.camRotL = new Vector3(11.337f, 139.632f, 0.0f);
        info19.rotDistanceL = 4.1f;
        info19.rotSpeedL = 1.0f;
        info19.camPosR = NobDefine.Constant.NO_POS;
        info19.camRotR = NobDefine.Constant.NO_POS;
        info19.type = TUTO_TALK_TYPE.END;
        info19.motionChar = 0;
        info19.motionName = string.Empty;
        info19.motionTime = 0.0f;
        m_dialogueList.Enqueue(info19);

        TUTO_TALK_INFO info20 = new TUTO_TALK_INFO();
        info20.talkList = new Queue<NobTableData.DialogueTableData>();
        info20.talkList.Enqueue(new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10223, 0, 1, LanguageManager.GetText("TutoTalk.027"), "Tuto39"));
        info20.camPosL = new Vector3(4.43f, 3.27f, -73.59f);
        info20.camRotL = new Vector3(13.00f, -160.5f, 0.0f);
        info20.rotDistanceL = 11.3f;
        info20.rotSpeedL = -0.3f;
        info20.camPosR = NobDefine.Constant.NO_POS;
        info20.camRotR = NobDefine.Constant.NO_POS;
        info20.type = TUTO_TALK_TYPE.END;
        info20.motionChar = 0;
        info20.motionName = string.Empty;
        info20.motionTime = 0.0f;
        m_dialogueList.Enqueue(info20);

        // Stays hidden until StartDialogue. Deactivation also stops FixedUpdate.
        SetActive(false);
    }

    /// <summary>
    /// Toggles the whole object, including the second camera under it. Deactivating also stops
    /// coroutines started on this component, such as the PlayNextTalk chain and the motion
    /// coroutines.
    /// </summary>
    public void SetActive(bool b)
    {
        m_transform.gameObject.SetActive(b);
    }

    /// <summary>
    /// Plays every leading block whose type equals type, then calls callback. Both cameras get a
    /// field of view of 25. The ending path restores only the main camera's viewport rect, not its
    /// field of view. If the matching blocks are used up or not yet at the front of the queue,
    /// callback runs at once, inside this call.
    /// </summary>
    public void StartDialogue(TUTO_TALK_TYPE type, Action callback)
    {
        m_curType = type;
        m_curState = TUTO_TALK_STATE.NONE;
        m_callBack = callback;

        m_mainCam.fieldOfView = 25f;
        m_divCam.fieldOfView = 25f;

        SetActive(true);
        PlayNextDialogue();
    }

    /// <summary>
    /// Moves to the next block if it matches m_curType, and otherwise ends the call. StartDialogue
    /// calls it, and so does PlayNextTalk once a block's lines are used up.
    /// </summary>
    private void PlayNextDialogue()
    {
        if (m_dialogueList.Count > 0)
        {
            // Peek first so that a block of another type stays queued for the next StartDialogue
            // call.
            TUTO_TALK_INFO nextDia = m_dialogueList.Peek();
            if (nextDia.type.Equals(m_curType))
            {
                // On the first block, m_curDialogue still holds the default struct with a zero
                // camPosL. Every camPosL in Init is nonzero, so the comparison below differs and
                // the camera is placed.
                m_prevDialogue = m_curDialogue;
                m_curDialogue = m_dialogueList.Dequeue();

                // A real camPosR selects split screen. The main camera takes the left half, from x
                // 0 to 0.5 at full height, and the center sprite is shown.
                if (!m_curDialogue.camPosR.Equals(NobDefine.Constant.NO_POS))
                {
                    m_centerSpr.gameObject.SetActive(true);
                    m_mainCam.rect = new Rect(0f, 0, 0.5f, 1f);

                    // Placing the camera only when the position changes keeps the orbit
                    // FixedUpdate has built up across blocks that share a start position. Without
                    // this check the camera would jump back.
                    if (!m_prevDialogue.camPosL.Equals(m_curDialogue.camPosL))
                    {
                        m_mainCam.transform.position = m_curDialogue.camPosL;
                        m_mainCam.transform.rotation = Quaternion.Euler(m_curDialogue.camRotL);
                    }

                    if (!m_prevDialogue.camPosR.Equals(m_curDialogue.camPosR))
                    {
                        // The camera is activated only when its position changes. When camPosR
                        // repeats, the camera is already active from the previous split block.
                        m_divCam.gameObject.SetActive(true);
                        m_divCam.transform.position = m_curDialogue.camPosR;
                        m_divCam.transform.rotation = Quaternion.Euler(m_curDialogue.camRotR);                        
                    }
                }
                else
                {
                    m_centerSpr.gameObject.SetActive(false);
                    m_mainCam.rect = new Rect(0, 0, 1f, 1f);

                    if (!m_prevDialogue.camPosL.Equals(m_curDialogue.camPosL))
                    {
                        m_mainCam.transform.position = m_curDialogue.camPosL;
                        m_mainCam.transform.rotation = Quaternion.Euler(m_curDialogue.camRotL);
                    }

                    // Turning this camera off also stops its orbit, because FixedUpdate checks
                    // activeSelf.
                    m_divCam.gameObject.SetActive(false);
                }

                // Cross-fades the character to motionName over 0.2 seconds and passes its prior
                // state and motionTime to SetStateWithDelay. That coroutine runs on this
                // component, so it stops if this object is deactivated first.
                if (m_curDialogue.motionChar > 0)
                {
                    CharacterBase motionChar = m_dunManager.GetCharacter(m_curDialogue.motionChar);
                    // If the dungeon manager has no such character, the motion is skipped.
                    if (null != motionChar)
                    {
                        CHAR_STATE oldState = motionChar.State;
                        motionChar.Animator.CrossFade(m_curDialogue.motionName, 0.2f);
                        StartCoroutine(motionChar.SetStateWithDelay(oldState, m_curDialogue.motionTime, false));
                    }
                }

                // Clearing m_curTalk makes the block's first line count as a speaker change, so
                // its portrait slides in. All panels start hidden.
                m_curTalk = null;
                m_charL.gameObject.SetActive(false);
                m_charNameL.gameObject.SetActive(false);
                m_charTalkL.gameObject.SetActive(false);
                m_charR.gameObject.SetActive(false);
                m_charNameR.gameObject.SetActive(false);
                m_charTalkR.gameObject.SetActive(false);
                // Started by name so that OnClick can stop it with StopCoroutine("PlayNextTalk").
                // A coroutine started from an IEnumerator is not stopped by that string overload.
                StartCoroutine("PlayNextTalk", 0.0f);
            }
            else
            {
                // Type mismatch: the block stays queued for a later call. The full-screen viewport
                // is restored, the object is hidden and control returns to the caller.
                m_mainCam.rect = new Rect(0, 0, 1f, 1f);                
                SetActive(false);
                m_callBack();
            }
        }
        else
        {
            // Queue exhausted: the call ends the same way as on a type mismatch.
            m_mainCam.rect = new Rect(0, 0, 1f, 1f);
            SetActive(false);
            m_callBack();
        }
    }

    /// <summary>
    /// Shows the next line of the current block after delay seconds, or moves to the next block
    /// when no lines are left. For the speaking side it loads the portrait, slides it in when the
    /// speaker changed, sets the name and text, restarts the typewriter and schedules OnTypeFinish.
    /// </summary>
    private IEnumerator PlayNextTalk(float delay)
    {
        // Even a zero delay resumes on a later frame. Stopping the sound first keeps a finished or
        // skipped line from overlapping the next one.
        yield return new WaitForSeconds(delay);
        Singleton<SoundManager>.Instance.StopDialogueSound();

        if (m_curDialogue.talkList.Count <= 0)
        {            
            PlayNextDialogue();
        }
        else
        {
            m_prevTalk = m_curTalk;
            m_curTalk = m_curDialogue.talkList.Dequeue();

            // Side 1 is the left panel and uses charIndex1. Any other value falls to the right
            // panel and uses charIndex2.
            if (m_curTalk.talkChar == 1)
            {
                m_charL.gameObject.SetActive(true);
                m_charNameL.gameObject.SetActive(true);
                m_charTalkL.gameObject.SetActive(true);
                m_charR.gameObject.SetActive(false);
                m_charNameR.gameObject.SetActive(false);
                m_charTalkR.gameObject.SetActive(false);

                NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_curTalk.charIndex1);
                // The portrait is loaded from UITexture/Character/ plus the character's basePath.
                // The as cast gives null when the asset is not a Texture2D.
                m_charL.mainTexture = ResourcesLoader.Load("UITexture/Character/" + charData.basePath) as Texture2D;

                // The slide-in runs only when the speaker index changed from the previous line, so
                // consecutive lines from one speaker stay in place. The portrait starts 260 units
                // further left, at x -900, and eases to x -640 in 0.3 seconds. The 0.4-second wait
                // lets the tween finish before typing begins.
                if (null == m_prevTalk || !m_curTalk.charIndex1.Equals(m_prevTalk.charIndex1))
                {
                    // Cleared so the previous speaker's name and text don't show during the slide.
                    m_charNameL.text = string.Empty;
                    m_charTalkL.text = string.Empty;
                    m_charL.transform.localPosition = new Vector3(-900f, -360f, 0);
                    Hashtable hash = new Hashtable();
                    hash.Add("position", new Vector3(-640f, -360f, 0f));
                    hash.Add("islocal", true);
                    hash.Add("time", 0.3f);
                    hash.Add("easetype", iTween.EaseType.easeInOutQuad);
                    iTween.MoveTo(m_charL.gameObject, hash);
                    m_curState = TUTO_TALK_STATE.APPEARL;
                    yield return new WaitForSeconds(0.4f);
                }

                m_curState = TUTO_TALK_STATE.TYPEL;
                int blankIdx = charData.name.LastIndexOf(" ");
                // Shows only the part of the name after the last space. For "ab cd", blankIdx is 2
                // and Substring(3, 2) gives "cd". A name with no space (blankIdx -1) or only a
                // leading space (blankIdx 0) is shown whole.
                m_charNameL.text = blankIdx > 0 ? charData.name.Substring(blankIdx + 1, charData.name.Length - (blankIdx + 1)) : charData.name;
                m_charTalkL.text = m_curTalk.talk;
                m_writeEffectL.ResetToBeginning();

                // Estimated typing time plus one second. A 30-character line at 10 per second
                // gives 3 + 1 = 4 seconds. OnTypeFinish then waits one more second before the next
                // line.
                float time = (m_curTalk.talk.Length / m_writeEffectL.charsPerSecond) + 1.0f;
                // Invoked by name so that OnClick can cancel it with CancelInvoke.
                Invoke("OnTypeFinish", time);
            }
            else
            {
                m_charL.gameObject.SetActive(false);
                m_charNameL.gameObject.SetActive(false);
                m_charTalkL.gameObject.SetActive(false);
                m_charR.gameObject.SetActive(true);
                m_charNameR.gameObject.SetActive(true);
                m_charTalkR.gameObject.SetActive(true);

                NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_curTalk.charIndex2);
                m_charR.mainTexture = ResourcesLoader.Load("UITexture/Character/" + charData.basePath) as Texture2D;

                // On the right panel, speaker indexes 10263 and 10063 keep their portrait
                // unflipped, and every other speaker is mirrored horizontally.
                if (m_curTalk.charIndex2.Equals(10263) || m_curTalk.charIndex2.Equals(10063))
                {
                    m_charR.flip = UIBasicSprite.Flip.Nothing;
                }
                else
                {
                    m_charR.flip = UIBasicSprite.Flip.Horizontally;
                }

                if (null == m_prevTalk || !m_curTalk.charIndex2.Equals(m_prevTalk.charIndex2))
                {
                    m_charNameR.text = string.Empty;
                    m_charTalkR.text = string.Empty;

                    // Mirror of the left slide-in, from x 900 to x 640.
                    m_charR.transform.localPosition = new Vector3(900, -360, 0);
                    Hashtable hash = new Hashtable();
                    hash.Add("position", new Vector3(640f, -360f, 0f));
                    hash.Add("islocal", true);
                    hash.Add("time", 0.3f);
                    hash.Add("easetype", iTween.EaseType.easeInOutQuad);
                    iTween.MoveTo(m_charR.gameObject, hash);
                    m_curState = TUTO_TALK_STATE.APPEARR;
                    yield return new WaitForSeconds(0.4f);
                }

                m_curState = TUTO_TALK_STATE.TYPER;
                int blankIdx = charData.name.LastIndexOf(" ");
                m_charNameR.text = blankIdx > 0 ? charData.name.Substring(blankIdx + 1, charData.name.Length - (blankIdx + 1)) : charData.name;
                m_charTalkR.text = m_curTalk.talk;
                m_writeEffectR.ResetToBeginning();

                float time = (m_curTalk.talk.Length / m_writeEffectR.charsPerSecond) + 1.0f;
                Invoke("OnTypeFinish", time);
            }

            // The sound starts after any slide-in wait, at the moment typing begins. Lines without
            // a file name are silent.
            if (!string.IsNullOrEmpty(m_curTalk.soundFileName))
            {
                Singleton<SoundManager>.Instance.PlayDialogueSound(m_curTalk.soundFileName, 0f, 1f);
            }
        }
    }

    /// <summary>
    /// Marks the line as finished and queues the next one after a one-second pause, which a click
    /// in the END state can cut short. It runs from the scheduled Invoke or directly from OnClick.
    /// </summary>
    public void OnTypeFinish()
    {
        m_curState = TUTO_TALK_STATE.END;
        StartCoroutine("PlayNextTalk", 1.0f);
    }
    
    /// <summary>
    /// Orbits each active camera around a pivot rotDistance ahead of it. Each step pushes the
    /// camera sideways along its right vector by tan(rotSpeed × 0.0003) × rotDistance, pulls it
    /// back to rotDistance from the pivot and turns it to face the pivot. The net effect is a turn
    /// of rotSpeed × 0.0003 radians about the pivot. For rotSpeed 1.0 at 50 steps per second, that
    /// is 0.015 radians, about 0.86 degrees, per second.
    /// </summary>
    private void FixedUpdate()
    {    
        if (null != m_mainCam && m_mainCam.gameObject.activeSelf)
        {
            Vector3 point = m_mainCam.transform.position + m_mainCam.transform.forward * m_curDialogue.rotDistanceL;
            // LookAt leaves the pivot exactly rotDistance ahead, so the next step recomputes the
            // same pivot and the orbit stays around one point. A new block that keeps the pose but
            // changes rotDistance moves the pivot along the current view.
            float dis = Mathf.Tan(m_curDialogue.rotSpeedL * 0.0003f) * m_curDialogue.rotDistanceL;
            Vector3 dir = (m_mainCam.transform.position + (m_mainCam.transform.right * dis) - point).normalized;
            Vector3 newPos = point + dir * m_curDialogue.rotDistanceL;
            m_mainCam.transform.position = newPos;
            m_mainCam.transform.LookAt(point);
        }

        // Same orbit for the second camera, using the R distance and speed.
        if (null != m_divCam && m_divCam.gameObject.activeSelf)
        {
            Vector3 point = m_divCam.transform.position + m_divCam.transform.forward * m_curDialogue.rotDistanceR;
            float dis = Mathf.Tan(m_curDialogue.rotSpeedR * 0.0003f) * m_curDialogue.rotDistanceR;
            Vector3 dir = (m_divCam.transform.position + (m_divCam.transform.right * dis) - point).normalized;
            Vector3 newPos = point + dir * m_curDialogue.rotDistanceR;
            m_divCam.transform.position = newPos;
            m_divCam.transform.LookAt(point);
        }
    }

    /// <summary>
    /// Click handling keyed on m_curState; nothing in this class calls it. Clicks during the APPEAR
    /// states or NONE do nothing.
    /// </summary>
    private void OnClick()
    {
        if (!m_transform.gameObject.activeSelf)
        {
            return;
        }

        // While typing, the scheduled OnTypeFinish is cancelled, the full text is shown at once
        // and the line finishes now. The next line still follows after OnTypeFinish's one-second
        // delay.
        if (m_curState.Equals(TUTO_TALK_STATE.TYPEL))
        {
            CancelInvoke("OnTypeFinish");
            m_writeEffectL.Finish();
            OnTypeFinish();
        }
        else if (m_curState.Equals(TUTO_TALK_STATE.TYPER))
        {
            CancelInvoke("OnTypeFinish");
            m_writeEffectR.Finish();
            OnTypeFinish();
        }
        else if (m_curState.Equals(TUTO_TALK_STATE.END))
        {
            // After typing, the pending delayed PlayNextTalk is stopped and restarted with no
            // delay. NONE holds until that coroutine resumes on a later frame, so further clicks
            // do nothing and a double click cannot dequeue two lines.
            StopCoroutine("PlayNextTalk");
            m_curState = TUTO_TALK_STATE.NONE;
            StartCoroutine("PlayNextTalk", 0.0f);
        }
    }
}
