/*
 * Achievement 19 gives ball 19 (type 2) once Checking sees PlayerMoney of 1000000 or more, using
 * image 4.
 */
using UnityEngine;

public class Achievement19 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 19;

        GetedType = 2;
        Item = 19;
        ImageIndex = 4;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerMoney >= 1000000)
        {
            GoGetItem();
        }
    }
}
