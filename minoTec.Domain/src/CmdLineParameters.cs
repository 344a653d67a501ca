using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Holds at most one value per CommandLineParameterType and enumerates the keys that are set.
    /// </summary>
    public class CmdLineParameters : IEnumerable<CommandLineParameterType>
    {
        private Dictionary<CommandLineParameterType, object> _parameters = null;

        /// <summary>
        /// Gets the count of command line parameters.
        /// </summary>
        /// <value>The count.</value>
        public int Count { get { return _parameters.Count; } }

        //-------------------- Command Line properties --------------------------

        /// <summary>
        /// Gets or sets the bool value of maximize window.
        /// </summary>
        /// <value><c>true</c> if maximize window; otherwise, <c>false</c>.</value>
        public bool MaximizeWindow
        {
            // The typed getters throw KeyNotFoundException when the key is absent, and
            // InvalidCastException when the stored value has another type; call HasParameter or
            // TryGetParameterValue first.
            get { return (bool)_parameters[CommandLineParameterType.MaximizeWindow]; }
            set { SetParameter(CommandLineParameterType.MaximizeWindow, value); }
        }

        /// <summary>
        /// Gets or sets the position of the window screen.
        /// </summary>
        /// <value>The position.</value>
        public Point WindowPosition
        {
            get { return (Point)_parameters[CommandLineParameterType.WindowPosition]; }
            set { SetParameter(CommandLineParameterType.WindowPosition, value); }
        }

        /// <summary>
        /// Gets or sets the size of the window screen.
        /// </summary>
        /// <value>The size.</value>
        public Size WindowSize
        {
            get { return (Size)_parameters[CommandLineParameterType.WindowSize]; }
            set { SetParameter(CommandLineParameterType.WindowSize, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [should show splash screen].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [should show splash screen]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowSplashScreen
        {
            get { return (bool)_parameters[CommandLineParameterType.SplashScreen]; }
            set { SetParameter(CommandLineParameterType.SplashScreen, value); }
        }

        /// <summary>
        /// Gets or sets the name of the open file.
        /// </summary>
        /// <value>The name of the open file.</value>
        public string OpenFile
        {
            get { return (string)_parameters[CommandLineParameterType.Open]; }
            set { SetParameter(CommandLineParameterType.Open, value); }
        }

        /// <summary>
        /// Gets or sets the name of the data file.
        /// </summary>
        /// <value>The name of the data file.</value>
        public string DataFile
        {
            get { return (string)_parameters[CommandLineParameterType.DataFile]; }
            set { SetParameter(CommandLineParameterType.DataFile, value); }
        }

        /// <summary>
        /// Gets or sets the zoom to specified normalised region, ie, in the range from 0 to 1.
        /// </summary>
        /// <value>The extent.</value>
        public RectangleF ZoomTo
        {
            get { return (RectangleF)_parameters[CommandLineParameterType.ZoomTo]; }
            set { SetParameter(CommandLineParameterType.ZoomTo, value); }
        }

        //--------------- operaters -----------------

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdLineParameters"/> class.
        /// </summary>
        public CmdLineParameters()
        {
            _parameters = new Dictionary<CommandLineParameterType, object>();
        }

        /// <summary>
        /// Gets the <see cref="System.Object"/> with the specified type.
        /// </summary>
        /// <value></value>
        public object this[CommandLineParameterType type]
        {
            get { return _parameters[type]; }
            // The indexer setter adds or replaces, like SetParameter, but the indexer getter
            // throws for a missing key.
            set { _parameters[type] = value; }
        }

        /// <summary>
        /// Sets the parameter.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The object.</param>
        public void SetParameter(CommandLineParameterType type, object value)
        {
            // Replaces the value of a type already present instead of throwing on a duplicate Add.
            if (_parameters.ContainsKey(type))
            {
                _parameters[type] = value;
            }
            else
            {
                _parameters.Add(type, value);
            }
        }

        /// <summary>
        /// Tries to Gets the parameter value.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public bool TryGetParameterValue(CommandLineParameterType type, out object value)
        {
            bool bResult = false;
            value = null;
            if (_parameters.ContainsKey(type))
            {
                value = _parameters[type];
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Clears all of the parameters.
        /// </summary>
        public void Clear()
        {
            _parameters.Clear();
            return;
        }

        /// <summary>
        /// Determines whether the specified type has parameter.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public bool HasParameter(CommandLineParameterType type)
        {
            return _parameters.ContainsKey(type);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<CommandLineParameterType> GetEnumerator()
        {
            // Yields the keys live, so changing the parameters while enumerating throws.
            foreach (CommandLineParameterType type in _parameters.Keys)
            {
                yield return type;
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
