/*
 * The two slots of sword equipment; HomeBaseScene builds one equipped slot view for each.
 */
namespace BeastBreaker.Data.Equipment
{
    public enum SwordComponentType
    {
        Sword,
        Shield
    }
}
