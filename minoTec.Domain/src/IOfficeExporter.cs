using System;

namespace minoTec.Domain
{
    /// <summary>
    /// An exporter that sends an image to an Office program. The export manager keeps exporters
    /// for new documents alive and disposes each when it is handed back.
    /// </summary>
    internal interface IOfficeExporter : IDisposable
    {
    }
}
