/*
 * Sets up one background-choice button for a LayoutPage. It shows the background sprite at its
 * index when usable, or the page's empty placeholder when not, and reports the index back to the
 * page when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackgroundItem : MonoBehaviour
{
    public GameSystem GSInstance;
    public LayoutPage LP;
    public int Index;

    public Button Btn;
    public Image BackgroundImage;
    public Text Btn_Text;
    public void Reset(LayoutPage LP,int index, bool CanUse) {
        GSInstance = GameSystem.GSInstance;
        this.LP = LP;
        this.Index = index;
        Btn.interactable = CanUse;
        if (CanUse) {
            BackgroundImage.sprite = GSInstance.RSInstance.BackgroundImageList[index];
        }
        else {
            BackgroundImage.sprite = LP.EmptyBackgroundImage;
        }

        // The label is a localized message followed by the index; for example, index 3 appends
        // "3".
        Btn_Text.text = GSInstance.SSInstance.GetFishBoxMessage(9)+index;
    }

    public void Btn_Click() {
        LP.BGBtn_Click(Index);
    }
}
