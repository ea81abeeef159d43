/*
 * Carries chosen settings from one settings XML file into a copy of another and saves the result.
 * LoadCustomerSettings must run first: it reads the first file (the template), maps its TypeCache
 * ids to type and assembly names, and fills every preserve rule found there with its data type,
 * assembly and either a primitive value or a tree of sub-rules. LoadDefaultSettingsAndApplyRules
 * then loads the second file, leaves that loaded document as it is and applies every rule to a
 * copy. Types are re-encoded with the second file's own type ids, and one report line is returned
 * per rule. Save writes the changed copy as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace XMLProcessing
{
    class XMLProcessor
    {
        /// <summary>
        /// docTemplate comes from LoadCustomerSettings; docOrig is the second file exactly as
        /// loaded and docCopy is the one rules change and Save writes, so SourceDoc still shows the
        /// content before any rule ran.
        /// </summary>
        private XDocument docTemplate;
        private XDocument docOrig;
        private XDocument docCopy;

        private string mSource;
        private string mTemplate;
        private string mDestination;
        private XMLRules mRules;

        public XMLProcessor(XMLRules rules)
        {
            mRules = rules;
        }

        /// <summary>
        /// Whitespace-only text is dropped, so the saved file is laid out by XDocument.Save, not by
        /// the input. DTDs are parsed and internal entities expanded up to 10,000,000 characters,
        /// and with a null XmlResolver no external DTD or entity is fetched. The reader can be
        /// disposed on return because XDocument.Load has read the whole file by then.
        /// </summary>
        private static XDocument LoadDocument(string fileName)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.MaxCharactersFromEntities = 10000000;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(fileName, settings))
            {
                return XDocument.Load(reader);
            }
        }

        public void LoadCustomerSettings(string fileName)
        {
            mTemplate = fileName;
            docTemplate = LoadDocument(mTemplate);

            // UserSettings/TypeCache must exist, and each child needs type, assembly and typeid
            // attributes, or First throws InvalidOperationException. The Add calls throw
            // ArgumentException on a repeated type name or id, and because the maps are never
            // cleared, a second load on the same processor throws the same way.
            XElement xElement_TypeCache = docTemplate.XPathSelectElement("UserSettings/TypeCache");
            foreach (XElement xChild in xElement_TypeCache.Elements())
            {
                string type = xChild.Attributes().Where(a => a.Name.LocalName == "type").First().Value;
                string assembly = xChild.Attributes().Where(a => a.Name.LocalName == "assembly").First().Value;
                string typeid = xChild.Attributes().Where(a => a.Name.LocalName == "typeid").First().Value;

                TypeNameAssemblyPair pair = new TypeNameAssemblyPair(typeid, type, assembly);
                templateTypeNameId.Add(type, pair);
                templateTypeIdName.Add(typeid, pair);
            }

            // Only preserve rules are filled here. A path the template lacks leaves the rule with
            // no value and no sub-rules, and the apply step treats that as nothing learned.
            foreach (XMLRule r in mRules.Where(rule => (rule.RuleType == XMLRuleType.rtPreserve)))
            {
                XElement element = docTemplate.XPathSelectElement(r.EntryPath);
                if (element != null)
                {
                    XAttribute value = element.Attributes().Where(a => a.Name.LocalName == "value").FirstOrDefault();
                    XAttribute typeid = element.Attributes().Where(a => a.Name.LocalName == "typeid").FirstOrDefault();
                    XAttribute type = element.Attributes().Where(a => a.Name.LocalName == "type").FirstOrDefault();
                    XAttribute assembly = element.Attributes().Where(a => a.Name.LocalName == "assembly").FirstOrDefault();

                    // Is this a primitive type or not
                    if (typeid != null)
                    {
                        string tId = typeid.Value;
                        // The typeid must be listed in the template's TypeCache, or the indexer
                        // throws KeyNotFoundException. Turning the file-local id into a type name
                        // lets the type be written again with whatever id the other file uses.
                        TypeNameAssemblyPair pair = templateTypeIdName[tId];

                        r.DataType = pair.TypeName;
                        r.Assembly = pair.AssemblyName;
                    }
                    else if ((type != null) && (assembly != null))
                    {
                        // An element with neither typeid nor a type and assembly pair leaves
                        // DataType null, so the rule can still set a value but can never create a
                        // missing element.
                        r.DataType = type.Value;
                        r.Assembly = assembly.Value;
                    }

                    if (value != null)
                    {
                        // Primitive
                        string strValue = value.Value;
                        r.Value = strValue;
                    }
                    else
                    {
                        // Complex
                        XMLRules subRules = GetSubRules(element, templateTypeIdName);
                        // A null Value together with SubRules marks the rule as complex for the
                        // apply step.
                        r.Value = null;
                        r.SubRules = subRules;
                    }
                }
            }
        }

        public string[] LoadDefaultSettingsAndApplyRules(string fileName)
        {
            List<string> listReport = new List<string>();

            mSource = fileName;
            docOrig = LoadDocument(mSource);
            // Rules change only this copy, so docOrig and SourceDoc keep the default content as
            // loaded.
            docCopy = new XDocument (docOrig);

            XElement xElement_TypeCache = docCopy.XPathSelectElement("UserSettings/TypeCache");
            foreach (XElement xChild in xElement_TypeCache.Elements())
            {
                string type = xChild.Attributes().Where(a => a.Name.LocalName == "type").First().Value;
                string assembly = xChild.Attributes().Where(a => a.Name.LocalName == "assembly").First().Value;
                string typeid = xChild.Attributes().Where(a => a.Name.LocalName == "typeid").First().Value;
                // Keyed by type name, the reverse of templateTypeIdName, so a type learned from
                // the template can be written with the typeid this file uses for it.
                sourceTypeNameId.Add(type, new TypeNameAssemblyPair(typeid, type, assembly));
            }

            foreach (XMLRule r in mRules)
            {
                XElement element = docCopy.XPathSelectElement(r.EntryPath);
                // A rule that learned nothing from the old file keeps the new element as it is.
                if (element != null && (r.Value != null || r.SubRules != null))
                {
                    XAttribute value = element.Attributes().Where(a => a.Name.LocalName == "value").FirstOrDefault();

                    // The value is set in place only when both the rule and the existing element
                    // are primitive; typeid or type attributes stay as the default file has them.
                    // Otherwise all children of the element are removed and rebuilt from SubRules,
                    // so its content comes only from the template, in template order.
                    if (r.Value != null && value != null)
                    {
                        // No complete override!
                        // PRIMITIVES, we can set the value
                        value.SetValue(r.Value);
                        listReport.Add(r.EntryPath + " = " + r.Value);
                    }
                    else
                    {
                        // COMPLEX Update or add new nodes, we don't have the value, use the Rule
                        element.Elements().Remove();

                        // Append
                        AppendSubRules(element, r.SubRules, sourceTypeNameId);
                        listReport.Add(r.EntryPath + ", value cannot be displayed as string.");
                    }
                }
                else
                {
                    // Reached when the path is absent from the default file or the rule learned
                    // nothing. Only a rule with a DataType creates the element; a preserve rule
                    // gets a DataType only when the template had the element.
                    if (r.DataType != null)
                    {
                        // COMPLETE ADD, element does not exists

                        // before adding, we have to add parent nodes as well.
                        XElement insertAfter = null;
                        // InsertAfter is an optional XPath to the sibling the new element should
                        // follow.
                        if (!String.IsNullOrWhiteSpace(r.InsertAfter))
                        {
                            insertAfter = docCopy.XPathSelectElement(r.InsertAfter);
                        }

                        // EntryPath must contain a slash: for "UserSettings/General/Language",
                        // preRule is "UserSettings/General" and the new element is named
                        // "Language". Without a slash LastIndexOf gives -1 and Substring throws
                        // ArgumentOutOfRangeException.
                        int last = r.EntryPath.LastIndexOf('/');
                        string preRule = r.EntryPath.Substring(0, last);
                        string myself = r.EntryPath.Substring(last+1);
                        XElement newNode = new XElement(myself);

                        // A type listed in this file's TypeCache is written by its typeid;
                        // otherwise type and assembly are written out. A set rule from AddSetRule
                        // has no Assembly, so its type must be in this file's TypeCache or the
                        // exception below is thrown.
                        if ((r.DataType != null) && sourceTypeNameId.ContainsKey(r.DataType))
                        {
                            // This is a known Type!
                            newNode.Add(new XAttribute("typeid", sourceTypeNameId[r.DataType].TypeId));
                        }
                        else if ((r.DataType != null) && (r.Assembly != null))
                        {
                            // This is an unknown type AND unknown assembly!
                            newNode.Add(new XAttribute("type", r.DataType));
                            newNode.Add(new XAttribute("assembly", r.Assembly));
                        }
                        else
                        {
                            throw new InvalidOperationException("DataType AND Assembly must be known for that case!");
                        }

                        // We've got it
                        if (r.Value != null)
                        {
                            // Primitive
                            newNode.Add(new XAttribute("value", r.Value));
                            listReport.Add(r.EntryPath + " = " + r.Value);
                        }
                        else
                        {
                            // Complex
                            AppendSubRules(newNode, r.SubRules, sourceTypeNameId);
                            listReport.Add(r.EntryPath + ", value cannot be displayed as string.");
                        }

                        // With no InsertAfter, or one whose path matches nothing, the node becomes
                        // the last child of the element at preRule. That element must already
                        // exist in the copy, because only the last path step is created.
                        if (insertAfter == null)
                        {
                            // Append to the root
                            element = docCopy.XPathSelectElement(preRule);
                            element.Add(newNode);
                        }
                        else
                        {
                            insertAfter.AddAfterSelf(newNode);
                        }
                    }
                    else
                    {
                        // Because the entry does not exist in the source, it was skipped!
                        listReport.Add(r.EntryPath + " not found.");
                    }
                }
            }

            // Report lines follow the order of the rules, one per rule.
            return listReport.ToArray();
        }

        /// <summary>
        /// Writes docCopy, so LoadDefaultSettingsAndApplyRules must have run first. An existing
        /// file is overwritten, and a UTF-8 byte order mark is written only when the flag is true.
        /// </summary>
        public void Save(string fileName, bool encoderShouldEmitUTF8Identifier = false)
        {
            mDestination = fileName;
            UTF8Encoding utf = new UTF8Encoding(encoderShouldEmitUTF8Identifier);
            TextWriter tw = new StreamWriter(mDestination, false, utf);

            docCopy.Save(tw);
            tw.Flush();
            tw.Close();
        }

        /// <summary>
        /// Source and Destination return the file names last given to the load and save calls and
        /// stay null until those calls.
        /// </summary>
        public string Source
        {
            get
            {
                return mSource;
            }
        }

        public string Destination
        {
            get
            {
                return mDestination;
            }
        }

        public XDocument TemplateDoc
        {
            get
            {
                return docTemplate;
            }
        }

        public XDocument SourceDoc
        {
            get
            {
                return docOrig;
            }
        }

        public XDocument OutputDoc
        {
            get
            {
                return docCopy;
            }
        }

        /// <summary>
        /// sourceTypeNameId maps type name to the default file's entry. templateTypeIdName maps a
        /// template typeid to its entry and is what resolves template elements. templateTypeNameId
        /// is filled alongside it by type name.
        /// </summary>
        private Dictionary<string, TypeNameAssemblyPair> sourceTypeNameId = new Dictionary<string, TypeNameAssemblyPair>();
        private Dictionary<string, TypeNameAssemblyPair> templateTypeNameId = new Dictionary<string, TypeNameAssemblyPair>();
        private Dictionary<string, TypeNameAssemblyPair> templateTypeIdName = new Dictionary<string, TypeNameAssemblyPair>();

        /// <summary>
        /// Turns each child of a template element into a set rule, recursing into children that
        /// have no value attribute, so the whole subtree is kept as nested rules in document order.
        /// Every child needs a typeid or a type and assembly pair, or the type name stays null and
        /// the set-rule constructor throws ArgumentException.
        /// </summary>
        private static XMLRules GetSubRules(XElement aParent, Dictionary<string, TypeNameAssemblyPair> aTemplateTypeIdName)
        {
            string parentPath = aParent.GetSimpleXPath();
            XMLRules subRules = new XMLRules();
            foreach (XElement xChild in aParent.Elements())
            {
                // Is this a primitive type or not
                XAttribute value = xChild.Attributes().Where(a => a.Name.LocalName == "value").FirstOrDefault();
                XAttribute typeid = xChild.Attributes().Where(a => a.Name.LocalName == "typeid").FirstOrDefault();
                XAttribute type = xChild.Attributes().Where(a => a.Name.LocalName == "type").FirstOrDefault();
                XAttribute assembly = xChild.Attributes().Where(a => a.Name.LocalName == "assembly").FirstOrDefault();
                string childPath = xChild.GetSimpleXPath();

                string tname = null;
                string aname = null;
                if (typeid != null)
                {
                    // TypeId based -> it is a known library type
                    string tId = typeid.Value;
                    TypeNameAssemblyPair pair = aTemplateTypeIdName[tId];

                    tname = pair.TypeName;
                    aname = pair.AssemblyName;
                }
                else if ((type != null) && (assembly != null))
                {
                    // Not library
                    tname = type.Value;
                    aname = assembly.Value;
                }

                XMLRule theRule;
                if (value != null)
                {
                    // PRIMITIVE
                    string strValue = value.Value;
                    // The parent's path goes into the rule's InsertAfter slot; AppendSubRules
                    // places children by list order and does not read it.
                    theRule = new XMLRule(XMLRuleType.rtSet, childPath, parentPath, tname, strValue);
                    theRule.Value = strValue;
                    theRule.Assembly = aname;
                }
                else
                {
                    // COMPLEX Recursive
                    theRule = new XMLRule(XMLRuleType.rtSet, childPath, parentPath, tname, "");
                    theRule.Value = null;
                    XMLRules subSubRules = GetSubRules(xChild, aTemplateTypeIdName);
                    theRule.SubRules = subSubRules;
                    theRule.Assembly = aname;
                }

                subRules.Add(theRule);
            }

            return subRules;
        }

        /// <summary>
        /// Rebuilds a subtree under aParent from sub-rules, the reverse of GetSubRules. The
        /// dictionary passed in is keyed by type name, so each rule's DataType must be non-null for
        /// the lookup. A known type is written as the target file's typeid, otherwise as type and
        /// assembly.
        /// </summary>
        private static void AppendSubRules(XElement aParent, XMLRules aSubRules, Dictionary<string, TypeNameAssemblyPair> aSourceTypeIdName)
        {
            string parentPath = aParent.GetSimpleXPath();

            bool isFirst = false;
            XElement previousElement = aParent;

            foreach (XMLRule r in aSubRules)
            {
                int last = r.EntryPath.LastIndexOf('/');
                string preRule = r.EntryPath.Substring(0, last);
                // Only the last path step names the new element; the rest of EntryPath plays no
                // part in where it is placed.
                string myself = r.EntryPath.Substring(last + 1);
                XElement newNode = new XElement(myself);

                if (aSourceTypeIdName.ContainsKey(r.DataType))
                {
                    // This is a known Type!
                    newNode.Add(new XAttribute("typeid", aSourceTypeIdName[r.DataType].TypeId));
                }
                else if ((r.DataType != null) && (r.Assembly != null))
                {
                    // This is an unknown type AND unknown assembly!
                    newNode.Add(new XAttribute("type", r.DataType));
                    newNode.Add(new XAttribute("assembly", r.Assembly));
                }
                else
                {
                    throw new InvalidOperationException("DataType AND Assembly must be known for that case!");
                }

                // We've got it
                if (r.Value != null)
                {
                    // Primitive
                    newNode.Add(new XAttribute("value", r.Value));
                }
                else
                {
                    // Complex
                    AppendSubRules(newNode, r.SubRules, aSourceTypeIdName);
                }

                // The first node is added as the last child of aParent and each later one directly
                // after the previous node, so the list order is kept: rules A, B, C give children
                // A, B, C after any children aParent already has.
                if (!isFirst) {
                    aParent.Add(newNode);
                    previousElement = newNode;
                    isFirst = true;
                } else {
                    previousElement.AddAfterSelf(newNode);
                    previousElement = newNode;
                }
            }
        }
    }

    /// <summary>
    /// One TypeCache entry: the file-local typeid with the type and assembly names it stands for.
    /// </summary>
    class TypeNameAssemblyPair
    {
        private string mTypeId;
        private string mTypeName;
        private string mAssemblyName;

        public string TypeId { get { return mTypeId; } }
        public string TypeName { get { return mTypeName; } }
        public string AssemblyName { get { return mAssemblyName; } }

        public TypeNameAssemblyPair(string aTypeId, string aTypeName, string aAssemblyName) {
            mTypeId = aTypeId;
            mTypeName = aTypeName;
            mAssemblyName = aAssemblyName;
        }
    }
}
