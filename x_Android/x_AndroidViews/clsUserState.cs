using SQLite;

namespace x_AndroidViews
{
    /// <summary>
    /// The signed-in user's state, kept as the one row of its table in the app's settings
    /// database. The password is not part of it: it lives in SecureStorage.
    /// </summary>
    public class clsUserState
    {
        /// <summary>
        /// There is only one state row, so its key is always 1.
        /// </summary>
        [PrimaryKey]
        public int ID { get; set; } = 1;

        public string Username { get; set; } = string.Empty;
        public string Host { get; set; } = string.Empty;
        public string Organization { get; set; } = string.Empty;
        public string SelectedFleet { get; set; } = string.Empty;

        /// <summary>
        /// Set once the first run has stored the layout grid and the screen size.
        /// </summary>
        public bool IsInitialized { get; set; } = false;

        /// <summary>
        /// True when the saved user can sign in automatically: a user name is saved and the
        /// session was not ended by a log out, which clears Host (the password is then cleared
        /// from SecureStorage as well).
        /// </summary>
        public bool ValidateState()
        {
            return !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Host);
        }
    }
}
