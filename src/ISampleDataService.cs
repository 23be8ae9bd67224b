using System;
using System.Collections.ObjectModel;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    /// <summary>
    /// The interface for services that provide sample BORs and run results.
    /// </summary>
    public interface ISampleDataService
    {
        /// <summary>
        /// Gets the readonly collection of sample Imperial boreout files.
        /// </summary>
        ReadOnlyCollection<string> ImperialBoreSampleFiles { get; }
        /// <summary>
        /// Gets the readonly collection of sample Metric boreout files.
        /// </summary>
        ReadOnlyCollection<string> MetricBoreSampleFiles { get; }
        /// <summary>
        /// Run a sample file synchronously returning the sample run results.
        /// </summary>
        /// <param name="sampleName">Name of the sample.</param>
        SampleRunResults RunSampleFile(string sampleName);
        /// <summary>
        /// Asynchronously run a sample file.
        /// </summary>
        /// <param name="sampleName">Name of the sample.</param>
        void RunSampleFileAsync(string sampleName);
        /// <summary>
        /// Occurs when an asynchronous sample run starts.
        /// </summary>
        event EventHandler AsyncSampleRunStart;
        /// <summary>
        /// Occurs when an asynchronous sample run completes.
        /// </summary>
        event EventHandler<AsyncSampleRunCompleteEventArgs> AsyncSampleRunComplete;
    }
}
