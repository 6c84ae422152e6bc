/*
 * Page with three click counters that reset to zero on every open. Ten clicks on either member
 * button unlock crystal 22 or 23 and announce it. With Testing set, each button also grants money,
 * materials or experience directly.
 */
using UnityEngine;

public class InfiniteSkyPage : Page
{
    public GameSystem GSInstance;

    public bool Testing;

    public int InfiniteSky;
    public int InfiniteSkyMember1;
    public int InfiniteSkyMember2;

    public override void open()
    {
        InfiniteSky = 0;
        InfiniteSkyMember1 = 0;
        InfiniteSkyMember2 = 0;
    }

    public override void ResetString()
    {
        
    }

    public void InfiniteSky_Click()
    {
        InfiniteSky += 1;
        if (Testing)
        {
            // Testing adds 50 of each of the four materials on every click.
            GSInstance.ChangePlayerMaterial(0, 50);
            GSInstance.ChangePlayerMaterial(1, 50);
            GSInstance.ChangePlayerMaterial(2, 50);
            GSInstance.ChangePlayerMaterial(3, 50);
        }
    }
    public void InfiniteSkyMember1_Click()
    {
        InfiniteSkyMember1 += 1;
        if (Testing)
        {
            GSInstance.ChangePlayerMoney(100000);
        }
        // Checking the unlocked flag makes the reward fire only once, so clicks past ten do
        // nothing more.
        if (!GSInstance.Player.CanUseCrystalList[22]&&InfiniteSkyMember1>=10)
        {
            GSInstance.SetCanUseCrystal(22, true);
            GSInstance.MSInstance.ShowMessageBox0(string.Format(GSInstance.SSInstance.GetFishBoxMessage(8), GSInstance.SSInstance.GetCrystalName(22)),0f);
        }
    }
    public void InfiniteSkyMember2_Click()
    {
        InfiniteSkyMember2 += 1;
        if (Testing)
        {
            GSInstance.ChangePlayerExp(30590);
        }
        if (!GSInstance.Player.CanUseCrystalList[23] && InfiniteSkyMember2 >= 10)
        {
            GSInstance.SetCanUseCrystal(23, true);
            GSInstance.MSInstance.ShowMessageBox0(string.Format(GSInstance.SSInstance.GetFishBoxMessage(8), GSInstance.SSInstance.GetCrystalName(23)), 0f);
        }
    }
    public void InfiniteSkyPath_Click()
    {
        // Opens an external web page in the system browser.
        Application.OpenURL("https://studio.example/developer/00000");
    }
}
