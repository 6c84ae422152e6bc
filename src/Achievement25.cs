/*
 * Achievement 25 gives background entry 14 (type 1) with image 10 when ball record 12's level
 * reaches 50.
 */
using UnityEngine;

public class Achievement25 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 25;

        GetedType = 1;
        Item = 14;
        ImageIndex = 10;
    }

    public override void Checking()
    {
        int VBallLv = GSInstance.BSInstance.PlayerBallData[12].BallLevel;

        if (VBallLv>=50)
        {
            GoGetItem();
        }
    }
}
