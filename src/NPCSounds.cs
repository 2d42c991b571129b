/// <summary>
/// Numbers customer reaction sounds 41 to 56 explicitly, four per name prefix, so each value stays
/// fixed regardless of member order.
/// </summary>
public enum NPCSounds
{
    Alien_Angry = 41,
    Alien_Happy = 42,
    Alien_ExtremelyAngry = 43,
    Alien_Disappointed = 44,
    DV_disappointed = 45,
    DV_Angry = 46,
    DV_ExtremelyAngry = 47,
    DV_Normal = 48,
    EM_Disappointed = 49,
    EM_ExtremelyAngry = 50,
    EM_Normal = 51,
    EM_Angry = 52,
    Spock_Angry = 53,
    Spock_Disappointed = 54,
    Spock_ExtremelyAngry = 55,
    Spock_Happy = 56
}
