/*
 * Only SwordShield exists, so it is also the default of any WeaponType field.
 */
namespace BeastBreaker.Data
{
    public enum WeaponType
    {
        SwordShield
    }
}
