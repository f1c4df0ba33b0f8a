/*
 * Debug screen for the gacha popup. Awake initializes the referenced PopupGacha once, and OnGUI
 * draws one IMGUI button per result type. Each button shows the popup and then feeds it random
 * item or character data, passing null for the first argument where there is one. getItemData
 * builds an item from a small computed index range with one to three random options. getCharData
 * keeps drawing character indices until the table returns an entry.
 */
using UnityEngine;

public class GachaTestScript : Singleton<GachaTestScript>
{
    public PopupGacha gacha;
	public GameObject newTest;
    // Use this for initialization
    void Awake()
    {
        WorldData world = Singleton<WorldData>.GetInstance();
        TableLoader tableLoader = Singleton<WorldData>.GetInstance().m_tableLoader;
        gacha.UiInit();
    }

    void OnGUI()
    {
        GUILayout.Space(5);

        // GUILayout.Button returns true only during the click event, so each branch runs once per
        // click even though OnGUI is called several times per frame.
        if (GUILayout.Button("item get"))
        {
            gacha.Show();
            gacha.ItemGet(getItemData());
        }

        if (GUILayout.Button("item Gacha"))
        {
            gacha.Show();
            gacha.ItemGacha(null, getItemData());
        }

        if (GUILayout.Button("item 10"))
        {
            gacha.Show();
            System.Collections.Generic.List<ItemData> list = new System.Collections.Generic.List<ItemData>();
            for (int i = 0; i < 10; ++i)
            {
                list.Add(getItemData());
            }
            gacha.ItemGacha10(null, list);
        }

        if (GUILayout.Button("Char get"))
        {
            gacha.Show();
            gacha.CharGet(getCharData());
        }

        if (GUILayout.Button("CharGacha"))
        {
            gacha.Show();
            gacha.CharGacha(null, getCharData());
        }

        if (GUILayout.Button("CharGacha10"))
        {
            gacha.Show();
            System.Collections.Generic.List<NobTableData.CharTableData> list = new System.Collections.Generic.List<NobTableData.CharTableData>();
            for (int i = 0; i < 10; ++i)
            {
                list.Add(getCharData());
            }
            gacha.CharGacha10(null, list);
        }

        if (GUILayout.Button("CharMix"))
        {
            gacha.Show();
            // These are three independent random picks, so the same character can appear more than
            // once.
            gacha.CharMix(null, getCharData(), getCharData(), getCharData());
        }
        if (GUILayout.Button("CharEvol"))
        {
            gacha.Show();
            gacha.CharEvol(null, getCharData());
        }

        if (GUILayout.Button("CharArousal"))
        {
            gacha.Show();
            gacha.CharArousal(null, getCharData());
        }

        if (GUILayout.Button("CharTranscend"))
        {
            gacha.Show();
            gacha.CharTranscend(null, getCharData(), null);
        }
    }

    ItemData getItemData()
    {
        // The index is 13011001 plus 10000 × (0–4) plus (0–4). For example, draws of 2 and 3 give
        // 13031004, so there are 25 possible items.
        ItemData item = new ItemData(13011001 + 10000 * Random.Range(0, 5) + Random.Range(0, 5));
        // One to three options, each looked up by a random option index from 1 to 499.
        int count = Random.Range(1, 4);
        for (int i = 0; i < count; ++i)
        {
            item.optionList.Add(Singleton<WorldData>.GetInstance().m_tableLoader.GetItemOptionData(UnityEngine.Random.Range(1, 500)));
        }
        return item;
    }

    NobTableData.CharTableData getCharData()
    {
        NobTableData.CharTableData table = null;
        while (table == null)
        {
            // Draws indices 10004 to 10686; an index with no table entry returns null and is drawn
            // again.
            table = Singleton<WorldData>.GetInstance().m_tableLoader.GetCharData(10000 + UnityEngine.Random.Range(4, 687));
        }
        return table;
    }
}
