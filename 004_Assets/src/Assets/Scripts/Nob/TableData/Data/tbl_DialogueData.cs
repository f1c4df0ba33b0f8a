/*
 * One dialogue line: which characters appear and with which faces, who speaks, the text, bubble
 * shape and size, an optional toon image with its position and its appearance and camera types,
 * and playback settings such as autoDelay and a sound file name. Unlike the other rows, it does
 * not derive from TableBase. It has an empty constructor and one that fills the core fields for
 * lines built in code.
 */
using System;
using UnityEngine;
using NobDefine;

namespace NobTableData
{
    [Serializable]
    public class DialogueTableData
    {
        [SerializeField, HideInInspector]
        public int groupIndex;
        [SerializeField, HideInInspector]
        public Dialogue_Type dialogueType;
        [SerializeField, HideInInspector]
        public int dialogueIndex;
        [SerializeField, HideInInspector]
        public int charIndex1;
        [SerializeField, HideInInspector]
        public Dialogue_Face_Type charFace1;
        [SerializeField, HideInInspector]
        public int charIndex2;
        [SerializeField, HideInInspector]
        public Dialogue_Face_Type charFace2;
        [SerializeField, HideInInspector]
        public int talkChar;
        [SerializeField, HideInInspector]
        public string talk;
        [SerializeField, HideInInspector]
        public Dialogue_Bubble_Shape bubbleShape;
        [SerializeField, HideInInspector]
        public Dialogue_Bubble_Size bubbleSize;
        [SerializeField, HideInInspector]
        public int fontSize;
        [SerializeField, HideInInspector]
        public string atlasName;
        [SerializeField, HideInInspector]
        public string toonImageName;
        [SerializeField, HideInInspector]
        public int toonPosX;
        [SerializeField, HideInInspector]
        public int toonPosY;
        [SerializeField, HideInInspector]
        public Dialogue_Toon_Appearance_Type appearType;
        [SerializeField, HideInInspector]
        public Dialogue_Toon_Camera_Type cameraType;
        [SerializeField, HideInInspector]
        public bool isReset;
        [SerializeField, HideInInspector]
        public float autoDelay;
        [SerializeField, HideInInspector]
        public string soundFileName;

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        public DialogueTableData() { }
        /// <summary>
        /// Sets only the type, both character indices, talkChar, talk and soundFileName.
        /// groupIndex, dialogueIndex, the faces, bubble settings, fontSize, toon fields, isReset
        /// and autoDelay keep their defaults: 0, false, null or the enum's zero value. When
        /// soundName is omitted it becomes an empty string rather than null.
        /// </summary>
        public DialogueTableData(Dialogue_Type in_dialogueType, int in_charIndex1, int in_charIndex2, int in_talkchar, string in_talk, string soundName = "")
        {
            dialogueType = in_dialogueType;
            charIndex1 = in_charIndex1;
            charIndex2 = in_charIndex2;
            talkChar = in_talkchar;
            talk = in_talk;
            soundFileName = soundName;
        }
    }
}
