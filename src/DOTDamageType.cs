/// <summary>
/// Two damage kinds, GENERIC and AIR_STRIKE, implicitly numbered 0 and 1.
/// </summary>
public enum DOTDamageType
{
    GENERIC,
    AIR_STRIKE
};
