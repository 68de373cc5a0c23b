/*
 * Input action kinds are numbered from 1, so the default value 0 names no member.
 */
namespace Planet.Enums
{
    public enum ActionType
    {
        Click = 1,
        HoldStart = 2,
        HoldFinish = 3,
        ChangeItem = 4,
        StartAiming = 5,
        StopAiming = 6,
        Eat = 7
    }
}
