/*
 * Achievement 2 gives crystal 21 (type 3) once Checking sees PlayerLevel of at least 50.
 */
using UnityEngine;

public class Achievement2 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 2;

        GetedType = 3;
        Item = 21;
        ImageIndex = 0;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerLevel >= 50)
        {
            GoGetItem();
        }
    }
}
