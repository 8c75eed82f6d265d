namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System;
    using System.Collections;
    using System.Xml;

    /// <summary>
    /// Represents a collection of Filter objects.
    /// </summary>
    internal class FilterCollection : ArrayList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FilterCollection"/> class.
        /// </summary>
        public FilterCollection()
        {
        }

        #region Public Methods

        /// <summary>
        /// Parses all the filters from an XML element.
        /// </summary>
        /// <param name="nodes">XmlNodeList that contains all the filter definition nodes.</param>
        public void ParseFilters(XmlNodeList nodes)
        {
            // A null list is an error, while an empty list simply adds nothing.
            if (nodes == null)
                throw new ArgumentNullException("nodes");

            if(nodes.Count == 0)
                return;

            foreach (XmlNode node in nodes)
            {
                // The cast throws InvalidCastException if the list holds a non-element node such
                // as a comment or text node.
                XmlElement element = (XmlElement)node;

                // Reads type in the element's own namespace; a type attribute in another namespace
                // is not seen and yields an empty string, which falls to the default case.
                string filterType = element.GetAttribute("type", element.NamespaceURI);
                Filter filter;

                // Matching is on the exact, case-sensitive log4net type name; any other value,
                // including an empty one, becomes an UnsupportedFilter so that no filter is
                // dropped.
                switch (filterType)
                {
                    case "log4net.Filter.LevelRangeFilter":
                            filter = new LevelRangeFilter(element);
                        break;
                    case "log4net.Filter.LevelMatchFilter":
                            filter = new LevelMatchFilter(element);
                        break;
                    case "log4net.Filter.StringMatchFilter":
                            filter = new StringMatchFilter(element);
                        break;
                    case "log4net.Filter.DenyAllFilter":
                            // DenyAllFilter carries no settings, so the element is not passed in.
                            filter = new DenyAllFilter();
                        break;
                    default:
                        filter = new UnsupportedFilter(element);
                        break;
                }

                // Filters are appended in document order, and log4net evaluates filters in that
                // order, so keeping it preserves behaviour.
                Add(filter);
            }
        }

        #endregion

        #region Methods inherited from IList

        /// <summary>
        /// Gets or sets the <see cref="Filter"/> at the specified index.
        /// </summary>
        public new Filter this[int index]
        {
            // The cast throws InvalidCastException if a non-Filter was stored through the untyped
            // ArrayList members, which this class does not block.
            get { return (Filter)((IList)this)[index]; }
            set { ((IList)this)[index] = value; }
        }

        /// <summary>
        /// Adds an object to the end of the <see cref="FilterCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="Filter"/> to be added to the end of the <see cref="FilterCollection"/>.</param>
        /// <returns>The index at which the value has been added.</returns>
        public int Add(Filter value)
        {
            // Goes through the IList interface, reaching ArrayList's own Add and not this typed
            // overload.
            return ((IList)this).Add(value);

        }

        /// <summary>
        /// Determines whether a specfic <see cref="Filter"/> value is in this <see cref="FilterCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="Filter"/> value to check for.</param>
        /// <returns><c>true</c> if value is found in this <see cref="FilterCollection"/>; otherwise, <c>false</c>.</returns>
        public bool Contains(Filter value)
        {
            return ((IList)this).Contains(value);
        }

        /// <summary>
        /// Inserts an element into the <see cref="FilterCollection"/> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which value should be inserted.</param>
        /// <param name="value">The <see cref="Filter"/> to insert.</param>
        public void Insert(int index, Filter value)
        {
            ((IList)this).Insert(index, value);
        }        

        /// <summary>
        /// Removes the first occurrence of a specific <see cref="Filter"/> from this <see cref="FilterCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="Filter"/> value to remove from this <see cref="FilterCollection"/>.</param>
        public void Remove(Filter value)
        {
            ((IList)this).Remove(value);
        }

        /// <summary>
        /// Returns the zero-based index of the first occurrence of a value in the <see cref="FilterCollection"/>.
        /// </summary>
        /// <param name="value">The <see cref="Filter"/> value to locate in the <see cref="FilterCollection"/>.</param>
        /// <returns>The zero-based index of the first occurrence of value within the entire <see cref="FilterCollection"/>, if found; otherwise, -1.</returns>
        public int IndexOf(Filter value)
        {
            return ((IList)this).IndexOf(value);
        }

        /// <summary>
        /// Copies the entire <see cref="FilterCollection"/> to a one-dimensional
        /// array of <see cref="Filter"/> elements, starting at the specified index
        /// of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional array of <see cref="Filter"/> elements
        /// to copy the contents of the <see cref="FilterCollection"/> to.</param>
        /// <param name="index">The zero-based index in array to start copying to.</param>
        public void CopyTo(Filter[] array, int index)
        {
            ((ICollection)this).CopyTo(array, index);
        }

        #endregion
    }
}
