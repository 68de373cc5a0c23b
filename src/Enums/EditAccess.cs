namespace Planet.Enums
{
    /// <summary>
    /// The access items of the create room panel. The values equal pMapPrivilege's, as the panel
    /// casts one to the other; Private is the secret privilege.
    /// </summary>
    public enum EditAccess
    {
        Private = 1,
        Friends = 2,
        All = 3
    }
}
