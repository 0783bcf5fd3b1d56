/*
 * Two-value flag telling a dialog whether it adds a new item or edits one.
 */
namespace WebMonitor.Enums
{
    public enum DialogType
    {
        Add,
        Edit
    }
}
