using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal partial class ae
    {
        /// <summary>
        /// Frees the UTF-16 copy at _ip and clears the field, so a later call frees nothing.
        /// </summary>
        private void brp()
        {
            Marshal.FreeHGlobal(_ip);
            _ip = IntPtr.Zero;
        }
    }
}
