/*
 * Achievement 0 gives music-list entry 1 (type 0) once Checking sees PlayerLevel at 5 or more.
 */
using UnityEngine;

public class Achievement0 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 0;

        GetedType = 0;
        Item = 1;
        ImageIndex = 0;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerLevel >= 5)
        {
            GoGetItem();
        }
    }
}
