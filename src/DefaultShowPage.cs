/*
 * Displays the player's level, money and four material counts, reading each value from
 * GSInstance.Player whenever open or an Update method runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefaultShowPage : Page
{
    public GameSystem GSInstance;

    public Text PlayerLevel;
    public Text PlayerMoney;

    public Text[] MaterialText;
    public bool IsShow;

    public override void open()
    {
        Reset();
    }

    public override void ResetString()
    {

    }

    public void Reset()
    {
        UpdateLevel();
        UpdateMoney();
        // Indices 0 to 3 are refreshed, so MaterialText and PlayerMaterial each need at least four
        // entries.
        UpdateMaterial(0);
        UpdateMaterial(1);
        UpdateMaterial(2);
        UpdateMaterial(3);
    }

    public void UpdateLevel()
    {
        PlayerLevel.text ="LV." +GSInstance.Player.PlayerLevel;
    }

    public void UpdateMoney()
    {
        PlayerMoney.text = GSInstance.Player.PlayerMoney.ToString();
    }

    public void UpdateMaterial(int Index)
    {
        MaterialText[Index].text = GSInstance.Player.PlayerMaterial[Index].ToString();
    }
}
