/*
 * Holds the pieces of a parsed metadata path as a mutable data object with no logic of its own.
 * Each property reads and writes one backing field, and every string starts empty rather than
 * null, so callers can read any property before it is set without a null check.
 */
using System.Collections.Generic;

namespace BRATALIA.Metadata
{
    public class ParsedPath
    {
        private string _type = "";
        private string _repositoryName = "";
        private string _repositoryId = "";
        /// <summary>
        /// The list instance is created once here and never replaced, since PathParts exposes no
        /// setter; callers fill or clear it through the returned IList.
        /// </summary>
        private List<string> _pathParts = new List<string>();
        private string _name = "";
        private string _publicType = "";
        /// <summary>
        /// Stays false until a caller sets it.
        /// </summary>
        private bool _OmsObjSyntaxUsed;
        private string _OmsObjSearch = "";
        private string _sourcePath = "";

        public string MetadataType
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        public string RepositoryName
        {
            get
            {
                return this._repositoryName;
            }
            set
            {
                this._repositoryName = value;
            }
        }

        public string RepositoryId
        {
            get
            {
                return this._repositoryId;
            }
            set
            {
                this._repositoryId = value;
            }
        }

        /// <summary>
        /// Returns the live backing list, not a copy, so additions made by a caller show up in this
        /// object.
        /// </summary>
        public IList<string> PathParts
        {
            get
            {
                return this._pathParts;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public string PublicType
        {
            get
            {
                return this._publicType;
            }
            set
            {
                this._publicType = value;
            }
        }

        public bool OmsObjSyntaxUsed
        {
            get
            {
                return this._OmsObjSyntaxUsed;
            }
            set
            {
                this._OmsObjSyntaxUsed = value;
            }
        }

        public string OmsObjSearch
        {
            get
            {
                return this._OmsObjSearch;
            }
            set
            {
                this._OmsObjSearch = value;
            }
        }

        public string SourcePath
        {
            get
            {
                return this._sourcePath;
            }
            // Only code in the same assembly can assign this; code outside it sees the property as
            // read-only.
            internal set
            {
                this._sourcePath = value;
            }
        }
    }
}
