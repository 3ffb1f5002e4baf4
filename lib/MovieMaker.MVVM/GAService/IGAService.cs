namespace MovieMaker.GAService.ITF
{
    /// <summary>
    /// Records what the user does, as analytics events.
    /// </summary>
    public interface IGAService
    {
        void RecordBehavior(object behavior);
    }
}
