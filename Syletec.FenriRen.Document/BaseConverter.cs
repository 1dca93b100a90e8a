/*
 * Runs any IConverter type on a document and returns whether its conversion succeeded.
 */
using System;
namespace Syletec.FenriRen.Document
{
    public abstract class BaseConverter
    {
        protected virtual bool ConvertTo<TConverter>(IDocument document)
            where TConverter : IConverter
        {
            // A missing parameterless constructor fails only at runtime.
            var converter = Activator.CreateInstance<TConverter>();
            converter.Document = document;
            return converter.Convert();
        }
        protected void Dispose(bool disposing)
        {

        }
    }
}
