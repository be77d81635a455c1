using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    /// <summary>
    /// Releases a native narrow-character buffer through NativeString.Free; both dispose paths call the
    /// same release.
    /// </summary>
    internal class ad : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        /// <summary>
        /// Copies the managed string into an unmanaged narrow buffer and hands the raw pointer out
        /// through _to_object; a null string gives a null pointer.
        /// </summary>
        public unsafe ad(sbyte** _to_object, string _from_object)
        {
            this._ptr = (sbyte*)Marshal.StringToHGlobalAnsi(_from_object);
            *_to_object = this._ptr;
        }

        /// <summary>
        /// Finalizer-path release; KeepAlive stops this object from being collected while the
        /// native call still uses the pointer.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
        {
            NativeString.Free(_ptr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches free _ptr, so a second Dispose would pass the same pointer to NativeString.Free
        /// again.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                NativeString.Free(_ptr);
                GC.KeepAlive(this);
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        ~ad()
        {
            Dispose(false);
        }

        /// <summary>
        /// SuppressFinalize runs after the release, so if the release throws, the finalizer stays
        /// registered.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal partial class ae : context_node_base, IDisposable
    {
        private IntPtr _ip;
        /// <summary>
        /// Copies the managed string into unmanaged UTF-16 memory and hands the raw pointer out
        /// through _to_object; that pointer is valid only until this object is disposed.
        /// </summary>
        public unsafe ae(char** _to_object, string _from_object)
        {
            // Named argument s: must match the parameter name of Marshal.StringToHGlobalUni; a
            // null string gives IntPtr.Zero.
            IntPtr t0 = Marshal.StringToHGlobalUni(s:   _from_object);
            this._ip = t0;
            *_to_object = (char*)this._ip;
        }

        /// <summary>
        /// Both branches call brp, so the unmanaged copy is released whether or not disposal is
        /// explicit.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                brp();
            }
            else
            {
                brp();
            }
        }

        ~ae()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns the marshalling nodes in _clean_up_list and disposes them together; any pointer handed
    /// out by a node is invalid after Dispose.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        /// <summary>
        /// Marshals a managed string to a native narrow one that stays valid until Dispose.
        /// </summary>
        public unsafe sbyte* marshal_as(string _from_object)
        {
            sbyte* result;
            _clean_up_list.AddLast(new ad(&result, _from_object));
            return result;
        }

        /// <summary>
        /// Disposes every list entry in insertion order; entries that are not IDisposable are
        /// skipped, and the list is not cleared, so a second call disposes them again.
        /// </summary>
        private void CleanUp()
        {
            var enumerator = _clean_up_list.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    var context = enumerator.Current as IDisposable;
                    context?.Dispose();
                }
                while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Cleanup runs only on explicit Dispose; there is no finalizer, so an undisposed context
        /// leaves its nodes to their own finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
