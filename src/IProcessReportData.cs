/*
 * Contract for report classes that return their data from parameters alone.
 */
using System.Data;

namespace Bralerio.Shared.Report
{
    public interface IProcessReportData
    {
        DataSet ProcessReportData(ProcessParameters processParameters);
    }
}
