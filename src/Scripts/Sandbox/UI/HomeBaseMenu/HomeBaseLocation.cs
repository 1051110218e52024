/*
 * None is the first member, so it is the enum's default value.
 */
namespace BeastBreaker.UI
{
    public enum HomeBaseLocation
    {
        None,
        Hearth,
        DiningRoom,
        Kitchen,
        Workshop
    }
}
