/*************************************************************************
 * This file content the implementation of the class
 * ExtendedButtonCategoryInfo
 * and that of the class
 * ExtenededButtonInfo
 * ***********************************************************************/
using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Pairs a Guid with a name for a category. The constructor stores both as given, and both stay
    /// writable.
    /// </summary>
    public class ExtendedButtonCategoryInfo
    {
        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        Guid _id;

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public ExtendedButtonCategoryInfo(Guid id, string name)
        {
            _id = id;
            _name = name;
        }
    }

    /// <summary>
    /// Same shape as ExtendedButtonCategoryInfo, a Guid and a name stored as given, with no link
    /// between the two classes.
    /// </summary>
    public class ExtendedButtonInfo 
    {
        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        Guid _id;

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public ExtendedButtonInfo(Guid id, string name)
        {
            _id = id;
            _name = name;
        }
    }
}
