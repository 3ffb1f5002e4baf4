namespace MovieMaker.Models.Model.EnumType
{
    /// <summary>
    /// Tokens of the messages sent through the Messenger.
    /// </summary>
    public enum MessageTokenType
    {
        ShowRegister,
        RegisterSucess,
        OfflineRegistered
    }
}
