using System;

namespace Syletec.FenriRen.Ocr
{
    /// <summary>
    /// A common interface for all OCR services.
    /// </summary>
    /// <remarks>
    /// Because this component operates won un-managed resources, it should be disposed
    /// when it's finished to relese the resources.
    /// </remarks>
    public interface IOcrScanner: IDisposable
    {
        /// <summary>
        /// Does OCR scanning on a <see cref="IOcrDocument"/> which was supplied to
        /// the constructor method during creation.
        /// </summary>
        /// <returns>True if document is scanned successfully, otherwise
        /// false.</returns>
        bool Scan();
    }
}
