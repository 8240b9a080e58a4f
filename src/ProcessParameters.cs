using System.Collections.Generic;

namespace Bralerio.Shared.Report
{
    /// <summary>
    /// The report engine's named parameters; names are case sensitive and a name never added
    /// throws KeyNotFoundException.
    /// </summary>
    public class ProcessParameters
    {
        private Dictionary<string, ProcessParameter> parameters = null;

        public ProcessParameters()
        {
            this.parameters = new Dictionary<string, ProcessParameter>();
        }

        public ProcessParameter this[string name]
        {
            get
            {
                return this.parameters[name];
            }
        }

        public void Add(string name, object value)
        {
            this.parameters.Add(name, new ProcessParameter(value));
        }
    }
}
