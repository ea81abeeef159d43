/*
 * Describes one change at an XPath in a settings document. A set rule carries a data type and a
 * value; a preserve rule starts empty and is filled in by XMLProcessor from the template; a
 * complex entry has a null value and nested sub-rules. Both constructors run the same checks, but
 * the settable properties do not, which is how preserve rules get their data after creation.
 */
using System;

namespace XMLProcessing
{
    class XMLRule
    {
        private XMLRules mSubRules;
        private XMLRuleType mRuleType;
        private String mEntryPath;
        private String mAssembly;
        private String mDataType;
        private String mValue;
        /// <summary>
        /// InsertAfter is an optional XPath to the element after which a newly created element is
        /// placed.
        /// </summary>
        private string mInsertAfter;

        public XMLRules SubRules { get { return mSubRules; } set { mSubRules = value; } }
        public XMLRuleType RuleType { get { return mRuleType; } set { mRuleType = value; } }
        public String EntryPath { get { return mEntryPath; } set { mEntryPath = value; } }
        public String Assembly { get { return mAssembly; } set { mAssembly = value; } }
        public String DataType { get { return mDataType; } set { mDataType = value; } }
        public String Value { get { return mValue; } set { mValue = value; } }
        public String InsertAfter { get { return mInsertAfter; } set { mInsertAfter = value; } }

        public XMLRule(XMLRuleType aRuleType, String aEntryPath, String aDataType, String aValue)
        {
            // Delete rules are always rejected here, so only set and preserve rules can be built.
            if (aRuleType == XMLRuleType.rtDelete)
            {
                throw new ArgumentException("DELETE rule is not handled yet!", "ruleType");
            }

            // With delete already rejected, this check applies to preserve rules, which must start
            // with no value and no data type.
            if ((aRuleType == XMLRuleType.rtDelete) || (aRuleType == XMLRuleType.rtPreserve))
            {
                if ((aValue != null) || (aDataType != null))
                {
                    throw new ArgumentException("aValue and dataType can't be set if type of rule is DELETE or PRESERVE!", "aValue, dataType");
                }
            }

            // Set rules need both a value and a data type, which is why a complex set rule is
            // given an empty string as its value.
            if (aRuleType == XMLRuleType.rtSet)
            {
                if ((aValue == null) || (aDataType == null))
                {
                    throw new ArgumentException("aValue and dataType can't be null if type of rule is SET!", "aValue, dataType");
                }
            }

            mRuleType = aRuleType;
            mEntryPath = aEntryPath;
            mDataType = aDataType;
            mValue = aValue;
            mInsertAfter = null;
        }
        /// <summary>
        /// Runs the same checks as the constructor above and also stores InsertAfter, which the
        /// four-argument form leaves null.
        /// </summary>
        public XMLRule(XMLRuleType aRuleType, String aEntryPath, string aInsertAfter, String aDataType, String aValue)
        {
            if (aRuleType == XMLRuleType.rtDelete)
            {
                throw new ArgumentException("DELETE rule is not handled yet!", "ruleType");
            }

            if ((aRuleType == XMLRuleType.rtDelete) || (aRuleType == XMLRuleType.rtPreserve))
            {
                if ((aValue != null) || (aDataType != null))
                {
                    throw new ArgumentException("aValue and dataType can't be set if type of rule is DELETE or PRESERVE!", "aValue, dataType");
                }
            }

            if (aRuleType == XMLRuleType.rtSet)
            {
                if ((aValue == null) || (aDataType == null))
                {
                    throw new ArgumentException("aValue and dataType can't be null if type of rule is SET!", "aValue, dataType");
                }
            }

            mRuleType = aRuleType;
            mEntryPath = aEntryPath;
            mDataType = aDataType;
            mInsertAfter = aInsertAfter;
            mValue = aValue;
        }
    }
}
