using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal partial class wide_string_node
    {
        /// <summary>
        /// Frees the UTF-16 copy at _ip and clears the field, so a later call frees nothing.
        /// </summary>
        private void FreeCopy()
        {
            Marshal.FreeHGlobal(_ip);
            _ip = IntPtr.Zero;
        }
    }
}
