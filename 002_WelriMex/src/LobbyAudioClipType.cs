/// <summary>
/// Names of lobby sound clips; UIBlackMarket plays bt_smallButton on its button presses.
/// </summary>
public enum LobbyAudioClipType
{
    bt_itemSelect,
    bt_pagePop,
    bt_smallButton,
    bt_towerFloor,
    bt_towertheme,
    fx_success
}
