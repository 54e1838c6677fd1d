namespace SyveTra.GigabitSystem.UI
{
    // TEMPORARY first-layer placeholder: its owner replaces this file with the real class.
    public class NcpFileModel { public class NcpAllInfo { } public class NcpFileModelRoot { } }
    public class NcpFileModelRoot { }
}
