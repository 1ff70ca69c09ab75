namespace TalveFen.ProgressBar;

/// <summary>
/// The process-wide progress bar's settings.
/// </summary>
public static class Progress
{
    /// <summary>
    /// Whether the progress bar offers a cancel button; it does until HideCancelButton is called.
    /// </summary>
    public static bool CancelButtonVisible { get; private set; } = true;

    public static void HideCancelButton()
    {
        CancelButtonVisible = false;
    }
}
