/*
 * Log record categories start at 1, so default(LogCategory) matches no named member, and
 * Information is SendMessage's default category.
 */
namespace Logging
{
    public enum LogCategory
    {
        Information = 1,
        Data = 2,
        ApplicationStatus = 3,
    }
}
