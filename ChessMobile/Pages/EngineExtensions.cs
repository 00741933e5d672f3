using System;
using App.EngineHost;
using Proxies;
using log4net;
using ResourceKeys = BindingNames.ResourceKeys;

namespace Pages
{
    /// <summary>
    /// Helpers that bind an EngineBase to an EngineWrapper. Every helper locks on the
    /// wrapper, so attach, restart and query all see one consistent inner engine.
    /// </summary>
    internal static class EngineExtensions
    {
        private static ILog Log = MyLogManager.GetCurrentClassLogger();
        /// <summary>
        /// create one new WeakUciEngine object from one uci engine
        /// </summary>
        /// <returns></returns>
        public static EngineWrapper CreateWrapper()
        {
            return new EngineProxy(); //create one new weak object, this new object link to null engine object.
        }

        /// <summary>
        /// link one new uciengine to WeakUciEngine, that means WeakUciEngine reference this uciengine
        /// </summary>
        /// <param name="wrapper"></param>
        /// <param name="engine"></param>
        internal static void AttachEngine(this EngineWrapper wrapper, EngineBase engine)
        {
            if(wrapper == null)
            {
                throw new Exception(ResourceKeys.Ls());
            }
            lock(wrapper)
            {
                // Passing the engine that is already attached does nothing, so that engine is
                // neither detached nor disposed. A null engine just empties the wrapper.
                EngineControl current = wrapper._GetInnerTarget();
                // the parameter engine maybe null, that means weak uciengine target is null
                if(current != engine)
                {
                    //if already binded, unreference first
                    if(current != null)
                    {
                        //remove link 
                        current.AttachOwner(null);
                        // The previous engine is always disposed here, so callers must not reuse
                        // it after attaching another one.
                        current.Dispose();
                    }
                    string name = (engine != null) ? engine.Id().ToString() : ResourceKeys.LT();
                    Log.Warn(ResourceKeys.Lt() + name);
                    if(engine != null)
                    {
                        // The new engine gets its owner before the wrapper points to it.
                        engine.AttachOwner(wrapper);
                    }
                    wrapper._SetInnerTarget(engine);
                }
            }
        }

        /// <summary>
        /// get a exception catch by some execute code of uciengine, firstly cancel the last time execute action
        /// or the excecute is completed, and then reungister a new uciengine with the same setting to current WeakUciEngine
        /// It will keep a WeakUciengine object available to call
        /// </summary>
        /// <param name="wrapper"></param>
        public static void RestartEngine(this EngineWrapper wrapper)
        {
            if(wrapper == null)
            {
                throw new Exception(ResourceKeys.Ls());
            }
            lock(wrapper)
            {
                // The whole restart runs under the wrapper lock. No other helper can see the gap
                // between disposing the old engine and attaching the new one.
                Log.Error(ResourceKeys.LU());
                //varify wether the original object is MyUciEngineImpl object
                if(!(wrapper._GetInnerTarget() is EngineBase current)) return;
                EngineOptions options = current.GetOptions();
                if(current != null)
                {
                    current.AttachOwner(null); //disconnect from WeakIPieceUciEngine object
                                //dispose the current object
                    current.Dispose();
                }
                //regist a new reference
                AttachEngine(wrapper, EngineBase.Create(options, wrapper));
                wrapper.StartNewGame(false);
                Log.Error(ResourceKeys.Lu());
            }
        }

        /// <summary>
        /// This reads under the same lock as AttachEngine, so the answer is never taken in the
        /// middle of a swap.
        /// </summary>
        public static bool HasInnerTarget(this EngineWrapper wrapper)
        {
            if(wrapper == null)
            {
                throw new Exception(ResourceKeys.Ls());
            }
            lock(wrapper)
            {
                return wrapper._GetInnerTarget() != null;
            }
        }
    }
}
