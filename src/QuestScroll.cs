/*
 * Shows quest progress: for each quest in the given list, it writes the quest's details into the
 * matching UI row's QuestText and sets that row's Slider from saved counters read once from
 * PreviewLabs.PlayerPrefs. Rows are paired with list entries by index, and the counter and divisor
 * for each row are fixed by its position, not by any field of the quest. After filling, it moves
 * the parent ScrollRect's content to y = 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuestScroll : MonoBehaviour
{
    public RectTransform[] quests;

    void Start()
    {                   
    }

    public void FillQuestCompletionData(List<Quest> questsData)
    {
        // Counters default to 0 when no key is stored, so quests with no saved progress show empty
        // sliders.
        int fiveStarLevels = PreviewLabs.PlayerPrefs.GetInt(Constants.FIVE_STAR_LEVEL, 0);
        int time145Levels = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_145_LEVEL, 0);
        int time130Levels = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_130_LEVEL, 0);
        int time115Levels = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_115_LEVEL, 0);
        int ccTime300 = PreviewLabs.PlayerPrefs.GetInt(Constants.CC_TIME_300, 0);
        int ccTime245 = PreviewLabs.PlayerPrefs.GetInt(Constants.CC_TIME_245, 0);

        float ratio = 0f;

        // Each list entry needs a row at the same index in quests; a shorter array throws.
        for (int i = 0; i < questsData.Count; i++)
        {
            Text text = quests[i].transform.FindChild("QuestText").transform.GetComponent<Text>();
            if (text != null)
            {
                text.text = questsData[i].details;
            }

            int questId = i + 1;

            // Ids above 9 match no case, so their slider gets the previous row's ratio.
            switch (questId)
            {
                case 1:
                    // On a 0 to 1 slider, 4 five-star levels give 0.4; 12 give 1.2, shown full.
                    ratio = fiveStarLevels / 10.0f;
                    break;
                case 2:
                    ratio = time145Levels / 10.0f;
                    break;
                case 3:
                    // Counters divided by 5 fill the slider at 5; for example 3 gives 0.6.
                    ratio = ccTime300 / 5.0f;
                    break;
                case 4:
                    ratio = fiveStarLevels / 15.0f;
                    break;
                case 5:
                    ratio = time130Levels / 10.0f;
                    break;
                case 6:
                    ratio = ccTime245 / 5.0f;
                    break;
                case 7:
                    ratio = fiveStarLevels / 20.0f;
                    break;
                case 8:
                    ratio = time115Levels / 10.0f;
                    break;
                case 9:
                    ratio = fiveStarLevels / 25.0f;
                    break;
            }

            Slider slider = quests[i].transform.FindChild("Slider").transform.GetComponent<Slider>();
            if (slider != null)
            {
                slider.value = ratio;
            }
        }

        Vector3 pos = gameObject.transform.parent.GetComponent<ScrollRect>().content.position;
        pos.y = 0;
        gameObject.transform.parent.GetComponent<ScrollRect>().content.position = pos;

    }

}
