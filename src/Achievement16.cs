/*
 * Achievement 16 gives ball 6 (type 2) once Checking sees PlayerMoney of 1000 or more, using image
 * 4.
 */
using UnityEngine;

public class Achievement16 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 16;

        GetedType = 2;
        Item = 6;
        ImageIndex = 4;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerMoney >= 1000)
        {
            GoGetItem();
        }
    }
}
