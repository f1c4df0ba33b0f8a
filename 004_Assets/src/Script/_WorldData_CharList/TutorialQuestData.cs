/*
 * Component that holds one quest table row and a flag for whether that quest is complete.
 */
using UnityEngine;
using NobTableData;

public class TutorialQuestData : MonoBehaviour
{
    public QuestTableData tableData;
    public bool b_isComplete;
}
