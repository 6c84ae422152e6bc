/*
 * Achievement 24 gives ball 18 (type 2) with image 9 when ball record 19's level reaches 50.
 */
using UnityEngine;

public class Achievement24 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 24;

        GetedType = 2;
        Item = 18;
        ImageIndex = 9;
    }

    public override void Checking()
    {
        int OBallLv = GSInstance.BSInstance.PlayerBallData[19].BallLevel;


        if (OBallLv >= 50 )
        {
            GoGetItem();
        }
    }
}
