namespace csharptest
{
    /// <summary>
    /// Report records of the AETR engine: one per day and one per fault.
    /// </summary>
    public class ClassREPORT
    {
        public class ReportDayStr
        {
        }

        public class ReportFaultStr
        {
        }
    }
}

namespace PDL
{
}
