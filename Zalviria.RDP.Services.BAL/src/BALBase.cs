/*
 * Base class for the business-layer classes that gives them a standard dispose pattern: Dispose()
 * runs Dispose(true), which the disposed flag lets act only once, and then suppresses
 * finalization; subclasses override Dispose(bool) and chain back to it.
 */
using System;

namespace Zalviria.RDP.Services.BAL
{
    public abstract class BALBase : IDisposable
    {
        private bool disposed = false;

        // Constructor
        public BALBase()
        {
            // Nothing to initialize in base class
        }

        // Dispose implementation for BALBase
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);

            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
    }
}
