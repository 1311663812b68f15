namespace msclr.interop {

    /// <summary>
    /// Ensure the C++ compiler uses the correct marshal_context
    /// when both msclr header files are included.
    /// </summary>
    internal class context_node_base {
        public static bool _Needs_Context = true;
    }

    /// <summary>
    /// Marshal context manager.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// To simplify use of the marshaling library, you can use marshal_context to
    /// ensure automatic cleanup of all temporary managed and unmanaged objects. This
    /// ensures correct deletion of the temporary objects returned by functions such as
    /// marshal_as(); as well as all memory deletion and resource cleanup tasks.</para>
    /// </remarks>
    internal class marshal_context : System.IDisposable {
        /// <summary>
        /// Items that do not implement IDisposable are skipped; an empty list does nothing.
        /// </summary>
        private void DisposeCleanUpList()
        {
            System.IDisposable disposeMe;
            // Nothing is removed from the list, so a second Dispose() disposes every item again.
            foreach( object clean_node in _clean_up_list )
            {
                disposeMe = clean_node as System.IDisposable;
                if ( disposeMe != null )
                {
                    disposeMe.Dispose();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is cleaned up, since the listed objects may already
            // have been finalized.
            if (disposing) { this.DisposeCleanUpList(); } //Unmanaged resource cleanup at destructor
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            //Call Dispose method. (Do not override this method.)
            //Override Dispose(bool).
            Dispose(true); //set disposing: true
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Readonly so the list object itself is never replaced; callers add temporaries here for
        /// disposal with the context.
        /// </summary>
        internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list = new System.Collections.Generic.LinkedList<object>();
    }

} // namespace msclr.interop
