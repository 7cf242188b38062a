// Stand-in for the capture host's export SDK, which cannot be had here: the types through which
// the host hands batches, documents, pages, index fields and its document converters to an
// export connector, and the entry points it calls on the connector.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Kofax.Eclipse.Base
{
    public enum ReleaseMode
    {
        RM_AUTO,
        RM_RESTRICTED
    }

    public enum ReleaseResult
    {
        Succeeded,
        Failed
    }

    public interface IIndexField
    {
        string Label { get; }
    }

    public interface IJob
    {
        IIndexField[] IndexFields { get; }
    }

    /// <summary>
    /// The host application and its licence: a host without a serial number is unlicensed.
    /// </summary>
    public interface IApplication
    {
        string SerialNumber { get; }
    }

    public interface IPage
    {
        Image GetImage();
    }

    /// <summary>
    /// A document of a batch, numbered from 1; pages and index values by position from 0.
    /// </summary>
    public interface IDocument
    {
        int Number { get; }
        int PageCount { get; }
        IPage GetPage(int index);
        int IndexDataCount { get; }
        string GetIndexDataValue(int index);
    }

    public interface IBatch
    {
        string Name { get; }
        int DocumentCount { get; }
        int FirstDocumentNumber { get; }
        IDocument GetDocument(int number);
    }

    public interface IExporter
    {
        Guid Id { get; }
        string Name { get; }
        bool IsCustomizable { get; }

        /// <summary>
        /// Lets the user set the exporter's options, kept in the release data.
        /// </summary>
        void Setup(IJob job, IDictionary<string, string> releaseData);
    }

    /// <summary>
    /// An exporter that writes a document's pages into one file.
    /// </summary>
    public interface IDocumentOutputConverter : IExporter
    {
        string DefaultExtension { get; }
        void Convert(IDocument document, string fileName);
    }

    /// <summary>
    /// The entry points the host calls on an export connector.
    /// </summary>
    public interface IReleaseScript2
    {
        Guid Id { get; }
        string Name { get; }
        string Description { get; }
        ReleaseMode WorkingMode { get; }
        bool IsSupported(ReleaseMode mode);
        void DeserializeSettings(Stream input);
        void SerializeSettings(Stream output);
        void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication licenseData);
        void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData);
        void Setup(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData);
        object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication licenseData);
        object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData);
        object StartBatch(IBatch batch);
        object StartDocument(IDocument doc);
        void Release(IDocument doc);
        void Release(IPage page);
        void EndDocument(IDocument doc, object handle, ReleaseResult result);
        void EndBatch(IBatch batch, object handle, ReleaseResult result);
        void EndRelease(object handle, ReleaseResult result);
    }
}
