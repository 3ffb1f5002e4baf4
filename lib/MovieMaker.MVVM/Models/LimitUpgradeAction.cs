namespace MovieMaker.Models.OperationFlow
{
    /// <summary>
    /// Where an upgrade to the full edition was asked for.
    /// </summary>
    public enum LimitUpgradeAction
    {
        None,
        Unlock,
        Export,
        Speed,
        Trim,
        TrackMove,
        Material,
        Project,
        Logo_preview_register,
        Logo_about_register,
        Timeline_AddMaterial_register,
        Timeline_ChangeSpeed_register,
        Timeline_CutSegment_register,
        Timeline_MoveSegment_register,
        Export_ExportButton_register,
        Export_PopuView_register,
        OpenProject_LimitPopuView_register
    }
}
