using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuestScroll : MonoBehaviour
{
    public RectTransform[] quests;

    void Start()
    {                   
    }

    /// <summary>
    /// quests needs at least questsData.Count entries; unsaved stats read as 0, leaving bars empty.
    /// </summary>
    public void FillQuestCompletionData(List<Quest> questsData)
    {
        int gamesPlayed = PreviewLabs.PlayerPrefs.GetInt(Constants.FIVE_STAR_LEVEL, 0);
        int bestScore = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_145_LEVEL, 0);
        int wordsFound = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_130_LEVEL, 0);
        int maxTime = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_115_LEVEL, 0);
        int coinPlayed = PreviewLabs.PlayerPrefs.GetInt(Constants.CC_TIME_300, 0);
        int powerUsed = PreviewLabs.PlayerPrefs.GetInt(Constants.CC_TIME_245, 0);

        float ratio = 0f;

        for (int i = 0; i < questsData.Count; i++)
        {
            // A missing "QuestText" child throws; the null check covers only a missing Text.
            Text text = quests[i].transform.FindChild("QuestText").transform.GetComponent<Text>();
            if (text != null)
            {
                text.text = questsData[i].details;
            }

            // Ids follow list order; past 9, ratio keeps the previous quest's value.
            int questId = i + 1;

            switch (questId)
            {
                case 1:
                    // On a 0 to 1 slider, 4 games gives 0.4; 12 gives 1.2, shown full.
                    ratio = gamesPlayed / 10.0f;
                    break;
                case 2:
                    ratio = bestScore / 10.0f;
                    break;
                case 3:
                    ratio = coinPlayed / 5.0f;
                    break;
                case 4:
                    ratio = gamesPlayed / 15.0f;
                    break;
                case 5:
                    ratio = wordsFound / 10.0f;
                    break;
                case 6:
                    ratio = powerUsed / 5.0f;
                    break;
                case 7:
                    ratio = gamesPlayed / 20.0f;
                    break;
                case 8:
                    ratio = maxTime / 10.0f;
                    break;
                case 9:
                    ratio = gamesPlayed / 25.0f;
                    break;
            }

            Slider slider = quests[i].transform.FindChild("Slider").transform.GetComponent<Slider>();
            if (slider != null)
            {
                slider.value = ratio;
            }
        }

        // Parent needs a ScrollRect; content moves to world y 0 after filling.
        Vector3 pos = gameObject.transform.parent.GetComponent<ScrollRect>().content.position;
        pos.y = 0;
        gameObject.transform.parent.GetComponent<ScrollRect>().content.position = pos;

    }

}
