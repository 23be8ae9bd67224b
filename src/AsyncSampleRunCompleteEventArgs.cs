/*
 * Carries the SampleRunResults of a finished asynchronous sample run to event handlers; the
 * constructor sets them once.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    [ExcludeFromCodeCoverage]
    public class AsyncSampleRunCompleteEventArgs : EventArgs
    {
        public SampleRunResults Results { get; protected set; }

        public AsyncSampleRunCompleteEventArgs(SampleRunResults results)
        {
            this.Results = results;
        }
    }
}
