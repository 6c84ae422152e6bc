/*
 * One music-choice button for a LayoutPage, enabled by CanUse and labelled with a localized
 * message plus its index; clicking passes the index back to the page.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicItem : MonoBehaviour {
    public LayoutPage LP;
    public int Index;

    public Button Btn;
    public Text Btn_Text;
    public void Reset(LayoutPage LP, int index, bool CanUse) {
        this.LP = LP;
        this.Index = index;
        Btn.interactable = CanUse;

        Btn_Text.text = GameSystem.GSInstance.SSInstance.GetFishBoxMessage(10) + index;
    }

    public void Btn_Click() {
        LP.MusicBtn_Click(Index);
    }
}
