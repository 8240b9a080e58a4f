/*
 * Contract for report classes that also take a method name, which callers may pass as null.
 */
using System.Data;

namespace Bralerio.Shared.Report
{
    public interface IProcessReportDataEx
    {
        DataSet ProcessReportDataEx(ProcessParameters processParameters, string methodName);
    }
}
