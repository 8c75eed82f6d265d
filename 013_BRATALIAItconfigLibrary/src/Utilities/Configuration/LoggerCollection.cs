namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System.Collections;
    using System.Xml;

    /// <summary>
    /// Represents a collection of log4net Logger objects.
    /// </summary>
    internal class LoggerCollection : ArrayList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoggerCollection"/> class.
        /// </summary>
        public LoggerCollection()
        {
        }

        #region Public Methods

        
        /// <summary>
        /// Adds the root logger to the collection.
        /// </summary>
        public void AddRootLogger()
        {
            // Ensures at most one root logger, so calling this repeatedly is harmless.
            foreach(object obj in this)
            {
                if(obj is RootLogger)
                    return;
            }

            // A missing root gets level INFO and no appender references.
            RootLogger rootLogger = new RootLogger("INFO");
            Add(rootLogger);
        }

        /// <summary>
        /// Updates the xml loggers found within a log4net xml document
        /// with the data found within a particular LoggerCollection
        /// </summary>
        /// <param name="doc">An instance of an XmlDocument containing all log4net xml</param>
        public void UpdateLoggers(XmlDocument doc)
        {
            if(doc == null)
                throw new System.ArgumentNullException("doc");

            // Selects a top-level log4net element; if the document root has another name this is
            // null and the writes below throw NullReferenceException.
            XmlElement log4net = (XmlElement)doc.SelectSingleNode("log4net");

            foreach(LoggerBase logger in this)
            {
                if(logger is RootLogger)
                {
                    // Each root is rebuilt from scratch, so any attributes or children not held in
                    // the object are lost on save.
                    XmlElement rootElem = (XmlElement)doc.SelectSingleNode("log4net/root");
                    XmlElement newRootNode = doc.CreateElement("root");
                    XmlElement levelElem = doc.CreateElement("level");
                    XmlAttribute xmlAt = doc.CreateAttribute("value");

                    xmlAt.Value = logger.Level;
                    levelElem.Attributes.Append(xmlAt);

                    // Insert level element in newRootNode
                    newRootNode.AppendChild(levelElem);

                    foreach(string appenderRef in logger.AppenderRefs)
                    {
                        XmlElement refElem = doc.CreateElement("appender-ref");
                        XmlAttribute refAt = doc.CreateAttribute("ref");
                        
                        refAt.Value = appenderRef;
                        refElem.Attributes.Append(refAt);

                        // Append refElem
                        newRootNode.AppendChild(refElem);
                    }

                    if(rootElem != null)
                    {
                        // ReplaceChild keeps the root's position among its siblings; only a new
                        // root is appended at the end.
                        log4net.ReplaceChild(newRootNode, rootElem);
                    }
                    else
                    {
                        log4net.AppendChild(newRootNode);
                    }
                    
                }
                else
                {
                    Logger myLogger = (Logger)logger;

                    XmlElement loggerElem = null;
                    // Matches by exact name, using the first hit only; further elements with the
                    // same name are left in place.
                    foreach(XmlElement candidate in doc.SelectNodes("log4net/logger"))
                    {
                        if(candidate.GetAttribute("name") == myLogger.Name)
                        {
                            loggerElem = candidate;
                            break;
                        }
                    }
                    
                    XmlElement newLoggerNode = doc.CreateElement("logger");
                    // additivity is written only when false, because log4net treats a missing
                    // attribute as true.
                    if(!myLogger.InheritParentLoggers)
                    {
                        XmlAttribute addAt = doc.CreateAttribute("additivity");
                        addAt.Value = "false";
                        newLoggerNode.Attributes.Append(addAt);
                    }
                    
                    // additivity is added before name, so the rewritten element's attribute order
                    // is additivity, name.
                    XmlAttribute nameAt = doc.CreateAttribute("name");
                    nameAt.Value = myLogger.Name;
                    newLoggerNode.Attributes.Append(nameAt);
                    XmlElement levelElem = doc.CreateElement("level");
                    XmlAttribute levelAt = doc.CreateAttribute("value");
                    levelAt.Value = myLogger.Level;
                    levelElem.Attributes.Append(levelAt);
                    newLoggerNode.AppendChild(levelElem);
                    
                    foreach(string appenderRef in logger.AppenderRefs)
                    {
                        XmlElement refElem = doc.CreateElement("appender-ref");
                        XmlAttribute refAt = doc.CreateAttribute("ref");
                        
                        refAt.Value = appenderRef;
                        refElem.Attributes.Append(refAt);

                        // Append refElem
                        newLoggerNode.AppendChild(refElem);
                    }

                    // Replacing in place keeps the logger's position; new loggers are appended
                    // after all existing children.
                    if(loggerElem != null)
                    {
                        log4net.ReplaceChild(newLoggerNode, loggerElem);
                    }
                    else
                    {
                        log4net.AppendChild(newLoggerNode);
                    }
                }
            }

            // Remove all Logger nodes that we don't have
            // Temp storage of nodes to delete
            ArrayList nodesToDelete = new ArrayList();
            // GetElementsByTagName also finds logger elements nested at any depth, so those are
            // considered for removal too.
            foreach(XmlElement loggerNode in log4net.GetElementsByTagName("logger"))
            {
                string elemName = loggerNode.GetAttribute("name");
                bool nodeFound = false;
                // The root logger is skipped, so only named Logger objects keep a logger element
                // alive.
                foreach(LoggerBase logger in this)
                {
                    Logger innerLogger = logger as Logger;
                    if(innerLogger != null)
                    {
                        if(innerLogger.Name == elemName)
                        {
                            // Logger still exists, keep the node
                            nodeFound = true;
                            break;
                        } 
                    }
                }

                if(!nodeFound)
                {
                    // If not found add it to the list of nodes to clear
                    nodesToDelete.Add(loggerNode);
                }
            }

            // Deletion is done in a second pass because removing nodes while iterating the live
            // node list would skip elements.
            foreach(XmlElement loggerNode in nodesToDelete)
            {
                // RemoveChild throws ArgumentException for a nested logger element whose parent is
                // not log4net.
                log4net.RemoveChild(loggerNode);
            }
        }
        /// <summary>
        /// Polls a log4net xmlelement for xml elements and parses differnt logger objects
        /// </summary>
        /// <param name="log4netElement">An instance of the log4net xml node</param>
        public void ParseLoggers(XmlElement log4netElement)
        {
            if(log4netElement == null)
                throw new System.ArgumentNullException("log4netElement");
            
            RootLogger rootLogger=null;
            
            // Grab all root loggers
            XmlNodeList rootList=log4netElement.GetElementsByTagName("root",log4netElement.NamespaceURI);
            // With no root element, a default INFO root is added, so the collection always holds
            // exactly one root after parsing; the null check below is then always true.
            if (rootList.Count == 0)
            {
                rootLogger = new RootLogger("INFO");
            }
            else if(rootList.Count>0)
            {
                // Only the first root is used; extra root elements are ignored.
                XmlElement rootElem = (XmlElement)rootList[0];
                rootLogger = new RootLogger(rootElem);
            }

            if (rootLogger!=null)
            {
                Add(rootLogger);
            }

            // Grab all loggers
            XmlNodeList selection= log4netElement.GetElementsByTagName("logger",log4netElement.NamespaceURI);
            // Loggers are added after the root, so the root sits before every parsed logger.
            foreach(XmlNode node in selection)
            {
                // Throws if a matched node is not an element; GetElementsByTagName returns only
                // elements, so this holds.
                XmlElement elem = (XmlElement)node;
                Logger logger = new Logger(elem);
                Add(logger);
            }
        }

        /// <summary>
        /// Returns the position of the root when loggerName is "root", otherwise of the first
        /// Logger with that exact name, or -1. A named logger called "root" can never be found here
        /// if the root comes first.
        /// </summary>
        public int GetIndexOf(string loggerName)
        {
            for (int i=0;i<this.Count;i++)
            {
                if (this[i] is RootLogger )
                {
                    if (loggerName == "root")
						return i;
				}
				else if (this[i] is Logger )
				{
					Logger logger=(Logger)this[i];
                    if (logger.Name==loggerName)
                        return i;
                }
            }
            
            return -1;
        }
        #endregion

        #region Methods inherited from IList

        /// <summary>
        /// Gets or sets the <see cref="LoggerBase"/> at the specified index.
        /// </summary>
        public new LoggerBase this[int index]
        {
            // Throws InvalidCastException for an item added through the untyped ArrayList members
            // that is not a LoggerBase.
            get { return (LoggerBase)((IList)this)[index]; }
            set { ((IList)this)[index] = value; }
        }

        /// <summary>
        /// Adds an object to the end of the <see cref="LoggerCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="LoggerBase"/> to be added to the end of the <see cref="LoggerCollection"/>.</param>
        /// <returns>The index at which the value has been added.</returns>
        public int Add(LoggerBase value)
        {
            return ((IList)this).Add(value);

        }

        /// <summary>
        /// Determines whether a specfic <see cref="LoggerBase"/> value is in this <see cref="LoggerCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="LoggerBase"/> value to check for.</param>
        /// <returns><c>true</c> if value is found in this <see cref="LoggerCollection"/>; otherwise, <c>false</c>.</returns>
        public bool Contains(LoggerBase value)
        {
            return ((IList)this).Contains(value);
        }

        /// <summary>
        /// Inserts an element into the <see cref="LoggerCollection"/> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which value should be inserted.</param>
        /// <param name="value">The <see cref="LoggerBase"/> to insert.</param>
        public void Insert(int index, LoggerBase value)
        {
            ((IList)this).Insert(index, value);
        }        

        /// <summary>
        /// Removes the first occurrence of a specific <see cref="LoggerBase"/> from this <see cref="LoggerCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="LoggerBase"/> value to remove from this <see cref="LoggerCollection"/>.</param>
        public void Remove(LoggerBase value)
        {
            ((IList)this).Remove(value);
        }

        /// <summary>
        /// Returns the zero-based index of the first occurrence of a value in the <see cref="LoggerCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="LoggerBase"/> value to locate in the <see cref="LoggerCollection"/>.</param>
        /// <returns>The zero-based index of the first occurrence of value within the entire <see cref="LoggerCollection"/>, if found; otherwise, -1.</returns>
        public int IndexOf(LoggerBase value)
        {
            return ((IList)this).IndexOf(value);
        }

        /// <summary>
        /// Copies the entire <see cref="LoggerCollection"/> to a one-dimensional
        /// array of <see cref="LoggerBase"/> elements, starting at the specified index
        /// of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional array of <see cref="LoggerBase"/> elements
        /// to copy the contents of the <see cref="LoggerCollection"/> to.</param>
        /// <param name="index">The zero-based index in array to start copying to.</param>
        public void CopyTo(LoggerBase[] array, int index)
        {
            ((ICollection)this).CopyTo(array, index);
        }

        #endregion
    }
}
