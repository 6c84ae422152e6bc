/*
 * Shows one achievement in the achievement page list and forwards clicks on its image back to that
 * page.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementItem : MonoBehaviour {

    //***************Reference Start***************//

    public GameSystem GSInstance;

    //***************Reference End***************//

    //Achievement Page Ref
    public AchievementPage AP;

    //This Achievement
    public Achievement thisAch;

    //Achievement Name
    public Button AchImageBtn;
    public Image AchImage;
    public Text AchNameText;

    public void Reset(AchievementPage AP, Achievement Ach, bool CanClick)
    {
        GSInstance = GameSystem.GSInstance;
        thisAch = Ach;
        this.AP = AP;

        // When CanClick is false, the button is disabled and EmptyAchievement replaces the real
        // sprite. The name is shown either way.
        AchImageBtn.interactable = CanClick;

        AchNameText.text = thisAch.GetName();

        if (CanClick)
        {
            AchImage.sprite = thisAch.GetImage();
        }
        else
        {
            AchImage.sprite = GSInstance.ASInstance.EmptyAchievement;
        }
       
    }

    //this is Achievement click
    public void AchImageBtn_Click()
    {
        // Reset must have run first, or AP and thisAch are null here.
        AP.AchievementImage_Click(thisAch);
    }

}
