namespace MovieMaker.GAService.Models.Register
{
    // Analytics events of the register menu and the editing-limit prompts; each is known by its type.
    public class RegisterIcon
    {
    }

    /// <summary>
    /// Speed, trim, track move, material and project each have an Upgrade, a Keeptriyng and a Close
    /// class. Renaming one changes the recorded event.
    /// </summary>
    public class RegisterSpeedAdjustUpgrade
    {
    }

    public class RegisterTrimAdjustUpgrade
    {
    }

    public class RegisterMoveAdjustUpgrade
    {
    }

    public class RegisterAddMaterialUpgrade
    {
    }

    public class OpenprojectUpgrade
    {
    }

    public class SpeedUpgradeKeeptriyng
    {
    }

    public class TrimUpgradeKeeptriyng
    {
    }

    public class TrackMoveUpgradeKeeptriyng
    {
    }

    public class AddMaterialUpgradeKeeptriyng
    {
    }

    public class OpenprojectKeeptriyng
    {
    }

    public class SpeedUpgradeClose
    {
    }

    public class TrimUpgradeClose
    {
    }

    public class TrackMoveUpgradeClose
    {
    }

    public class AddMaterialUpgradeClose
    {
    }

    public class OpenprojectUpgradeClose
    {
    }
}
