/// <summary>
/// Empty is 0 and S1 to S8 are 1 to 8; GamePlayer adds that number as damage.
/// </summary>
public enum SubWeaponType
{
    Empty,
    S1,
    S2,
    S3,
    S4,
    S5,
    S6,
    S7,
    S8
}
