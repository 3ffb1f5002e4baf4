namespace MovieMaker.GAService.Models.Export
{
    // Analytics events of the export-limit prompt; each is known by its type.
    public class RegisterExportUpgrade
    {
    }

    public class RegisterExportUpgradeClose
    {
    }
}
