namespace Syravo.Auxiliary
{
    /// <summary>
    /// Saved under SettingKeys.UserType; the intro writes 1 once it has run.
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// The values are explicit because the integer is what is stored; changing them misreads
        /// saved users.
        /// </summary>
        New = 0,
        Start = 1
    }
}
