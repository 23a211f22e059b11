/*
 * Carries the exception that stopped one job from loading to LoadCycleFailed handlers. The
 * constructor rejects null, so Message and Exception always have a source.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    public delegate void LoadCycleFailureEventHandler(object sender, LoadCycleFailureEventArgs args);

    public class LoadCycleFailureEventArgs
    {
        Exception exception = null;

        /// <summary>
        /// Internal, so only this assembly can create these arguments.
        /// </summary>
        internal LoadCycleFailureEventArgs(Exception e)
        {
            if(e == null)
            {
                throw new ArgumentNullException("e");
            }

            this.exception = e;
        }

        public string Message
        {
            get
            {
                return this.exception.Message;
            }
        }

        public Exception Exception
        {
            get
            {
                return this.exception;
            }
        }
    }
}
