namespace ZendaRio.Welladex
{
    /// <summary>
    /// The login event of frmLogin; it takes no arguments.
    /// </summary>
    public delegate void LoginEventHandler();

    /// <summary>
    /// This is a struct, so an item taken from a list is a copy and edits to it are lost.
    /// </summary>
    public struct PrinterList
    {
        public string printerName;
        public bool defaultPrinter;
    }

    public delegate bool VerifyCallback(string msg);
}
