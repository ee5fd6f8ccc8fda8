using System;
using System.Threading.Tasks;


namespace xplatform
{
    // CLR won't marshall between native code and a managed class in the CLR,
    // registered as a writable callable with the windows runtime, so manage
    // the lifetime of the native object explicitly.
    internal partial class RefLambdaHttpRunner
    {
        unsafe private LambdaHttpRunner* pLambdaRunner;

        public Action<Task<string>> ToAction()
        {
            return (Run); // This getter cannot be unsafe because we cannot
                          // mark up the return type in C++/CX.
        }

        unsafe public void Close()
        {
            LambdaHttpRunner* runner = pLambdaRunner; // copy before nulling
            pLambdaRunner = null;
            if ( null != runner )
                LambdaHttpRunner.Delete( runner );
            GC.KeepAlive(this);
        }
    }
}
