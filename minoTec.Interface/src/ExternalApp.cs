/********************************************************************
 * This file contains the implementation of the class 
 * ExternalApp
 * ******************************************************************/
namespace minoTec.Interface
{
    /// <summary>
    /// Describes an external program by a name, a file, and a parameter string.
    /// </summary>
    public class ExternalApp
    {
        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _file;

        public string File
        {
            get { return _file; }
            set { _file = value; }
        }

        string _parameters;

        public string Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public ExternalApp()
        {
            _name = string.Empty;
            _file = string.Empty;
            // The default parameter string is a quoted placeholder, the same literal that
            // SetDefaultParameters writes back.
            _parameters = "\"<%F>\""; 
        }

        public ExternalApp(string name, string file, string parameters)
        {
            _name = name;
            _file = file;
            _parameters = parameters;
        }

        /// <summary>
        /// Copy constructor: with null data no field is assigned, so all three strings stay null
        /// instead of the empty strings and placeholder of the default constructor.
        /// </summary>
        public ExternalApp(ExternalApp data)
        {
            if (data != null)
            {
                _name = data.Name;
                _file = data.File;
                _parameters = data.Parameters;
            }
        }

        /// <summary>
        /// the default parameter string is "&lt;%F&gt;"
        /// </summary>
        public void SetDefaultParameters()
        {
            Parameters = "\"<%F>\"";
        }

        /// <summary>
        /// Null data is ignored; the values go through the property setters, which store them
        /// unchanged.
        /// </summary>
        public void CopyFrom(ExternalApp data)
        {
            if (data != null)
            {
                Name = data.Name;
                File = data.File;
                Parameters = data.Parameters;
            }
        }
    }
}
