/*
 * Achievement 17 gives background entry 10 (type 1) once Checking sees PlayerMoney of 10000 or
 * more.
 */
using UnityEngine;

public class Achievement17 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 17;

        GetedType = 1;
        Item = 10;
        ImageIndex = 4;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerMoney >= 10000)
        {
            GoGetItem();
        }
    }
}
