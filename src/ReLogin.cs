namespace BelteTix
{
    /// <summary>The login window opened again while the main window stays (the main window's
    /// CloseAllMenu leaves it open): the Login dialog under its own name.</summary>
    public class ReLogin : Login
    {
        public ReLogin()
        {
            Name = "ReLogin";
        }
    }
}
