/*
 * Two event-data classes each carry one public field set by the constructor. The 0..100 range for
 * Percentage is not enforced.
 */
using System;

namespace RenviTra.IEvolution
{
    public class IEProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Progress percentage (0..100)
        /// </summary>
        public int Percentage;

        public IEProgressEventArgs(int percentage)
        {
            this.Percentage = percentage;
        }
    }// end of IEProgressEventArgs

    public class IEDragLenEndEventArgs : EventArgs
    {
        public double Length;
       public IEDragLenEndEventArgs(double length)
        {
            this.Length = length;
        }

    }// end of IEDragLenEndEventArgs

}
