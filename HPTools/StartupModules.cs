using System.Collections;

namespace Com.HP.App.HPTools
{
    /// <summary>
    /// A part of the program that the host creates, puts into the shared module table under its key,
    /// and initialises in order.
    /// </summary>
    public interface IStartupModule
    {
        /// <summary>
        /// Starts the module; the table holds every module of the program under its key.
        /// </summary>
        void InitializeModule(Hashtable modules);

        /// <summary>
        /// Stops the module.
        /// </summary>
        void ShutDown();

        /// <summary>
        /// True once the module has stopped.
        /// </summary>
        bool ModuleDisposed { get; }
    }

    /// <summary>
    /// A module that takes the arguments of a later launch of the program.
    /// </summary>
    public interface IModifyRunningOptions
    {
        void ModifyRunningOptions(string[] args);

        /// <summary>
        /// Whether a stopped module is initialised again to handle the arguments.
        /// </summary>
        bool StartIfStopped { get; }
    }
}
