/// <summary>
/// Screen states numbered 0 to 12; NullStateID is 0, the default of any StateID.
/// </summary>
public enum StateID
{
    NullStateID,
    MainMenuState,
    CitySelectionState,
    LevelSelectionState,
    InGameState,
    PauseMenuState,
    LevelResultState,
    UpgradeMenuState,
    StoreMenuState,
    AchievementState,
    ExteriorUpgradeState,
    SlotMachineState,
    CareerState
}
