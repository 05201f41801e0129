using Microsoft.Win32;

namespace ZendaRio.DocControl
{
    /// <summary>
    /// Settings of the fax printer driver (BI print): where it writes a printed document (the TIF and its BI
    /// text) and which program it starts for it.
    /// </summary>
    public static class ClsBIPrint
    {
        private const string ClientKey = @"SOFTWARE\SoldaNor";
        private const string DriverKey = @"SOFTWARE\SoldaNor\BIPrint";

        /// <summary>
        /// Points the driver at the client's DestPath and ExecPath, as the client has written them to the registry.
        /// </summary>
        public static void SetPrintDriver()
        {
            using (RegistryKey client = Registry.LocalMachine.OpenSubKey(ClientKey))
            using (RegistryKey driver = Registry.LocalMachine.CreateSubKey(DriverKey))
            {
                driver.SetValue("OutputPath", client.GetValue("DestPath", ""));
                driver.SetValue("ExecPath", client.GetValue("ExecPath", ""));
            }
        }
    }
}
