/*
 * Holds one parameter's value as given, of any type; ProcessParameters keys it by name, and the
 * value cannot change after construction.
 */
namespace Bralerio.Shared.Report
{
    public class ProcessParameter
    {
        private object parameterValue = null;

        public ProcessParameter(object value)
        {
            this.parameterValue = value;
        }

        public object Value
        {
            get
            {
                return this.parameterValue;
            }
        }
    }
}
