// Stand-in for SevenZipSharp's extractor, which no registry here serves. SharpCompress unpacks the 7z archive.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace SevenZip
{
    public class SevenZipExtractor
    {
        private readonly string _archivePath;

        /// <summary>
        ///     The context of the creator, through which the events are raised.
        /// </summary>
        private readonly SynchronizationContext _context;

        public SevenZipExtractor(string archivePath)
        {
            _archivePath = archivePath;
            _context = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        public event EventHandler<ProgressEventArgs> Extracting;

        public event EventHandler<EventArgs> ExtractionFinished;

        /// <summary>
        ///     Unpacks every entry into the directory, keeping the folders, on a worker thread.
        /// </summary>
        public void BeginExtractArchive(string directory)
        {
            Task.Run(() =>
            {
                using (var archive = SevenZipArchive.Open(_archivePath, new ReaderOptions()))
                using (var reader = archive.ExtractAllEntries())
                {
                    var options = new ExtractionOptions { ExtractFullPath = true, Overwrite = true };
                    long total = archive.TotalUncompressSize, done = 0;

                    while (reader.MoveToNextEntry())
                    {
                        if (reader.Entry.IsDirectory)
                            Directory.CreateDirectory(Path.Combine(directory, reader.Entry.Key));
                        else
                            reader.WriteEntryToDirectory(directory, options);

                        done += reader.Entry.Size;
                        var percent = total == 0 ? 100 : (int)(done * 100 / total);
                        _context.Send(state => Extracting?.Invoke(this, new ProgressEventArgs(percent)), null);
                    }
                }

                _context.Send(state => ExtractionFinished?.Invoke(this, EventArgs.Empty), null);
            });
        }
    }

    /// <summary>
    /// Carries only PercentDone, as an int here; SevenZipSharp's own ProgressEventArgs also has
    /// PercentDelta and gives both as bytes.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int percentDone)
        {
            PercentDone = percentDone;
        }

        public int PercentDone { get; }
    }
}
