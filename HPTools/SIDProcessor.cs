using System.Security.Principal;

namespace Com.HP.App.HPTools
{
    /// <summary>
    /// Names of well-known accounts.
    /// </summary>
    public static class SIDProcessor
    {
        /// <summary>
        /// The name of the group of all users ("Everyone"), in the system's language.
        /// </summary>
        public static string NameOfWorldSid
        {
            get
            {
                try
                {
                    return new SecurityIdentifier(WellKnownSidType.WorldSid, null).Translate(typeof(NTAccount)).Value;
                }
                catch (IdentityNotMappedException)
                {
                    return "Everyone";
                }
            }
        }
    }
}
