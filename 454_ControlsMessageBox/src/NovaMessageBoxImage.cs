namespace Controls.MessageBox
{
    /// <summary>
    /// The icon a message box shows.
    /// </summary>
    public enum NovaMessageBoxImage
    {
        None = 0,
        Information,
        Warning,
        Error,
        Question,
        Exclamation,
        Complete
    }
}
