/*
 * Achievement 20 gives crystal 18 (type 3) with image 5.
 */
using UnityEngine;

public class Achievement20 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 20;

        GetedType = 3;
        Item = 18;
        ImageIndex = 5;
    }

    public override void Checking()
    {
        int JBallLv = GSInstance.BSInstance.PlayerBallData[14].BallLevel;
        int SBallLv = GSInstance.BSInstance.PlayerBallData[15].BallLevel;


        // Both ball records must reach 50; with levels 50 and 49, nothing is awarded.
        if (JBallLv >=50 && SBallLv>=50)
        {
            GoGetItem();
        }
    }
}
