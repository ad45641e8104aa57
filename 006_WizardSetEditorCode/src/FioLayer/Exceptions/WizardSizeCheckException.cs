/*
 * Exception that carries a message plus a measurement set size, which callers read back through
 * MeasSetSize.
 */
using System;
using WizardSetEditor.Code.CoreCode;

namespace WizardSetEditor.Code.FioLayer.Exceptions
{
    class WizardSizeCheckException : Exception
    {
        private int m_size;

        public WizardSizeCheckException(String message, int size)
            : base(message)
        {m_size = size;}

        public int MeasSetSize
        {get{return m_size;}}

    }
}
