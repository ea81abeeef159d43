/*
 * Holds the ordered rule list an XMLProcessor applies; because it is a List, the order of the Add
 * calls is the order rules are applied and reported. The helpers build set rules from a .NET
 * type's full name and empty preserve rules, each with an optional InsertAfter path.
 */
using System;
using System.Collections.Generic;

namespace XMLProcessing
{
    enum XMLRuleType
    {
        rtSet,
        rtPreserve,
        rtDelete
    }

    /// <summary>
    /// This class contains all the rules
    /// </summary>
    class XMLRules : List<XMLRule>
    {
        private string mSource;
        private string mDestination;

        /// <summary>
        /// The FullName, for example "System.String" for typeof(string), must match a type name in
        /// the target file's TypeCache, since rules built here carry no assembly.
        /// </summary>
        public void AddSetRule(String entryPath, Type dataTypeOfEntry, String valueForEntry, string insertAfter=null)
        {
            Add(new XMLRule(XMLRuleType.rtSet, entryPath, insertAfter, dataTypeOfEntry.FullName, valueForEntry));
        }

        public void AddPreserveRule(String entryPath, string insertAfter=null)
        {
            Add (new XMLRule(XMLRuleType.rtPreserve, entryPath, insertAfter, null, null));
        }

        public string Source
        {
            get
            {
                return mSource;
            }
            set
            {
                mSource = value;
            }
        }

        public string Destination
        {
            get
            {
                return mDestination;
            }
            set
            {
                mDestination = value;
            }
        }
    }
}
