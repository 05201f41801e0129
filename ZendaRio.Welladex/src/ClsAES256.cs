using SoldaNor.Launcher;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// The AES of the request bodies and stored strings: the launcher's fwAES256 (fw.AES256.cs).
    /// </summary>
    class ClsAES256 : fwAES256
    {
    }
}
