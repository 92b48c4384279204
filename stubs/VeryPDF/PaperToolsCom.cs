// Stand-in for the outside PaperTools COM component, which can't be had here. It does no image
// work: every command must begin with "-$ <registration key>", and no key is valid on this machine,
// so every call is refused as unregistered and no file is opened or written.
using System;

namespace VeryPDF
{
    public class PaperToolsCom
    {
        private bool debugLog;

        public void EnableDebugLog(bool enable)
        {
            debugLog = enable;
        }

        /// <summary>Runs one command line; returns -1, the code for an unregistered component.</summary>
        public int PaperTools(string command)
        {
            const int unregistered = -1;
            if (debugLog)
                Console.Error.WriteLine("PaperTools " + command + " => " + unregistered);
            return unregistered;
        }
    }
}
