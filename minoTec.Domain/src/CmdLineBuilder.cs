using System;
using System.Collections;

using System.Text;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// minoTec Command line builder
    /// </summary>
    public class CmdLineBuilder
    {
        /// <summary>
        /// Builds the command line with command line parameters for minoTec.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>a command line string</returns>
        public static string BuildCommandLine(CmdLineParameters parameters)
        {
            // Each command is built with a leading space, so Trim at the end removes only the
            // first one. For example, Open then ZoomTo gives -Open "a.txt" -ZoomTo "..." with a
            // single space between them.
            StringBuilder strBuilder = new StringBuilder();

            // A null set of parameters gives an empty command line and not an exception.
            if (null == parameters)
            {
                return string.Empty;
            }

            // command segment
            foreach (CommandLineParameterType type in parameters)
            {
                string strCommand = BuildCommandWithParameter(type, parameters[type]);
                strBuilder.Append(strCommand);
            }

            return strBuilder.ToString().Trim();
        }

        /// <summary>
        /// Parses the command line to parameters for minoTec.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>command line parameters</returns>
        public static CmdLineParameters ParseCommandLine(string[] args)
        {
            CmdLineParameters parameters = new CmdLineParameters();
            ParseCommandLine(args, parameters);
            return parameters;
        }

        /// <summary>
        /// Parses the command line.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <param name="parameters">The parameters.</param>
        public static void ParseCommandLine(string[] args, CmdLineParameters parameters)
        {
            // Returns without clearing when either argument is null, so the parameters keep their
            // earlier contents.
            if (args == null || parameters == null)
            {
                return;
            }

            // Clears first so that keys from an earlier parse do not carry over.
            parameters.Clear();

            // parse the arguments into dictionary 
            System.Collections.Specialized.StringDictionary paramHashTable = UtilCommandLineParser.SplitArgString(args);
            foreach (DictionaryEntry entry in paramHashTable)
            {
                // Non-string keys or values come back null from the as cast; a null key is skipped
                // below.
                string strKey = entry.Key as string;
                string strValue = entry.Value as string;

                // filter out unknown others, get related command type from keyname
                if (!string.IsNullOrEmpty(strKey))
                {
                    CommandLineParameterType type =
                        NameTypeConverter.GetCommandLineParameterTypeByName(strKey);
                    object oValue = null;
                    // Unknown names and values that fail to parse are dropped without an error.
                    if (type != CommandLineParameterType.Unknown
                        && TryParseParameterValue(type, strValue, out oValue))
                    {
                        parameters.SetParameter(type, oValue);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the command with parameter.
        /// Schema: "-Command Parameter"
        /// 
        /// example: Help
        ///     "-Open C:\MyFiles\test.txt -ZoomTo \"10, 10, 100, 100\""
        ///      -Open "C:\MyFiles\test.txt" -ZoomTo "10, 10, 100, 100"
        ///      
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The parameter.</param>
        /// <returns></returns>
        private static string BuildCommandWithParameter(CommandLineParameterType type, object value)
        {
            string strValue = ConvertParameterToString(value);
            string strCmdName = NameTypeConverter.GetCommandLineParameterTypeName(type);

            // A null value or a type not handled by ConvertParameterToString gives "-Name " with
            // nothing after it.
            return " -" + strCmdName + " " + strValue;
        }

        /// <summary>
        /// Converts the parameter to display string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string ConvertParameterToString(object value)
        {
            string strValue = string.Empty;
            if (value == null)
            {
                return string.Empty;
            }

            Type type = value.GetType();
            if (type == typeof(bool))
            {
                strValue = UtilConverter.ToStringE((bool)value);
            }
            else if (type == typeof(string))
            {
                // Strings are quoted only; an embedded double quote is not escaped.
                strValue = "\"" + (string)value + "\"";
            }
            else if (type == typeof(Point))
            {
                strValue = "\"" + UtilConverter.ToStringE((Point)value) + "\"";
            }
            else if (type == typeof(Size))
            {
                strValue = "\"" + UtilConverter.ToStringE((Size)value) + "\"";
            }
            else if (type == typeof(RectangleF))
            {
                strValue = "\"" + UtilConverter.ToStringE((RectangleF)value) + "\"";
            }

            return strValue;
        }

        /// <summary>
        /// Tries the parse parameter value.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="strValue">The STR value.</param>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        private static bool TryParseParameterValue(CommandLineParameterType type,
            string strValue, out object obj)
        {
            obj = null;
            bool bSuccess = false;
            switch (type)
            {
                case CommandLineParameterType.Help:
                    // Help takes no value; its presence alone is what matters.
                    obj = string.Empty;
                    bSuccess = true;
                    break;

                case CommandLineParameterType.SplashScreen:
                    // Boolean switches always succeed and take whatever UtilConverter.ToBoolean
                    // returns for the raw value, including a missing value.
                    obj = UtilConverter.ToBoolean(strValue);
                    bSuccess = true;
                    break;

                case CommandLineParameterType.Open:
                    // IsEmptyValueString also treats the literal "true" as empty, so "-Open true"
                    // is rejected as having no file name.
                    if (!IsEmptyValueString(strValue))
                    {
                        obj = strValue;
                        bSuccess = true;
                    }
                    break;

                case CommandLineParameterType.DataFile:
                    if (!IsEmptyValueString(strValue))
                    {
                        obj = strValue;
                        bSuccess = true;
                    }
                    break;

                case CommandLineParameterType.MaximizeWindow:
                    obj = UtilConverter.ToBoolean(strValue);
                    bSuccess = true;
                    break;

                case CommandLineParameterType.WindowPosition:
                    if (!IsEmptyValueString(strValue))
                    {
                        obj = UtilConverter.ToPointE(strValue);
                        bSuccess = true;
                    }
                    break;

                case CommandLineParameterType.WindowSize:
                    if (!IsEmptyValueString(strValue))
                    {
                        obj = UtilConverter.ToSizeE(strValue);
                        bSuccess = true;
                    }
                    break;

                case CommandLineParameterType.ZoomTo:
                    if (!IsEmptyValueString(strValue))
                    {
                        obj = UtilConverter.ToRectangleFE(strValue);
                        bSuccess = true;
                    }
                    break;

                default:
                    break;
            }

            return bSuccess;
        }

        /// <summary>
        /// Determines whether [is empty value string] [the specified STR].
        /// The parameter is optional.
        /// 
        /// If command parameter is absent. Use the bool default (true/false) parameter
        /// </summary>
        /// <param name="str">The string.</param>
        /// <returns>
        ///   <c>true</c> if [is empty value string] [the specified STR]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsEmptyValueString(string str)
        {
            // The check is case-sensitive: "True" counts as a real value and only lowercase "true"
            // counts as empty.
            if (string.IsNullOrEmpty(str))
            {
                return true;
            }
            // If command parameter is absent, use the bool default (true) parameter.
            else if (str.Equals("true")) // force.
            {
                return true;
            }

            return false;
        }
    }
}
