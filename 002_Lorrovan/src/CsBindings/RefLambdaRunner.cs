using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

namespace xplatform
{
    // CLR won't marshall between native code and a managed class in the CLR,
    // registered as a writable callable with the windows runtime, so manage
    // the lifetime of the native object explicitly.
    internal class RefLambdaRunner : IDisposable
    {
        unsafe private LambdaRunner* pLambdaRunner;

        unsafe private void Run()
        {
            pLambdaRunner->Run();
            // Keeps this object reachable until the native call returns, so it cannot be collected
            // while pLambdaRunner is still in use.
            GC.KeepAlive(this);
        }

        public Action ToAction()
        {
            return (Run); // This getter cannot be unsafe because we cannot
                          // mark up the return type in C++/CX.
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // finalize me (and only me...)
            LambdaRunner* runner = pLambdaRunner;
            // Cleared before deleting so a repeated Dispose sees null and never deletes the native
            // object twice.
            pLambdaRunner = null;
            if ( null != runner )
                LambdaRunner.Delete(runner);
        }

        unsafe public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
