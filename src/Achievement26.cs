/*
 * Achievement 26 gives background entry 15 once CrystalMax reaches 50, the value ChangeCrystalMax
 * clamps to.
 */
using UnityEngine;

public class Achievement26 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 26;

        GetedType = 1;
        Item = 15;
        ImageIndex = 11;
    }

    public override void Checking()
    {
        if (GSInstance.Player.CrystalMax >= 50)
        {
            GoGetItem();
        }
    }
}
