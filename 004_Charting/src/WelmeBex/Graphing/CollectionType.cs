namespace WelmeBex.Graphing
{
    [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = false)]
    public enum CollectionType
    {
        /// <summary>
        /// None means nothing is collected; Single and Continuous differ in whether collection
        /// repeats.
        /// </summary>
        None,
        Single,
        Continuous
    }
}
