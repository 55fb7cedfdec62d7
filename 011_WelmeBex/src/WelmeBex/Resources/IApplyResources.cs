namespace WelmeBex.Resources
{
    /// <summary>
    /// A control whose texts come from the resources, so they can be set again after the UI
    /// language changes.
    /// </summary>
    public interface IApplyResources
    {
        void ApplyResourceStrings();
    }
}
