using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    /// <summary>
    /// Releases a native narrow-character buffer through NativeString.Free; both dispose paths call
    /// the same release.
    /// </summary>
    internal class narrow_string_node : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        /// <summary>
        /// Copies the managed string into an unmanaged narrow buffer and hands the raw pointer out
        /// through _to_object; a null string gives a null pointer.
        /// </summary>
        public unsafe narrow_string_node(sbyte** _to_object, string _from_object)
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
        /// Both branches free _ptr, so a second Dispose would pass the same pointer to
        /// NativeString.Free again.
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

        ~narrow_string_node()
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

    internal partial class wide_string_node : context_node_base, IDisposable
    {
        private IntPtr _ip;
        /// <summary>
        /// Copies the managed string into unmanaged UTF-16 memory and hands the raw pointer out
        /// through _to_object; that pointer is valid only until this object is disposed.
        /// </summary>
        public unsafe wide_string_node(char** _to_object, string _from_object)
        {
            // A null string gives IntPtr.Zero.
            this._ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)this._ip;
        }

        /// <summary>
        /// Both branches call FreeCopy, so the unmanaged copy is released whether or not disposal
        /// is explicit.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                FreeCopy();
            }
            else
            {
                FreeCopy();
            }
        }

        ~wide_string_node()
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
            _clean_up_list.AddLast(new narrow_string_node(&result, _from_object));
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
