/*
 * Achievement 28 gives background entry 16 (type 1) once ASInstance.SummonCount reaches 100.
 */
using UnityEngine;

public class Achievement28 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 28;

        GetedType = 1;
        Item = 16;
        ImageIndex = 13;
    }

    public override void Checking()
    {
        if (GSInstance.ASInstance.SummonCount>= 100)
        {
            GoGetItem();
        }
    }
}
