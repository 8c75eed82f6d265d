/*
 * Holds the appenders read from a log4net configuration and writes them back into that
 * configuration's XML. ParseAppenders walks the appender elements under the log4net root and wraps
 * each one in an Appender subclass chosen by its type attribute, falling back to
 * UnsupportedAppender. UpdateAppenders later rebuilds an element for each supported entry,
 * replaces the element of the same name or inserts a new one, and then deletes elements whose name
 * no entry carries. The typed members narrow the ArrayList API to Appender values, so the entries
 * can be edited between the two calls.
 */
namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System;
    using System.Xml;
    using System.Collections;

    /// <summary>
    /// A special collection for Appender classes
    /// </summary>
    internal class AppenderCollection : ArrayList
    {
        public AppenderCollection()
        { }        

        /// <summary>
        /// Parses the root Log4Net Xml element and extracts all the appender elements
        /// </summary>
        /// <param name="log4netElement">The root Log4Net xml element</param>
        public void ParseAppenders(XmlElement log4netElement)
        {
            if (log4netElement == null)
            {
                throw new ArgumentNullException("log4netElement");
            }

            // GetElementsByTagName matches appender elements at any depth below the root, not only
            // direct children, and only in the root's namespace. Entries are added in document
            // order, so collection indexes follow the file's order right after parsing.
            foreach (XmlElement element in log4netElement.GetElementsByTagName("appender", log4netElement.NamespaceURI))
            {
                Appender appender = null;
                // The type attribute is read in the element's own namespace and compared as an
                // exact, case-sensitive string. Any other spelling, for example an
                // assembly-qualified FileAppender type, becomes an UnsupportedAppender.
                String appenderType = element.GetAttribute("type", element.NamespaceURI);
                switch (appenderType)
                {
                    case "log4net.Appender.EventLogAppender":
                        appender = new EventLogAppender(element);
                        break;

                    case "log4net.Appender.FileAppender":
                        appender = new FileAppender(element);
                        break;

                    case "log4net.Appender.RollingFileAppender":
                        appender = new RollingFileAppender(element);
                        break;

                    case "log4net.Appender.AspNetTraceAppender":
                        appender = new AspNetTraceAppender(element);
                        break;

                    // The ARM appender is accepted both bare and assembly-qualified, while
                    // UpdateAppenders writes it back only in the assembly-qualified form.
                    case "log4net.Appender.ARMAppender":
                    case "log4net.Appender.ARMAppender, log4netAppender":
                        appender = new ARMAppender(element);
                        break;

                    // Unknown types are kept as UnsupportedAppender entries rather than dropped,
                    // and UpdateAppenders does not rebuild them.
                    default:
                        appender = new UnsupportedAppender(element);
                        break;
                }

                if (appender != null)
                {
                    Add(appender);
                }               
            }
        }

        /// <summary>
        /// Takes the Xml Document of the configuration file and updates with the appenders in this collection
        /// </summary>
        /// <param name="doc">The Xml Document of the configuration file</param>
        public void UpdateAppenders(XmlDocument doc)
        {
            if (doc == null)
                throw new ArgumentNullException("doc");

            // The XPath is relative to the document node, so this finds log4net only when it is
            // the document element.
            XmlElement log4NetElement = (XmlElement)doc.SelectSingleNode("log4net");
            // Remembers the last element written, so that a new appender can be placed right after
            // it.
            XmlNode lastModified = null;

            /*
             * Basic structure of an appender
             * 
             * <appender name="" type="">
             *  <layout type="log4net.Layout.PatternLayout">
             *      <conversionPattern value="%date %-5level %logger – %message%newline" />
             *  </layout>
             *  <filter></filter>      
             * </appender>
             */
            foreach (Appender appender in this)
            {
                // Unsupported entries are not rebuilt, so the replace step never touches their
                // existing element.
                if (appender is UnsupportedAppender)
                    continue;

                XmlElement oldElement = null;
                // Matching is by the name attribute against direct appender children of the root
                // log4net element. The first match wins, and an entry whose name matches none is
                // treated as new.
                foreach (XmlElement candidate in doc.SelectNodes("log4net/appender"))
                {
                    if (candidate.GetAttribute("name") == appender.Name)
                    {
                        oldElement = candidate;
                        break;
                    }
                }
                // A fresh element is built each time instead of editing the old one, so any child
                // or attribute of the old element that is not written below is lost when the
                // document is saved.
                XmlElement appenderElement = doc.CreateElement("appender");

                // The type attribute is created now but appended only after the type-specific
                // branch below has set its value, so name comes before type in the output.
                XmlAttribute typeAttribute = doc.CreateAttribute("type");
                XmlAttribute nameAttribute = doc.CreateAttribute("name");

                nameAttribute.Value = appender.Name;
                appenderElement.Attributes.Append(nameAttribute);

                // Every appender except the ARM one gets a PatternLayout whose conversion pattern
                // is the appender's PatternLayout string.
                if (appender.AppenderType != AppenderType.ARMAppender)
                {
                    XmlElement layout = doc.CreateElement("layout");
                    XmlAttribute layoutType = doc.CreateAttribute("type");
                    layoutType.Value = "log4net.Layout.PatternLayout";
                    layout.Attributes.Append(layoutType);

                    XmlElement conversionPattern = doc.CreateElement("conversionPattern");
                    XmlAttribute conversionPatternValue = doc.CreateAttribute("value");
                    conversionPatternValue.Value = appender.PatternLayout;
                    conversionPattern.Attributes.Append(conversionPatternValue);

                    layout.AppendChild(conversionPattern);
                    appenderElement.AppendChild(layout);
                }

                // Appender-specific information
                EventLogAppender evLogAppender = appender as EventLogAppender;
                FileAppender fileAppender = appender as FileAppender;
                AspNetTraceAppender aspnetAppender = appender as AspNetTraceAppender;
                ARMAppender armAppender = appender as ARMAppender;

                // Only the first branch that matches runs. Rolling settings are reached only from
                // inside the FileAppender branch.
                if (evLogAppender != null)
                {
                    // A null or empty EventSource leaves the applicationName element out entirely.
                    if (evLogAppender.EventSource != null && evLogAppender.EventSource.Length > 0)
                    {
                        XmlElement metadata = doc.CreateElement("applicationName");
                        XmlAttribute sourceVal = doc.CreateAttribute("value");
                        sourceVal.Value = evLogAppender.EventSource;
                        metadata.Attributes.Append(sourceVal);
                        appenderElement.AppendChild(metadata);
                    }
                    typeAttribute.Value = "log4net.Appender.EventLogAppender";
                }
                else if (fileAppender != null)
                {
                    // File Name
                    XmlElement metadata = doc.CreateElement("file");
                    XmlAttribute fileVal = doc.CreateAttribute("value");
                    fileVal.Value = fileAppender.FileName;
                    metadata.Attributes.Append(fileVal);
                    appenderElement.AppendChild(metadata);

                    // Append to File
                    XmlElement appendMetadata = doc.CreateElement("appendToFile");
                    XmlAttribute appendVal = doc.CreateAttribute("value");
                    // The flag is written as the lowercase text true or false.
                    if (fileAppender.AppendToFile)
                        appendVal.Value = "true";
                    else
                        appendVal.Value = "false";
                    appendMetadata.Attributes.Append(appendVal);
                    appenderElement.AppendChild(appendMetadata);

                    // Locking model
                    if (fileAppender.UseMinimalLocking)
                    {
                        // The lockingModel element is written only when minimal locking is on, and
                        // is omitted otherwise.
                        XmlElement lockingModel = doc.CreateElement("lockingModel");
                        XmlAttribute lockingModelType = doc.CreateAttribute("type");
                        lockingModelType.Value = "log4net.Appender.FileAppender+MinimalLock";
                        lockingModel.Attributes.Append(lockingModelType);
                        appenderElement.AppendChild(lockingModel);
                    }

                    // Rolling settings follow the file settings. rollingStyle is always written as
                    // Size, and the two size values are copied as text from the appender without
                    // any checking.
                    RollingFileAppender rollFileAppender = fileAppender as RollingFileAppender;
                    if (rollFileAppender != null)
                    {
                        // 1. Rolling Style
                        XmlElement rollingModel = doc.CreateElement("rollingStyle");
                        XmlAttribute rollingModelType = doc.CreateAttribute("value");
                        rollingModelType.Value = "Size";
                        rollingModel.Attributes.Append(rollingModelType);
                        appenderElement.AppendChild(rollingModel);

                        // 2. MaxFileSize Rollbacks
                        XmlElement maxRollbacks = doc.CreateElement("maxSizeRollBackups");
                        XmlAttribute rollValue = doc.CreateAttribute("value");
                        rollValue.Value = rollFileAppender.MaxSizeRollBackups;
                        maxRollbacks.Attributes.Append(rollValue);
                        appenderElement.AppendChild(maxRollbacks);

                        // 3. Max File Size
                        XmlElement maxFileSize = doc.CreateElement("maximumFileSize");
                        XmlAttribute maxFileValue = doc.CreateAttribute("value");
                        maxFileValue.Value = rollFileAppender.MaximumFileSize;
                        maxFileSize.Attributes.Append(maxFileValue);
                        appenderElement.AppendChild(maxFileSize);

                        typeAttribute.Value = "log4net.Appender.RollingFileAppender";
                    }
                    else
                    {
                        typeAttribute.Value = "log4net.Appender.FileAppender";
                    }
                }
                else if (aspnetAppender != null)
                {
                    // An ASP.NET trace appender carries nothing beyond its layout and filters.
                    typeAttribute.Value = "log4net.Appender.AspNetTraceAppender";
                }
                else if (armAppender != null)
                {
                    // Each ARM setting is written only when present: the three strings when they
                    // are non-empty, and TranFlags, as a fixed value, only when it is true.
                    if (armAppender.Agent != null && armAppender.Agent.Length > 0)
                    {
                        XmlElement agent = doc.CreateElement("Agent");
                        XmlAttribute agentVal = doc.CreateAttribute("value");
                        agentVal.Value = armAppender.Agent;
                        agent.Attributes.Append(agentVal);
                        appenderElement.AppendChild(agent);
                    }

                    if (armAppender.AppName != null && armAppender.AppName.Length > 0)
                    {
                        XmlElement appname = doc.CreateElement("AppName");
                        XmlAttribute appnameVal = doc.CreateAttribute("value");
                        appnameVal.Value = armAppender.AppName;
                        appname.Attributes.Append(appnameVal);
                        appenderElement.AppendChild(appname);
                    }

                    if (armAppender.GroupName != null && armAppender.GroupName.Length > 0)
                    {
                        XmlElement group = doc.CreateElement("GroupName");
                        XmlAttribute groupVal = doc.CreateAttribute("value");
                        groupVal.Value = armAppender.GroupName;
                        group.Attributes.Append(groupVal);
                        appenderElement.AppendChild(group);
                    }

                    if (armAppender.TranFlags == true)
                    {
                        XmlElement tranflags = doc.CreateElement("TranFlags");
                        XmlAttribute tranflagsVal = doc.CreateAttribute("value");
                        tranflagsVal.Value = @"0x00000001";
                        tranflags.Attributes.Append(tranflagsVal);
                        appenderElement.AppendChild(tranflags);
                    }

                    if (armAppender.AppenderRefs.Count > 0)
                    {
                        // Each referenced appender name becomes an appender-ref child, in the
                        // order of AppenderRefs.
                        foreach (String refAppender in armAppender.AppenderRefs)
                        {
                            XmlElement appenderRef = doc.CreateElement("appender-ref");
                            XmlAttribute refAttribute = doc.CreateAttribute("ref");
                            refAttribute.Value = refAppender;
                            appenderRef.Attributes.Append(refAttribute);
                            appenderElement.AppendChild(appenderRef);
                        }
                    }

                    // Assembly-qualified, so that log4net loads the appender's assembly itself.
                    typeAttribute.Value = "log4net.Appender.ARMAppender, log4netAppender";
                }

                // The type attribute is appended here, now that one of the branches above has
                // chosen its value.
                appenderElement.Attributes.Append(typeAttribute);

                // Filters!!
                foreach (Filter filter in appender.Filters)
                {
                    // Supported filters are rebuilt from their properties. An UnsupportedFilter
                    // instead holds an XmlElement that is attached unchanged.
                    UnsupportedFilter unsupportedFilter = filter as UnsupportedFilter;
                    if (unsupportedFilter == null)
                    {
                        // Generic for all SUPPORTED filters
                        XmlElement filterElement = doc.CreateElement("filter");
                        XmlAttribute filterAttribute = doc.CreateAttribute("type");

                        LevelMatchFilter levelMatchFilter = filter as LevelMatchFilter;
                        LevelRangeFilter levelRangeFilter = filter as LevelRangeFilter;
                        StringMatchFilter stringMatchFilter = filter as StringMatchFilter;
                        DenyAllFilter denyAllFilter = filter as DenyAllFilter;

                        if (levelMatchFilter != null)
                        {
                            filterAttribute.Value = "log4net.Filter.LevelMatchFilter";
                            filterElement.Attributes.Append(filterAttribute);

                            XmlElement levelToMatchElement = doc.CreateElement("levelToMatch");
                            XmlAttribute levelToMatchAttribute = doc.CreateAttribute("value");
                            levelToMatchAttribute.Value = levelMatchFilter.LevelToMatch;
                            levelToMatchElement.Attributes.Append(levelToMatchAttribute);

                            filterElement.AppendChild(levelToMatchElement);
                        }
                        else if (levelRangeFilter != null)
                        {
                            // levelMin is appended before levelMax.
                            filterAttribute.Value = "log4net.Filter.LevelRangeFilter";
                            filterElement.Attributes.Append(filterAttribute);

                            XmlElement levelMinElement = doc.CreateElement("levelMin");
                            XmlAttribute levelMinAttribute = doc.CreateAttribute("value");
                            levelMinAttribute.Value = levelRangeFilter.LevelMin;
                            levelMinElement.Attributes.Append(levelMinAttribute);

                            XmlElement levelMaxElement = doc.CreateElement("levelMax");
                            XmlAttribute levelMaxAttribute = doc.CreateAttribute("value");
                            levelMaxAttribute.Value = levelRangeFilter.LevelMax;
                            levelMaxElement.Attributes.Append(levelMaxAttribute);

                            filterElement.AppendChild(levelMinElement);
                            filterElement.AppendChild(levelMaxElement);
                        }
                        else if (stringMatchFilter != null)
                        {
                            filterAttribute.Value = "log4net.Filter.StringMatchFilter";
                            filterElement.Attributes.Append(filterAttribute);

                            XmlElement stringToMatchElement = doc.CreateElement("stringToMatch");
                            XmlAttribute stringToMatchAttribute = doc.CreateAttribute("value");
                            stringToMatchAttribute.Value = stringMatchFilter.StringToMatch;
                            stringToMatchElement.Attributes.Append(stringToMatchAttribute);

                            filterElement.AppendChild(stringToMatchElement);
                        }
                        else if (denyAllFilter != null)
                        {
                            filterAttribute.Value = "log4net.Filter.DenyAllFilter";
                            filterElement.Attributes.Append(filterAttribute);                            
                        }

                        appenderElement.AppendChild(filterElement);
                    }
                    else
                    {
                        XmlElement unsupportedElement = unsupportedFilter.UnsupportedXmlElement;

                        XmlDocumentFragment frag = doc.CreateDocumentFragment();
                        frag.AppendChild(unsupportedElement);

                        appenderElement.AppendChild(frag);
                    }

                }

                // A matched name replaces the old element in place, keeping its position.
                // Otherwise the new element goes after the last one written, or at the end of
                // log4net when nothing has been written yet. Example: the file holds A and B and
                // the collection holds A, C, B. A is replaced, C is inserted after A, and B is
                // replaced, giving A, C, B.
                if (oldElement != null)
                {
                    log4NetElement.ReplaceChild(appenderElement, oldElement);
                    lastModified = appenderElement;
                }
                else
                {
                    if (lastModified != null)
                    {
                        // InsertAfter
                        lastModified = log4NetElement.InsertAfter(appenderElement, lastModified);
                    }
                    else
                    {
                        // AppendChild
                        lastModified = log4NetElement.AppendChild(appenderElement);
                    }
                }
            }

            // Deletions are collected first and applied afterwards because GetElementsByTagName
            // returns a live list, and removing nodes while enumerating it would disturb the
            // iteration. An element survives if any entry, supported or not, has its name, so
            // removing an appender from the collection deletes it from the file.
            ArrayList toDelete = new ArrayList();
            // Now remove all old appenders that we don't want
            foreach (XmlElement element in log4NetElement.GetElementsByTagName("appender"))
            {
                bool foundAppender = false;
                String name = element.GetAttribute("name");

                foreach (Appender appender in this)
                {
                    if (appender.Name == name)
                    {
                        foundAppender = true;
                        break;
                    }
                }

                if (!foundAppender)
                {
                    toDelete.Add(element);
                }
            }

            foreach (XmlElement element in toDelete)
            {
                log4NetElement.RemoveChild(element);
            }
        }

        /// <summary>
        /// A linear search with exact, case-sensitive name comparison. It returns the index of the
        /// first match, or -1 when no entry has that name.
        /// </summary>
        public int GetIndexOf(String appenderName)
        {
            for (int i = 0; i < Count; i++)
            {
                Appender app = this[i];
                if (app.Name == appenderName)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// These members hide ArrayList's object-typed ones, so calls through an AppenderCollection
        /// reference take and return Appender. Calls through an ArrayList reference still reach the
        /// base members, and the getter's cast throws InvalidCastException for anything stored that
        /// way that is not an Appender.
        /// </summary>
        public new Appender this[int index]
        {
            get { return (Appender)(base[index]); }
            set { base[index] = value; }
        }

        public new int Add(Appender value)
        {
            return base.Add(value);
        }

        public new bool Contains(Appender value)
        {
            return base.Contains(value);
        }

        public new void Insert(int index, Appender value)
        {
            base.Insert(index, value);
        }

        public new void Remove(Appender value)
        {
            base.Remove(value);
        }

        public new int IndexOf(Appender value)
        {
            return base.IndexOf(value);
        }

        public new void CopyTo(Appender[] array, int index)
        {
            base.CopyTo(array, index);
        }
    }
}
