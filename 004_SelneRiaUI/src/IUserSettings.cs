namespace SelneRia
{
    /// <summary>
    /// The signed-in user's settings, handed to the member and sound-writing screens.
    /// </summary>
    public interface IUserSettings
    {
    }
}
