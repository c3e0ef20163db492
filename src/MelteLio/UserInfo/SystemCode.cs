namespace MelteLio.UserInfo
{
    /// <summary>
    /// The registration of this install (database type, edition, product, machine), as
    /// WebAction.checkReg compares it. No registration code is held here, so every value is empty
    /// and CheckMac refuses: the install counts as unregistered.
    /// </summary>
    public class SystemCode
    {
        public string datatype = "";
        public string apptype = "";
        public string midapptype = "";

        /// <summary>
        /// True when the registration names this machine's network card; there is none.
        /// </summary>
        public bool CheckMac()
        {
            return false;
        }
    }
}
