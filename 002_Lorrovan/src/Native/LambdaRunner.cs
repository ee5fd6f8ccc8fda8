/*
 * Keeps a managed delegate alive in native memory through a GCHandle, so code holding only the
 * pointer can invoke it later. Create allocates, Run calls the delegate, and Delete frees the
 * handle and then the memory, so no Run may follow Delete.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace xplatform
{
    // Work the core hands to the UI thread: an action kept alive until the runner is deleted.
    public unsafe struct LambdaRunner
    {
        GCHandle m_action;

        public static LambdaRunner* Create(Action action)
        {
            LambdaRunner* runner = (LambdaRunner*)NativeMemory.AllocZeroed((nuint)sizeof(LambdaRunner));
            runner->m_action = GCHandle.Alloc(action);
            return runner;
        }

        /// <summary>
        /// Casts the handle's target back to the delegate type it was created with.
        /// </summary>
        public void Run()
        {
            ((Action)m_action.Target)();
        }

        public static void Delete(LambdaRunner* runner)
        {
            if (runner->m_action.IsAllocated) runner->m_action.Free();
            NativeMemory.Free(runner);
        }
    }

    // Continuation of an HTTP request: receives the request's task once it has completed.
    public unsafe struct LambdaHttpRunner
    {
        GCHandle m_action;

        public static LambdaHttpRunner* Create(Action<Task<string>> action)
        {
            LambdaHttpRunner* runner = (LambdaHttpRunner*)NativeMemory.AllocZeroed((nuint)sizeof(LambdaHttpRunner));
            runner->m_action = GCHandle.Alloc(action);
            return runner;
        }

        /// <summary>
        /// The action receives the request's task itself and reads its result or fault from it.
        /// </summary>
        public void Run(Task<string> response)
        {
            ((Action<Task<string>>)m_action.Target)(response);
        }

        public static void Delete(LambdaHttpRunner* runner)
        {
            if (runner->m_action.IsAllocated) runner->m_action.Free();
            NativeMemory.Free(runner);
        }
    }

    internal partial class RefLambdaHttpRunner
    {
        unsafe private void Run(Task<string> response)
        {
            pLambdaRunner->Run(response);
            // Keeps this wrapper reachable until the call through pLambdaRunner has returned.
            GC.KeepAlive(this);
        }
    }
}
